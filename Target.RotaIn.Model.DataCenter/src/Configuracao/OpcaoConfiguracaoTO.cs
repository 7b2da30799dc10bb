/*
 * Maps one row of TGTROTA_OpcaoConfiguracao: a description and value pair that belongs to a single
 * ConfiguracaoGeralTO through its ConfiguracaoGeralID column.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Target.RotaIn.Model.Base;

namespace Target.RotaIn.Model.DataCenter.Configuracao
{
    [Table("TGTROTA_OpcaoConfiguracao")]
    public class OpcaoConfiguracaoTO : BaseTO
    {
        /// <summary>
        /// No [Key] attribute is given, so the key comes from the naming convention on ID.
        /// </summary>
        [Column("OpcaoConfiguracaoID")]
        public int ID { get; set; }

        [Column("Descricao")]
        public string DESCRICAO { get; set; }

        [Column("Valor")]
        public string VALOR { get; set; }

        [Column("ConfiguracaoGeralID")]
        public int ID_CONFIGURACAO_GERAL { get; set; }

        /// <summary>
        /// Names the scalar ID_CONFIGURACAO_GERAL as this navigation's key, so both share the
        /// ConfiguracaoGeralID column.
        /// </summary>
        [ForeignKey("ID_CONFIGURACAO_GERAL")]
        public ConfiguracaoGeralTO CONFIGURACAO_GERAL { get; set; }
    }
}
