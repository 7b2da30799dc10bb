using System;
using System.Collections;
using System.IO;
using System.Text;
using log4net.Config;
using Microsoft.Win32;
using Target.RotaIn.Helpers.Properties;
using Target.RotaIn.Helpers.Security;
using Target.RotaIn.Model.TorneLin.Distribuidora;
using System.Diagnostics;
using System.Xml.Schema;
using log4net;

namespace Target.RotaIn.Helpers.Log
{
    /// <summary>
    /// Biblioteca de criação de Rastreio de Log do Sistema. Biblioteca que usa o Log4Net.
    /// </summary>
    public static class LogHelper
    {
        /// <summary>
        /// Caminho onde pode ser colocado a DLL (Essa Libs se encontra na Library Ref da Biblioteca) e de onde ela vai ser Executada.
        /// </summary>
        private static string CAMINHO_XML_CONFIG_LOG4NET =
            Environment.CurrentDirectory + @"\Libs\log4net.config";

        /// <summary>
        /// Id do Log que existe no Arquivo do Config.
        /// </summary>
        private const string ID_LOG = "LoggerTargetRotaPlan";

        /// <summary>
        /// Objeto do Log.
        /// </summary>
        private static ILog _log = LogManager.GetLogger(ID_LOG);

        /// <summary>
        /// Registra um Log de Informação, E a Descrição dele é (info)
        /// </summary>
        /// <param name="info">Descrição do Log para Mostrar.</param>
        public static void InfoLog(string info)
        {
            // Any failure while configuring or writing is swallowed, so logging can never throw
            // into the caller.
            try
            {
                // Configuration is checked on every call because the repository starts
                // unconfigured; the first log call loads it from the embedded resource.
                ConfigurarLog();
                _log.Info(info);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Registra um Log de Informação, E a Descrição dele é (info). E Registra uma Exceção junto com o Log.
        /// </summary>
        /// <param name="info">Descrição do Log para Mostrar.</param>
        /// <param name="ex">Exceção para Registrar.</param>
        public static void InfoLog(string info, Exception ex)
        {
            try
            {
                ConfigurarLog();
                _log.Info(info, ex);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Registra um Log de Aviso, E a Descrição dele é (aviso).
        /// </summary>
        public static void AvisoLog(string aviso)
        {
            // Unlike the other methods this overload has no try/catch, so a configuration or write
            // failure reaches the caller.
            ConfigurarLog();

            _log.Warn(aviso);
        }

        /// <summary>
        /// Registra um Log de Aviso, E a Descrição dele é (aviso). E Registra uma Exceção junto com o Log.
        /// </summary>
        public static void AvisoLog(string aviso, Exception ex)
        {
            try
            {
                ConfigurarLog();

                _log.Warn(aviso, ex);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Registra um Log de Erro, E a Descrição dele é a Exceção e suas derivações.
        /// </summary>
        /// <param name="ex">Exceção para Registrar.</param>
        public static void ErroLog(Exception ex)
        {
            try
            {
                ConfigurarLog();
                // The message carries distributor, exception chain and machine details in one
                // text; the exception itself is not passed to log4net.
                StringBuilder sb = getExceptionToString(ex);

                _log.Error(sb.ToString());
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Verifica se o Log já foi Configurado e, se não, Configura a partir do Recurso.
        /// </summary>
        private static void ConfigurarLog()
        {
            // The configuration comes from the embedded resource text, not from the file path held
            // in CAMINHO_XML_CONFIG_LOG4NET.
            if (!_log.Logger.Repository.Configured)
                XmlConfigurator.Configure(GenerateStreamFromString(Resources.log4net));
        }

        /// <summary>
        /// Gera um Stream a partir de uma string.
        /// </summary>
        private static Stream GenerateStreamFromString(string s)
        {
            // The writer is not disposed, because disposing it would also close the stream before
            // log4net reads it.
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            // The position is reset to zero so the reader starts at the beginning instead of at
            // the end of the written text.
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// Obtém todas as informações de uma Excesão.
        /// </summary>
        private static StringBuilder getExceptionToString(Exception ex)
        {
            var sb = new StringBuilder();
            // Distributor data goes first; any failure there is swallowed so the exception details
            // are still written.
            ObterInformacoesDistribuidora(sb);

            // Walks the whole InnerException chain, so each inner exception appears once as its
            // own block and again inside its parent's ToString and InnerException lines.
            while (true)
            {
                ObterInformacoesExcecao(ex, sb);
                if (ex.InnerException == null)
                    break;

                ex = ex.InnerException;
            }

            ObterInformacoesSistema(sb);

            return sb;
        }

        /// <summary>
        /// Obtém todas as Informações da Distribuidora Logada.
        /// </summary>
        private static void ObterInformacoesDistribuidora(StringBuilder sb)
        {
            try
            {              

                sb.AppendLine();
                sb.AppendLine("Informações Distribuidora: ");
                sb.AppendLine();
                sb.AppendLine();

                // Outside a web request the session falls back to a static dictionary, so this may
                // show the last distributor stored by any caller.
                if (SessionHelper.DISTRIBUIDORA_LOGADA != null)
                {
                    DistribuidoraTO dist = SessionHelper.DISTRIBUIDORA_LOGADA;
                    // These AppendFormat calls add no line breaks, so the fields run together on
                    // one line.
                    sb.AppendFormat("Distribuidora: {0} - {1} ", dist.ID, dist.NOME);
                    sb.AppendFormat("Tipo Cliente: {0}", dist.CODIGO_TIPO_CLIENTE);
                    sb.AppendFormat("Db Server: {0}", dist.DB_SERVER);

                    if (dist.EMPRESAS != null)
                    {
                        sb.AppendLine("Empresas:");
                        foreach (DistribuidoraEmpresaTO item in dist.EMPRESAS)
                        {
                            sb.AppendFormat("{0} - {1} ", item.CNPJ, item.NOME_FANTASIA);
                        }
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Obtém Todas as Informações da Excesao.
        /// </summary>
        private static void ObterInformacoesExcecao(Exception ex, StringBuilder sb)
        {
            sb.AppendLine();
            sb.AppendLine("Informações Basicas: ");
            sb.AppendLine();

            sb.AppendLine("Mensagem: " + ex.Message);
            sb.AppendLine();

            // ToString already contains the message and stack trace, so those details appear more
            // than once in the output.
            sb.AppendFormat("Exception: {0}", ex.ToString());

            if (ex.InnerException != null)
            {
                sb.AppendLine();
                sb.AppendFormat("InnerException: {0}", ex.InnerException.ToString());
                sb.AppendLine();
            }

            sb.AppendFormat("Source: {0}", ex.Source);
            sb.AppendLine();
            sb.AppendFormat("StackTrace: {0}", ex.StackTrace);
            sb.AppendLine();
            sb.AppendFormat("TargetSite: {0}", ex.TargetSite);
            sb.AppendLine();
            sb.AppendFormat("HelpLink: {0}", ex.HelpLink);
            sb.AppendLine();

            if (ex.Data != null)
            {
                if (ex.Data.Count > 0)
                {
                    sb.AppendLine();
                    sb.AppendLine("Dados da Exceção: ");
                    sb.AppendLine();
                    foreach (DictionaryEntry item in ex.Data)
                    {
                        sb.AppendLine();
                        sb.AppendLine(item.Key.ToString());
                        // A null value in Data is written as an empty line.
                        sb.AppendLine(Convert.ToString(item.Value));
                    }
                }
            }

            // Caso a Execessão seja referente a XML.

            if (ex.GetType() == typeof(XmlSchemaException))
            {
                sb.AppendLine();
                sb.AppendLine("Erro em XML: ");
                sb.AppendLine();
                sb.AppendLine("Número da Linha do Xml: " + (ex as XmlSchemaException).LineNumber);
                sb.AppendLine("Posição na Linha do Xml: " + (ex as XmlSchemaException).LinePosition);
            }
        }

        /// <summary>
        /// Obtém Informações do Sistema Operacional.
        /// </summary>
        private static void ObterInformacoesSistema(StringBuilder sb)
        {
            sb.AppendLine();
            sb.AppendLine("Informações do Sistema: ");
            sb.AppendLine();

            sb.AppendLine("Data e Hora: " + DateTime.Now.ToString("dd/MM/yyyy - HH:mm:ss"));
            sb.AppendLine("Pasta que o Programa esta sendo iniciado: " + Environment.CurrentDirectory);
            sb.AppendLine("Nome do Computador: " + Environment.MachineName);
            sb.AppendLine("Domínio: " + Environment.UserDomainName);
            sb.AppendLine("SO: " + Environment.OSVersion.VersionString);
            sb.AppendLine("Usuário do Windows: " + Environment.UserName);

            // The key is opened from the 64/32-bit view of the current process and closed once
            // read; a null result only skips the section.
            RegistryKey Key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP");
            if (Key != null)
            {
                sb.AppendLine();
                sb.AppendLine("Versões do Framework: ");
                sb.AppendLine();
                string[] version = Key.GetSubKeyNames();
                foreach (string v in version)
                {
                    sb.AppendLine(v);
                }
                sb.AppendLine();
                Key.Close();
            }

            sb.AppendLine();
            sb.AppendLine("Processos Executados no Momento: ");
            sb.AppendLine();

            // Every running process is listed, which can make each error entry long; a process
            // whose name cannot be read makes ErroLog drop the entry.
            Process[] procesos = Process.GetProcesses();
            foreach (Process proceso in procesos)
            {
                sb.AppendLine("Processo: " + proceso.ProcessName);
            }
            sb.AppendLine();
            sb.AppendLine();
        }
    }
}
