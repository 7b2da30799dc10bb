/*
 * Implements route solving and geocoding against ArcGIS REST services for the RotaIn request and
 * response transfer objects. Roterizar fetches a token, turns the request into a stops JSON with
 * CarregarInformacoesRequisicao, adds option flags from RetornaOpcoesRota, calls the route solve
 * endpoint and maps the reply through ConverterRouteInfoRespostaRota. That mapping fills toll
 * cost, stop items and turn-by-turn segments, in that order. For time-window routes, stops are
 * first grouped by municipality, ordered by Google Distance Matrix distances from the origin and
 * given equal slices of the day. ObterCoordenadas geocodes one address from its street, city,
 * state and postal code.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;
using ZalvoNix.BLL;
using ZalvoNix.Model;
using ZalvoNix.Model.TelvoTix;
using Target.RotaIn.BLL.DataCenter.PontoParada;
using Target.RotaIn.BLL.DataCenter.TipoCaminho;
using Target.RotaIn.Model.Base;
using Target.RotaIn.Model.DataCenter.Endereco;
using Target.RotaIn.Model.DataCenter.PercursoRota;
using Target.RotaIn.Model.DataCenter.PontoParada;
using Target.RotaIn.Model.DataCenter.Rota;
using  Target.RotaIn.BLL.DataCenter.Rota;
using  Target.RotaIn.Helpers.Log;
using Coordenada = ZalvoNix.Model.PontoModel;


namespace Target.RotaIn.BLL.DataCenter.APIMapas
{
    /// <summary>
    /// Every method that calls a service creates and disposes its own WebClient inside a using
    /// block. Parsed replies pass between methods only as parameters and return values.
    /// </summary>
    public class ArcGIS : BaseAPIMapas
    {
        /// <summary>
        /// Gerar o Token para a requisição
        /// </summary>
        public string GetToken()
        {
            // Requests a new token on every call by posting the account fields as a form. The
            // token is not cached, so each Roterizar call costs one extra round trip before the
            // route request.
            var url = "https://arcgis.com/sharing/rest/generateToken";
            var dados = new NameValueCollection();
            dados["username"] = "YOUR_ARCGIS_USERNAME";
            dados["password"] = "YOUR_ARCGIS_PASSWORD";
            dados["referer"] = "https://www.arcgis.com";
            dados["f"] = "json";

            string resposta;
            using (var wb = new WebClient())
            {
                // UploadValues sends the collection as an application/x-www-form-urlencoded POST
                // and returns the raw reply bytes, which are decoded as UTF-8 below.
                var response = wb.UploadValues(url, dados);
                resposta = Encoding.UTF8.GetString(response);

                if (resposta != null)
                {
                    var jss = new JavaScriptSerializer();
                    dynamic result = jss.DeserializeObject(resposta);
                    // The reply must be a JSON object with a "token" key. If the service answers
                    // with an error object instead, the dictionary indexer throws
                    // KeyNotFoundException, which reaches Roterizar's catch and becomes a failed
                    // response.
                    return result["token"].ToString();
                }
            }

            return "";
        }

        private string urlMontagem = null;

        /// <summary>
        /// Retorna a string de opçõoes de rota ArcGIS
        /// </summary>
        public string RetornaOpcoesRota(RequisicaoRotaTO requisicao)
        {
            // Builds only the query suffix, so every fragment starts with '&' and can follow the
            // stops parameter directly. Example: OTIMIZAR true and TIPO_ROTA "1" give
            // "&findBestSequence=true&impedanceAttributeName=Kilometers", followed by the fixed
            // tail below.
            string retorno = "";

            // findBestSequence=true lets the solver reorder the stops; false keeps them in the
            // order of the stops JSON.
            if (requisicao.OTIMIZAR)
            {
                retorno += "&findBestSequence=true";
            }
            else
            {
                retorno += "&findBestSequence=false";
            }

            // Codes 0 and 1 choose the impedance (travel time or kilometres), 2 turns on time
            // windows, and 6 to 10 add avoid restrictions at Avoid_Medium usage. Any other code
            // adds nothing here and leaves the solver on its defaults.
            switch (requisicao.TIPO_ROTA.CODIGO)
            {
                case "0":
                    retorno += "&impedanceAttributeName=TravelTime";
                    break;
                case "1":
                    retorno += "&impedanceAttributeName=Kilometers";
                    break;
                case "2":
                    // Only meaningful together with the TimeWindowStart and TimeWindowEnd
                    // attributes that CarregarInformacoesRequisicao writes into the stops when
                    // TIPO_ROTA is "2".
                    retorno += "&useTimeWindows=true";
                    break;
                case "6":
                    retorno += "&restrictionAttributeNames=Avoid Ferries&attributeParameterValues=[{'attributeName': 'Avoid Ferries','parameterName': 'Restriction Usage','value': 'Avoid_Medium'}]";
                    break;
                case "7":
                    retorno += "&restrictionAttributeNames=Avoid Unpaved Roads&attributeParameterValues=[{'attributeName': 'Avoid Unpaved Roads','parameterName': 'Restriction Usage','value': 'Avoid_Medium'}]";
                    break;
                case "8":
                    // Code 8 combines the restrictions of codes 6 and 7 in one comma-separated
                    // list, with one attribute parameter entry per restriction.
                    retorno += "&restrictionAttributeNames=Avoid Unpaved Roads,Avoid Ferries&attributeParameterValues=[{'attributeName': 'Avoid Unpaved Roads','parameterName': 'Restriction Usage','value': 'Avoid_Medium'},{'attributeName': 'Avoid Ferries','parameterName': 'Restriction Usage','value': 'Avoid_Medium'}]";
                    break;
                case "9":
                    retorno += "&restrictionAttributeNames=Avoid Limited Access Roads&attributeParameterValues=[{'attributeName': 'Avoid Limited Access Roads','parameterName': 'Restriction Usage','value': 'Avoid_Medium'}]";
                    break;
                case "10":
                    retorno += "&restrictionAttributeNames=Avoid Toll Roads&attributeParameterValues=[{'attributeName': 'Avoid Toll Roads','parameterName': 'Restriction Usage','value': 'Avoid_Medium'}]";
                    break;
            }


            // Always appended, whatever the route type. The first and last stops are the origin
            // and destination that CarregarInformacoesRequisicao places at the ends. The stops,
            // directions and routes sections requested here are the ones
            // ConverterRouteInfoRespostaRota reads. The kilometre unit sets the unit of the
            // lengths that become DISTANCIA, and the pt-BR language matches the phrases that
            // SubstituiTextoOriginal looks for.
            retorno += "&directionsLengthUnits=esriNAUKilometers&preserverFirstStop=true&preserveLastStop=true&returnStops=true&returnDirections=true&returnRoutes=true&directionsLanguage=pt-BR&f=pjson";

            return retorno;
        }
        /// <summary>
        /// Routes one request from start to end. Failures inside the try come back as a response
        /// with SITUACAO Falhou rather than as an exception.
        /// </summary>
        public RespostaRotaTO Roterizar(RequisicaoRotaTO requisicao)
        {
            RespostaRotaTO RespostaRota = new RespostaRotaTO();

            try
            {
                string token = GetToken();
                var stops = CarregarInformacoesRequisicao(requisicao);

                var opcoesRota = RetornaOpcoesRota(requisicao);
                var url = "http://route.arcgis.com/arcgis/rest/services/World/Route/NAServer/Route_World/solve?";
                // The token, wrapped in double quotes, the stops JSON and the option suffix are
                // concatenated into one GET query string.
                var urlRequisicao = url + "token=\"" + token + "\"" + "&stops=" + stops + opcoesRota;

                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    // DownloadString throws WebException on transport errors or an HTTP error
                    // status, and the catch below handles it.
                    var result = client.DownloadString(urlRequisicao);

                    if (result != null)
                    {
                        var jss = new JavaScriptSerializer();
                        dynamic result2 = jss.DeserializeObject(result);

                        // The top level of the reply must be a JSON object. JavaScriptSerializer
                        // yields Dictionary<string, object> for objects and object[] for arrays,
                        // and the mapping code relies on those shapes throughout.
                        var idict = (Dictionary<string, object>)result2;
                        RespostaRota = ConverterRouteInfoRespostaRota(idict, requisicao);
                    }
                }
            }
            catch (Exception ex)
            {
                // RespostaRota is replaced only when the mapping completes, so a failed response
                // carries just status, message, time and request ids. Distance, time, toll and
                // items stay at their defaults.
                RespostaRota.SITUACAO = Situacao_Resposta.Falhou;
                RespostaRota.MENSAGEM = ex.Message;
                RespostaRota.DATA_HORA = DateTime.Now;
                RespostaRota.ID_REQUISICAO_ROTA = requisicao.ID;
                RespostaRota.ROWID_REQUISICAO_ROTA = requisicao.ROWID_REQUISICAO_ROTA;
            }

            return RespostaRota;
        }

        //Retorna o ponto maximo e o minimo baseado em um conjunto de coordenadas
        private object[] RetornaExtent(object[] paths)
        {
            // Computes the bounding box of the route vertices; each vertex is an [x, y] array read
            // as [longitude, latitude]. A slot holding exactly 0 counts as unset, so the first
            // vertex fills every slot. Example: vertices [-46.6, -23.5] and [-46.5, -23.6] give
            // lower [-46.6, -23.6] and upper [-46.5, -23.5]. An empty array returns both corners
            // as [0, 0].
            double[] extentInferior = new double[2];
            double[] extentSuperior = new double[2];
            object[] extents = new object[2];

            for (var j = 0; j < paths.Length; j++)
            {
                double lon = Convert.ToDouble(((object[])paths[j])[0]);
                double lat = Convert.ToDouble(((object[])paths[j])[1]);

                //Extent inferior
                if (extentInferior[0] == 0 || extentInferior[0] > lon)
                {
                    extentInferior[0] = lon;
                }
                if (extentInferior[1] == 0 || extentInferior[1] > lat)
                {
                    extentInferior[1] = lat;
                }

                //Extent superior
                if (extentSuperior[0] == 0 || extentSuperior[0] < lon)
                {
                    extentSuperior[0] = lon;
                }
                if (extentSuperior[1] == 0 || extentSuperior[1] < lat)
                {
                    extentSuperior[1] = lat;
                }
            }
            // Index 0 holds the lower corner and index 1 the upper corner, each a double[] of
            // {longitude, latitude}. RetornaCustoTotalPedagio casts them back in that layout.
            extents[0] = extentInferior;
            extents[1] = extentSuperior;

            return extents;
        }

        //Retorna um array de coordenadas de pracas de pedagio
        private List<decimal[]> RetornaArrayPedagios(List<PracaPedagioModel> pracasPedagios)
        {
            // Flattens every toll plaza into one entry per point of its Paths JSON, each entry
            // being {longitude, latitude, plaza value}. Every point of a plaza carries the plaza's
            // full Valor, and plazas whose Paths is null contribute nothing.
            List<decimal[]> pedagios = new List<decimal[]>();
            var jss = new JavaScriptSerializer();

            for (var i = 0; i < pracasPedagios.Count; i++)
            {
                if ((pracasPedagios[i]).Paths != null)
                {
                    // Paths is JSON text of an array of objects with Longitude and Latitude keys;
                    // any other shape makes the casts below throw.
                    object PathsDeserialized = jss.DeserializeObject((pracasPedagios[i]).Paths);

                    for (var j = 0; j < ((object[])PathsDeserialized).Length; j++)
                    {
                        decimal[] coords = new decimal[3];

                        coords[0] = Convert.ToDecimal(((Dictionary<string, object>)((object[])PathsDeserialized)[j])["Longitude"]);
                        coords[1] = Convert.ToDecimal(((Dictionary<string, object>)((object[])PathsDeserialized)[j])["Latitude"]);
                        coords[2] = Convert.ToDecimal(pracasPedagios[i].Valor);

                        pedagios.Add(coords);
                    }
                }
            }

            return pedagios;
        }

        private decimal RetornaCustoTotalPedagio(object[] paths, string tipoVeiculo)
        {
            //reduz a quantidade de requisições no WS
            object[] extents = RetornaExtent(paths);
            double custo = 0;

            //Faz a chamada la na BLL de praça de pedágios para retornar array de pracas de pedagio
            var coordenadas = new Coordenada[] {
                    new Coordenada(){
                        // Corners are rounded to four decimals by formatting and reparsing under
                        // the current culture. Format and parse use the same culture, so the round
                        // trip keeps the value.
                        Longitude = Convert.ToDecimal(string.Format("{0:0.0000}", ((double[])extents[0])[0])),
                        Latitude = Convert.ToDecimal(string.Format("{0:0.0000}", ((double[])extents[0])[1]))
                    },
                    new Coordenada(){
                        Longitude = Convert.ToDecimal(string.Format("{0:0.0000}", ((double[])extents[1])[0])),
                        Latitude = Convert.ToDecimal(string.Format("{0:0.0000}", ((double[])extents[1])[1]))
                    }
                };

            // The toll category code is parsed as the int vehicle type for the plaza lookup, so a
            // non-numeric CATEGORIA_PEDAGIO code throws here.
            List<decimal[]> pracasPedagios = RetornaArrayPedagios(PracaPedagioBLL.PracaPedagioPorExtent(coordenadas, Convert.ToInt32(tipoVeiculo)));

            //roda o array de paths e compara com os pedagios encontrados
            foreach (var path in paths)
            {
                foreach (var pedagios in pracasPedagios)
                {
                    if (Convert.ToDecimal(string.Format("{0:0.0000}", ((object[])path)[0])) == pedagios[0] &&
                        Convert.ToDecimal(string.Format("{0:0.0000}", ((object[])path)[1])) == pedagios[1])
                    {
                        custo += Convert.ToDouble(pedagios[2]);
                        break;
                    }
                }
            }

            // The sum is kept as a double and rounded to two decimals on return; for example,
            // 12.305000000001 becomes 12.31.
            return Convert.ToDecimal(string.Format("{0:0.00}", custo));
        }

        private RespostaRotaTO ConverterRouteInfoRespostaRota(Dictionary<string, object> idict, RequisicaoRotaTO requisicao)
        {
            // Reads only the first route feature and the first path of its geometry, giving the
            // vertex list used for the toll match. A missing key or an empty array throws here and
            // ends as a failed response in Roterizar.
            var paths = (object[])((object[])((Dictionary<string, object>)((Dictionary<string, object>)((object[])((Dictionary<string, object>)idict["routes"])["features"])[0])["geometry"])["paths"])[0];

            //Monta a resposta da rota
            RespostaRotaTO Rota = new RespostaRotaTO();

            // caso tenha solicitado algum tipo de pedagio, busca na base os pontos de pedagios, e verificar por quantos pedagios cruzamos
            if (requisicao.CATEGORIA_PEDAGIO.CODIGO != "0")
            {
                Rota.CUSTO_TOTAL_PEDAGIO = RetornaCustoTotalPedagio(paths, requisicao.CATEGORIA_PEDAGIO.CODIGO);
            }
            else
            {
                Rota.CUSTO_TOTAL_PEDAGIO = 0;
            }

            Rota.DATA_HORA = DateTime.Now;

            // The summary of the first directions entry gives totalLength, in kilometres given the
            // unit set in RetornaOpcoesRota, and totalTime, which ConvertToTimeSpan treats as
            // minutes.
            var summary = (Dictionary<string, object>)((Dictionary<string, object>)((object[])idict["directions"])[0])["summary"];
            Rota.DISTANCIA_TOTAL = Convert.ToDecimal(summary["totalLength"]);

            Rota.ID_REQUISICAO_ROTA = requisicao.ID;
            Rota.ROWID_REQUISICAO_ROTA = requisicao.ROWID_REQUISICAO_ROTA;

            Rota.TEMPO_TOTAL_TIME = ConvertToTimeSpan(Convert.ToDouble(summary["totalTime"]));

            // Items must be mapped before the segments, because MapearPercursosRota looks up an
            // item on respostaRota by address for each segment.
            MapearItensResposta(idict, requisicao, Rota);
            MapearPercursosRota(idict, Rota, requisicao);

            // Success is set only after every mapping step returns; an exception from any of them
            // propagates to Roterizar instead.
            Rota.SITUACAO = Situacao_Resposta.Sucesso;
            Rota.MENSAGEM = "REQUISIÇÃO ROTEIRIZADA COM SUCESSO";

            return Rota;
        }

        /// <summary>
        /// Builds one PercursoRotaTO per feature of the first directions entry, in the order the
        /// reply lists them.
        /// </summary>
        private static void MapearPercursosRota(Dictionary<string, object> result, RespostaRotaTO respostaRota, RequisicaoRotaTO requisicao)
        {
            try
            {
                var caminhoBLL = new TipoCaminhoBLL();
                var respostaBLL = new RespostaRotaBLL();

                var features = (object[])((Dictionary<string, object>)((object[])result["directions"])[0])["features"];
                List<PercursoRotaTO> percursos = new List<PercursoRotaTO>();
                // SEQUENCIA starts at 1 and DISTANCIA_ACUMULADA is the running sum of feature
                // lengths. Example: lengths 0.5, 1.2 and 3.0 give cumulative values 0.5, 1.7 and
                // 4.7.
                int sequencia = 1;
                decimal distanciaAcumulada = 0;

                foreach (var feature in features)
                {
                    var percurso = new PercursoRotaTO();
                    var attributes = (Dictionary<string, object>)((Dictionary<string, object>)feature)["attributes"];

                    percurso.STATUS_ENTIDADE = StatusModel.ADICIONADO;
                    percurso.SEQUENCIA = sequencia;
                    percurso.COMANDO = attributes["maneuverType"].ToString();

                    // The instruction text has stop names put in first and is then cut to at most
                    // 120 characters.
                    string descricao = SubstituiTextoOriginal(attributes["text"].ToString(), requisicao.PONTOS_PARADAS);
                    percurso.DESCRICAO = descricao.Substring(0, Math.Min(descricao.Length, 120));
                    percurso.DISTANCIA = Convert.ToDecimal(attributes["length"]);

                    distanciaAcumulada += percurso.DISTANCIA;
                    percurso.DISTANCIA_ACUMULADA = distanciaAcumulada;
                    percurso.ID_RESPOSTA_ROTA = respostaRota.ID;

                    if (respostaRota != null)
                    {
                        percurso.RESPOSTA_ROTA = respostaRota;
                    }

                    int idEndereco = 0;
                    // idEndereco stays 0 unless the whole shortened description parses as an
                    // integer. The lookup below is made with that value either way.
                    int.TryParse(percurso.DESCRICAO, out idEndereco);

                    var itemResposta = respostaBLL.ObterItemRespostaPeloEndereco(respostaRota, idEndereco);
                    // A segment with no matching item keeps ITEM_RESPOSTA_ROTA unset but is still
                    // added.
                    if (itemResposta != null)
                    {
                        percurso.ITEM_RESPOSTA_ROTA = itemResposta;
                    }

                    percursos.Add(percurso);
                    sequencia++;
                }

                if (percursos != null)
                {
                    respostaRota.PERCURSOS = percursos;
                }
            }
            catch (Exception ex)
            {
                // Logs here and rethrows, so Roterizar's catch also records the failure in the
                // response.
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        //Substitui o texto da instrução de chegada e partida pelo nome do cliente
        private static string SubstituiTextoOriginal(string text, List<PontoParadaTO> pp)
        {
            // Classifies the pt-BR instruction by the first phrase found, checked in this order:
            // start, end, then arrival or departure. Any other instruction is returned unchanged.
            int tipo = -1;

            if (text.IndexOf("Início em") > -1)
            {
                tipo = 0;
            }
            else if (text.IndexOf("Término em") > -1)
            {
                tipo = 1;
            }
            else if (text.IndexOf("Chegada") > -1 || text.IndexOf("Partida") > -1)
            {
                tipo = 2;
            }

            switch (tipo)
            {
                // Start and end instructions are replaced entirely by a single word, and the rest
                // of their text is dropped.
                case 0:
                    return "Início";
                case 1:
                    return "Término";
                case 2:
                    // Stops are named with ROWID_ENDERECO in CarregarInformacoesRequisicao, so
                    // that id is what is searched for in the text. Only the first stop whose id
                    // occurs is replaced, by its trimmed customer name plus a closing parenthesis.
                    for (int i = 0; i < pp.Count; i++)
                    {
                        if (text.IndexOf(pp[i].ENDERECO.ROWID_ENDERECO) > -1)
                        {
                            text = text.Replace(pp[i].ENDERECO.ROWID_ENDERECO, pp[i].NOME_FANTASIA_CLIENTE.Trim() + ")");
                            break;
                        }
                    }

                    // The prefixes then open the parenthesis. Example: "Chegada em R1", with stop
                    // R1 named "Loja A", becomes "Chegada em cliente (Loja A)".
                    text = text.Replace("Chegada em ", "Chegada em cliente (");
                    text = text.Replace("Partida ", "Partida do cliente (");
                    break;
            }

            return text;
        }

        //Converte o tempo em minutos para o formato TimeSpan
        private TimeSpan ConvertToTimeSpan(double time)
        {
            //converte para segundo
            int segundos = Convert.ToInt32(time * 60);
            // Convert.ToInt32 rounds to the nearest second, halves to even, before the TimeSpan is
            // built. Example: 12.5 minutes gives 750 seconds, 00:12:30. A time beyond the int
            // range throws OverflowException.
            return new TimeSpan(0, 0, 0, segundos);
        }

        #region Métodos auxiliares para montagem da resposta.

        //Mapeia os itens de resposta da rota
        private static void MapearItensResposta(Dictionary<string, object> result, RequisicaoRotaTO requisicao, RespostaRotaTO respostaRota)
        {
            try
            {
                // Creates one item per stop in request order, copying the stop id and coordinates.
                // ORDEM and the cumulative kilometres come from the service stop with the same
                // Name. Stops whose addresses share a ROWID_ENDERECO match the same service stop
                // and so get the same ORDEM and DISTANCIA.
                List<ItemRespostaRotaTO> itens = new List<ItemRespostaRotaTO>();

                //Mapear itens
                ItemRespostaRotaTO item;
                foreach (var PontoParada in requisicao.PONTOS_PARADAS)
                {
                    item = new ItemRespostaRotaTO();
                    item.RESPOSTA_ROTA = respostaRota;
                    item.ID_RESPOSTA_ROTA = respostaRota.ID;
                    item.ID_PONTO_PARADA = PontoParada.ID;
                    item.ROWID_PONTO_PARADA = PontoParada.ROWID_PONTO_PARADA;
                    item.LATITUDE = PontoParada.ENDERECO.LATITUDE;
                    item.LONGITUDE = PontoParada.ENDERECO.LONGITUDE;
                    item.ORIGEM_COORDENADAS = PontoParada.ENDERECO.ORIGEM_COORDENADAS;
                    item.FONTE_COORDENADAS = PontoParada.ENDERECO.FONTE_COORDENADAS;

                    //Recupera última posição na resposta
                    var attributes = RecuperaItemRota(PontoParada.ENDERECO.ROWID_ENDERECO, result);

                    // A stop whose address is not among the service stops is left out of the items
                    // entirely.
                    if (attributes == null)
                    {
                        continue;
                    }

                    // The service sequence is 1-based and ORDEM is 0-based, for the destination item
                    // too, so it is sorted last.
                    item.ORDEM = Convert.ToInt32(attributes["Sequence"]) - 1;
                    item.DISTANCIA = Convert.ToDecimal(attributes["Cumul_Kilometers"]);

                    itens.Add(item);
                }

                var itemDestino = new ItemRespostaRotaTO();
                itemDestino.RESPOSTA_ROTA = respostaRota;
                itemDestino.ID_RESPOSTA_ROTA = respostaRota.ID;
                // The destination item has no stop id or coordinates, only order and distance. If
                // the destination is not found, attributesDestino is null and the indexer throws;
                // that exception is logged and rethrown below.
                var attributesDestino = RecuperaItemRota(requisicao.ENDERECO_DESTINO.ROWID_ENDERECO, result);
                itemDestino.ORDEM = Convert.ToInt32(attributesDestino["Sequence"]) - 1;
                itemDestino.DISTANCIA = Convert.ToDecimal(attributesDestino["Cumul_Kilometers"]);
                itens.Add(itemDestino);

                // OrderBy is stable, so items with equal ORDEM keep the request order.
                respostaRota.ITENS_RESPOSTA = itens.OrderBy(x => x.ORDEM).ToList();
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }
        
        //Recupera o item da rota pelo id
        private static Dictionary<string, object> RecuperaItemRota(string idItem, Dictionary<string, object> result)
        {
            // Searches the stops section in order for the first feature whose Name attribute
            // equals the given id, and returns null when none matches.
            var features = (object[])((Dictionary<string, object>)result["stops"])["features"];
            for (int c = 0; c < features.Length; c++)
            {
                var attributes = (Dictionary<string, object>)((Dictionary<string, object>)features[c])["attributes"];
                if (attributes["Name"].ToString() == idItem)
                {
                    return attributes;
                }
            }
            return null;
        }

        //Retorna um List de Cidade onde contem informação de window time, [nome], [latitude ponto medio], [longitude ponto medio]
        //<param latitude="enderecos">Lista de enderecos</param>
        private List<Dictionary<string, object>> RecuperaCidades(List<EnderecoTO> enderecos)
        {
            // Groups the addresses by MUNICIPIO text. For each group it keeps the minimum (1) and
            // maximum (2) latitude and longitude and the positions of its addresses in the input
            // list. "index" starts at 0 and is set only by OrdenaCidadesPorCoordenada.
            List<Dictionary<string, object>> cidades = new List<Dictionary<string, object>>();
            Dictionary<string, object> cidade;

            //Monta uma lista de cidades com suas coordenadas em pontos medios.
            for (int i = 0; i < enderecos.Count; i++)
            {

                //verificar se a cidade patente já foi inclúida na lista
                if (!cidades.Exists(obj => obj["Municipio"].ToString() == enderecos[i].MUNICIPIO.ToString()))
                {
                    // A group starts as a zero-size box at its first address and grows as later
                    // addresses of the same municipality arrive.
                    cidade = new Dictionary<string, object>()
                    {
                        {"Municipio", enderecos[i].MUNICIPIO},
                        {"Latitude1", enderecos[i].LATITUDE },
                        {"Latitude2", enderecos[i].LATITUDE },
                        {"Longitude1", enderecos[i].LONGITUDE },
                        {"Longitude2", enderecos[i].LONGITUDE },
                        {"LatitudeC", null },
                        {"LongitudeC", null },
                        {"indexes", new List<int>() },
                        {"index", 0 }
                    };

                    ((List<int>)cidade["indexes"]).Add(i);

                    cidades.Add(cidade);
                }
                else
                {
                    // Uses the same string comparison as the existence check, so First always
                    // finds the group just confirmed.
                    cidade = cidades.First(obj => obj["Municipio"].ToString() == enderecos[i].MUNICIPIO.ToString());
                    ((List<int>)cidade["indexes"]).Add(i);

                    if ((decimal)cidade["Latitude1"] > enderecos[i].LATITUDE)
                    {
                        cidade["Latitude1"] = enderecos[i].LATITUDE;
                    }

                    if ((decimal)cidade["Latitude2"] < enderecos[i].LATITUDE)
                    {
                        cidade["Latitude2"] = enderecos[i].LATITUDE;
                    }

                    if ((decimal)cidade["Longitude1"] > enderecos[i].LONGITUDE)
                    {
                        cidade["Longitude1"] = enderecos[i].LONGITUDE;
                    }

                    if ((decimal)cidade["Longitude2"] < enderecos[i].LONGITUDE)
                    {
                        cidade["Longitude2"] = enderecos[i].LONGITUDE;
                    }
                }
            }

            //Calcula os pontos medios das cidades
            for (int i = 0; i < cidades.Count; i++)
            {
                // The centre is the midpoint of the box. Example: latitudes -23.7 and -23.5 give
                // LatitudeC -23.6.
                cidades[i]["LatitudeC"] = ((decimal)cidades[i]["Latitude1"]) + (((decimal)cidades[i]["Latitude2"]) - ((decimal)cidades[i]["Latitude1"])) / 2;
                cidades[i]["LongitudeC"] = ((decimal)cidades[i]["Longitude1"]) + (((decimal)cidades[i]["Longitude2"]) - ((decimal)cidades[i]["Longitude1"])) / 2;
            }

            return cidades;
        }

        //calcula a distancia entre dois pontos dado as coordenadas
        private double CalcularDistancia(double? latInicial, double? lonInicial, double? latFinal, double? lonFinal)
        {
            // Returns 0 when any coordinate is null.
            double distancia = 0;
            if (latInicial.HasValue && lonInicial.HasValue && latFinal.HasValue && lonFinal.HasValue)
            {
                // π/180, converting degrees to radians.
                double pi80 = 0.017453292519943295;
                double dlong = ((double)lonFinal - (double)lonInicial) * pi80;
                // Spherical law of cosines on colatitudes (90 minus latitude): the cosine of the
                // central angle comes from both colatitudes and the longitude difference.
                double dlat = (90 - (double)latFinal) * pi80;
                double dphi = (90 - (double)latInicial) * pi80;
                double coseno = ((Math.Cos(dlat) * Math.Cos(dphi)) + (Math.Sin(dlat) * Math.Sin(dphi) * Math.Cos(dlong)));
                // Acos gives the angle in radians and 57.29577951308232 (180/π) turns it into
                // degrees. The result is that fraction of 360 times 40030, rounded to two decimals
                // with halves away from zero.
                distancia = Math.Round((40030 * (57.29577951308232 * Math.Acos(coseno))) / 360, 2, MidpointRounding.AwayFromZero);
            }
            return distancia;
        }

        //Ordena a lista de cidades do ponto proximo ao mais distante baseado na coordenada de origem
        private List<Dictionary<string, object>> OrdenaCidadesPorCoordenada(List<Dictionary<string, object>> cidades, double[] coordenadas, int seq)
        {
            // Greedy nearest-neighbour ordering. Each call picks the city centre closest to
            // coordenadas, read as {longitude, latitude}, tags that city with seq, removes it from
            // the caller's list and recurses from its centre. The input list ends up empty, and
            // the recursion depth equals its length.
            List<Dictionary<string, object>> ret = new List<Dictionary<string, object>>();

            double dist = -1;
            int index = -1;

            //Pesquisa quem esta mais proximo do ponto informado
            for (int i = 0; i < cidades.Count; i++)
            {

                //calcula a distancia entre os dois pontos
                double tmp = CalcularDistancia(coordenadas[1], coordenadas[0], Convert.ToDouble(cidades[i]["LatitudeC"]), Convert.ToDouble(cidades[i]["LongitudeC"]));

                // On a tie the earlier city is kept, because only a strictly smaller distance
                // replaces the current best.
                if (dist == -1 || dist > tmp)
                {
                    dist = tmp;
                    index = i;
                }
            }

            //adiciona numa lista de retorno e remove da lista interna
            cidades[index]["index"] = seq;
            ret.Add(cidades[index]);
            cidades.RemoveAt(index);

            //comtinua ordenado caso a lista ainda tenha cidades
            if (cidades.Count > 0)
            {
                // ret[0] is the city chosen in this call, so the next search starts from its
                // centre, passed as {longitude, latitude}, with seq one higher.
                ret.AddRange(OrdenaCidadesPorCoordenada(cidades, new double[] { Convert.ToDouble(ret[0]["LongitudeC"]), Convert.ToDouble(ret[0]["LatitudeC"]) }, seq + 1));
            }

            return ret;
        }

        //coloca a base em 12h
        private string ConverteBase12Horas(double t, bool ehFim)
        {
            // Convert.ToInt16 rounds to the nearest integer, so when it rounds up, the next check
            // steps back to the floor. Example: t = 4.8 gives 5, then 4, and 48 minutes, printed
            // "04:48 AM".
            int horas = Convert.ToInt16(t);

            if ((t - horas) < 0)
            {
                horas--;
            }
            int minutos = Convert.ToInt16(60 * ((t) - horas));
            string periodo = "AM";

            //evitar si mesmo de chegar a 24, pois será considerado dia seguinte 00:00
            if (ehFim)
            {
                //volta para restar em %
                if (minutos == 0)
                {
                    // End times move back one minute, so a window ends just before the next one
                    // starts and 24.0 becomes 23:59 instead of the next day's 00:00. Example: t =
                    // 16 with ehFim gives 15:59, printed "03:59 PM".
                    minutos = 59;
                    horas--;
                }
                else
                {
                    minutos--;
                }
            }

            // Hours 12 to 23 drop by 12 and switch to PM. Hours and minutes are then zero-padded
            // to two digits.
            if (horas > 11)
            {
                horas = horas - 12;
                periodo = "PM";
            }

            return (horas >= 10 ? horas.ToString() : "0" + horas) + ":" + (minutos >= 10 ? minutos.ToString() : "0" + minutos) + " " + periodo;
        }

        //De-Para número do endereco da lista de city (enderecos) e o numero de stops ordenados com seus windows times referentes
        private Dictionary<int, string[]> RetornaWindowsTime(List<Dictionary<string, object>> cidades)
        {
            Dictionary<int, string[]> windsTimes = new Dictionary<int, string[]>();
            // Divides 24 hours equally among the cities in the given order. Every address of a
            // city gets the same window, keyed by its position from RecuperaCidades. Example:
            // three cities give "00:00 AM"–"07:59 AM", "08:00 AM"–"03:59 PM" and "04:00 PM"–"11:59
            // PM". An empty list yields an empty dictionary.
            double period = 24.0000 / cidades.Count;
            for (int i = 0; i < cidades.Count; i++)
            {
                var cidade = cidades[i];
                double hstart = period * i;
                string start = ConverteBase12Horas(hstart, false);
                string end = ConverteBase12Horas((hstart + period), true);

                for (int j = 0; j < ((List<int>)cidade["indexes"]).Count; j++)
                {
                    // Dictionary.Add throws on a repeated key, so each address position must
                    // belong to exactly one city.
                    windsTimes.Add(((List<int>)cidade["indexes"])[j], new string[] { start, end });
                }
            }

            return windsTimes;
        }

        //Popula o array de windows time, baseado no Google Matrix Api
        private Dictionary<int, string[]> CarregaGoogleWindowsTime(List<EnderecoTO> enderecos, EnderecoTO origem)
        {
            //Pega lista de cidades com suas coordenadas médias
            List<Dictionary<string, object>> cidades = RecuperaCidades(enderecos);

            return null;
        }

        //Retorna o retorna do webservice em formato dicioanrio
        //<param latitude="origem">Coordenada de origem no formato: (-8.000000,-35.000000)</param>
        //<param latitude="destino">Coordenada de destino no formato: (-6.000000,-33.000000)</param>
        private Dictionary<string, object> AcessaWebServiceGoogle(string origem, string destino)
        {
            // Calls the Distance Matrix endpoint in driving mode with pt-BR labels. Origins and
            // destinations are the pipe-separated "lat,lng" lists built by RecuperaCoordenadas,
            // and the parsed top-level JSON object is returned.
            string url = "https://maps.googleapis.com/maps/api/distancematrix/json?origins=";

            string finalUrl = "&mode=driving&language=pt-BR&sensor=false&key=YOUR_GOOGLE_API_KEY";

            url += origem + "&destinations=" + destino + finalUrl;

            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                var result = client.DownloadString(url);
                if (result != null)
                {
                    var jss = new JavaScriptSerializer();
                    dynamic resultDecode = jss.DeserializeObject(result);
                    return (Dictionary<string, object>)resultDecode;
                }
            }

            return null;
        }

        //Retorna os pontos medios das cidades montando uma sequencia de 10 no maximo para o uso da API do Google
        //<param latitude="cidades">Lista de cidades</param>
        //<param latitude="iteracao">Iteração atual, deve começar por zero</param>
        private string RecuperaCoordenadas(List<Dictionary<string, object>> cidades, int iteracao)
        {
            string coordenadas = "";
            // Batch number iteracao covers list positions from 10*iteracao up to, but not
            // including, min(count, 10*iteracao + 10). Example: 13 entries and iteracao 1 give
            // positions 10, 11 and 12 as "lat,lng|lat,lng|lat,lng". A batch past the end gives an
            // empty string.
            for (int i = iteracao * 10; i < Math.Min(cidades.Count, ((iteracao * 10) + 10)); i++)
            {
                if (i != iteracao * 10)
                {
                    coordenadas += "|";
                }

                // Decimal commas from a pt-BR culture become dots so that each value reads as one
                // number; the comma then separates latitude from longitude.
                coordenadas += cidades[i]["LatitudeC"].ToString().Replace(',', '.') + "," + cidades[i]["LongitudeC"].ToString().Replace(',', '.');
            }

            return coordenadas;
        }

        //Associa os resultados da API Google com as cidades
        private void AssociaResultado(List<Dictionary<string, object>> cidades, Dictionary<string, object> result, int itOrigem, int itDestino)
        {
            //Pega os enderecos de origem, destino
            var carray = (object[])result["origin_addresses"];
            // The matrix has one row per origin in this batch and one element per destination,
            // each in the order it was sent.
            var darray = (object[])result["destination_addresses"];
            var rows = (object[])result["rows"];

            for (int i = 0; i < carray.Length; i++)
            {
                //Cidade a ser pesquisada
                var obj = cidades[i + (itOrigem * 10)];

                //Calcula a distancia entre a cidade de origem e as cidades de destino
                List<Dictionary<string, object>> distancias = new List<Dictionary<string, object>>();

                // The first batch for a city creates the "distancias" entry and later batches
                // extend the stored list. The assignment after the inner loop writes the list back
                // either way.
                if (!(obj.Keys).Contains("distancias"))
                {
                    obj.Add("distancias", new List<Dictionary<string, object>>());
                }
                else
                {
                    distancias = (List<Dictionary<string, object>>)obj["distancias"];
                }

                for (int j = 0; j < darray.Length; j++)
                {
                    //Pega a distancia do retorno da linha na coluna
                    var idist = ((Dictionary<string, object>)((Dictionary<string, object>)((object[])((Dictionary<string, object>)rows[i])["elements"])[j])["distance"])["value"];
                    // Each entry records the global list position of the destination (j plus 10
                    // per destination batch) and the distance value from the matrix element.
                    // Example: element 2 of destination batch 1 is recorded as index 12.
                    distancias.Add(
                        new Dictionary<string, object>()
                        {
                            {"index", j + (itDestino * 10) },
                            {"distancia", idist }
                        }
                    );
                }

                obj["distancias"] = distancias;
            }
        }

        //Ordena lista de cidades pelas distancias mais próximas
        private List<Dictionary<string, object>> OrdenaCidades(List<Dictionary<string, object>> cidades)
        {
            // Greedy nearest-neighbour walk over the Distance Matrix distances, starting at
            // position 0, the origin inserted by OrdenaCidadesPorDistanciaGoogle. Each step moves
            // to the closest unvisited position from the last chosen city. The loop stops once
            // every entry except the origin is in the result, so the origin is never returned.
            List<Dictionary<string, object>> ordenados = new List<Dictionary<string, object>>();

            Dictionary<string, object> atual = null;
            List<int> visitados = new List<int>();

            do
            {
                //Caso seja a primeira solicitação pega a primeira cidade da lista
                if (ordenados.Count == 0)
                {
                    atual = cidades[0];
                    visitados.Add(0);
                }
                else
                {
                    //caso seja outra iteração caminha para a última cidade escolhida
                    atual = ordenados[ordenados.Count - 1];
                }

                // -1 marks that no candidate has been found yet. On a tie the lower position is
                // kept, since only a strictly smaller distance replaces it.
                double nextDist = -1;
                int nextPos = -1;

                for (int i = 0; i < ((List<Dictionary<string, object>>)atual["distancias"]).Count; i++)
                {
                    // visitados holds list positions already visited, with position 0 as the start. The
                    // distance at position i is compared with position i only because the batches
                    // append destinations in list order.
                    if (visitados.Exists(obj => obj == i))
                    {
                        continue;
                    }

                    double d = Convert.ToDouble(((List<Dictionary<string, object>>)atual["distancias"])[i]["distancia"]);
                    if (nextDist < 0 || d < nextDist)
                    {
                        nextDist = d;
                        nextPos = i;
                    }
                }

                visitados.Add(nextPos);
                ordenados.Add(cidades[nextPos]);
            } while (ordenados.Count + 1 < cidades.Count);

            return ordenados;
        }

        //Ordena a lista de cidades pela distancia a partir do endereco de origem
        private List<Dictionary<string, object>> OrdenaCidadesPorDistanciaGoogle(List<Dictionary<string, object>> cidades, double[] coordenadas)
        {
            int partida = 0;
            int cheg = 0;
            // max is taken before the origin is inserted and equals the number of 10-entry batches
            // needed afterwards. Example: 12 cities give max 2; with the origin there are 13
            // entries, covered by batch 0 (positions 0–9) and batch 1 (10–12).
            int max = cidades.Count / 10 + 1;
            string strPartida = "";
            string strCheg = "";

            // The origin entry is read as {latitude, longitude}, the order in which
            // CarregaWindowsTime passes it. It has no "indexes" list because it is not an address.
            Dictionary<string, object> origem = new Dictionary<string, object>(){
                    {"Municipio", "Origem"},
                    {"LatitudeC", coordenadas[0]},
                    {"LongitudeC", coordenadas[1]},
                    {"index", 0}
                };

            // Inserting at position 0 shifts every city up by one and changes the caller's list;
            // OrdenaCidades relies on the origin being at position 0.
            cidades.Insert(0, origem);

            //faz a consulta de todas as cidades
            while (true)
            {
                // Every origin batch is paired with every destination batch, so max squared
                // requests are made; with max 2 the pairs are (0,0), (0,1), (1,0) and (1,1).
                // Destination batches run in order within each origin batch, which keeps each
                // city's distance list in position order.
                strPartida = RecuperaCoordenadas(cidades, partida);
                strCheg = RecuperaCoordenadas(cidades, cheg);

                AssociaResultado(cidades, AcessaWebServiceGoogle(strPartida, strCheg), partida, cheg);

                cheg++;
                if (cheg == max)
                {
                    cheg = 0;
                    partida++;
                    if (partida == max)
                    {
                        break;
                    }
                }
            }

            return OrdenaCidades(cidades);
        }

        //Popula o array de windows time, baseado nas distância das cidades
        private Dictionary<int, string[]> CarregaWindowsTime(List<EnderecoTO> enderecos, EnderecoTO origem)
        {
            //Pega lista de cidades com suas coordenadas médias
            List<Dictionary<string, object>> cidades = RecuperaCidades(enderecos);

            //Busca distancia entre as cidades e a origem
            cidades = OrdenaCidadesPorDistanciaGoogle(cidades, new double[] { Convert.ToDouble(origem.LATITUDE), Convert.ToDouble(origem.LONGITUDE) });

            // The windows follow the distance-based order, so the first city of the greedy walk,
            // the one nearest the origin, gets the earliest slice of the day.
            return RetornaWindowsTime(cidades);
        }

        #endregion

        //Converte os dados de requisição para a requisição exigida pelo ReST da Esri
        private string CarregarInformacoesRequisicao(RequisicaoRotaTO requisicao)
        {
            List<EnderecoTO> enderecos = new List<EnderecoTO>();

            // Distinct removes repeated stop addresses using EnderecoTO's equality, so a repeated
            // address is sent as a single service stop.
            enderecos = requisicao.PONTOS_PARADAS.Select(x => x.ENDERECO).Distinct().ToList();
            Dictionary<int, string[]> WindowsTime = null;

            //caso a rota seja windows time, retorna array de icidades e horarios referente
            if (requisicao.TIPO_ROTA.CODIGO == "2")
            {
                // Windows are computed before the origin and destination are added, so their keys
                // are positions in this de-duplicated list; position i in the final list maps to
                // key i - 1 below.
                WindowsTime = CarregaWindowsTime(enderecos, requisicao.ENDERECO_ORIGEM);
            }

            // The origin goes first and the destination last, matching the first and last stop
            // flags sent in RetornaOpcoesRota, and these two are the only stops without time
            // windows.
            enderecos.Insert(0, requisicao.ENDERECO_ORIGEM);
            enderecos.Add(requisicao.ENDERECO_DESTINO);

            //json
            string json = "{\"features\":[";
            for (int i = 0; i < enderecos.Count; i++)
            {
                // Each stop is a point feature with x as longitude and y as latitude, with any
                // comma decimal separator turned into a dot. Name is ROWID_ENDERECO, which the
                // response mapping later matches on. Example:
                // {'geometry':{'x':-46.63,'y':-23.55},'attributes':{'Name':'R1'}}.
                json += "{'geometry':{'x':" + enderecos[i].LONGITUDE.ToString().Replace(',', '.') + ",'y':" + enderecos[i].LATITUDE.ToString().Replace(',', '.') + "},'attributes':{'Name':'" + enderecos[i].ROWID_ENDERECO + "'";

                //Se for janela de tempo
                if (requisicao.TIPO_ROTA.CODIGO == "2" && i != 0 && i != (enderecos.Count - 1))
                {
                    // Example: with windows on and two distinct stop addresses, the final list is
                    // origin, stop 0, stop 1, destination, and positions 1 and 2 read windows 0
                    // and 1.
                    var window = WindowsTime[i - 1];
                    json += ",'TimeWindowStart':'" + window[0] + "','TimeWindowEnd':'" + window[1] + "'}}";
                }
                else
                {
                    json += "}}";
                }

                if ((i + 1) < enderecos.Count)
                {
                    json += ",";
                }

            }

            json += "]";

            // The features array is closed, and three more request fields are added before the
            // closing brace of the top-level object.
            json += ",'CATEGORIA_PEDAGIO_CODIGO':" + requisicao.CATEGORIA_PEDAGIO.CODIGO + ",'OTIMIZAR':" + (requisicao.OTIMIZAR ? 1 : 0) + ",'TIPO_VIA_CODIGO':" + requisicao.TIPO_VIA.CODIGO + "}";
            return json;
        }

        public CoordenadasTO ObterCoordenadas(EnderecoTO endereco)
        {
            CoordenadasTO retorno = new CoordenadasTO();

            string latitude = "";
            string longitude = "";

            object lat = "";
            object lon = "";
            object candidates;
            object location;

            //Caso nao tenha coordenadas
            try
            {
                // The search is restricted to Brazil. The address line is street plus number, the
                // state code is expanded to its full name, and every parameter is URL-encoded.
                string mapaURL = @"http://geocode.arcgis.com/arcgis/rest/services/World/GeocodeServer/findAddressCandidates?Address={0}&City={1}&Region={2}&Postal={3}&sourceCountry=BRA&outFields=geometry&forStorage=false&f=pjson";

                var endAr = string.Format("{0} {1}", endereco.LOGRADOURO, endereco.NUMERO);
                var urlMapaRequest = string.Format(mapaURL, WebUtility.UrlEncode(endAr), WebUtility.UrlEncode(endereco.MUNICIPIO), WebUtility.UrlEncode(RetornarEstadoPorCodigo(endereco.ESTADO)), WebUtility.UrlEncode(endereco.CEP));

                using (WebClient Client = new WebClient())
                {
                    var result = Client.DownloadString(urlMapaRequest);

                    if (result != null)
                    {
                        var jss = new JavaScriptSerializer();
                        dynamic result2 = jss.DeserializeObject(result);
                        var idict = (Dictionary<string, object>)result2;

                        if (idict.TryGetValue("candidates", out candidates))
                        {
                            // Only the first candidate is read, with location y as latitude and x
                            // as longitude. An empty candidates array throws on [0], and the catch
                            // turns that into null.
                            var sdict = (Dictionary<string, object>)((object[])candidates)[0];
                            if (sdict.TryGetValue("location", out location))
                            {
                                var ldict = (Dictionary<string, object>)location;
                                ldict.TryGetValue("y", out lat);
                                ldict.TryGetValue("x", out lon);
                            }
                        }

                        // lat and lon start as empty strings, so when no location was found both
                        // texts are empty and the method returns null below.
                        latitude =  lat.ToString();
                        longitude = lon.ToString();
                    }
                }

                if (string.IsNullOrEmpty(latitude) || string.IsNullOrEmpty(longitude))
                {
                    return null;
                }

                retorno.ORIGEM_COORDENADAS = Origem_Coordenadas.Geocodificacao;
                retorno.FONTE_COORDENADAS = Fonte_Coordenadas.Endereco;
                retorno.AGENTE_COORDENADAS = Agente_Coordenadas.ArcGIS;
                // The serializer gives the coordinates as numbers, converted without going through
                // text, so the thread culture does not change them.
                retorno.LATITUDE = Convert.ToDecimal(lat);
                retorno.LONGITUDE = Convert.ToDecimal(lon);
                // Coordinates are rounded to six decimals.
                retorno.LATITUDE = Math.Round(retorno.LATITUDE.Value, 6);
                retorno.LONGITUDE = Math.Round(retorno.LONGITUDE.Value, 6);
                return retorno;
            }
            catch (Exception ex)
            {
                // Any network or parsing failure is logged and reported as null, the same result
                // as an address the service could not place.
                LogHelper.ErroLog(ex);
                return null;
            }
        }

        public CoordenadasTO ObterCoordenadasMunicipio(EnderecoTO endereco)
        {
            // Always throws NotImplementedException; this provider offers no municipality-level
            // geocoding.
            throw new NotImplementedException("Este Recurso não foi implementado nesta API de Mapas");
        }

        /// <summary>
        /// Retorna o estado completo a partir do codigo UF
        ///</summary>
        /// <param name="uf">Codigo UF</param>
        /// <returns>Estado</returns>
        private string RetornarEstadoPorCodigo(string uf)
        {
            // Starts from the input, so any code outside the 27 listed, including null, is
            // returned unchanged.
            string estado = uf;
            switch (uf)
            {
                case "AC":
                    estado = "Acre";
                    break;
                case "AL":
                    estado = "Alagoas";
                    break;
                case "AP":
                    estado = "Amapá";
                    break;
                case "AM":
                    estado = "Amazonas";
                    break;
                case "BA":
                    estado = "Bahia";
                    break;
                case "CE":
                    estado = "Ceará";
                    break;
                case "DF":
                    estado = "Distrito Federal";
                    break;
                case "ES":
                    estado = "Espírito Santo";
                    break;
                case "GO":
                    estado = "Goiás";
                    break;
                case "MA":
                    estado = "Maranhão";
                    break;
                case "MT":
                    estado = "Mato Grosso";
                    break;
                case "MS":
                    estado = "Mato Grosso do Sul";
                    break;
                case "MG":
                    estado = "Minas Gerais";
                    break;
                case "PA":
                    estado = "Pará";
                    break;
                case "PB":
                    estado = "Paraíba";
                    break;
                case "PR":
                    estado = "Paraná";
                    break;
                case "PE":
                    estado = "Pernambuco";
                    break;
                case "PI":
                    estado = "Piauí";
                    break;
                case "RJ":
                    estado = "Rio de Janeiro";
                    break;
                case "RN":
                    estado = "Rio Grande do Norte";
                    break;
                case "RS":
                    estado = "Rio Grande do Sul";
                    break;
                case "RO":
                    estado = "Rondônia";
                    break;
                case "RR":
                    estado = "Roraima";
                    break;
                case "SC":
                    estado = "Santa Catarina";
                    break;
                case "SP":
                    estado = "São Paulo";
                    break;
                case "SE":
                    estado = "Sergipe";
                    break;
                case "TO":
                    estado = "Tocantins";
                    break;
            }
            return estado;
        }
    }
}
