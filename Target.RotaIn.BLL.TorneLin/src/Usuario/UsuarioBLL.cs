/*
 * User business layer on BaseBLL with a UsuarioDAL. Token decryption is handed to the DAL.
 * ObterUsuarioRotaPlan finds a fixed account by email, and DistribuidoraBLL stamps that account on
 * panel updates.
 */
using Target.RotaIn.BLL.Base;
using Target.RotaIn.DAL.TorneLin.Usuario;
using Target.RotaIn.Helpers.Exceptions;
using Target.RotaIn.Model.TorneLin.Usuario;


namespace Target.RotaIn.BLL.TorneLin.Usuario
{
    public class UsuarioBLL : BaseBLL<UsuarioTO>
    {
        public UsuarioBLL() : base(new UsuarioDAL()) { }

        public string DecrypterTokenAcesso(string token)
        {
            return (this.IBaseDA as UsuarioDAL).DecrypterTokenAcesso(token);
        }

        public UsuarioTO ObterUsuarioRotaPlan()
        {
            try
            {
                var usuario_rotaplan = "ROTAPLAN@EMPRESA.EXAMPLE";
                // The lookup runs on a separate UsuarioBLL instance, not on this one.
                var usuarioBLL = new UsuarioBLL();
                var usuario = usuarioBLL.ObterUnicoPeloExemplo(new UsuarioTO
                {
                    EMAIL = usuario_rotaplan
                });
                // A missing account becomes an exception that is logged and rethrown, so callers
                // never receive null.
                if (usuario == null)
                    throw new System.Exception("Usuario Rota Plan não encontrado");
                return usuario;
            }
            catch (System.Exception ex)
            {
                Helpers.Log.LogHelper.ErroLog(ex);
                throw ex;
            }
        }
    }
}
