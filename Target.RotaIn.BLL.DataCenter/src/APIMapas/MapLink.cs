/*
 * Talks to the MapLink SOAP services to compute routes and to geocode addresses. Roterizar turns a
 * RequisicaoRotaTO into route options and an ordered stop list (origin, distinct stop addresses,
 * destination), calls getRoute, then converts the returned RouteInfo into a RespostaRotaTO. The
 * conversion fills the totals first, then the stop items, then the per-segment list, which looks
 * up road types, toll plazas and stop items through other BLL classes. Stop addresses travel as
 * RouteStop.description set to ROWID_ENDERECO, and that is how summary entries are matched back to
 * stops. Routing failures come back as a failed response, while geocoding either returns null or
 * throws, depending on the method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Target.RotaIn.BLL.DataCenter.WsMapLinkAddress;
using Target.RotaIn.BLL.DataCenter.WsMapLinkRoute;
using Target.RotaIn.BLL.DataCenter.TipoCaminho;
using Target.RotaIn.BLL.DataCenter.Pedagio;
using Target.RotaIn.BLL.DataCenter.Rota;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Model.DataCenter.PercursoRota;
using Target.RotaIn.Model.DataCenter.Endereco;
using Target.RotaIn.Model.DataCenter.Pedagio;
using Target.RotaIn.Model.DataCenter.PontoParada;
using Target.RotaIn.Model.DataCenter.Rota;
using Target.RotaIn.Model.DataCenter.TipoCaminho;
using System.Xml;

namespace Target.RotaIn.BLL.DataCenter.APIMapas
{
    public class MapLink : BaseAPIMapas
    {
        /// <summary>
        /// Never lets an exception escape. Any failure while building the request, calling the
        /// service or converting the result is turned into a response with Situacao Falhou, the
        /// exception message and the request ids.
        /// </summary>
        public RespostaRotaTO Roterizar(RequisicaoRotaTO requisicao)
        {

            var respostaRota = new RespostaRotaTO();
            try
            {
                string chave = "YOUR_MAPLINK_TOKEN";

                var routeOptions = CarregarOpcoesRota(requisicao);
                var routeStops = CarregarPontosParada(requisicao);

                var client = new RouteSoapClient();
                var result = client.getRoute(routeStops, routeOptions, chave);

                // Any exception from the helpers, which log and rethrow, lands in the catch below,
                // so the caller only sees a failed response.
                respostaRota = ConverterRouteInfoRespostaRota(result, requisicao);
            }
            catch (Exception ex)
            {
                respostaRota.SITUACAO = Model.Base.Situacao_Resposta.Falhou;
                respostaRota.MENSAGEM = ex.Message;
                respostaRota.DATA_HORA = DateTime.Now;
                respostaRota.ID_REQUISICAO_ROTA = requisicao.ID;
                respostaRota.ROWID_REQUISICAO_ROTA = requisicao.ROWID_REQUISICAO_ROTA;
            }

            return respostaRota;
        }

        private RespostaRotaTO ConverterRouteInfoRespostaRota(RouteInfo result, RequisicaoRotaTO requisicao)
        {
            var respostaRota = new RespostaRotaTO();

            respostaRota.CUSTO_TOTAL_PEDAGIO = Convert.ToDecimal(result.routeTotals.totalCost);
            respostaRota.DATA_HORA = DateTime.Now;
            respostaRota.DISTANCIA_TOTAL = Convert.ToDecimal(result.routeTotals.totalDistance);
            respostaRota.ID_REQUISICAO_ROTA = requisicao.ID;
            respostaRota.ROWID_REQUISICAO_ROTA = requisicao.ROWID_REQUISICAO_ROTA;
            // XmlConvert.ToTimeSpan parses an ISO 8601 duration, for example "PT1H30M" becomes 1
            // hour 30 minutes, and a value in any other format throws.
            respostaRota.TEMPO_TOTAL_TIME = XmlConvert.ToTimeSpan(result.routeTotals.totalTime);

            // Items are mapped before segments, so ITENS_RESPOSTA is already set on respostaRota
            // when MapearPercursosRota passes it to ObterItemRespostaPeloEndereco.
            MapearItensResposta(result, requisicao, respostaRota);

            MapearPercursosRota(result, respostaRota);

            respostaRota.SITUACAO = Model.Base.Situacao_Resposta.Sucesso;
            respostaRota.MENSAGEM = "REQUISIÇÃO ROTEIRIZADA COM SUCESSO";

            return respostaRota;
        }

        /// <summary>
        /// Builds one PercursoRotaTO per segDescription entry, numbered from 1 in service order.
        /// Road type and toll plaza ids are resolved through the BLL lookups, and a failure in any
        /// lookup is logged and rethrown.
        /// </summary>
        private static void MapearPercursosRota(RouteInfo result, RespostaRotaTO respostaRota)
        {
            try
            {
                var tipoCaminhoBLL = new TipoCaminhoBLL();
                var pedagioBLL = new PedagioBLL();
                var respostaRotaBLL = new RespostaRotaBLL();
                var listaPercurso = new List<PercursoRotaTO>();
                int i = 1;
                foreach (var item in result.segDescription)
                {
                    var percursoRota = new PercursoRotaTO();
                    percursoRota.STATUS_ENTIDADE = Model.Base.StatusModel.ADICIONADO;
                    percursoRota.SEQUENCIA = i;
                    if (item.command != null)
                        percursoRota.COMANDO = item.command;
                    if (item.description != null)
                        percursoRota.DESCRICAO = item.description;
                    if (item.roadType != null)
                    {
                        var tipoCaminho = tipoCaminhoBLL.ObterTipoCaminhoPeloCodigo(item.roadType);
                        percursoRota.ID_TIPO_CAMINHO = tipoCaminho.ID;
                    }
                    percursoRota.DISTANCIA = Convert.ToDecimal(item.distance);
                    percursoRota.DISTANCIA_ACUMULADA = Convert.ToDecimal(item.cumulativeDistance);
                    if (item.city != null)
                    {
                        if (item.city.state != null)
                            percursoRota.ESTADO = item.city.state;
                        if (item.city.name != null)
                            percursoRota.MUNICIPIO = item.city.name;
                    }
                    if (item.point != null)
                    {
                        // MapLink points carry longitude in x and latitude in y, so y goes to
                        // LATITUDE and x to LONGITUDE.
                        percursoRota.LATITUDE = Convert.ToDecimal(item.point.y);
                        percursoRota.LONGITUDE = Convert.ToDecimal(item.point.x);
                    }
                    if (item.tollFee != null)
                    {
                        percursoRota.PEDAGIO_VALOR = Convert.ToDecimal(item.tollFeeDetails.price);
                        percursoRota.PEDAGIO_PRECO_EIXO = Convert.ToDecimal(item.tollFeeDetails.pricePerAxle);

                        var pedagio = new PedagioTO();
                        if (item.tollFeeDetails.concession != null)
                            pedagio.CONCESSIONARIA = item.tollFeeDetails.concession;
                        if (item.tollFeeDetails.direction != null)
                            pedagio.DIRECAO = item.tollFeeDetails.direction;
                        if (item.tollFeeDetails.address != null)
                            pedagio.ENDERECO_DESCRICAO = item.tollFeeDetails.address;
                        if (item.tollFeeDetails.state != null)
                            pedagio.ESTADO = item.tollFeeDetails.state;
                        // The toll plaza takes the coordinates of the segment point that contains
                        // it.
                        pedagio.LATITUDE = Convert.ToDecimal(item.point.y);
                        pedagio.LONGITUDE = Convert.ToDecimal(item.point.x);
                        if (item.tollFeeDetails.name != null)
                            pedagio.NOME_PRACA = item.tollFeeDetails.name;
                        if (item.tollFeeDetails.phone != null)
                            pedagio.TELEFONE = item.tollFeeDetails.phone;

                        if (pedagio != null)
                            pedagio = pedagioBLL.ObterPedagioPeloExemplo(pedagio);
                        percursoRota.ID_PEDAGIO = pedagio.ID;
                    }
                    if (respostaRota != null)
                        percursoRota.RESPOSTA_ROTA = respostaRota;
                    var pontoId = 0;
                    // A segment description that is a number is read as a stop id. If the text
                    // does not parse, TryParse leaves pontoId at 0: "42" gives 42, while "Vire à
                    // direita" gives 0.
                    int.TryParse(percursoRota.DESCRICAO, out pontoId);
                    var itemResposta = respostaRotaBLL.ObterItemRespostaPeloEndereco(respostaRota, pontoId);
                    if (itemResposta != null)
                        percursoRota.ITEM_RESPOSTA_ROTA = itemResposta;
                    listaPercurso.Add(percursoRota);
                    i++;
                }
                if (listaPercurso != null)
                    respostaRota.PERCURSOS = listaPercurso;
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Builds one item per requested stop whose address shows up in routeSummary, plus one
        /// destination item, and orders the list by ORDEM.
        /// </summary>
        private static void MapearItensResposta(RouteInfo result, RequisicaoRotaTO requisicao, RespostaRotaTO respostaRota)
        {
            try
            {
                var listaItensResposta = new List<ItemRespostaRotaTO>();
                ItemRespostaRotaTO item;
                int position;

                foreach (var pontoParada in requisicao.PONTOS_PARADAS)
                {
                    item = new ItemRespostaRotaTO();
                    item.RESPOSTA_ROTA = respostaRota;
                    item.ID_RESPOSTA_ROTA = respostaRota.ID;
                    item.ID_PONTO_PARADA = pontoParada.ID;
                    item.ROWID_PONTO_PARADA = pontoParada.ROWID_PONTO_PARADA;
                    item.LATITUDE = pontoParada.ENDERECO.LATITUDE;
                    item.LONGITUDE = pontoParada.ENDERECO.LONGITUDE;
                    item.ORIGEM_COORDENADAS = pontoParada.ENDERECO.ORIGEM_COORDENADAS;
                    item.FONTE_COORDENADAS = pontoParada.ENDERECO.FONTE_COORDENADAS;

                    // The match works because CarregarPontosParada put each address's
                    // ROWID_ENDERECO into the stop description. FindIndex returns the first match,
                    // so stops that share an address get the same position.
                    position = result.routeSummary.FindIndex(x => x.description == pontoParada.ENDERECO.ROWID_ENDERECO);
                    // A stop whose address has no summary entry is left out of the response
                    // entirely.
                    if (position == -1)
                        continue;

                    var routeSummary = result.routeSummary[position];
                    // ORDEM is the summary index. With the origin at index 0, stops in a route
                    // origin, A, B, destination get ORDEM 1 and 2.
                    item.ORDEM = position;
                    item.DISTANCIA = Convert.ToDecimal(routeSummary.distance);

                    listaItensResposta.Add(item);
                }

                //adicionando destino                    
                item = new ItemRespostaRotaTO();
                item.RESPOSTA_ROTA = respostaRota;
                item.ID_RESPOSTA_ROTA = respostaRota.ID;
                // The destination item takes the position and distance of the last summary entry,
                // so it is sorted last. No stop ID is filled in.
                item.ORDEM = result.routeSummary.Count - 1;
                // Last() throws on an empty routeSummary, and that exception is logged and
                // rethrown by the catch below.
                item.DISTANCIA = Convert.ToDecimal((result.routeSummary.Last().distance));
                listaItensResposta.Add(item);

                // OrderBy is stable, so items with equal ORDEM keep the order in which they were
                // added.
                respostaRota.ITENS_RESPOSTA = listaItensResposta.OrderBy(x => x.ORDEM).ToList();
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Converts the request's route type, road-description type and toll category codes to int
        /// with Convert.ToInt32, so a CODIGO that is not numeric throws. The route line is always
        /// one red line, width 10, transparency 1.
        /// </summary>
        private RouteOptions CarregarOpcoesRota(RequisicaoRotaTO requisicao)
        {
            var routeOptions = new RouteOptions();
            routeOptions.routeDetails = new RouteDetails();
            routeOptions.routeDetails.routeType = Convert.ToInt32(requisicao.TIPO_ROTA.CODIGO);
            routeOptions.routeDetails.optimizeRoute = requisicao.OTIMIZAR;
            routeOptions.routeDetails.descriptionType = Convert.ToInt32(requisicao.TIPO_VIA.CODIGO);
            routeOptions.vehicle = new Vehicle();
            routeOptions.vehicle.tollFeeCat = Convert.ToInt32(requisicao.CATEGORIA_PEDAGIO.CODIGO);

            var routeLine = new RouteLine();
            routeLine.transparency = 1;
            routeLine.RGB = "255,0,0";
            routeLine.width = 10;
            routeOptions.routeLine = new List<RouteLine>();
            routeOptions.routeLine.Add(routeLine);

            return routeOptions;
        }

        /// <summary>
        /// The stop list starts with the origin address and ends with the destination. The stop
        /// addresses in between keep their request order after Distinct removes repeats. Example:
        /// stops using addresses A, B, A give origin, A, B, destination.
        /// </summary>
        private List<RouteStop> CarregarPontosParada(Model.DataCenter.Rota.RequisicaoRotaTO requisicao)
        {
            var listaEnderecos = new List<EnderecoTO>();
            // Distinct relies on EnderecoTO's own equality, so two separate objects holding the
            // same address count as repeats only if that type defines equality that way.
            listaEnderecos = requisicao.PONTOS_PARADAS.Select(x => x.ENDERECO).Distinct().ToList();
            listaEnderecos.Insert(0, requisicao.ENDERECO_ORIGEM);
            listaEnderecos.Add(requisicao.ENDERECO_DESTINO);

            var routeStops = new List<RouteStop>();
            foreach (var endereco in listaEnderecos)
            {
                var routeStop = ConverterPontoParadaParaRouteStop(endereco);
                routeStops.Add(routeStop);
            }

            return routeStops;
        }

        private RouteStop ConverterPontoParadaParaRouteStop(EnderecoTO endereco)
        {
            var routeStop = new RouteStop();

            // The description carries ROWID_ENDERECO so that routeSummary entries can be matched
            // back to stops in MapearItensResposta.
            routeStop.description = endereco.ROWID_ENDERECO;

            routeStop.point = new WsMapLinkRoute.Point();
            routeStop.point.y = Convert.ToDouble(endereco.LATITUDE);
            routeStop.point.x = Convert.ToDouble(endereco.LONGITUDE);

            return routeStop;
        }

        /// <summary>
        /// Geocodes a full address (city, state, district, number, street, zip). On any failure it
        /// logs a warning and returns null instead of throwing, so callers must handle null.
        /// </summary>
        public CoordenadasTO ObterCoordenadas(EnderecoTO endereco)
        {
            CoordenadasTO coordenadas = null;
            try
            {
                string chave = "YOUR_MAPLINK_TOKEN";
                var addressFinderSoapClient = new AddressFinderSoapClient();
                var address = new WsMapLinkAddress.Address();
                address.city = new WsMapLinkAddress.City();
                address.city.name = endereco.MUNICIPIO;
                address.city.state = endereco.ESTADO;
                address.district = endereco.DISTRITO;
                address.houseNumber = endereco.NUMERO;
                address.street = endereco.LOGRADOURO;
                address.zip = endereco.CEP;
                var resultado = addressFinderSoapClient.getXY(address, chave);

                coordenadas = new CoordenadasTO();
                coordenadas.LATITUDE = Convert.ToDecimal(resultado.y);
                coordenadas.LONGITUDE = Convert.ToDecimal(resultado.x);
                coordenadas.ORIGEM_COORDENADAS = Model.Base.Origem_Coordenadas.API;
                coordenadas.FONTE_COORDENADAS = Model.Base.Fonte_Coordenadas.MapLink;
                coordenadas.AGENTE_COORDENADAS = Model.Base.Agente_Coordenadas.RotaIn;
            }
            catch (Exception ex)
            {
                LogHelper.AvisoLog(@"Erro MapLink: ", ex);
                coordenadas = null;
            }
            return coordenadas;
        }

        /// <summary>
        /// Geocodes only by city and state, with the other address fields sent as null. Unlike
        /// ObterCoordenadas, a failure is logged and then thrown as a new exception whose message
        /// names DESCRICAO_ENDERECO.
        /// </summary>
        public CoordenadasTO ObterCoordenadasMunicipio(EnderecoTO endereco)
        {
            try
            {
                string chave = "YOUR_MAPLINK_TOKEN";
                var coordenadas = new CoordenadasTO();
                var addressFinderSoapClient = new AddressFinderSoapClient();
                var address = new WsMapLinkAddress.Address();
                address.city = new WsMapLinkAddress.City();
                address.city.name = endereco.MUNICIPIO;
                address.city.state = endereco.ESTADO;
                address.district = null;
                address.houseNumber = null;
                address.street = null;
                address.zip = null;
                var resultado = addressFinderSoapClient.getXY(address, chave);
                coordenadas.LATITUDE = Convert.ToDecimal(resultado.y);
                coordenadas.LONGITUDE = Convert.ToDecimal(resultado.x);
                coordenadas.ORIGEM_COORDENADAS = Model.Base.Origem_Coordenadas.API;
                coordenadas.FONTE_COORDENADAS = Model.Base.Fonte_Coordenadas.MapLink;
                coordenadas.AGENTE_COORDENADAS = Model.Base.Agente_Coordenadas.RotaIn;

                return coordenadas;
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw new Exception(string.Format("Não foi possivel encontrar coordenadas para o endereço: {0}", endereco.DESCRICAO_ENDERECO));
            }
        }
    }
}
