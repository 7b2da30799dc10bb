/*
 * Response contract adding a single string, URL, to the inherited result flag and message.
 */
using System.Runtime.Serialization;

namespace Target.RotaIn.ResponseObject.Montagem
{
    [DataContract]
    public class EnviarRequisicaoMontagemResponse : BaseResponse
    {
        #region VARIAVEIS GLOBAIS

        /// <summary>
        /// Null until assigned; a null value is serialized as a nil element.
        /// </summary>
        private string _URL;

        #endregion

        #region CONSTRUTORES



        #endregion

        #region PROPRIEDADES

        [DataMember]
        public string URL
        {
            get { return _URL; }
            set { _URL = value; }
        }

        #endregion
    }
}
