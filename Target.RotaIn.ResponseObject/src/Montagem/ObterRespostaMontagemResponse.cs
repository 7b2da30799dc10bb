/*
 * Response contract that carries one RespostaMontagemDTO in addition to the inherited result flag
 * and message.
 */
using System.Runtime.Serialization;
using Target.RotaIn.DataTransferObjects.Montagem;

namespace Target.RotaIn.ResponseObject.Montagem
{
    [DataContract]
    public class ObterRespostaMontagemResponse : BaseResponse
    {
        #region VARIAVEIS GLOBAIS

        /// <summary>
        /// Null until assigned; the serializer then writes a nil element for it.
        /// </summary>
        private RespostaMontagemDTO _RESPOSTA_MONTAGEM;

        #endregion

        #region CONSTRUTORES



        #endregion

        #region PROPRIEDADES


        /// <summary>
        /// Serialized under the property name RESPOSTA_MONTAGEM, so renaming the property changes
        /// the contract.
        /// </summary>
        [DataMember]
        public RespostaMontagemDTO RESPOSTA_MONTAGEM {
            get { return _RESPOSTA_MONTAGEM; }
            set { _RESPOSTA_MONTAGEM = value; }
        }

        #endregion
    }
}
