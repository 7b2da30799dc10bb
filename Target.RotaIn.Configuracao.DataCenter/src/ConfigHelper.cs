using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Web;

namespace Target.RotaIn.Configuracao.DataCenter
{
    public class ConfigHelper
    {
		private static Configuration _configInstance = null;

		/// <summary>
		/// Busca os valores do arquivo projeto.config, necessita que o nome de configuração tenha valores
		/// diferentes de maneira que encontre somente um valor de configuração
		/// </summary>
		public static string getAppConfig(string NOME_CONFIG)
		{
			AppSettingsSection appSettings = (AppSettingsSection)getInstanceConfig().GetSection("appSettings");

			// Key match is exact and case-sensitive; a missing key raises an error instead of
			// returning null.
			if (appSettings.Settings.AllKeys.ToList().Exists(x => x.Equals(NOME_CONFIG)))
				return appSettings.Settings[NOME_CONFIG].Value;
			else
				throw new Exception("Nome de Configuração: " + NOME_CONFIG + " não encontrado");
		}

		/// <summary>
		/// Busca a instancia do arquivo de configuração caso exista senão ocorre uma exceção
		/// </summary>
		private static Configuration getInstanceConfig()
		{
			// The opened configuration is cached for the process lifetime, so later edits to the
			// file are not seen.
			if (_configInstance == null)
			{
				string path = string.Empty;

				// AppDomainAppId is set only when hosted by ASP.NET, where assemblies live under
				// the site's bin folder rather than the base directory.
				if (HttpRuntime.AppDomainAppId != null)
				{
					path = HttpRuntime.AppDomainAppPath + "bin";
				}
				else
				{
					path = AppDomain.CurrentDomain.BaseDirectory;
				}

				// OpenExeConfiguration takes the assembly path and reads the settings file named
				// after it with ".config" appended, next to the assembly; the file check only
				// tests the assembly itself.
				string nomeArquivo = path + "\\Target.RotaIn.Configuracao.DataCenter.dll";

				if (File.Exists(nomeArquivo))
					_configInstance = ConfigurationManager.OpenExeConfiguration(nomeArquivo);
				else
					throw new Exception("Arquivo de Configuração não encontrado");

			}


			return _configInstance;
		}

		public static string getStringConnection(string nome_config)
		{
			Configuration instance = getInstanceConfig();
			if (instance == null)
			{
				return null;
			}
			else
			{
				ConnectionStringsSection connect = (ConnectionStringsSection)instance.GetSection("connectionStrings");
				return connect.ConnectionStrings[nome_config].ConnectionString;
			}
		}
	}
}
