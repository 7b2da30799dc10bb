/*
 * Response contract that adds one integer identifier, ID_RESPOSTA_MONTAGEM, to the inherited
 * result flag and message.
 */
using System.Runtime.Serialization;

namespace Target.RotaIn.ResponseObject.Montagem
{
    [DataContract]
    public class AprovarCancelarPreRoteiroResponse : BaseResponse
    {
        #region VARIAVEIS GLOBAIS

        /// <summary>
        /// Defaults to 0 when unassigned, and 0 is still serialized because EmitDefaultValue is not
        /// turned off.
        /// </summary>
        private int _ID_RESPOSTA_MONTAGEM;

        #endregion

        #region CONSTRUTORES



        #endregion
    
        #region PROPRIEDADES

        [DataMember]
        public int ID_RESPOSTA_MONTAGEM {
            get { return _ID_RESPOSTA_MONTAGEM; }
            set { _ID_RESPOSTA_MONTAGEM = value; }
        }

        #endregion
    }
}
