/*
 * Serializable entity for TGTROTA_Pedido: an order's number, company, value and optional weights,
 * volume and cubage, linked to exactly one PontoParadaTO. The non-nullable ID_PONTO_PARADA makes
 * that link required. The nullable measures allow an order to be saved with none of them known.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Target.RotaIn.Model.Base;
using Target.RotaIn.Model.DataCenter.PontoParada;

namespace Target.RotaIn.Model.DataCenter.Pedido
{
    [Serializable()]
    [Table("TGTROTA_Pedido")]
    public class PedidoTO : BaseTO
    {
        [Column("PedidoID")]
        [Key]
        public int ID { get; set; }

        [Column("SeqItemRoteiro")]
        public int SEQ_ITEM_ROTEIRO { get; set; }

        [Column("CodigoEmpresa")]
        public int CODIGO_EMPRESA { get; set; }

        [Column("NumeroPedido")]
        public int NUMERO_PEDIDO { get; set; }

        /// <summary>
        /// Non-nullable, so a missing value arrives as 0 rather than null.
        /// </summary>
        [Column("ValorPedido")]
        public decimal VALOR_PEDIDO { get; set; }

        [Column("PesoBruto")]
        public decimal? PESO_BRUTO { get; set; }

        [Column("PesoLiquido")]
        public decimal? PESO_LIQUIDO { get; set; }

        [Column("Volume")]
        public int? VOLUME { get; set; }

        [Column("Cubagem")]
        public decimal? CUBAGEM { get; set; }

        [Column("PontoParadaID")]
        public int ID_PONTO_PARADA { get; set; }

        /// <summary>
        /// Binds this navigation to ID_PONTO_PARADA, so both read and write the PontoParadaID
        /// column.
        /// </summary>
        [ForeignKey("ID_PONTO_PARADA")]
        public PontoParadaTO PONTO_PARADA { get; set; }
    }
}
