/*
 * Reads and writes the configuration file of the main service executable, which must sit beside
 * the running assembly. getConfig opens that file and the other methods all go through it:
 * getAppConfig reads appSettings, getStringConnection reads and decrypts the DATABASE connection
 * string, and setStringConnection overwrites that entry and saves.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Helpers.Security;

namespace Target.RotaIn.Configuracao.Retaguarda
{
    public class ConfigHelper
    {
        /// <summary>
        /// Returns the value for NOME_CONFIG, or "" when the key is absent or anything fails,
        /// including getConfig returning null, because every exception is swallowed.
        /// </summary>
        public static string getAppConfig(string NOME_CONFIG)
        {
            Configuration config;
            AppSettingsSection appSettings;

            try
            {
                config = getConfig();
                appSettings = (AppSettingsSection)config.GetSection("appSettings");

                if (appSettings.Settings.AllKeys.ToList().Exists(x => x.Equals(NOME_CONFIG)))
                {
                    return appSettings.Settings[NOME_CONFIG].Value;
                }
            }
            catch(Exception)
            {               
            }

            return "";
        }

        public static Configuration getConfig()
        {
            try
            {
                string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                // OpenExeConfiguration takes the executable's path and opens the matching .config
                // file beside it.
                string path_Config_App = path + "\\Target.RotaIn.Servico.Principal.exe";

                // A missing executable yields null rather than an exception, so callers must check
                // for it.
                if (!File.Exists(path_Config_App)) return null;

                return ConfigurationManager.OpenExeConfiguration(path_Config_App);
            }
            catch (Exception exception)
            {
                LogHelper.ErroLog(exception);
                throw exception;
            }
        }


        public static string getStringConnection()
        {
            try
            {
                Configuration configuration = getConfig();

                if (configuration == null)
                {
                    return null;
                }

                ConnectionStringsSection connectionStringsSection = (ConnectionStringsSection)configuration.GetSection("connectionStrings");

                // The stored value goes through decryption before it is returned.
                string connection = connectionStringsSection.ConnectionStrings["DATABASE"].ConnectionString;
                return EncrypterHelper.Descriptografia_ConnectionString(connection);
            }
            catch (Exception exception)
            {
                LogHelper.ErroLog(exception);
                throw exception;
            }
        }

        /// <summary>
        /// Writes string_connect unchanged over the DATABASE entry and saves the file. There is no
        /// catch here, so a missing executable or entry reaches the caller as an exception.
        /// </summary>
        public static void setStringConnection(string string_connect)
        {
            Configuration configuration = getConfig();
            ConnectionStringsSection connectionStringsSection = (ConnectionStringsSection)configuration.GetSection("connectionStrings");

            connectionStringsSection.ConnectionStrings["DATABASE"].ConnectionString = string_connect;

            configuration.Save();
        }
    }
}
