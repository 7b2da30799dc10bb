/*
 * Response contract that adds one string, ULTIMO_ROW_VERSION, to the inherited result flag and
 * message.
 */
using System.Runtime.Serialization;

namespace Target.RotaIn.ResponseObject.HorarioRecebimento
{
    [DataContract]
    public class ObterRowVersionHorarioRecebResponse : BaseResponse
    {
        #region VARIAVEIS GLOBAIS

        /// <summary>
        /// Kept as a string, so this contract itself fixes no format or length for the value; it is
        /// null until assigned.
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
