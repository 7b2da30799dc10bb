/*
 * Maps table TGTROTA_RequisicaoRota to a route request entity. It records who made the request and
 * from which workstation, the company and itinerary number, and the route type, road type and toll
 * category. It also holds costing figures, origin and destination addresses and the list of stops.
 * Two properties expose stored values as enums: TIPO_REQUISICAO casts the int column, and SITUACAO
 * parses the text column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Target.RotaIn.Model.Base;
using Target.RotaIn.Model.Retaguarda.Endereco;

namespace Target.RotaIn.Model.Retaguarda.Rota
{
    [Table("TGTROTA_RequisicaoRota")]
    public class RequisicaoRotaTO : BaseTO
    {

        [Key]
        [Column("RequisicaoRotaID")]
        public int ID { get; set; }
        [Column("RowIdRequisicaoRota")]
        public Guid? ROWID_REQUISICAO_ROTA { get; set; }
        /// <summary>
        /// Marked as computed by the database, so Entity Framework leaves it out of inserts and
        /// updates and reads it back after writing.
        /// </summary>
        [Column("RowVersion")]
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public byte[] ROW_VERSION { get; set; }
        [Column("TipoRequisicaoID")]
        public int ID_TIPO_REQUISICAO { get; set; }
        /// <summary>
        /// The cast is not validated. An ID_TIPO_REQUISICAO with no matching Tipo_Requisicao member
        /// still comes back as that number typed as the enum. Setting the enum stores its
        /// underlying int.
        /// </summary>
        public Tipo_Requisicao TIPO_REQUISICAO
        {
            get { return (Tipo_Requisicao)ID_TIPO_REQUISICAO; }
            set { ID_TIPO_REQUISICAO = (int)value; }
        }
        [Column("URL")]
        public string URL { get; set; }
        [Column("DataHora")]
        public DateTime DATA_HORA { get; set; }
        [Column("Usuario")]
        public string USUARIO { get; set; }
        [Column("EstacaoTrabalho")]
        public string ESTACAO_TRABALHO { get; set; }
        [Column("CodigoEmpresa")]
        public int CODIGO_EMPRESA { get; set; }
        /// <summary>
        /// Each int key column here is paired with a navigation property through ForeignKey, so a
        /// reference can be set by key without loading the related entity.
        /// </summary>
        [ForeignKey("CODIGO_EMPRESA")]
        public Empresa.EmpresaTO EMPRESA { get; set; }
        [Column("NumeroRoteiro")]
        public int NUMERO_ROTEIRO { get; set; }
        [Column("TipoRotaID")]
        public int ID_TIPO_ROTA { get; set; }
        [ForeignKey("ID_TIPO_ROTA")]
        public TipoRota.TipoRotaTO TIPO_ROTA { get; set; }
        [Column("TipoViaID")]
        public int ID_TIPO_VIA { get; set; }
        [ForeignKey("ID_TIPO_VIA")]
        public TipoVia.TipoViaTO TIPO_VIA { get; set; }
        [Column("CategoriaPedagioID")]
        public int ID_CATEGORIA_PEDAGIO { get; set; }
        [ForeignKey("ID_CATEGORIA_PEDAGIO")]
        public CategoriaPedagio.CategoriaPedagioTO CATEGORIA_PEDAGIO { get; set; }
        [Column("CustoKM")]
        public decimal CUSTO_KM { get; set; }
        [Column("PercentualCustoIdeal")]
        public decimal PERCENTUAL_CUSTO_IDEAL { get; set; }
        [Column("ValorTotalPedidos")]
        public decimal VALOR_TOTAL_PEDIDOS { get; set; }
        [Column("Situacao")]
        public string SITUACAO_DESCRICAO { get; set; }
        [NotMapped]
        public Situacao_Requisicao? SITUACAO
        {
            get 
            {
                // Null or empty text gives null. Otherwise the text is parsed ignoring case, so
                // any casing of a member name matches. Text that names no member makes Enum.Parse
                // throw an ArgumentException.
                if (String.IsNullOrEmpty(SITUACAO_DESCRICAO))
                    return null;
                else
                    return (Situacao_Requisicao)Enum.Parse(typeof(Situacao_Requisicao), SITUACAO_DESCRICAO, true); }
            // Stores the member name in upper case. Assigning null stores an empty string, because
            // ToString on an empty nullable returns one, and the getter turns that back into null.
            set {  SITUACAO_DESCRICAO = value.ToString().ToUpper();}
        }
        [Column("Otimizar")]
        public bool OTIMIZAR { get; set; }
        [Column("DataHoraReplicacao")]
        public DateTime? DATA_HORA_REPLICACAO { get; set; }
        [Column("EnderecoOrigemID")]
        public int ID_ENDERECO_ORIGEM { get; set; }
        [ForeignKey("ID_ENDERECO_ORIGEM")]
        public EnderecoTO ENDERECO_ORIGEM { get; set; }
        [Column("EnderecoDestinoID")]
        public int ID_ENDERECO_DESTINO { get; set; }
        [ForeignKey("ID_ENDERECO_DESTINO")]
        public EnderecoTO ENDERECO_DESTINO { get; set; }
        [Column("PrevisaoSaidaVeiculo")]
        public DateTime? PREVISAO_SAIDA_VEICULO { get; set; }
        /// <summary>
        /// A collection navigation with no attributes, so how stops relate to this request is left
        /// to the mapping conventions.
        /// </summary>
        public List<PontoParada.PontoParadaTO> PONTOS_PARADAS { get; set; }
    }
}
