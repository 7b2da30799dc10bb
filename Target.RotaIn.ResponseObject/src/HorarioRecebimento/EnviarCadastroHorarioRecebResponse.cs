/*
 * Response contract adding one integer count, QUANTIDADE_REGISTROS_ATULIZADOS, to the inherited
 * result flag and message.
 */
using System.Runtime.Serialization;

namespace Target.RotaIn.ResponseObject.HorarioRecebimento
{
    [DataContract]
    public class EnviarCadastroHorarioRecebResponse : BaseResponse
    {
        #region VARIAVEIS GLOBAIS

        /// <summary>
        /// An int, so it is never null and defaults to 0 when left unassigned.
        /// </summary>
        private int _QUANTIDADE_REGISTROS_ATULIZADOS;

        #endregion

        #region CONSTRUTORES



        #endregion
    
        #region PROPRIEDADES

        /// <summary>
        /// Serialized under this exact property name, so renaming it breaks existing consumers of
        /// the contract.
        /// </summary>
        [DataMember]
        public int QUANTIDADE_REGISTROS_ATULIZADOS {
            get { return _QUANTIDADE_REGISTROS_ATULIZADOS; }
            set { _QUANTIDADE_REGISTROS_ATULIZADOS = value; }
        }

        #endregion
    }
}
