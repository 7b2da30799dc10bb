using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Xml;
using Target.RotaIn.BLL.DataCenter.WsMapLinkRoute;

namespace Stubs.MapLink
{
    /// <summary>
    /// getRoute: percorre as paradas na ordem recebida (com optimizeRoute, as intermediárias por vizinho
    /// mais próximo); cada trecho mede a distância pelo círculo máximo entre os pontos e o tempo sai de
    /// uma velocidade média. Não há dados de pedágio: totalCost 0 e nenhum trecho com tollFee.
    /// </summary>
    // Mono só manda a mensagem da falha ao cliente com IncludeExceptionDetailInFaults.
    [ServiceBehavior(IncludeExceptionDetailInFaults = true)]
    class RouteService : RouteSoap
    {
        const double VelocidadeMedia = 60; // km/h

        public getRouteResponse getRoute(getRouteRequest request)
        {
            var paradas = request.Body.rs;
            var detalhes = request.Body.ro == null ? null : request.Body.ro.routeDetails;
            if (detalhes != null && detalhes.optimizeRoute)
                paradas = VizinhoMaisProximo(paradas);

            var info = new RouteInfo { segDescription = new List<SegmentDescription>(), routeSummary = new List<RouteSummary>() };
            double acumulada = 0;
            for (int i = 0; i < paradas.Count; i++)
            {
                double trecho = i == 0 ? 0 : Math.Round(Distancia(paradas[i - 1].point, paradas[i].point), 3);
                acumulada += trecho;
                info.routeSummary.Add(new RouteSummary { description = paradas[i].description, distance = trecho, point = paradas[i].point });
                if (i == 0)
                    continue;
                // Um trecho por perna, com o ponto e o município (o mais próximo da tabela) de onde ela parte.
                var partida = paradas[i - 1].point;
                var municipio = Municipios.MaisProximo(partida.y, partida.x);
                info.segDescription.Add(new SegmentDescription
                {
                    command = "Siga",
                    description = "Trecho até " + paradas[i].description,
                    city = new City { name = municipio.Nome, state = municipio.Uf },
                    roadType = "P-P",
                    distance = trecho,
                    cumulativeDistance = Math.Round(acumulada, 3),
                    point = partida
                });
            }
            acumulada = Math.Round(acumulada, 3);
            info.routeTotals = new RouteTotals
            {
                totalDistance = acumulada,
                totalTime = XmlConvert.ToString(TimeSpan.FromSeconds(Math.Round(acumulada / VelocidadeMedia * 3600))),
                totalCost = 0
            };
            return new getRouteResponse(new getRouteResponseBody(info));
        }

        static double Distancia(Point a, Point b)
        {
            return Municipios.Distancia(a.y, a.x, b.y, b.x);
        }

        // Origem e destino ficam nas pontas; a cada passo segue para a parada restante mais próxima.
        static List<RouteStop> VizinhoMaisProximo(List<RouteStop> rs)
        {
            if (rs.Count < 3)
                return rs;
            var restantes = rs.GetRange(1, rs.Count - 2);
            var ordem = new List<RouteStop> { rs[0] };
            while (restantes.Count > 0)
            {
                var proxima = restantes.OrderBy(p => Distancia(ordem.Last().point, p.point)).First();
                ordem.Add(proxima);
                restantes.Remove(proxima);
            }
            ordem.Add(rs[rs.Count - 1]);
            return ordem;
        }

        static FaultException NaoSuportado()
        {
            return new FaultException("não suportado pelo stand-in");
        }

        public getRouteTotalsResponse getRouteTotals(getRouteTotalsRequest request) { throw NaoSuportado(); }
        public GetRouteTotalsBatchResponse GetRouteTotalsBatch(GetRouteTotalsBatchRequest request) { throw NaoSuportado(); }
        public getRouteWithAlternativesResponse getRouteWithAlternatives(getRouteWithAlternativesRequest request) { throw NaoSuportado(); }
        public getMultiRouteResponse getMultiRoute(getMultiRouteRequest request) { throw NaoSuportado(); }
        public getRouteSummaryResponse getRouteSummary(getRouteSummaryRequest request) { throw NaoSuportado(); }
        public getRouteDescriptionResponse getRouteDescription(getRouteDescriptionRequest request) { throw NaoSuportado(); }
        public getRouteWithMapResponse getRouteWithMap(getRouteWithMapRequest request) { throw NaoSuportado(); }
    }
}
