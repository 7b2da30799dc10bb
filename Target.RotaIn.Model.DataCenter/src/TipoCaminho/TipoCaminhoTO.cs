/*
 * Lookup entity for TGTROTA_TipoCaminho with an explicit TipoCaminhoID key, code and description.
 * Unlike the other lookups, it is not marked Serializable.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Target.RotaIn.Model.Base;

namespace Target.RotaIn.Model.DataCenter.TipoCaminho
{
    [Table("TGTROTA_TipoCaminho")]
    public class TipoCaminhoTO : BaseTO
    {
        [Key]
        [Column("TipoCaminhoID")]
        public int ID { get; set; }

        [Column("Codigo")]
        public string CODIGO { get; set; }

        [Column("Descricao")]
        public string DESCRICAO { get; set; }
    }
}
