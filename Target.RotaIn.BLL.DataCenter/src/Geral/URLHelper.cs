/*
 * Builds relative links to the token.ashx handler that open a given screen for the logged-in
 * distributor. GerarUrlBase encrypts fixed access credentials, the distributor ID from session,
 * the product ID from app config and an auxiliary parameter string with EncrypterHelper.chave,
 * then URL-encodes every value. Each screen-specific method encrypts its configured screen ID,
 * builds the auxiliary parameters around a timestamped access token from GerarTokenAcesso and
 * delegates to GerarUrlBase. Any error in those methods becomes a logged empty string.
 */
using System;
using Target.RotaIn.Configuracao.DataCenter;
using System.Web;
using Target.RotaIn.Helpers.Security;
using Target.RotaIn.Helpers.Log;

namespace Target.RotaIn.BLL.DataCenter.Geral
{
    public class URLHelper
    {
        #region "MÉTODOS"

        /// <summary>
        /// id_tela is URL-encoded but not encrypted here, and the callers in this class pass it
        /// already encrypted. A distributor must be present in session; any failure is logged and
        /// rethrown rather than swallowed.
        /// </summary>
        public static string GerarUrlBase(string id_tela, string url_param)
        {
            try
            {
                // definição do usuário de acesso
                string tgt_usr = EncrypterHelper.Cifrar("ROTAPLAN", EncrypterHelper.chave);

                // definição da senha de acesso
                string tgt_pwd = EncrypterHelper.Cifrar("SENHA_PLACEHOLDER", EncrypterHelper.chave);

                // definição da distribuidora que está acessando
                string tgt_dist = EncrypterHelper.Cifrar(SessionHelper.DISTRIBUIDORA_LOGADA.ID.ToString(), EncrypterHelper.chave);

                // definição do ID do produto
                string tgt_idp = EncrypterHelper.Cifrar(ConfigHelper.getAppConfig("IdProdutoPainel"), EncrypterHelper.chave);

                // define o parametro auxiliar
                string tgt_aux = EncrypterHelper.Cifrar(url_param,EncrypterHelper.chave);

                // Each ciphertext is URL-encoded so it travels intact as a query value; the
                // handler receives usr, pwd, dist, id, idp and aux.
                return "/token.ashx" +
                    "?usr=" + HttpUtility.UrlEncode(tgt_usr) +
                    "&pwd=" + HttpUtility.UrlEncode(tgt_pwd) +
                    "&dist=" + HttpUtility.UrlEncode(tgt_dist) +
                    "&id=" + HttpUtility.UrlEncode(id_tela) +
                    "&idp=" + HttpUtility.UrlEncode(tgt_idp) +
                    "&aux=" + HttpUtility.UrlEncode(tgt_aux);

            }
            catch (Exception ex)
            {
                LogHelper.InfoLog("Erro ao gerar URL Rota");
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        public static string GerarTokenAcesso(string cnpj_empresa, string rowid_requisicao)
        {
            // The token text joins the CNPJ, the local time formatted as dd/MM/yyyy HH:mm:ss and
            // the row ID with underscores. The slash and colon in that format are replaced by the
            // current culture's date and time separators. Tokens for the same request therefore
            // change every second.
            string Token = string.Format("{0}_{1}_{2}", cnpj_empresa, DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"), rowid_requisicao);
            EncryptedQueryString query = new EncryptedQueryString()
            {
                {"acesso",Token}
            };
            // The token travels as the single acesso entry, and the string form of
            // EncryptedQueryString becomes the Token value.
            return query.ToString();
        }

        public static string GerarUrlRota(string cnpj_empresa, string rowid_requisicao, string codigo_usuario,int id_tipo_requisicao)
        {
            try
            {
                string formatoUrl = "ID={0}&TipoReq={1}&Token={2}";
                string enId_Rota = EncrypterHelper.Cifrar(ConfigHelper.getAppConfig("IdTela_Rota"), EncrypterHelper.chave);
                string token = GerarTokenAcesso(cnpj_empresa, rowid_requisicao);
                // Produces ID=<rowid>&TipoReq=<type>&Token=<token>, and GerarUrlBase later
                // encrypts and URL-encodes this whole string as the single aux value.
                string param_aux = string.Format(formatoUrl, rowid_requisicao, id_tipo_requisicao, token);

                return GerarUrlBase(enId_Rota, param_aux);
            }
            catch (Exception ex)
            {
                LogHelper.InfoLog("Erro ao gerar URL Rota");
                LogHelper.ErroLog(ex);
                // Unlike GerarUrlBase, errors are not rethrown here: callers receive an empty
                // string.
                return string.Empty;
            }
        }

        public static string GerarUrlEndereco(string cnpj_empresa, string rowid_requisicao, string codigo_usuario)
        {
            try
            {
                string formatoUrl = "IdCoord={0}&Token={1}";
                string enId_Coord = EncrypterHelper.Cifrar(ConfigHelper.getAppConfig("IdTela_Endereco"), EncrypterHelper.chave);
                string token = GerarTokenAcesso(cnpj_empresa, rowid_requisicao);
                // The row ID goes out under the IdCoord key instead of ID.
                string param_aux = string.Format(formatoUrl, rowid_requisicao, token);

                return GerarUrlBase(enId_Coord, param_aux);
            }
            catch (Exception ex)
            {
                // Same pattern as the route and assembly methods: the error is logged and an empty
                // string is returned.
                LogHelper.InfoLog("Erro ao gerar URL Endereco");
                LogHelper.ErroLog(ex);
                return string.Empty;
            }
        }

        public static string GerarUrlMontagem(string cnpj_empresa, string rowid_requisicao, string codigo_usuario)
        {
            try
            {
                string formatoUrl = "ID={0}&Token={1}";
                string enId_Mon = EncrypterHelper.Cifrar(ConfigHelper.getAppConfig("IdTela_Montagem"), EncrypterHelper.chave);
                string token = GerarTokenAcesso(cnpj_empresa, rowid_requisicao);
                string param_aux = string.Format(formatoUrl, rowid_requisicao, token);

                return GerarUrlBase(enId_Mon, param_aux);
            }
            catch (Exception ex)
            {
                LogHelper.InfoLog("Erro ao gerar URL Montagem");
                LogHelper.ErroLog(ex);
                return string.Empty;
            }
        }
        #endregion
    }
}
