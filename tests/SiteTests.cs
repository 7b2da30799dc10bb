/*
 * Checks that the web service site's .svc files and Web.config agree with the compiled assembly.
 * Every Service attribute must name a type in it, and Web.config must declare as many services as
 * there are .svc files. Each service must be a class, and each endpoint contract must be a
 * ServiceContract interface that the class implements.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Target.RotaIn.WebService.Regiao;
using Xunit;

namespace Target.RotaIn.Tests
{
    public class SiteTests
    {
        [Fact]
        public void SvcEWebConfigNomeiamServicosEContratosDoAssembly()
        {
            DirectoryInfo raiz = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Walks up from the test output folder until the solution file appears; if it never
            // does, Parent becomes null and the next check throws.
            while (!File.Exists(Path.Combine(raiz.FullName, "TargetRotaIn.sln")))
                raiz = raiz.Parent;
            string site = Path.Combine(raiz.FullName, "Target.RotaIn.WebService");
            Assembly assembly = typeof(RegiaoWS).Assembly;
            // Confirms RegiaoWS lives in the site's assembly, so the type lookups below search the
            // right place.
            Assert.Equal("Target.RotaIn.WebService", assembly.GetName().Name);

            string[] svcs = Directory.GetFiles(site, "*.svc");
            Assert.NotEmpty(svcs);
            foreach (string svc in svcs)
            {
                // The first capture group holds the type name written after Service= in the .svc
                // file.
                string servico = Regex.Match(File.ReadAllText(svc), "Service=\"([^\"]+)\"").Groups[1].Value;
                Assert.True(assembly.GetType(servico) != null, Path.GetFileName(svc) + ": " + servico);
            }

            // Descendants finds service elements at any depth of Web.config.
            XElement[] services = XDocument.Load(Path.Combine(site, "Web.config")).Descendants("service").ToArray();
            // Only the counts are compared; no .svc file is matched to a service entry by name.
            Assert.Equal(svcs.Length, services.Length);
            foreach (XElement service in services)
            {
                Type classe = assembly.GetType((string)service.Attribute("name"));
                Assert.True(classe != null && classe.IsClass, (string)service.Attribute("name"));
                foreach (XElement endpoint in service.Elements("endpoint"))
                {
                    Type contrato = assembly.GetType((string)endpoint.Attribute("contract"));
                    Assert.True(contrato != null && contrato.IsInterface && contrato.IsDefined(typeof(ServiceContractAttribute), false), (string)endpoint.Attribute("contract"));
                    // IsAssignableFrom passes when the class implements the contract, either
                    // directly or through a base class.
                    Assert.True(contrato.IsAssignableFrom(classe), classe.Name + " : " + contrato.Name);
                }
            }
        }
    }
}
