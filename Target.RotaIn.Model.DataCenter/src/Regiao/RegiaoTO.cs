namespace Target.RotaIn.Model.DataCenter.Regiao
{
    using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
    using System.Xml.Serialization;
    using Target.RotaIn.Model.Base;

    /// <summary>
    /// Classe que representa a região.
    /// </summary>
    [Table("TGTROTA_Regiao")]
    public class RegiaoTO : BaseTO
    {
        /// <summary>
        /// Propriedade que representa o identificador da região.
        /// </summary>
        [Key]
        [Column("RegiaoID")]
        public int ID { get; set; }

        /// <summary>
        /// Propriedade que representa a versão atual da região na base de dados.
        /// </summary>
        [Column("RowVersion")]
        public byte[] ROW_VERSION { get; set; }

        /// <summary>
        /// Propriedade que representa o código da região.
        /// </summary>
        [Column("Codigo")]
        public string CODIGO { get; set; }

        /// <summary>
        /// Propriedade que representa a descrição da região.
        /// </summary>
        [Column("Descricao")]
        public string DESCRICAO { get; set; }

        /// <summary>
        /// Propriedade que representa o percentual de custo ideal da região.
        /// </summary>
        [Column("PercentualCustoIdeal")]
        public decimal? PERCENTUAL_CUSTO_IDEAL { get; set; }
    }
}
