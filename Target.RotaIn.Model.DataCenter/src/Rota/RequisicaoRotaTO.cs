/*
 * Maps one route request to TGTROTA_RequisicaoRota through data-annotation attributes, with each
 * stored column exposed as a property over a private field and most key properties paired with a
 * navigation property by a ForeignKey attribute. Two NotMapped properties turn stored values into
 * enums: TIPO_REQUISICAO casts the int in ID_TIPO_REQUISICAO, and SITUACAO parses the text held in
 * SITUACAO_DESCRICAO. Keys typed as plain Int32 read 0 until assigned, while the nullable
 * ID_RESPOSTA_MONTAGEM makes its link optional. PONTOS_PARADAS is the one member with neither a
 * backing field nor any attribute.
 */
using System;
using System.Collections.Generic;

using Target.RotaIn.Model.Base;
using Target.RotaIn.Model.DataCenter.Endereco;
using Target.RotaIn.Model.DataCenter.Empresa;
using Target.RotaIn.Model.DataCenter.TipoVia;
using Target.RotaIn.Model.DataCenter.Montagem;
using Target.RotaIn.Model.DataCenter.PontoParada;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Target.RotaIn.Model.DataCenter.Rota
{
    [Table("TGTROTA_RequisicaoRota")]
    [Serializable]
    public class RequisicaoRotaTO : BaseTO
	{
        private Int32 id;
        private String rowId_requisicao_rota;
        private Byte[] row_version;
        private Int32 codigo_tipo_requisicao;
        private String url;
        /// <summary>
        /// The DateTime fields are nullable, so an unset DATA_HORA or DATA_HORA_REPLICACAO stays
        /// null rather than becoming DateTime.MinValue.
        /// </summary>
        private Nullable<DateTime> data_hora;
        private String usuario;
        private String estacao_trabalho;
        private Int32 codigo_empresa;
        private Int32 numero_roteiro;
        private Int32 codigo_tipo_rota;
        private Int32 codigo_tipo_via;
        private Int32 codigo_categoria_pedagio;
        private decimal valor_custo_km;
        private decimal percentual_custo_ideal;
        private decimal valor_total_pedidos;
        private Nullable<decimal> peso_bruto_total;
        private Nullable<decimal> peso_liquido_total;
        private Nullable<decimal> volume_total;
        private Nullable<decimal> cubagem_total;
        private Nullable<Int32> quantidade_pedidos;
        private Nullable<Int32> quantidade_entregas;
        private String descricao_situacao;
        private Boolean otimizar;
        private Nullable<DateTime> data_hora_replicacao;
        private Int32 codigo_endereco_origem;
        private Int32 codigo_endereco_destino;
        private Nullable<Int32> codigo_resposta_montagem;
        private Nullable<DateTime> previsao_saida_veiculo;

		[Key]
        [Column("RequisicaoRotaID")]
        public Int32 ID
		{
			get { return id; }
			set { id = value; }
		}

		[Column("RowIdRequisicaoRota")]
		public String ROWID_REQUISICAO_ROTA
		{
			get { return rowId_requisicao_rota; }
			set { rowId_requisicao_rota = value; }
		}

        /// <summary>
        /// The getter returns the stored array itself, so changing its bytes changes this object's
        /// value. Nothing in this class marks it as a concurrency token, and its attribute maps it
        /// as a plain binary column.
        /// </summary>
        [Column("RowVersion")]
        public Byte[] ROW_VERSION
        {
            get { return row_version; }
            set { row_version = value; }
        }

		[Column("TipoRequisicaoID")]
        public Int32 ID_TIPO_REQUISICAO
		{
			get { return codigo_tipo_requisicao; }
			set { codigo_tipo_requisicao = value; }
		}

        /// <summary>
        /// Not mapped: it only casts to and from ID_TIPO_REQUISICAO, and an id with no matching
        /// member still casts, yielding an unnamed enum value.
        /// </summary>
        [NotMapped]
        public Tipo_Requisicao TIPO_REQUISICAO
        {
            get { return (Tipo_Requisicao)ID_TIPO_REQUISICAO; }
            set { ID_TIPO_REQUISICAO = (Int32)value; }
        }

		[Column("URL")]
		public String URL
		{
			get { return url; }
			set { url = value; }
		}
		
		[Column("DataHora")]
		public Nullable<DateTime> DATA_HORA
		{
			get { return data_hora; }
			set { data_hora = value; }
		}

		[Column("Usuario")]
		public String USUARIO
		{
			get { return usuario; }
			set { usuario = value; }
		}

		[Column("EstacaoTrabalho")]
		public String ESTACAO_TRABALHO
		{
			get { return estacao_trabalho; }
			set { estacao_trabalho = value; }
		}

        /// <summary>
        /// Unlike the other keys, the property and column are named CODIGO_EMPRESA and
        /// CodigoEmpresa, and the ForeignKey on EMPRESA must name this exact property.
        /// </summary>
        [Column("CodigoEmpresa")]
        public Int32 CODIGO_EMPRESA
        {
            get { return codigo_empresa; }
            set { codigo_empresa = value; }
        }

        [ForeignKey("CODIGO_EMPRESA")]
        public EmpresaTO EMPRESA { get; set; }

        [Column("NumeroRoteiro")]
        public Int32 NUMERO_ROTEIRO
        {
            get { return numero_roteiro; }
            set { numero_roteiro = value; }
        }

        [Column("TipoRotaID")]
        public Int32 ID_TIPO_ROTA
        {
            get { return codigo_tipo_rota; }
            set { codigo_tipo_rota = value; }
        }

        [ForeignKey("ID_TIPO_ROTA")]
        public TipoRotaTO TIPO_ROTA { get; set; }

        [Column("TipoViaID")]
        public Int32 ID_TIPO_VIA
        {
            get { return codigo_tipo_via; }
            set { codigo_tipo_via = value; }
        }

        [ForeignKey("ID_TIPO_VIA")]
        public TipoViaTO TIPO_VIA { get; set; }

        [Column("CategoriaPedagioID")]
        public Int32 ID_CATEGORIA_PEDAGIO
        {
            get { return codigo_categoria_pedagio; }
            set { codigo_categoria_pedagio = value; }
        }

        [ForeignKey("ID_CATEGORIA_PEDAGIO")]
        public CategoriaPedagioTO CATEGORIA_PEDAGIO { get; set; }

        [Column("CustoKM")]
        public decimal CUSTO_KM
        {
            get { return valor_custo_km; }
            set { valor_custo_km = value; }
        }

        [Column("PercentualCustoIdeal")]
        public decimal PERCENTUAL_CUSTO_IDEAL
        {
            get { return percentual_custo_ideal; }
            set { percentual_custo_ideal = value; }
        }

        [Column("ValorTotalPedidos")]
        public decimal VALOR_TOTAL_PEDIDOS
        {
            get { return valor_total_pedidos; }
            set { valor_total_pedidos = value; }
        }

        /// <summary>
        /// These totals are nullable, so a missing value stays null instead of 0;
        /// VALOR_TOTAL_PEDIDOS above is a plain decimal and reads 0 when unset.
        /// </summary>
        [Column("PesoBrutoTotal")]
        public Nullable<decimal> PESO_BRUTO_TOTAL
        {
            get { return peso_bruto_total; }
            set { peso_bruto_total = value; }
        }

        [Column("PesoLiquidoTotal")]
        public Nullable<decimal> PESO_LIQUIDO_TOTAL
        {
            get { return peso_liquido_total; }
            set { peso_liquido_total = value; }
        }

        [Column("VolumeTotal")]
        public Nullable<decimal> VOLUME_TOTAL
        {
            get { return volume_total; }
            set { volume_total = value; }
        }

        [Column("CubagemTotal")]
        public Nullable<decimal> CUBAGEM_TOTAL
        {
            get { return cubagem_total; }
            set { cubagem_total = value; }
        }

        [Column("QuantidadePedidos")]
        public Nullable<Int32> QUANTIDADE_PEDIDOS
        {
            get { return quantidade_pedidos; }
            set { quantidade_pedidos = value; }
        }

        [Column("QuantidadeEntregas")]
        public Nullable<Int32> QUANTIDADE_ENTREGAS
        {
            get { return quantidade_entregas; }
            set { quantidade_entregas = value; }
        }

        /// <summary>
        /// Raw text behind SITUACAO. Writes made through SITUACAO store it upper-case, but a value
        /// set here directly is kept exactly as given.
        /// </summary>
        [Column("Situacao")]
        public String SITUACAO_DESCRICAO
        {
            get { return descricao_situacao; }
            set { descricao_situacao = value; }
        }

        /// <summary>
        /// The getter parses descricao_situacao with Enum.Parse ignoring case, so for a member
        /// named Abc the texts "abc", "Abc" and "ABC" all yield Abc. A numeric string such as "2"
        /// yields the value 2 even when no member has that value. A null field throws
        /// ArgumentNullException and unknown text throws ArgumentException, so reading SITUACAO on
        /// a new instance before it is assigned throws. The setter stores
        /// value.ToString().ToUpper(), which for Abc is "ABC".
        /// </summary>
        [NotMapped]
        public Situacao_Requisicao SITUACAO
		{
            get { return (Situacao_Requisicao)Enum.Parse(typeof(Situacao_Requisicao), this.descricao_situacao, true); }
            set { descricao_situacao = value.ToString().ToUpper(); }
		}

		[Column("Otimizar")]
        public Boolean OTIMIZAR
        {
            get { return otimizar; }
            set { otimizar = value; }
        }

		[Column("DataHoraReplicacao")]
		public Nullable<DateTime> DATA_HORA_REPLICACAO
		{
			get { return data_hora_replicacao; }
			set { data_hora_replicacao = value; }
		}

        [Column("EnderecoOrigemID")]
        public Int32 ID_ENDERECO_ORIGEM
        {
            get { return codigo_endereco_origem; }
            set { codigo_endereco_origem = value; }
        }

        [ForeignKey("ID_ENDERECO_ORIGEM")]
        public EnderecoTO ENDERECO_ORIGEM { get; set; }

        [Column("EnderecoDestinoID")]
        public Int32 ID_ENDERECO_DESTINO
        {
            get { return codigo_endereco_destino; }
            set { codigo_endereco_destino = value; }
        }

        /// <summary>
        /// Both addresses point to EnderecoTO, so each ForeignKey names its own key property, which
        /// keeps origin and destination as separate links.
        /// </summary>
        [ForeignKey("ID_ENDERECO_DESTINO")]
        public EnderecoTO ENDERECO_DESTINO { get; set; }

        /// <summary>
        /// The only nullable key, so a request may exist without a RespostaMontagemTO: null means
        /// no link, while the Int32 keys above read 0 when unset.
        /// </summary>
        [Column("RespostaMontagemID")]
        public Nullable<Int32> ID_RESPOSTA_MONTAGEM
        {
            get { return codigo_resposta_montagem; }
            set { codigo_resposta_montagem = value; }
        }

        [ForeignKey("ID_RESPOSTA_MONTAGEM")]
        public RespostaMontagemTO RESPOSTA_MONTAGEM { get; set; }

        [Column("PrevisaoSaidaVeiculo")]
        public Nullable<DateTime> PREVISAO_SAIDA_VEICULO
        {
            get { return previsao_saida_veiculo; }
            set { previsao_saida_veiculo = value; }
        }

        /// <summary>
        /// It has no backing field, no column and no NotMapped attribute. The list is null until it
        /// is assigned, so callers must create it before adding stops.
        /// </summary>
        public List<PontoParadaTO> PONTOS_PARADAS { get; set; }
    }
}
