/*
 * Response contract that carries one RespostaCoordenadaDTO in addition to the inherited result
 * flag and message.
 */
using System.Runtime.Serialization;
using Target.RotaIn.DataTransferObjects.Endereco;

namespace Target.RotaIn.ResponseObject
{
    [DataContract]
    public class ObterRespostaCoordenadaResponse : BaseResponse
    {
        #region VARIAVEIS GLOBAIS

        /// <summary>
        /// Null until assigned, and nothing in this type sets it.
        /// </summary>
        private RespostaCoordenadaDTO _RESPOSTA_COORDENADA;

        #endregion

        #region CONSTRUTORES



        #endregion

        #region PROPRIEDADES

        /// <summary>
        /// Serialized under the name RESPOSTA_COORDENADA; renaming the property changes the wire
        /// format.
        /// </summary>
        [DataMember]
        public RespostaCoordenadaDTO RESPOSTA_COORDENADA
        {
            get { return _RESPOSTA_COORDENADA; }
            set { _RESPOSTA_COORDENADA = value; }
        }
    
        #endregion
    }
}
