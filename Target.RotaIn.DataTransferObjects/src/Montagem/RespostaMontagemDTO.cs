/*
 * Groups a response record's header data, a RequisicaoMontagemDTO, lookup choices, route flags,
 * totals and a list of ItemRespostaMontagemDTO rows into one serializable data contract. Every
 * property is a plain pass-through over its own private field, so nothing is computed, checked or
 * kept consistent inside the class. Several values come in pairs: an integer ID_* plus the
 * matching object (REQUISICAO_MONTAGEM, TIPO_VEICULO, TIPO_ROTA, TIPO_VIA). Setting one side of a
 * pair leaves the other as it was.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
 

namespace Target.RotaIn.DataTransferObjects.Montagem
{
    [DataContract]
    public class RespostaMontagemDTO
    {
        private int _ID;

        [DataMember]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// This is Guid.Empty until assigned. The ROWID_REQUISICAO_MONTAGEM below is a string, not
        /// a Guid, so the two identifiers differ in type.
        /// </summary>
        private Guid _ROWID_RESPOSTA_MONTAGEM;

        [DataMember]
        public Guid ROWID_RESPOSTA_MONTAGEM
        {
            get { return _ROWID_RESPOSTA_MONTAGEM; }
            set { _ROWID_RESPOSTA_MONTAGEM = value; }
        }

        /// <summary>
        /// The array reference is stored and returned as is, so later changes to the caller's array
        /// show through. Data-contract serializers write byte arrays as base64.
        /// </summary>
        private byte[] _ROW_VERSION;

        [DataMember]
        public byte[] ROW_VERSION
        {
            get { return _ROW_VERSION; }
            set { _ROW_VERSION = value; }
        }

        /// <summary>
        /// This is non-nullable, so an unset value is DateTime.MinValue, unlike
        /// PREVISAO_SAIDA_VEICULO, which can be null.
        /// </summary>
        private DateTime _DATA_HORA;

        [DataMember]
        public DateTime DATA_HORA
        {
            get { return _DATA_HORA; }
            set { _DATA_HORA = value; }
        }


        private string _SITUACAO_DESCRICAO;

        [DataMember]
        public string SITUACAO_DESCRICAO
        {
            get { return _SITUACAO_DESCRICAO; }
            set { _SITUACAO_DESCRICAO = value; }
        }

        private int _ID_TIPO_RESPOSTA;

        [DataMember]
        public int ID_TIPO_RESPOSTA
        {
            get { return _ID_TIPO_RESPOSTA; }
            set { _ID_TIPO_RESPOSTA = value; }
        }

        private string _MENSAGEM;

        [DataMember]
        public string MENSAGEM
        {
            get { return _MENSAGEM; }
            set { _MENSAGEM = value; }
        }

        private string _ROWID_REQUISICAO_MONTAGEM;

        [DataMember]
        public string ROWID_REQUISICAO_MONTAGEM
        {
            get { return _ROWID_REQUISICAO_MONTAGEM; }
            set { _ROWID_REQUISICAO_MONTAGEM = value; }
        }

        /// <summary>
        /// This integer key is kept apart from REQUISICAO_MONTAGEM; assigning the object does not
        /// update this field, nor the reverse.
        /// </summary>
        private int _ID_REQUISICAO_MONTAGEM;

        [DataMember]
        public int ID_REQUISICAO_MONTAGEM
        {
            get { return _ID_REQUISICAO_MONTAGEM; }
            set { _ID_REQUISICAO_MONTAGEM = value; }
        }


        private RequisicaoMontagemDTO _REQUISICAO_MONTAGEM;

        [DataMember]
        public RequisicaoMontagemDTO REQUISICAO_MONTAGEM
        {
            get { return _REQUISICAO_MONTAGEM; }
            set { _REQUISICAO_MONTAGEM = value; }
        }


        private int _ID_TIPO_VEICULO;

        [DataMember]
        public int ID_TIPO_VEICULO
        {
            get { return _ID_TIPO_VEICULO; }
            set { _ID_TIPO_VEICULO = value; }
        }

        /// <summary>
        /// TipoVeiculo, TipoVia and WebService.DataTransferObjects are partial names, resolved by
        /// walking outward from Target.RotaIn.DataTransferObjects.Montagem through its enclosing
        /// namespaces. Each referenced type must itself be serializable for this contract to
        /// serialize.
        /// </summary>
        private TipoVeiculo.TipoVeiculoDTO _TIPO_VEICULO;

        [DataMember]
        public TipoVeiculo.TipoVeiculoDTO TIPO_VEICULO
        {
            get { return _TIPO_VEICULO; }
            set { _TIPO_VEICULO = value; }
        }

        /// <summary>
        /// GERAR_ROTA_AUTO, VISUALIZAR_ROTA and OTIMIZAR_ROTA default to false and are only carried
        /// here; no code in the class acts on them.
        /// </summary>
        private bool _GERAR_ROTA_AUTO;

        [DataMember]
        public bool GERAR_ROTA_AUTO
        {
            get { return _GERAR_ROTA_AUTO; }
            set { _GERAR_ROTA_AUTO = value; }
        }

        private int _ID_TIPO_ROTA;

        [DataMember]
        public int ID_TIPO_ROTA
        {
            get { return _ID_TIPO_ROTA; }
            set { _ID_TIPO_ROTA = value; }
        }

        private WebService.DataTransferObjects.TipoRotaDTO _TIPO_ROTA;

        [DataMember]
        public WebService.DataTransferObjects.TipoRotaDTO TIPO_ROTA
        {
            get { return _TIPO_ROTA; }
            set { _TIPO_ROTA = value; }
        }

        private int _ID_TIPO_VIA;

        [DataMember]
        public int ID_TIPO_VIA
        {
            get { return _ID_TIPO_VIA; }
            set { _ID_TIPO_VIA = value; }
        }

        private TipoVia.TipoViaDTO _TIPO_VIA;

        [DataMember]
        public TipoVia.TipoViaDTO TIPO_VIA
        {
            get { return _TIPO_VIA; }
            set { _TIPO_VIA = value; }
        }

        private bool _VISUALIZAR_ROTA;

        [DataMember]
        public bool VISUALIZAR_ROTA
        {
            get { return _VISUALIZAR_ROTA; }
            set { _VISUALIZAR_ROTA = value; }
        }

        private bool _OTIMIZAR_ROTA;

        [DataMember]
        public bool OTIMIZAR_ROTA
        {
            get { return _OTIMIZAR_ROTA; }
            set { _OTIMIZAR_ROTA = value; }
        }

        /// <summary>
        /// The TOTAL_* values are stored as given and are not summed from ITENS_RESPOSTA, so they
        /// match the items only if the sender made them match. TOTAL_VOLUMES is the one integer
        /// total.
        /// </summary>
        private decimal _TOTAL_PESO_BRUTO;

        [DataMember]
        public decimal TOTAL_PESO_BRUTO
        {
            get { return _TOTAL_PESO_BRUTO; }
            set { _TOTAL_PESO_BRUTO = value; }
        }

        private decimal _TOTAL_PESO_LIQUIDO;

        [DataMember]
        public decimal TOTAL_PESO_LIQUIDO
        {
            get { return _TOTAL_PESO_LIQUIDO; }
            set { _TOTAL_PESO_LIQUIDO = value; }
        }

        private decimal _TOTAL_CUBAGEM;

        [DataMember]
        public decimal TOTAL_CUBAGEM
        {
            get { return _TOTAL_CUBAGEM; }
            set { _TOTAL_CUBAGEM = value; }
        }

        private int _TOTAL_VOLUMES;

        [DataMember]
        public int TOTAL_VOLUMES
        {
            get { return _TOTAL_VOLUMES; }
            set { _TOTAL_VOLUMES = value; }
        }

        private decimal _TOTAL_VALOR_PEDIDOS;

        [DataMember]
        public decimal TOTAL_VALOR_PEDIDOS
        {
            get { return _TOTAL_VALOR_PEDIDOS; }
            set { _TOTAL_VALOR_PEDIDOS = value; }
        }


        /// <summary>
        /// This is nullable, so an absent value is sent as null rather than a sentinel date.
        /// PREVISAO_SAIDA_VEICULO_DESCICAO is a separate string and is not derived from it.
        /// </summary>
        private DateTime? _PREVISAO_SAIDA_VEICULO;

        [DataMember]
        public DateTime? PREVISAO_SAIDA_VEICULO
        {
            get { return _PREVISAO_SAIDA_VEICULO; }
            set { _PREVISAO_SAIDA_VEICULO = value; }
        }

        private string _PREVISAO_SAIDA_VEICULO_DESCICAO;

        [DataMember]
        public string PREVISAO_SAIDA_VEICULO_DESCICAO
        {
            get { return _PREVISAO_SAIDA_VEICULO_DESCICAO; }
            set { _PREVISAO_SAIDA_VEICULO_DESCICAO = value; }
        }


        /// <summary>
        /// This is null until set, and no empty list is created. Callers reading ITENS_RESPOSTA
        /// must handle null, and because the getter hands back the same list, edits to that list
        /// change this DTO.
        /// </summary>
        private List<ItemRespostaMontagemDTO> _ITENS_RESPOSTA;

        [DataMember]
        public List<ItemRespostaMontagemDTO> ITENS_RESPOSTA
        {
            get { return _ITENS_RESPOSTA; }
            set { _ITENS_RESPOSTA = value; }
        }
    }
}
