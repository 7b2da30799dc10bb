/*
 * Response contract that adds one string, ULTIMO_ROW_VERSION, to the inherited result flag and
 * message.
 */
using System.Runtime.Serialization;

namespace Target.RotaIn.ResponseObject.Regiao
{
    [DataContract]
    public class ObterRowVersionRegiaoResponse : BaseResponse
    {
        #region VARIAVEIS GLOBAIS

        /// <summary>
        /// Stored as a string, so no format is imposed by this type; null until assigned.
        /// </summary>
        private string _ULTIMO_ROW_VERSION;

        #endregion

        #region CONSTRUTORES



        #endregion

        #region PROPRIEDADES
    
        [DataMember]
        public string ULTIMO_ROW_VERSION {
            get { return _ULTIMO_ROW_VERSION; }
            set { _ULTIMO_ROW_VERSION = value; }
        }

        #endregion
    }
}
