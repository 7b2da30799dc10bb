using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Target.RotaIn.DataTransferObjects.Situacao;
using Target.RotaIn.DataTransferObjects.Endereco;
using Target.RotaIn.DataTransferObjects.PercursoRota;

namespace Target.RotaIn.DataTransferObjects.Rota
{
    /// <summary>
    /// Result of a route build with its totals, stops and map paths.
    /// </summary>
    [DataContract()]
    public class RespostaRotaDTO
    {
        private string _ROWID_RESPOSTA_ROTA;
        private byte[] _ROW_VERSION;
        private DateTime _DATA_HORA;
        private string _DATA_HORA_DESCRICAO;
        private string _SITUACAO_DESCRICAO;
        private string _MENSAGEM;
        /// <summary>
        /// All money, distance, weight and time totals are decimal, so sums of many legs keep their
        /// cents without binary rounding.
        /// </summary>
        private decimal _CUSTO_TOTAL_KM;
        private decimal _CUSTO_TOTAL_PEDAGIO;
        /// <summary>
        /// Set by the producer; no getter here adds the km and toll costs, so consumers must not
        /// assume CUSTO_TOTAL equals their sum unless the producer sets it that way.
        /// </summary>
        private decimal _CUSTO_TOTAL;
        private decimal _VALOR_TOTAL_PEDIDOS;
        /// <summary>
        /// Stored value only. When computing it, guard against a zero divisor, since decimal
        /// division by zero throws DivideByZeroException.
        /// </summary>
        private decimal _PERCENTUAL_CUSTO;
        private decimal _DISTANCIA_TOTAL;
        /// <summary>
        /// Display text derived from TEMPO_TOTAL_SEGUNDOS. For example, 7815 seconds gives
        /// "02:10:15", and 94215 seconds gives "01d 02:10:15". The two fields are set separately.
        /// </summary>
        private string _TEMPO_TOTAL;
        /// <summary>
        /// Decimal rather than int, so fractional seconds summed from legs are kept.
        /// </summary>
        private decimal _TEMPO_TOTAL_SEGUNDOS;
        private decimal _PESO_BRUTO_TOTAL;
        private decimal _PESO_LIQUIDO_TOTAL;
        private decimal _VOLUME_TOTAL;
        private decimal _CUBAGEM_TOTAL;
        /// <summary>
        /// Pedidos and entregas are counted separately; one delivery can carry several orders, so
        /// the counts may differ.
        /// </summary>
        private int _QUANTIDADE_PEDIDOS;
        private int _QUANTIDADE_ENTREGAS;
        /// <summary>
        /// The request is linked by int id, by row id string and by object; any of them may be left
        /// unset by the sender.
        /// </summary>
        private int _ID_ROTA_REQUISICAO;
        private string _ROWID_REQUISICAO_ROTA;
        private RequisicaoRotaDTO _REQUISICAO_ROTA;
        /// <summary>
        /// Lists may be null after deserialization when the sender omits them; check before use.
        /// </summary>
        private List<ItemRespostaRotaDTO> _ITENS_RESPOSTA;
        /// <summary>
        /// Property name is part of the data contract; keep its spelling when renaming anything to
        /// stay compatible with existing clients.
        /// </summary>
        private List<CoordenadasDTO> _COORDENADAS_DUBLICADAS;
        private List<PercursoRotaDTO> _PERCURSOS;

        /// <summary>
        /// ROWID da Resposta que contém todo o resultado da rota montada.
        /// </summary> 
        [DataMember()]
        public string ROWID_RESPOSTA_ROTA { 
            get
            {
                return _ROWID_RESPOSTA_ROTA;
            }
            set
            {
                _ROWID_RESPOSTA_ROTA = value;
            }
        }

        /// <summary>
        /// ROWVERSION da Resposta usada para replicação.
        /// </summary> 
        [DataMember()]
        public byte[] ROW_VERSION { 
            get
            {
                return _ROW_VERSION;
            }
            set
            {
                _ROW_VERSION = value;
            }
        }

