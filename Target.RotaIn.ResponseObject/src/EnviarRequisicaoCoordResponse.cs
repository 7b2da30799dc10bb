/*
 * Response contract adding one string, URL, to the inherited result flag and message.
 */
using System.Runtime.Serialization;
using Target.RotaIn.DataTransferObjects.Montagem;

namespace Target.RotaIn.ResponseObject
{
    [DataContract]
    public class EnviarRequisicaoCoordResponse : BaseResponse
    {
        #region VARIAVEIS GLOBAIS

        /// <summary>
        /// Null until assigned; because EmitDefaultValue is left at true, a null value is still
        /// written as a nil element.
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
