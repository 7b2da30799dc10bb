/*
 * Builds and converts route responses. Two Converter overloads move between transfer object and
 * DTO, and the forward one formats receiving-time windows as text. Converter with a routing
 * result, and ConverterArcGIS, build a response from that result. Each fills the totals, adds one
 * item per intermediate stop matched by address row id and a closing item for the last leg. Both
 * then call MapearPercursosRota, which turns every segment description into a route step through
 * BLL lookups. Both builders catch every failure, log it and return a response marked failed
 * instead of throwing.
 */
using Target.RotaIn.DataTransferObjects.Rota;
using Target.RotaIn.Helpers.Conversions;
using Target.RotaIn.Model.DataCenter.Rota;
using Target.RotaIn.MapperObject.Base;
using Target.RotaIn.APIMapasObject.MapLink;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Target.RotaIn.Model.Base;
using Target.RotaIn.BLL.DataCenter.Rota;
using Target.RotaIn.BLL.DataCenter.PontoParada;
using Target.RotaIn.BLL.DataCenter.TipoCaminho;
using Target.RotaIn.Model.DataCenter.TipoCaminho;
using Target.RotaIn.BLL.DataCenter.Pedagio;
using Target.RotaIn.Model.DataCenter.Pedagio;
using Target.RotaIn.Model.DataCenter.PercursoRota;
using Target.RotaIn.Model.DataCenter.PontoParada;
using Target.RotaIn.DataTransferObjects.HorarioRecebimento;
using Target.RotaIn.DataTransferObjects.Pedido;
using Target.RotaIn.DataTransferObjects.PontoParada;
using Target.RotaIn.Helpers.Log;

namespace Target.RotaIn.MapperObject.MapperDTO
{
    public class RespostaRotaMap : MapperBase
    {

        /// <summary>
        /// Clears each item's link to its response on the input before copying, then formats
        /// receiving windows on the converted items.
        /// </summary>
        public static RespostaRotaDTO Converter(RespostaRotaTO to)
        {
            RespostaRotaDTO dto = null;

            if (to.ITENS_RESPOSTA != null)
            {
                foreach(var item_resposta_to in to.ITENS_RESPOSTA)
                {
                    item_resposta_to.RESPOSTA_ROTA = null;
                }
            }

            dto = ConvertClass.Executar<RespostaRotaDTO>(to);

            if (dto.ITENS_RESPOSTA != null)
            {
                foreach (var item_resposta in dto.ITENS_RESPOSTA)
                {
                    if (item_resposta.HORARIOS_RECEBIMENTO != null)
                    {
                        item_resposta.HORARIOS_RECEBIMENTO.ForEach(x =>
                        {
                            // Only hour and minute in 24-hour form are kept; a window starting at
                            // half past eight becomes "08:30".
                            x.HORARIO_INICIO_DESCRICAO = x.HORARIO_INICIO.ToString("HH:mm");
                            x.HORARIO_TERMINO_DESCRICAO = x.HORARIO_TERMINO.ToString("HH:mm");
                        });
                    }
                }
            }
            return dto;
        }

        /// <summary>
        /// The reverse direction applies no cleanup or formatting.
        /// </summary>
        public static RespostaRotaTO Converter(RespostaRotaDTO dto)
        {
            return ConvertClass.Executar<RespostaRotaTO>(dto);
        }
        
