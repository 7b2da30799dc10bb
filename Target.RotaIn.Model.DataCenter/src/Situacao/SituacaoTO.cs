/*
 * Serializable lookup entity for TGTROTA_Situacao with code and description. ID has no [Key]
 * attribute, so its key comes from the naming convention.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Target.RotaIn.Model.Base;

namespace Target.RotaIn.Model.DataCenter.Situacao
{
    [Serializable()]
    [Table("TGTROTA_Situacao")]
    public class SituacaoTO : BaseTO
    {
        [Column("SituacaoID")]
        public int ID { get; set; }

        [Column("Codigo")]
        public string CODIGO { get; set; }

        [Column("Descricao")]
        public string DESCRICAO { get; set; }
    }
}
