/*
 * Response contract that pairs a RespostaRotaDTO with a URL string, next to the inherited result
 * flag and message. Each is serialized independently, so either can be null in a given reply.
 */
using System.Runtime.Serialization;
using Target.RotaIn.DataTransferObjects.Rota;

namespace Target.RotaIn.ResponseObject
{
    [DataContract]
    public class ObterRespostaRotaResponse : BaseResponse
    {
        #region VARIAVEIS GLOBAIS

        /// <summary>
        /// Both fields start null; nothing here fills them.
        /// </summary>
        private RespostaRotaDTO _RESPOSTA_ROTA;
        private string _URL;

        #endregion

        #region CONSTRUTORES



        #endregion

        #region PROPRIEDADES
    
        [DataMember]
        public RespostaRotaDTO RESPOSTA_ROTA { 
            get { return _RESPOSTA_ROTA; }
            set { _RESPOSTA_ROTA = value; }
        }

        /// <summary>
        /// Without an explicit Order, members of this type are emitted alphabetically, after the
        /// base class members.
        /// </summary>
        [DataMember]
        public string URL
        {
            get { return _URL; }
            set { _URL = value; }
        }

        #endregion
    }
}
