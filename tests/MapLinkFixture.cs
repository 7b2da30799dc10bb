using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Web;

namespace Target.RotaIn.Tests
{
    /// <summary>
    /// Runs the MapLink stand-in (stubs/MapLink, built beside this project) on the loopback address
    /// that App.config's system.serviceModel/client section gives the MapLink client, for one test class.
    /// </summary>
    public sealed class MapLinkFixture : IDisposable
    {
        public const string Endereco = "http://127.0.0.1:8097";
        private readonly Process _processo;

        public MapLinkFixture()
        {
            // Under Mono the first touch of System.Web's HttpRuntime (the data-center ConfigHelper makes it) puts ASP.NET's
            // configuration, which has no client section, in place of this App.config: touch it now, then put the
            // process's own configuration back.
            if (HttpRuntime.AppDomainAppId == null)
                typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static)
                    .SetValue(null, Activator.CreateInstance(typeof(ConfigurationManager).Assembly.GetType("System.Configuration.ClientConfigurationSystem"), true));

            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "stubs", "MapLink", "bin", "Debug", "MapLinkStandIn.exe"));
            _processo = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + Endereco) { UseShellExecute = false, RedirectStandardOutput = true });
            // The stand-in writes one line once both services are open.
            var pronto = new ManualResetEventSlim();
            _processo.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.StartsWith("MapLink stand-in")) pronto.Set(); };
            _processo.BeginOutputReadLine();
            if (!pronto.Wait(TimeSpan.FromSeconds(30)))
            {
                Dispose();
                throw new Exception("O stand-in da MapLink não abriu em " + Endereco);
            }
        }

        public void Dispose()
        {
            if (!_processo.HasExited)
                _processo.Kill();
            _processo.WaitForExit(5000);
            _processo.Dispose();
        }
    }
}
