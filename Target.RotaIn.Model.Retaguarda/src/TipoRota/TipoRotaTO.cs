/*
 * Maps table TGTROTA_TipoRota to a route type entity with key, code and description, referenced by
 * RequisicaoRotaTO through ID_TIPO_ROTA.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Target.RotaIn.Model.Base;

namespace Target.RotaIn.Model.Retaguarda.TipoRota
{
    [Table("TGTROTA_TipoRota")]
    public class TipoRotaTO: BaseTO
    {
        [Column("TipoRotaID")]
        [Key]
        public int ID { get; set; }

        [Column("Codigo")]
        public string CODIGO { get; set; }
        
        [Column("Descricao")]
        public string DESCRICAO { get; set; }
    }
}
