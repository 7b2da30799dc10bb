/*
 * Response contract that pairs a RespostaRotaDTO with a URL string, alongside the inherited result
 * flag and message. It has the same members and types as ObterRespostaRotaResponse, so the two
 * serialize alike apart from the contract name.
 */
using System.Runtime.Serialization;
using Target.RotaIn.DataTransferObjects.Rota;
using Target.RotaIn.DataTransferObjects.Montagem;

namespace Target.RotaIn.ResponseObject
{
    [DataContract]
    public class RoteirizarResponse : BaseResponse
    {
        #region VARIAVEIS GLOBAIS

        /// <summary>
        /// Both fields start as null.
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
        /// Serialized independently of RESPOSTA_ROTA, so a reply may carry a URL without a route
        /// object or the reverse.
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
