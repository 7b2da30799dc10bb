using System.IO;

namespace Target.RotaIn.Helpers.Properties
{
    /// <summary>
    /// Recursos embutidos no assembly.
    /// </summary>
    public static class Resources
    {
        /// <summary>
        /// Configuração XML do log4net (Properties/log4net.config, recurso embutido).
        /// </summary>
        public static string log4net
        {
            get
            {
                using (StreamReader leitor = new StreamReader(typeof(Resources).Assembly.GetManifestResourceStream("Target.RotaIn.Helpers.Properties.log4net.config")))
                    return leitor.ReadToEnd();
            }
        }
    }
}
