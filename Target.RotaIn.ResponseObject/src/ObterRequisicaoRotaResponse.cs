/*
 * Response contract that carries one RequisicaoRotaDTO in addition to the inherited result flag
 * and message.
 */
using System.Runtime.Serialization;
using Target.RotaIn.DataTransferObjects.Rota;
using Target.RotaIn.DataTransferObjects.Montagem;

namespace Target.RotaIn.ResponseObject
{
    [DataContract]
    public class ObterRequisicaoRotaResponse : BaseResponse
    {
        #region VARIAVEIS GLOBAIS

        /// <summary>
        /// Null until assigned; the serializer writes a nil element in that case.
        /// </summary>
        private RequisicaoRotaDTO _REQUISICAO_ROTA;

        #endregion

        #region CONSTRUTORES

        #endregion

        #region PROPRIEDADES
        /// <summary>
        /// Its element name is the property name, since the attribute sets no Name.
        /// </summary>
        [DataMember]
        public RequisicaoRotaDTO REQUISICAO_ROTA {
            get { return _REQUISICAO_ROTA; }
            set { _REQUISICAO_ROTA = value; }
        }

        #endregion
    }
}
