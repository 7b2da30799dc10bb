/*
 * Maps table TpVeiculo to a vehicle type entity. It holds capacity limits by weight, volume and
 * pallets, a per-kilometre value, an active flag and an optional toll category.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Target.RotaIn.Model.Base;
using Target.RotaIn.Model.Retaguarda.CategoriaPedagio;

namespace Target.RotaIn.Model.Retaguarda.TipoVeiculo
{
    [Table("TpVeiculo")]
    public class TipoVeiculoTO : BaseTO
    {

        [Column("TpVeiculoID")] [Key]
            public int ID {get;set; } 
        [Column("Descricao")]
            public string DESCRICAO {get;set; } 
        /// <summary>
        /// Nullable, so a vehicle type may have no toll category. The CATEGORIA_PEGADIO navigation
        /// is tied to this column by ForeignKey.
        /// </summary>
        [Column("CategoriaPedagioID")]
            public int? CATEGORIA_PEDAGIO_ID {get;set; } 
        [ForeignKey("CATEGORIA_PEDAGIO_ID")]
            public CategoriaPedagioTO CATEGORIA_PEGADIO { get; set; }
        [Column("CargaPeso")]
            public decimal? CAPACIDADE_PESO {get;set; } 
        [Column("CargaVolume")]
            public decimal? CAPACIDADE_CUBAGEM {get;set; } 
        [Column("PercPerdaVolume")]
            public decimal? PERCENTUAL_PERDA_CUBAGEM {get;set; } 
        [Column("QtdePalete")]
            public short? CAPACIDADE_PALETE {get;set; } 
        [Column("VlKilometro")]
            public decimal? VALOR_KM {get;set; } 
        [Column("Ativo")]
            public Boolean ATIVO {get;set; } 
        /// <summary>
        /// Mapped to column RowId as a plain byte array. Unlike ROW_VERSION in RequisicaoRotaTO, it
        /// carries no DatabaseGenerated setting.
        /// </summary>
        [Column("RowId")]
            public byte[] ROW_VERSION {get;set; } 
    }
}
