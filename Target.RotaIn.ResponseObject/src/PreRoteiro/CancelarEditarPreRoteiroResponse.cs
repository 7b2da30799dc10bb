/*
 * Response contract that carries one RespostaMontagemDTO, exposed under the name PRE_ROTEIRO, next
 * to the inherited result flag and message.
 */
using System.Runtime.Serialization;

using Target.RotaIn.DataTransferObjects.Montagem;

namespace Target.RotaIn.ResponseObject.PreRoteiro
{
    [DataContract]
    public class CancelarEditarPreRoteiroResponse : BaseResponse
    {
        #region VARIAVEIS GLOBAIS

        /// <summary>
        /// The field name and the serialized element name say PRE_ROTEIRO, while the type held is
        /// RespostaMontagemDTO.
        /// </summary>
        private RespostaMontagemDTO _PRE_ROTEIRO;

        #endregion

        #region CONSTRUTORES



        #endregion

        #region PROPRIEDADES
    
        [DataMember]
        public RespostaMontagemDTO PRE_ROTEIRO {
            get { return _PRE_ROTEIRO; }
            set { _PRE_ROTEIRO = value; }
        }
        #endregion
    }
}
