using System;
using System.Collections.Generic;
using System.Linq;

namespace Target.RotaIn.Helpers.Security
{
    /// <summary>
    /// Parâmetros de query string que saem cifrados: new EncryptedQueryString { { "acesso", token } }.
    /// </summary>
    public class EncryptedQueryString : Dictionary<string, string>
    {
        /// <summary>
        /// "chave=valor&amp;..." cifrado com EncrypterHelper.chave e escapado, pois vai como valor
        /// dentro de outra query string (Token=... em URLHelper).
        /// </summary>
        public override string ToString()
        {
            string query = string.Join("&", this.Select(x => Uri.EscapeDataString(x.Key) + "=" + Uri.EscapeDataString(x.Value)));
            return Uri.EscapeDataString(EncrypterHelper.Cifrar(query, EncrypterHelper.chave));
        }
    }
}
