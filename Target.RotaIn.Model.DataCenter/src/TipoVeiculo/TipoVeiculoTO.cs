/*
 * Maps one row of the TGTROTA_TipoVeiculo table to an entity through data annotations, with each
 * property bound to its column by name and the toll category reachable as a related entity.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Target.RotaIn.Model.Base;
using Target.RotaIn.Model.DataCenter.Rota;

namespace Target.RotaIn.Model.DataCenter.TipoVeiculo
{
    [Table("TGTROTA_TipoVeiculo")]
    public class TipoVeiculoTO : BaseTO
    {
        /// <summary>
        /// ID is the primary key but is read from and written to the TipoVeiculoID column, not a
        /// column named ID.
        /// </summary>
        [Key]
        [Column("TipoVeiculoID")]
        
        
        public int ID { get; set; }
        
        [Column("Descricao")]
        public string DESCRICAO { get; set; }
        
        [Column("CategoriaPedagioID")]
        public int? CATEGORIA_PEDAGIO_ID { get; set; }
        
        /// <summary>
        /// The navigation is tied to the nullable CATEGORIA_PEDAGIO_ID property, so a null key
        /// leaves this vehicle type with no toll category.
        /// </summary>
        [ForeignKey("CATEGORIA_PEDAGIO_ID")]
        public CategoriaPedagioTO CATEGORIA_PEGADIO { get; set; }
        
        [Column("CapacidadePeso")]
        public decimal? CAPACIDADE_PESO { get; set; }
        
        [Column("CapacidadeCubagem")]
        public decimal? CAPACIDADE_CUBAGEM { get; set; }
        
        [Column("PercentualPerdaCubagem")]
        public decimal? PERCENTUAL_PERDA_CUBAGEM { get; set; }
        
        [Column("CapacidadePalete")]
        public int? CAPACIDADE_PALETE { get; set; }
        
        [Column("ValorKm")]
        public decimal? VALOR_KM { get; set; }
        
        [Column("Ativo")]
        public bool ATIVO { get; set; }
        
        [Column("RowVersion")]
        public byte[] ROW_VERSION { get; set; }

        public TipoVeiculoTO()
        {
        }
    }
}