        /// <summary>
        /// Data e hora da resposta.
        /// </summary>
        [DataMember()]
        public DateTime DATA_HORA 
        { 
            get
            {
                return _DATA_HORA;
            }
            set
            {
                _DATA_HORA = value;
            }
        }
        
        [DataMember()]
        public string DATA_HORA_DESCRICAO 
        { 
            get
            {
                return _DATA_HORA_DESCRICAO;
            }
            set
            {
                _DATA_HORA_DESCRICAO = value;
            }
        }

        [DataMember()]
        public string SITUACAO_DESCRICAO 
        { 
            get
            {
                return _SITUACAO_DESCRICAO;
            }
            set
            {
                _SITUACAO_DESCRICAO = value;
            }
        }

        [DataMember()]
        public string MENSAGEM 
        { 
            get
            {
                return _MENSAGEM;
            }
            set
            {
                _MENSAGEM = value;
            }
        }

        /// <summary>
        /// Somatória dos custos dos trechos em relação a quilometragem percorrida.
        /// Para o custo de rota é efetuada a soma dos seguintes itens informados em Logistica Transporte:
        /// CUSTO_KM * DISTANCIA
        /// CUSTO_TEMPO * (TEMPO/60)
        /// CUSTO_ENTREGA * QUANT_ENTREGA
        /// </summary>
        [DataMember()]
        public decimal CUSTO_TOTAL_KM 
        { 
            get
            {
                return _CUSTO_TOTAL_KM;
            }
            set
            {
                _CUSTO_TOTAL_KM = value;
            }
        }

        /// <summary>
        /// Somatória dos pedágios que serão percorridos ao longo da rota.
        /// </summary>
        [DataMember()]
        public decimal CUSTO_TOTAL_PEDAGIO 
        { 
            get
            {
                return _CUSTO_TOTAL_PEDAGIO;
            }
            set
            {
                _CUSTO_TOTAL_PEDAGIO = value;
            }
        }

        [DataMember()]
        public decimal CUSTO_TOTAL 
        { 
            get
            {
                return _CUSTO_TOTAL;
            }
            set
            {
                _CUSTO_TOTAL = value;
            }
        }

        /// <summary>
        /// Valor Total dos pedidos com cálculo do ICMS incluído.
        /// </summary>
        [DataMember()]
        public decimal VALOR_TOTAL_PEDIDOS 
        { 
            get
            {
                return _VALOR_TOTAL_PEDIDOS;
            }
            set
            {
                _VALOR_TOTAL_PEDIDOS = value;
            }
        }

        /// <summary>
        /// Custo percentual dos entregas em relação ao valor total dos pedidos.
        /// (PERCENTUAL_CUSTO = ( VALOR_TOTAL_PEDIDOS / CUSTO_TOTAL ) * 100
        /// </summary>
        [DataMember()]
        public decimal PERCENTUAL_CUSTO 
        { 
            get
            {
                return _PERCENTUAL_CUSTO;
            }
            set
            {
                _PERCENTUAL_CUSTO = value;
            }
        }

        /// <summary>
        /// Distânica total percorrida em KM.
        /// </summary>
        [DataMember()]
        public decimal DISTANCIA_TOTAL 
        { 
            get
            {
                return _DISTANCIA_TOTAL;
            }
            set
            {
                _DISTANCIA_TOTAL = value;
            }
        }

        /// <summary>
        /// Tempo total no formato padrão para exibição do em-canto.
        ///  ex:
        ///      "02:10:15" - Duas horas e dez minutos e quize segundos de percurso.
        ///      "01d 02:10:15" - Um dia, duas horas e dez minutos e quize segundos de percurso.
        ///      "10d 07:12:42" - Dez dias, sete horas e doze minutos e quarenta e dois segundos de percurso.
        /// </summary>
        [DataMember()]
        public string TEMPO_TOTAL 
        { 
            get
            {
                return _TEMPO_TOTAL;
            }
            set
            {
                _TEMPO_TOTAL = value;
            }
        }

