/*
 * Maps one row of TGTROTA_Pedagio: a plaza's name, direction, address, concessionaire, phone and
 * state, plus its position. The text columns are plain strings with no length or required
 * attributes, so their limits are set only by the database.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Target.RotaIn.Model.Base;

namespace Target.RotaIn.Model.DataCenter.Pedagio
{
    [Table("TGTROTA_Pedagio")]
    public class PedagioTO : BaseTO
    {
        [Key]
        [Column("PedagioID")]
        public int ID { get; set; }

        [Column("NomePraca")]
        public string NOME_PRACA { get; set; }

        [Column("Direcao")]
        public string DIRECAO { get; set; }

        [Column("EnderecoDescricao")]
        public string ENDERECO_DESCRICAO { get; set; }

        [Column("Concessionaria")]
        public string CONCESSIONARIA { get; set; }

        [Column("Telefone")]
        public string TELEFONE { get; set; }

        [Column("Estado")]
        public string ESTADO { get; set; }

        /// <summary>
        /// Latitude and longitude are decimal rather than double, so stored coordinate digits pass
        /// through without binary floating-point rounding.
        /// </summary>
        [Column("Latitude")]
        public decimal LATITUDE { get; set; }

        [Column("Longitude")]
        public decimal LONGITUDE { get; set; }
    }
}
