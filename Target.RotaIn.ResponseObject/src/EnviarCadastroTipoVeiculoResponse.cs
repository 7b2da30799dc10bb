/*
 * Response contract that adds one integer count, QUANTIDADE_REGISTROS_ATULIZADOS, to the inherited
 * result flag and message.
 */
using System.Runtime.Serialization;

namespace Target.RotaIn.ResponseObject
{
    [DataContract]
    public class EnviarCadastroTipoVeiculoResponse : BaseResponse
    {
        #region VARIAVEIS GLOBAIS

        /// <summary>
        /// Value types default to 0, so an unassigned count is still emitted as 0.
        /// </summary>
        private int _QUANTIDADE_REGISTROS_ATULIZADOS;

        #endregion

        #region CONSTRUTORES



        #endregion
    
        #region PROPRIEDADES

        /// <summary>
        /// The property name becomes the serialized element name, since no Name is given on the
        /// attribute.
        /// </summary>
        [DataMember]
        public int QUANTIDADE_REGISTROS_ATULIZADOS {
            get { return _QUANTIDADE_REGISTROS_ATULIZADOS; }
            set { _QUANTIDADE_REGISTROS_ATULIZADOS = value; }
        }

        #endregion
    }
}
