/*
 * Maps a row of TGTROTA_TipoCaminho, a path-type lookup with code and description that
 * PercursoRotaTO references through its optional TipoCaminhoID key.
 */
using Target.RotaIn.Model.Base;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Target.RotaIn.Model.Retaguarda.TipoCaminho
{
    [Table("TGTROTA_TipoCaminho")]
    public class TipoCaminhoTO : BaseTO
    {
        [Column("TipoCaminhoID")]
        [Key]
        public Int32 ID { get; set; }
        [Column("Codigo")]
        public String CODIGO { get; set; }
        [Column("Descricao")]
        public String DESCRICAO { get; set; }
    }
}
