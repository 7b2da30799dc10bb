/*
 * Serializable data contract carrying a boolean result and a text message, inherited by every
 * response type in this document. Only the two [DataMember] properties are written by the
 * DataContractSerializer, under their property names, so renaming either property changes the wire
 * format.
 */
using System.Runtime.Serialization;

namespace Target.RotaIn.ResponseObject
{
    [DataContract]    
    public class BaseResponse
    {
        #region VARIAVEIS GLOBAIS

        /// <summary>
        /// Defaults to false until a caller assigns it.
        /// </summary>
        private bool _RESULTADO;
        private string _MENSAGEM;

        #endregion

        #region PROPRIEDADES

        [DataMember]
        public bool RESULTADO
        {
            get { return _RESULTADO; }
            set { _RESULTADO = value; }
        }

        [DataMember]        
        public string MENSAGEM
        {
            get { return _MENSAGEM; }
            set { _MENSAGEM = value; }
        }

        #endregion
    }
}
