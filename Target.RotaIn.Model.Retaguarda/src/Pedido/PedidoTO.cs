/*
 * Represents one order as a row of table TGTROTA_Pedido, carrying company code, order number,
 * value and optional load measures, and tying it to the stop it belongs to. Each value sits in a
 * private field behind a property mapped to its column. The stop is reached through the integer
 * ID_PONTO_PARADA and the PONTO_PARADA navigation that the ForeignKey attribute binds to it, while
 * PontoParadaTO holds a PEDIDOS list of this type.
 */
namespace Target.RotaIn.Model.Retaguarda.Pedido
{
    using Target.RotaIn.Model.Base;
    using Target.RotaIn.Model.Retaguarda.PontoParada;

    [System.ComponentModel.DataAnnotations.Schema.Table("TGTROTA_Pedido")]
    public class PedidoTO : BaseTO
    {
        #region Propriedade "ID"
        private int id;

        [System.ComponentModel.DataAnnotations.Schema.Column("PedidoID")]
        [System.ComponentModel.DataAnnotations.Key]
        public int ID
        {
            get { return this.id; }
            set { this.id = value; }
        }
        #endregion Propriedade "ID"

        #region Propriedade "SEQ_ITEM_ROTEIRO"
        /// <summary>
        /// Nullable, so an order can be stored without a sequence number.
        /// </summary>
        private int? seq_item_roteiro;

        [System.ComponentModel.DataAnnotations.Schema.Column("SeqItemRoteiro")]
        public int? SEQ_ITEM_ROTEIRO
        {
            get { return this.seq_item_roteiro; }
            set { this.seq_item_roteiro = value; }
        }
        #endregion Propriedade "SEQ_ITEM_ROTEIRO"

        #region Propriedade "CODIGO_EMPRESA"
        private int codigo_empresa;

        [System.ComponentModel.DataAnnotations.Schema.Column("CodigoEmpresa")]
        public int CODIGO_EMPRESA
        {
            get { return this.codigo_empresa; }
            set { this.codigo_empresa = value; }
        }
        #endregion Propriedade "CODIGO_EMPRESA"

        #region Propriedade "NUMERO_PEDIDO"
        private int numero_pedido;

        [System.ComponentModel.DataAnnotations.Schema.Column("NumeroPedido")]
        public int NUMERO_PEDIDO
        {
            get { return this.numero_pedido; }
            set { this.numero_pedido = value; }
        }
        #endregion Propriedade "NUMERO_PEDIDO"

        #region Propriedade "VALOR_PEDIDO"
        /// <summary>
        /// The order value is a plain decimal; unlike the weights, volume and cube below, it reads
        /// as 0 rather than null when never set.
        /// </summary>
        private decimal valor_pedido;

        [System.ComponentModel.DataAnnotations.Schema.Column("ValorPedido")]
        public decimal VALOR_PEDIDO
        {
            get { return this.valor_pedido; }
            set { this.valor_pedido = value; }
        }
        #endregion Propriedade "VALOR_PEDIDO"

        #region Propriedade "PESO_BRUTO"
        /// <summary>
        /// Weights, volume and cube are nullable, so missing measures stay null instead of becoming
        /// 0; code that adds them up has to skip or default the nulls.
        /// </summary>
        private decimal? peso_bruto;

        [System.ComponentModel.DataAnnotations.Schema.Column("PesoBruto")]
        public decimal? PESO_BRUTO
        {
            get { return this.peso_bruto; }
            set { this.peso_bruto = value; }
        }
        #endregion Propriedade "PESO_BRUTO"

        #region Propriedade "PESO_LIQUIDO"
        private decimal? peso_liquido;

        [System.ComponentModel.DataAnnotations.Schema.Column("PesoLiquido")]
        public decimal? PESO_LIQUIDO
        {
            get { return this.peso_liquido; }
            set { this.peso_liquido = value; }
        }
        #endregion Propriedade "PESO_LIQUIDO"

        #region Propriedade "VOLUME"
        private int? volume;

        [System.ComponentModel.DataAnnotations.Schema.Column("Volume")]
        public int? VOLUME
        {
            get { return this.volume; }
            set { this.volume = value; }
        }
        #endregion Propriedade "VOLUME"

        #region Propriedade "CUBAGEM"
        private decimal? cubagem;

        [System.ComponentModel.DataAnnotations.Schema.Column("Cubagem")]
        public decimal? CUBAGEM
        {
            get { return this.cubagem; }
            set { this.cubagem = value; }
        }
        #endregion Propriedade "CUBAGEM"

        #region Propriedade "ID_PONTO_PARADA"
        /// <summary>
        /// A non-nullable foreign key makes the link to a stop required; an unset value reads as 0,
        /// which matches no stop.
        /// </summary>
        private int id_ponto_parada;
        [System.ComponentModel.DataAnnotations.Schema.Column("PontoParadaID")]
        public int ID_PONTO_PARADA
        {
            get { return this.id_ponto_parada; }
            set { this.id_ponto_parada = value; }
        }

        /// <summary>
        /// Navigation bound to ID_PONTO_PARADA; setting one of the pair does not update the other
        /// inside this class.
        /// </summary>
        private PontoParadaTO pontoParada;
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ID_PONTO_PARADA")]
        public PontoParadaTO PONTO_PARADA
        {
            get { return this.pontoParada; }
            set { this.pontoParada = value; }
        }
        #endregion Propriedade "ID_PONTO_PARADA"
    }
}