        /// <summary>
        /// Tempo total em segundos percorrido na rota.
        /// </summary>
        [DataMember()]
        public decimal TEMPO_TOTAL_SEGUNDOS 
        { 
            get
            {
                return _TEMPO_TOTAL_SEGUNDOS;
            }
            set
            {
                _TEMPO_TOTAL_SEGUNDOS = value;
            }
        }

        /// <summary>
        /// Peso Bruto total dos pedidos incluindo a soma da embalagem, que fica calculado em KG.
        /// </summary>
        [DataMember()]
        public decimal PESO_BRUTO_TOTAL 
        { 
            get
            {
                return _PESO_BRUTO_TOTAL;
            }
            set
            {
                _PESO_BRUTO_TOTAL = value;
            }
        }

        /// <summary>
        /// Peso Líquido total dos pedidos calculado em KG.
        /// </summary>
        [DataMember()]
        public decimal PESO_LIQUIDO_TOTAL 
        { 
            get
            {
                return _PESO_LIQUIDO_TOTAL;
            }
            set
            {
                _PESO_LIQUIDO_TOTAL = value;
            }
        }

        /// <summary>
        /// Volume total dos itens transportados.
        /// </summary>
        [DataMember()]
        public decimal VOLUME_TOTAL 
        { 
            get
            {
                return _VOLUME_TOTAL;
            }
            set
            {
                _VOLUME_TOTAL = value;
            }
        }

        /// <summary>
        /// Cubagem total dos itens transportados.
        /// </summary>
        [DataMember()]
        public decimal CUBAGEM_TOTAL 
        { 
            get
            {
                return _CUBAGEM_TOTAL;
            }
            set
            {
                _CUBAGEM_TOTAL = value;
            }
        }

        /// <summary>
        /// Quantidade de pedidos transportados
        /// </summary>
        [DataMember()]
        public int QUANTIDADE_PEDIDOS 
        { 
            get
            {
                return _QUANTIDADE_PEDIDOS;
            }
            set
            {
                _QUANTIDADE_PEDIDOS = value;
            }
        }

        /// <summary>
        /// Quantidade de entregas realizadas na transportação.
        /// </summary>
        [DataMember()]
        public int QUANTIDADE_ENTREGAS 
        { 
            get
            {
                return _QUANTIDADE_ENTREGAS;
            }
            set
            {
                _QUANTIDADE_ENTREGAS = value;
            }
        }

        [DataMember()]
        public int ID_ROTA_REQUISICAO 
        { 
            get
            {
                return _ID_ROTA_REQUISICAO;
            }
            set
            {
                _ID_ROTA_REQUISICAO = value;
            }
        }

        [DataMember()]
        public string ROWID_REQUISICAO_ROTA 
        { 
            get
            {
                return _ROWID_REQUISICAO_ROTA;
            }
            set
            {
                _ROWID_REQUISICAO_ROTA = value;
            }
        }

        [DataMember()]
        public RequisicaoRotaDTO REQUISICAO_ROTA 
        { 
            get
            {
                return _REQUISICAO_ROTA;
            }
            set
            {
                _REQUISICAO_ROTA = value;
            }
        }

        [DataMember()]
        public List<ItemRespostaRotaDTO> ITENS_RESPOSTA 
        { 
            get
            {
                return _ITENS_RESPOSTA;
            }
            set
            {
                _ITENS_RESPOSTA = value;
            }
        }
        
        [DataMember()]
        public List<CoordenadasDTO> COORDENADAS_DUBLICADAS 
        { 
            get
            {
                return _COORDENADAS_DUBLICADAS;
            }
            set
            {
                _COORDENADAS_DUBLICADAS = value;
            }
        }

        /// <summary>
        /// Percursos com a localização de latitude e longitude dos trechos do mapa resultado da resposta, obtidos nos serviços de rotas.
        /// </summary>
        [DataMember()]
        public List<PercursoRotaDTO> PERCURSOS 
        { 
            get
            {
                return _PERCURSOS;
            }
            set
            {
                _PERCURSOS = value;
            }
        }
    }
}
