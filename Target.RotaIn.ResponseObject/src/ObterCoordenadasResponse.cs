/*
 * Response contract that pairs a RespostaCoordenadaDTO with a URL string, alongside the inherited
 * result flag and message. Each member is serialized independently, and either may be null.
 */
using System.Runtime.Serialization;
using Target.RotaIn.DataTransferObjects.Endereco;

namespace Target.RotaIn.ResponseObject
{
    [DataContract]
    public class ObterCoordenadasResponse : BaseResponse
    {
        #region VARIAVEIS GLOBAIS

        /// <summary>
        /// Both fields start as null; nothing in this type assigns them.
        /// </summary>
        private RespostaCoordenadaDTO _RESPOSTA_COORDENADA;
        private string _URL;

        #endregion

        #region CONSTRUTORES



        #endregion

        #region PROPRIEDADES
    
        [DataMember]
        public RespostaCoordenadaDTO RESPOSTA_COORDENADA 
        {
            get { return _RESPOSTA_COORDENADA; }
            set { _RESPOSTA_COORDENADA = value; }
        }

        /// <summary>
        /// With no Order set, the serializer emits this type's members in alphabetical order, after
        /// the base class members.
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
