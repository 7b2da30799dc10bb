using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Target.RotaIn.Configuracao.DataCenter;

namespace Target.RotaIn.Helpers.Security
{
    /// <summary>
    /// Cifra os parâmetros das URLs de acesso (URLHelper).
    /// </summary>
    public static class EncrypterHelper
    {
        /// <summary>
        /// Chave das URLs, da configuração "Chave_Criptografia" (Target.RotaIn.Configuracao.DataCenter.dll.config).
        /// </summary>
        public static string chave
        {
            get { return ConfigHelper.getAppConfig("Chave_Criptografia"); }
        }

        /// <summary>
        /// AES-256 (chave = SHA-256 da chave em UTF-8, IV aleatório à frente do texto cifrado), em
        /// Base64; quem põe o resultado numa URL o codifica (URLHelper).
        /// </summary>
        public static string Cifrar(string texto, string chave)
        {
            using (Aes aes = Aes.Create())
            using (SHA256 sha = SHA256.Create())
            using (MemoryStream saida = new MemoryStream())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(chave));
                saida.Write(aes.IV, 0, aes.IV.Length);
                using (CryptoStream cripto = new CryptoStream(saida, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] dados = Encoding.UTF8.GetBytes(texto);
                    cripto.Write(dados, 0, dados.Length);
                }
                return Convert.ToBase64String(saida.ToArray());
            }
        }

        /// <summary>
        /// Existe só para que Target.RotaIn.Configuracao.Retaguarda.ConfigHelper compile: decifraria a
        /// string de conexão de outro programa (Target.RotaIn.Servico.Principal.exe), e nenhuma
        /// operação deste serviço chega aqui. Não há decifrador.
        /// </summary>
        public static string Descriptografia_ConnectionString(string texto)
        {
            throw new NotSupportedException("Descriptografia da string de conexão não suportada neste serviço.");
        }
    }
}