        /// <summary>
        /// Builds a response from a routing result whose summary entries are read as per-leg
        /// distances and used as given.
        /// </summary>
        public static RespostaRotaTO Converter(RouteResponseMapLink route_response, RequisicaoRotaTO requisicao)
        {
            RespostaRotaTO resposta = new RespostaRotaTO();
            try
            {
                RequisicaoRotaBLL bll_requisicao_rota = new RequisicaoRotaBLL();
                resposta.ROWID_REQUISICAO_ROTA = requisicao.ROWID_REQUISICAO_ROTA;
                resposta.ID_REQUISICAO_ROTA = requisicao.ID;

                RouteTotals totals = route_response.routeTotals;
                // Convert.ToDecimal and XmlConvert.ToTimeSpan throw on bad input, so failures land
                // in the catch. totalTime must be an ISO 8601 duration such as PT1H30M, which
                // becomes one hour thirty minutes.
                resposta.DISTANCIA_TOTAL = Convert.ToDecimal(totals.totalDistance);
                resposta.CUSTO_TOTAL_PEDAGIO = Convert.ToDecimal(totals.totaltollFeeCost);
                resposta.TEMPO_TOTAL_TIME = XmlConvert.ToTimeSpan(totals.totalTime);
                // The timestamp is the local clock at conversion time.
                resposta.DATA_HORA = DateTime.Now;
                resposta.ITENS_RESPOSTA = new List<ItemRespostaRotaTO>();
                List<ItemRouteSummary> itensResumo = route_response.routeSummary;
                // The loop skips the first and last summary entries. With five entries, indices 1
                // to 3 become items with ORDEM 1 to 3, and the last entry becomes the closing item
                // below. With fewer than three entries, no stop items are made.
                for (int i = 1; i < itensResumo.Count - 1; i++)
                {
                    ItemRespostaRotaTO item_resposta = new ItemRespostaRotaTO();
                    item_resposta.ORDEM = i;
                    item_resposta.CUSTO = 0;
                    item_resposta.DISTANCIA = Convert.ToDecimal(itensResumo[i].distance);
                    // The summary description holds an address row id, matched against each stop's
                    // ENDERECO.ROWID_ENDERECO. If no stop matches, the resulting null reference
                    // exception is caught below and the response is marked failed.
                    string rowid_end = itensResumo[i].description;
                    PontoParadaTO ponto_parada = requisicao.PONTOS_PARADAS.Find(x => x.ENDERECO.ROWID_ENDERECO.Equals(rowid_end));
                    item_resposta.ID_PONTO_PARADA = ponto_parada.ID;
                    item_resposta.ROWID_PONTO_PARADA = ponto_parada.ROWID_PONTO_PARADA;
                    resposta.ITENS_RESPOSTA.Add(item_resposta);
                }
                // The closing item has no stop and no ORDEM. It records the last summary distance
                // and links back to the response object.
                ItemRespostaRotaTO item_resposta_last = new ItemRespostaRotaTO();
                item_resposta_last.RESPOSTA_ROTA = resposta;
                // resposta.ID is read from the new response before anything here assigns an id.
                item_resposta_last.ID_RESPOSTA_ROTA = resposta.ID;
                item_resposta_last.DISTANCIA = Convert.ToDecimal(route_response.routeSummary.Last().distance);
                resposta.ITENS_RESPOSTA.Add(item_resposta_last);
                
                //Trabalhando os itens do percurso da rota
                MapearPercursosRota(route_response, resposta);
                // Success is set only after the route steps are mapped; an exception there skips
                // this and goes to the catch.
                resposta.MENSAGEM = "REQUISIÇÃO ROTEIRIZADA COM SUCESSO";
                resposta.SITUACAO = Situacao_Resposta.Sucesso;
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                
                // The error is reported only through the message and status, so callers must check
                // SITUACAO. Items added before the failure stay in the list.
                resposta.MENSAGEM = "Erro ao converter json response route em objeto:" + ex.Message;
                resposta.SITUACAO = Situacao_Resposta.Falhou;
            }

            return resposta;
        }

