/*
 * Serializable lookup entity for TGTROTA_TipoRota: code, full description and short description.
 * PreRoteiroTO carries a short route-type description of the same kind as display text.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Target.RotaIn.Model.Base;

namespace Target.RotaIn.Model.DataCenter.Rota
{
    [Serializable()]
    [Table("TGTROTA_TipoRota")]
    public class TipoRotaTO : BaseTO
    {
        [Key]
        [Column("TipoRotaID")]
        public int ID { get; set; }

        [Column("Codigo")]
        public string CODIGO { get; set; }

        [Column("Descricao")]
        public string DESCRICAO { get; set; }

        [Column("DescricaoResumida")]
        public string DESCRICAO_RESUMIDA { get; set; }
    }
}
