/*
 * Bundles the parameters for building an assembly response as a DataContract type: the request row
 * id, the user, the list of stops, three type codes, four bool flags, a departure forecast and a
 * response type. Each DataMember property is a plain get/set over its own field, so no option is
 * checked against another here, and the flags only take effect where other code reads them. Unset
 * members keep their type defaults: null for the strings and the list, 0 for the ints and false
 * for the flags.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Target.RotaIn.DataTransferObjects.PontoParada;

namespace Target.RotaIn.DataTransferObjects.Montagem
{
    [DataContract()]
    public class ParamRespostaMontagemDTO
    {
        private string _ROWID_REQUISICAO;
        private string _USUARIO;
        /// <summary>
        /// Null until assigned. The getter returns the list itself, so adding or removing stops
        /// through it changes this object's list directly.
        /// </summary>
        private List<PontoParadaDTO> _PONTOS_PARADAS;
        /// <summary>
        /// The type codes are plain ints with no range check, and an unset code reads as 0.
        /// </summary>
        private int _ID_TIPO_VEICULO;
        private int _ID_TIPO_ROTA;
        private int _ID_TIPO_VIA;
        private bool _VISUALIZAR_ROTA;
        private bool _OTIMIZAR_ROTA;
        private bool _GERAR_ROTA_AUTO;
        /// <summary>
        /// False when absent from the incoming data, the same as an explicit false, so this object
        /// cannot tell the two cases apart.
        /// </summary>
        private bool _VALIDACAO_CONTINUAR;
        /// <summary>
        /// Held as a string, not a DateTime, so no date or time format is enforced when it is set
        /// or deserialized.
        /// </summary>
        private string _PREVISAO_SAIDA_VEICULO;
        /// <summary>
        /// Defaults to 0 like the other type codes when it is not set.
        /// </summary>
        private int _ID_TIPO_RESPOSTA;

        [DataMember()]
        public string ROWID_REQUISICAO 
        {
            get
            {
                return _ROWID_REQUISICAO;
            }
            set
            {
                _ROWID_REQUISICAO = value;
            }
        }

        [DataMember()]
        public string USUARIO 
        {
            get
            {
                return _USUARIO;
            }
            set
            {
                _USUARIO = value;
            }
        }

        [DataMember()]
        public List<PontoParadaDTO> PONTOS_PARADAS 
        {
            get
            {
                return _PONTOS_PARADAS;
            }
            set
            {
                _PONTOS_PARADAS = value;
            }
        }

        [DataMember()]
        public int ID_TIPO_VEICULO 
        {
            get
            {
                return _ID_TIPO_VEICULO;
            }
            set
            {
                _ID_TIPO_VEICULO = value;
            }
        }

        [DataMember()]
        public int ID_TIPO_ROTA 
        {
            get
            {
                return _ID_TIPO_ROTA;
            }
            set
            {
                _ID_TIPO_ROTA = value;
            }
        }

        [DataMember()]
        public int ID_TIPO_VIA 
        {
            get
            {
                return _ID_TIPO_VIA;
            }
            set
            {
                _ID_TIPO_VIA = value;
            }
        }

        /// <summary>
        /// Visualizar Rota automático 
        /// </summary>
        [DataMember()]
        public bool VISUALIZAR_ROTA 
        {
            get
            {
                return _VISUALIZAR_ROTA;
            }
            set
            {
                _VISUALIZAR_ROTA = value;
            }
        }

        /// <summary>
        /// Otimizar a rota 
        /// </summary>
        [DataMember()]
        public bool OTIMIZAR_ROTA 
        {
            get
            {
                return _OTIMIZAR_ROTA;
            }
            set
            {
                _OTIMIZAR_ROTA = value;
            }
        }

        /// <summary>
        /// Gerar Rota Automático 
        /// </summary>
        [DataMember()]
        public bool GERAR_ROTA_AUTO 
        {
            get
            {
                return _GERAR_ROTA_AUTO;
            }
            set
            {
                _GERAR_ROTA_AUTO = value;
            }
        }

        /// <summary>
        /// Validar se pode continuar o processamento caso exista rota montada para o mesmo dia 
        /// </summary>
        [DataMember()]
        public bool VALIDACAO_CONTINUAR 
        {
            get
            {
                return _VALIDACAO_CONTINUAR;
            }
            set
            {
                _VALIDACAO_CONTINUAR = value;
            }
        }

        [DataMember()]
        public string PREVISAO_SAIDA_VEICULO
        {
            get
            {
                return _PREVISAO_SAIDA_VEICULO;
            }
            set
            {
                _PREVISAO_SAIDA_VEICULO = value;
            }
        }

        [DataMember()]
        public int ID_TIPO_RESPOSTA 
        {
            get
            {
                return _ID_TIPO_RESPOSTA;
            }
            set
            {
                _ID_TIPO_RESPOSTA = value;
            }
        }
    }
}
