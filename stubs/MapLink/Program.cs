// Stand-in para os servidores da MapLink: hospeda (WCF, basicHttpBinding) os serviços de rota
// (getRoute) e de localização de endereços (getXY) com os contratos do próprio cliente de Target.RotaIn.BLL.DataCenter.
// Uso: mono MapLinkStandIn.exe [endereço base, padrão http://127.0.0.1:8091]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Threading;
using Target.RotaIn.BLL.DataCenter.WsMapLinkAddress;
using Target.RotaIn.BLL.DataCenter.WsMapLinkRoute;

namespace Stubs.MapLink
{
    class Program
    {
        static void Main(string[] args)
        {
            var enderecoBase = args.Length > 0 ? args[0].TrimEnd('/') : "http://127.0.0.1:8091";

            // Exact: escuta só no host do endereço (127.0.0.1), não em todas as interfaces.
            var binding = new BasicHttpBinding { HostNameComparisonMode = HostNameComparisonMode.Exact };
            var rota = new ServiceHost(typeof(RouteService));
            rota.AddServiceEndpoint(typeof(RouteSoap), binding, enderecoBase + "/webservices/v3/Route/Route.asmx");
            rota.Open();

            var localizador = new ServiceHost(typeof(AddressFinderService));
            localizador.AddServiceEndpoint(typeof(AddressFinderSoap), binding, enderecoBase + "/webservices/v3/AddressFinder/AddressFinder.asmx");
            localizador.Open();

            Console.WriteLine("MapLink stand-in em {0} ({1} municípios)", enderecoBase, Municipios.Todos.Count);
            Thread.Sleep(Timeout.Infinite);
        }
    }

    class Municipio
    {
        public string Nome, Uf;
        public double Latitude, Longitude;
    }

    /// <summary>
    /// Tabela de coordenadas de municípios (municipios.csv: nome;uf;latitude;longitude, ponto decimal).
    /// </summary>
    static class Municipios
    {
        public static readonly List<Municipio> Todos = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "municipios.csv"))
            .Skip(1).Select(l => l.Split(';'))
            .Select(c => new Municipio { Nome = c[0], Uf = c[1], Latitude = double.Parse(c[2], CultureInfo.InvariantCulture), Longitude = double.Parse(c[3], CultureInfo.InvariantCulture) })
            .ToList();

        // Sem acentos e em maiúsculas: "são paulo" e "SAO PAULO" são a mesma chave.
        static string Chave(string texto)
        {
            var chave = new StringBuilder();
            foreach (var c in (texto ?? "").Trim().Normalize(NormalizationForm.FormD))
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    chave.Append(c);
            return chave.ToString().ToUpperInvariant();
        }

        /// <summary>Município pelo nome e, quando informado, pela UF; null quando não está na tabela.</summary>
        public static Municipio Localizar(string nome, string uf)
        {
            return Todos.FirstOrDefault(m => Chave(m.Nome) == Chave(nome) && (Chave(uf) == "" || Chave(m.Uf) == Chave(uf)));
        }

        public static Municipio MaisProximo(double latitude, double longitude)
        {
            return Todos.OrderBy(m => Distancia(latitude, longitude, m.Latitude, m.Longitude)).First();
        }

        /// <summary>Distância em km pelo círculo máximo (haversine, raio médio da Terra 6371 km).</summary>
        public static double Distancia(double lat1, double lon1, double lat2, double lon2)
        {
            double rad = Math.PI / 180, dLat = (lat2 - lat1) * rad, dLon = (lon2 - lon1) * rad;
            double a = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(lat1 * rad) * Math.Cos(lat2 * rad) * Math.Pow(Math.Sin(dLon / 2), 2);
            return 2 * 6371 * Math.Asin(Math.Sqrt(a));
        }
    }
}
