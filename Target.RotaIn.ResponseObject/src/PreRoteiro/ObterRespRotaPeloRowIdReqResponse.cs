/*
 * Response contract that carries one RespostaRotaDTO in addition to the inherited result flag and
 * message.
 */
using System.Runtime.Serialization;
using Target.RotaIn.DataTransferObjects.Rota;

namespace Target.RotaIn.ResponseObject.PreRoteiro
{
    [DataContract]
    public class ObterRespRotaPeloRowIdReqResponse : BaseResponse
    {
        #region VARIAVEIS GLOBAIS

        /// <summary>
        /// Null until assigned, and nothing in this type sets it.
        /// </summary>
        private RespostaRotaDTO _RESPOSTA_ROTA;

        #endregion

        #region CONSTRUTORES



        #endregion

        #region PROPRIEDADES
    
        /// <summary>
        /// Serialized under the name RESPOSTA_ROTA, matching the member of the same name in other
        /// responses here.
        /// </summary>
        [DataMember]
        public RespostaRotaDTO RESPOSTA_ROTA {
            get { return _RESPOSTA_ROTA; }
            set { _RESPOSTA_ROTA = value; }
        }

        #endregion
    }
}