        /// <summary>
        /// Same steps as the other builder, except summary distances are treated as cumulative.
        /// Each leg's distance is the difference from the previous cumulative value.
        /// </summary>
        public static RespostaRotaTO ConverterArcGIS(RouteResponseMapLink route_response, RequisicaoRotaTO requisicao)
        {
            RespostaRotaTO resposta = new RespostaRotaTO();
            try
            {
                RequisicaoRotaBLL bll_requisicao_rota = new RequisicaoRotaBLL();
                resposta.ROWID_REQUISICAO_ROTA = requisicao.ROWID_REQUISICAO_ROTA;
                resposta.ID_REQUISICAO_ROTA = requisicao.ID;

                RouteTotals totals = route_response.routeTotals;
                resposta.DISTANCIA_TOTAL = Convert.ToDecimal(totals.totalDistance);
                resposta.CUSTO_TOTAL_PEDAGIO = Convert.ToDecimal(totals.totaltollFeeCost);
                resposta.TEMPO_TOTAL_TIME = XmlConvert.ToTimeSpan(totals.totalTime);
                resposta.DATA_HORA = DateTime.Now;
                resposta.ITENS_RESPOSTA = new List<ItemRespostaRotaTO>();
                List<ItemRouteSummary> itensResumo = route_response.routeSummary;

                // Cumulative distance at the previous stop. It starts at 0, so the first stop's
                // leg equals its own value.
                decimal distance_prev_end = 0;
                

                for (int i = 1; i < itensResumo.Count - 1; i++)
                {
                    ItemRespostaRotaTO item_resposta = new ItemRespostaRotaTO();
                    // Example: cumulative values 10, 25 and 40 for stops 1 to 3 give legs 10, 15
                    // and 15.
                    decimal distance_end = Convert.ToDecimal(itensResumo[i].distance) - distance_prev_end;
                    distance_prev_end = Convert.ToDecimal(itensResumo[i].distance);
                    item_resposta.ORDEM = i;
                    item_resposta.CUSTO = 0;
                    item_resposta.DISTANCIA = distance_end;
                    string rowid_end = itensResumo[i].description;
                    PontoParadaTO ponto_parada = requisicao.PONTOS_PARADAS.Find(x => x.ENDERECO.ROWID_ENDERECO.Equals(rowid_end));
                    item_resposta.ID_PONTO_PARADA = ponto_parada.ID;
                    item_resposta.ROWID_PONTO_PARADA = ponto_parada.ROWID_PONTO_PARADA;
                    resposta.ITENS_RESPOSTA.Add(item_resposta);
                }
                ItemRespostaRotaTO item_resposta_last = new ItemRespostaRotaTO();
                item_resposta_last.RESPOSTA_ROTA = resposta;
                item_resposta_last.ID_RESPOSTA_ROTA = resposta.ID;
                
                decimal distance_total_dispatch = Convert.ToDecimal(route_response.routeSummary.Last().distance);
                // The route total minus the last stop's cumulative value gives the closing leg, so
                // a total of 52 after 40 gives 12. With no stop items, the closing leg is the full
                // total.
                item_resposta_last.DISTANCIA = distance_total_dispatch - distance_prev_end;
                resposta.ITENS_RESPOSTA.Add(item_resposta_last);

                //Trabalhando os itens do percurso da rota
                MapearPercursosRota(route_response, resposta);
                resposta.MENSAGEM = "REQUISIÇÃO ROTEIRIZADA COM SUCESSO";
                resposta.SITUACAO = Situacao_Resposta.Sucesso;
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);

                resposta.MENSAGEM = "Erro ao converter json response route em objeto:" + ex.Message;
                resposta.SITUACAO = Situacao_Resposta.Falhou;
            }

            return resposta;
        }

