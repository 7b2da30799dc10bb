/*
 * Maps rows of table TGTROTA_CategoriaPedagio to a toll category entity holding a code and a
 * description.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Target.RotaIn.Model.Base;

namespace Target.RotaIn.Model.Retaguarda.CategoriaPedagio
{
    [Table("TGTROTA_CategoriaPedagio")]
    public class CategoriaPedagioTO : BaseTO
    {
        /// <summary>
        /// The primary key, referenced by RequisicaoRotaTO and TipoVeiculoTO through their
        /// foreign-key columns.
        /// </summary>
        [Column("CategoriaPedagioID")]
        [Key]
        public int ID { get; set; }

        [Column("Codigo")]
        public string CODIGO { get; set; }
        
        [Column("Descricao")]
        public string DESCRICAO { get; set; }
    }
}
