/*
 * Keeps per-user values (permissions, tokens, logged user, logged distributor) under fixed string
 * keys. Each typed property casts what GetValue returns with "as", so a missing value or one of
 * another type reads as null. With a current HTTP context the values live in the ASP.NET session;
 * without one they go to a static dictionary shared across the process.
 */
using System.Collections.Generic;
using System.Web;
using Target.RotaIn.Model.TorneLin.Distribuidora;
using Target.RotaIn.Model.TorneLin.Permissao;
using Target.RotaIn.Model.TorneLin.Usuario;

namespace Target.RotaIn.Helpers.Security
{
    public static class SessionHelper
    {
        /// <summary>
        /// Fallback store, used only when HttpContext.Current is null.
        /// </summary>
        private static Dictionary<string, object> _dic = new Dictionary<string, object>();

        public static List<PermissaoTO> PERMISSOES_TELA
        {
            get { return GetValue("PERMISSOES_TELA") as List<PermissaoTO>; }
            set { SetValue("PERMISSOES_TELA", value); }
        }

        public static string TOKEN_USUARIO_AUTOMATICO
        {
            get { return GetValue("TOKEN_USUARIO_AUTOMATICO") as string; }
            set { SetValue("TOKEN_USUARIO_AUTOMATICO", value); }
        }

        public static string TOKEN_USUARIO
        {
            get { return GetValue("TOKEN_USUARIO") as string; }
            set { SetValue("TOKEN_USUARIO", value); }
        }

        public static UsuarioTO USUARIO_LOGADO
        {
            get { return GetValue("USUARIO_LOGADO") as UsuarioTO; }
            set { SetValue("USUARIO_LOGADO", value); }
        }

        public static DistribuidoraTO DISTRIBUIDORA_LOGADA
        {
            get { return GetValue("DISTRIBUIDORA_LOGADA") as DistribuidoraTO; }
            set { SetValue("DISTRIBUIDORA_LOGADA", value); }
        }

        private static void SetValue(string key, object value)
        {
            if (HttpContext.Current != null)
            {
                HttpContext.Current.Session[key] = value;
                return;
            }

            // The indexer adds or replaces, so a second set of the same key keeps the last value.
            _dic[key] = value;
        }

        private static object GetValue(string key)
        {
            if (HttpContext.Current != null)
            {
                return HttpContext.Current.Session[key];
            }

            // ContainsKey avoids a KeyNotFoundException for keys never set; a stored null also
            // falls through to null.
            if (_dic.ContainsKey(key) && _dic[key] != null)
            {
                return _dic[key];
            }
            
            return null;
        }
    }
}
