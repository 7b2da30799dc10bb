/*
 * Response contract that carries one RequisicaoRotaDTO in addition to the inherited result flag
 * and message.
 */
using System.Runtime.Serialization;
using Target.RotaIn.DataTransferObjects.Rota;

namespace Target.RotaIn.ResponseObject.PreRoteiro
{
    [DataContract]
    public class ObterReqRotaPeloRowIdResMontResponse : BaseResponse
    {
        #region VARIAVEIS GLOBAIS

        /// <summary>
        /// Null until assigned; a nil element is serialized in that case.
        /// </summary>
        private RequisicaoRotaDTO _REQUISICAO_ROTA;

        #endregion

        #region CONSTRUTORES



        #endregion
    
        #region PROPRIEDADES

        /// <summary>
        /// Uses the same member name and type as ObterRequisicaoRotaResponse, so both contracts
        /// serialize this member identically.
        /// </summary>
        [DataMember]
        public RequisicaoRotaDTO REQUISICAO_ROTA {
            get { return _REQUISICAO_ROTA; }
            set { _REQUISICAO_ROTA = value; }
        }

        #endregion
    }
}