        /// <summary>
        /// Turns each segment description into a step numbered from 1 in order, marked as added and
        /// linked to the response. It then assigns the whole list to PERCURSOS. Failures are logged
        /// and rethrown, so the calling builder marks its response failed.
        /// </summary>
        private static void MapearPercursosRota(RouteResponseMapLink result, RespostaRotaTO respostaRota)
        {
            try
            {
                TipoCaminhoBLL bll_tipo_caminho = new TipoCaminhoBLL();
                PedagioBLL bll_pedagio = new PedagioBLL();
                RespostaRotaBLL bll_resposta_rota = new RespostaRotaBLL();

                List<PercursoRotaTO> lista = new List<PercursoRotaTO>();
                int i = 1;
                foreach (ItemSegDescription item in result.segDescription)
                {
                    PercursoRotaTO percurso = new PercursoRotaTO();
                    percurso.STATUS_ENTIDADE = StatusModel.ADICIONADO;
                    percurso.SEQUENCIA = i;
                    percurso.COMANDO = item.command;
                    percurso.DESCRICAO = item.description;
                    // The road type code is resolved to its id through TipoCaminhoBLL; a segment
                    // without a code gets no road type id.
                    if (!string.IsNullOrEmpty(item.roadType))
                    {
                        TipoCaminhoTO tipo_caminho = bll_tipo_caminho.ObterTipoCaminhoPeloCodigo(item.roadType);
                        percurso.ID_TIPO_CAMINHO = tipo_caminho.ID;
                    }
                    percurso.DISTANCIA = Convert.ToDecimal(item.distance);
                    percurso.DISTANCIA_ACUMULADA = Convert.ToDecimal(item.cumulativeDistance);
                    if (item.city != null)
                    {
                        percurso.ESTADO = item.city.state;
                        percurso.MUNICIPIO = item.city.name;
                    }
                    if (item.point != null)
                    {
                        // The point's y is stored as latitude and its x as longitude, for both the
                        // step and the toll record.
                        percurso.LATITUDE = Convert.ToDecimal(item.point.y);
                        percurso.LONGITUDE = Convert.ToDecimal(item.point.x);
                    }

                    // For a toll segment, copies price and price per axle and builds a sample toll
                    // from the details and the segment point. PedagioBLL returns a toll for that
                    // sample, and its id is kept on the step.
                    if (item.tollFee != null)
                    {
                        percurso.PEDAGIO_VALOR = Convert.ToDecimal(item.tollFeeDetails.price);
                        percurso.PEDAGIO_PRECO_EIXO = Convert.ToDecimal(item.tollFeeDetails.pricePerAxle);

                        PedagioTO pedagio_to = new PedagioTO();
                        pedagio_to.CONCESSIONARIA = item.tollFeeDetails.concession;
                        pedagio_to.DIRECAO = item.tollFeeDetails.direction;
                        pedagio_to.ENDERECO_DESCRICAO = item.tollFeeDetails.address;
                        pedagio_to.ESTADO = item.tollFeeDetails.state;
                        pedagio_to.LATITUDE = Convert.ToDecimal(item.point.y);
                        pedagio_to.LONGITUDE = Convert.ToDecimal(item.point.x);
                        pedagio_to.NOME_PRACA = item.tollFeeDetails.name;
                        pedagio_to.TELEFONE = item.tollFeeDetails.phone;
                        pedagio_to = bll_pedagio.ObterPedagioPeloExemplo(pedagio_to);
                        percurso.ID_PEDAGIO = pedagio_to.ID;
                    }
                    percurso.RESPOSTA_ROTA = respostaRota;

                    // A description that parses as a Guid is treated as a row id and passed with
                    // the response to RespostaRotaBLL to find the matching item. TryParse leaves
                    // Guid.Empty on failure, so plain text links nothing.
                    Guid rowid_ponto_parada = Guid.Empty;
                    Guid.TryParse(percurso.DESCRICAO, out rowid_ponto_parada);
                    if (rowid_ponto_parada != Guid.Empty)
                    {
                        var item_resposta = bll_resposta_rota.ObterItemRespostaPeloEndereco(respostaRota, rowid_ponto_parada);
                        percurso.ITEM_RESPOSTA_ROTA = item_resposta;
                    }
                    lista.Add(percurso);
                    i++;
                }

                // The list replaces PERCURSOS only after every segment maps; an exception leaves
                // the response's previous steps untouched.
                respostaRota.PERCURSOS = lista;
            }
            catch(Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }



    }

}
