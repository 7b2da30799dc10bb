/*
 * Serializable lookup entity for TGTROTA_CategoriaPedagio, holding a code and description under an
 * explicit CategoriaPedagioID key. Neither string carries a required or length attribute.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Target.RotaIn.Model.Base;

namespace Target.RotaIn.Model.DataCenter.Rota
{
    [Serializable()]
    [Table("TGTROTA_CategoriaPedagio")]
    public class CategoriaPedagioTO : BaseTO
    {
        [Column("CategoriaPedagioID")]
        [Key]
        public int ID { get; set; }

        [Column("Codigo")]
        public string CODIGO { get; set; }

        [Column("Descricao")]
        public string DESCRICAO { get; set; }
    }
}
