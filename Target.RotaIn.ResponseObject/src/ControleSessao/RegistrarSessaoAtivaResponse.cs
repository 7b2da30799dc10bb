/*
 * Response contract with no members of its own, so only the inherited RESULTADO and MENSAGEM are
 * serialized.
 */
using System.Runtime.Serialization;

namespace Target.RotaIn.ResponseObject.ControleSessao
{
    [DataContract]
    public class RegistrarSessaoAtivaResponse : BaseResponse
    {
        #region VARIAVEIS GLOBAIS



        #endregion

        #region CONSTRUTORES



        #endregion
    
        #region PROPRIEDADES

       
        #endregion
    }
}
