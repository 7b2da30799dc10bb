/*
 * Builds, prices and stores route responses, and fills in display data for responses that are read
 * back. Saving goes through SalvarRespostaRotaRecebidaServicoAjax: item coordinates are copied
 * from the request's stops, CalcularTotaisRota derives the totals, and Insert writes the response
 * in a transaction of the base class. CalcularTotaisRota must run its steps in order, because the
 * per-stop cost step spreads leftover rounding against the CUSTO_TOTAL set by the first step.
 * Reading goes through ObterRespostaRotaParaServicoAjax, which marks shared coordinates, loads
 * receiving hours, ideal cost percentages and path details. Other methods find a response or one
 * of its items by request rowid, assembly id, coordinates or address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Target.RotaIn.BLL.Base;
using Target.RotaIn.DAL.DataCenter.Rota;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Model.Base;
using Target.RotaIn.Model.DataCenter.Rota;
using Target.RotaIn.DAL.DataCenter.PontoParada;
using Target.RotaIn.Model.DataCenter.PontoParada;
using Target.RotaIn.DAL.DataCenter.Pedido;
using Target.RotaIn.Helpers;
using Target.RotaIn.BLL.DataCenter.PontoParada;
using Target.RotaIn.Model.DataCenter.Endereco;

namespace Target.RotaIn.BLL.DataCenter.Rota
{
    public class RespostaRotaBLL : BaseBLL<RespostaRotaTO>
    {
        /// <summary>
        /// Passes a RespostaRotaDAL to the base class; the methods that cast IBaseDA to
        /// RespostaRotaDAL depend on this.
        /// </summary>
        public RespostaRotaBLL()
            : base(new RespostaRotaDAL())
        {

        }

        /// <summary>
        /// Prepares the response for storage, then saves it as a new entity through the base
        /// transaction (Novo, then TransacaoCorrente.data, then Salvar); errors are logged and
        /// rethrown.
        /// </summary>
        public void Insert(RespostaRotaTO resposta)
        {
            try
            {
                if (resposta.ITENS_RESPOSTA != null)
                {
                    foreach (ItemRespostaRotaTO itemResposta in resposta.ITENS_RESPOSTA)
                    {
                        //SETA O PONTO DE PARADA MONTAGEM NULL
                        if (itemResposta.PONTO_PARADA != null && itemResposta.PONTO_PARADA.ENDERECO != null)
                        {
                            // A stop's address coordinates replace whatever coordinates the item
                            // already had.
                            itemResposta.COORDENADAS = itemResposta.PONTO_PARADA.ENDERECO.COORDENADAS;
                        }
                        // A stop id of zero is stored as null, so a zero and a missing id are
                        // saved the same way.
                        if ((itemResposta.ID_PONTO_PARADA ?? 0) == 0)
                            itemResposta.ID_PONTO_PARADA = null;
                    }

                }

                // MENSAGEM is cut to its first 250 characters; shorter or null messages stay as
                // they are.
                if (resposta.MENSAGEM != null && resposta.MENSAGEM.Length > 250)
                {
                    resposta.MENSAGEM = resposta.MENSAGEM.Substring(0, 250);
                }

                Novo();

                // The response is new, so Salvar inserts the data now held by the current
                // transaction.
                resposta.STATUS_ENTIDADE = StatusModel.ADICIONADO;
                TransacaoCorrente.data = resposta;

                Salvar();

            }
            catch (Exception e)
            {
                LogHelper.ErroLog(e);
                throw e;
            }
        }

        /// <summary>
        /// Exceptions from any step are logged and not rethrown, so a failing step leaves the
        /// response partly calculated and the caller carries on.
        /// </summary>
        public void CalcularTotaisRota(RespostaRotaTO resposta, RequisicaoRotaTO requisicao)
        {
            try
            {
                CalcularCustoTotal(resposta, requisicao);
                CalcularTempoPorPontoParada(resposta);
                CalcularCustoPorPontoParada(resposta, requisicao);
                BuscarTotaisRequisicao(resposta, requisicao);
            }
            catch (Exception e)
            {
                LogHelper.ErroLog(e);
            }
        }

        /// <summary>
        /// Copies the request's weight, count, cubage and volume totals onto the response
        /// unchanged.
        /// </summary>
        private void BuscarTotaisRequisicao(RespostaRotaTO resposta, RequisicaoRotaTO requisicao)
        {
            resposta.PESO_BRUTO_TOTAL = requisicao.PESO_BRUTO_TOTAL;
            resposta.PESO_LIQUIDO_TOTAL = requisicao.PESO_LIQUIDO_TOTAL;
            resposta.QUANTIDADE_ENTREGAS = requisicao.QUANTIDADE_ENTREGAS;
            resposta.QUANTIDADE_PEDIDOS = requisicao.QUANTIDADE_PEDIDOS;
            resposta.CUBAGEM_TOTAL = requisicao.CUBAGEM_TOTAL;
            resposta.VOLUME_TOTAL = requisicao.VOLUME_TOTAL;
        }

        /// <summary>
        /// First spreads distance cost cumulatively: item i adds DISTANCIA/(n - i) to the previous
        /// item's running value. With n = 3, distances 30, 20, 10 and CUSTO_KM 1, the values are
        /// 10, 20 (10 + 10) and 30 (10 + 20). The cost of the item without a stop id is then shared
        /// among the scheduled stops in proportion to their cost. Toll cost is shared the same way.
        /// An empty ITENS_RESPOSTA gives no costs, and a null list throws.
        /// </summary>
        private void CalcularCustoPorPontoParada(RespostaRotaTO resposta, RequisicaoRotaTO requisicao)
        {
            int totalPontoParada = resposta.ITENS_RESPOSTA.Count;
            List<decimal> distanciasPercorrida = new List<decimal>();

            for (int i = 0; i < totalPontoParada; i++)
            {
                ItemRespostaRotaTO itemResposta = resposta.ITENS_RESPOSTA[i];
                
                decimal distancia = itemResposta.DISTANCIA;
                decimal distanciaRaitoAcumulada = 0M;
                //Se for Primeira Posica apenas divide pelo total de Pontos
                if (i == 0)
                {
                    distanciaRaitoAcumulada = distancia / totalPontoParada;
                    distanciasPercorrida.Add(distanciaRaitoAcumulada);
                    itemResposta.CUSTO = (distanciaRaitoAcumulada) * requisicao.CUSTO_KM; 
                }
                else
                {
                    // i never reaches n, so the divisor is at least 1.
                    distanciaRaitoAcumulada = distancia / (totalPontoParada - i) + distanciasPercorrida[i - 1];
                    distanciasPercorrida.Add(distanciaRaitoAcumulada);
                    
                    itemResposta.CUSTO = (distanciaRaitoAcumulada) * requisicao.CUSTO_KM; 
                }

            }

            // The stop with no stop id (null or zero) is treated as the departure point; its cost
            // is spread over the scheduled stops and then set to zero below. If no such item
            // exists, there is no departure cost to spread.
            ItemRespostaRotaTO pontoPartidaZero = resposta.ITENS_RESPOSTA.Find(x => x.ID_PONTO_PARADA == null || x.ID_PONTO_PARADA == 0);

            List<ItemRespostaRotaTO> pontosProgramados = resposta.ITENS_RESPOSTA.Where(x => x.ID_PONTO_PARADA.HasValue && x.ID_PONTO_PARADA > 0).ToList();

            // A zero sum here gives every stop a zero share; an empty pontosProgramados makes
            // Last() throw.
            decimal custoTotalProgramado = pontosProgramados.Sum(x => x.CUSTO);

            foreach (ItemRespostaRotaTO item in pontosProgramados)
            {
                // Continuing the example with the first item as departure: scheduled costs 20 and
                // 30 sum to 50, so the shares are 0.4 and 0.6.
                decimal percentualCusto = custoTotalProgramado == 0 ? 0 : item.CUSTO / custoTotalProgramado;
                decimal custoPonto = pontoPartidaZero == null ? 0 : pontoPartidaZero.CUSTO * percentualCusto;
                decimal pedagio = resposta.CUSTO_TOTAL_PEDAGIO * percentualCusto;
                // With a departure cost of 10 and no toll, the stops become 20 + 4 = 24 and 30 + 6
                // = 36. Math.Round without digits rounds to a whole number, half to even.
                item.CUSTO = Math.Round(item.CUSTO + custoPonto + pedagio);
                item.PERCENTUAL_CUSTO = Math.Round(percentualCusto * 100, 2);
            }

            // Whatever the whole-number rounding lost or added against CUSTO_TOTAL goes onto the
            // last scheduled stop. With DISTANCIA_TOTAL 60 the total is 60, the sum is 24 + 36 =
            // 60 and the difference is 0.
            decimal totalCusto = pontosProgramados.Sum(x => Math.Round(x.CUSTO,2));
            decimal difereca = resposta.CUSTO_TOTAL - totalCusto;
            pontosProgramados.Last().CUSTO = pontosProgramados.Last().CUSTO + difereca;

            // Its cost is already spread over the scheduled stops, so it is zeroed to avoid
            // counting it twice.
            if (pontoPartidaZero != null)
            {
                pontoPartidaZero.CUSTO = 0;
                pontoPartidaZero.PERCENTUAL_CUSTO = 0;
            }
        }

        /// <summary>
        /// Splits TEMPO_TOTAL_TIME over the items in proportion to distance. For example, 15 km of
        /// a 60 km route taking 120 minutes gives 0.25 × 120 = 30 minutes, so 1800 seconds.
        /// </summary>
        private static void CalcularTempoPorPontoParada(RespostaRotaTO resposta)
        {
            foreach (ItemRespostaRotaTO item in resposta.ITENS_RESPOSTA)
            {
                decimal distancia = item.DISTANCIA;
                decimal distanciaTotal = resposta.DISTANCIA_TOTAL;
                // Each stop gets the share of total time equal to its share of total distance. A
                // DISTANCIA_TOTAL of zero gives every stop a zero share.
                decimal calculoPorKm = distanciaTotal == 0 ? 0 : (distancia / distanciaTotal);

                double tempoTotal = resposta.TEMPO_TOTAL_TIME.TotalMinutes;
                decimal calculoPorTempo = calculoPorKm * Convert.ToDecimal(tempoTotal); //Em descimal minutos
                decimal tempoPonto = (calculoPorTempo * 60); //Em decimal segundos
                // Convert.ToInt32 rounds the seconds to the nearest whole number, half to even, so
                // sub-second parts are lost.
                TimeSpan tempoTimeSpan = new TimeSpan(0, 0, Convert.ToInt32(tempoPonto));

                item.TEMPO_TIME = tempoTimeSpan;
            }
        }

        /// <summary>
        /// CUSTO_TOTAL is the distance cost plus tolls. PERCENTUAL_CUSTO is that total as a
        /// percentage of the order value: 60 against orders of 1200 gives 5. With no positive order
        /// value it is 0.
        /// </summary>
        private static void CalcularCustoTotal(RespostaRotaTO resposta, RequisicaoRotaTO requisicao)
        {
            resposta.CUSTO_TOTAL_KM = resposta.DISTANCIA_TOTAL * requisicao.CUSTO_KM;
            resposta.CUSTO_TOTAL = resposta.CUSTO_TOTAL_KM + resposta.CUSTO_TOTAL_PEDAGIO;
            if (requisicao.VALOR_TOTAL_PEDIDOS > 0)
            {
                resposta.PERCENTUAL_CUSTO = resposta.CUSTO_TOTAL / requisicao.VALOR_TOTAL_PEDIDOS * 100; ;
            }
            else
            {
                resposta.PERCENTUAL_CUSTO = 0;
            }
        }

        /// <summary>
        /// Passes the last row version and request type straight to the DAL; the BLL adds no
        /// checks.
        /// </summary>
        public RespostaRotaTO ObterRespostaPendenteSinc(string ultimo_row_version, int tipo_requisicao)
        {

            var respostaRotaDAL = (RespostaRotaDAL)this.IBaseDA;
            return respostaRotaDAL.ObterRespostaPendenteSinc(ultimo_row_version, tipo_requisicao);
        }

        
        /// <summary>
        /// Returns one coordinate entry for each latitude/longitude pair shared by two or more
        /// items. Each item matches itself, so First() always has an element. The entry kept is the
        /// COORDENADAS object of the first item in list order with that pair. Each item scans the
        /// whole list, so the work grows with the square of the item count. A null response or item
        /// list gives an empty list.
        /// </summary>
        public List<CoordenadasTO> ObterCoordendasDuplicadas(RespostaRotaTO respostaTO)
        {
            List<CoordenadasTO> list_coordenadas_duplicada = new List<CoordenadasTO>();

            if (respostaTO == null || respostaTO.ITENS_RESPOSTA == null)
                return list_coordenadas_duplicada;

            foreach (var item in respostaTO.ITENS_RESPOSTA)
            {
                List<ItemRespostaRotaTO> list_item = respostaTO.ITENS_RESPOSTA.FindAll(x => x.LATITUDE == item.LATITUDE && x.LONGITUDE == item.LONGITUDE).ToList();
                CoordenadasTO coord_dup = list_item.First().COORDENADAS;
                if (list_item.Count > 1)
                {
                    // Checks on latitude and longitude values, not object identity, so a pair is
                    // added only once even though each of its items finds it again.
                    int posicao = list_coordenadas_duplicada.FindIndex(x => x.LATITUDE == coord_dup.LATITUDE && x.LONGITUDE == coord_dup.LONGITUDE);
                    if (posicao == -1)
                    {
                        list_coordenadas_duplicada.Add(coord_dup);
                    }
                }

            }

            return list_coordenadas_duplicada;
        }

        /// <summary>
        /// Returns the first item whose coordinates match exactly, or null when none match or the
        /// item list is null.
        /// </summary>
        public ItemRespostaRotaTO ObterItemRespostaPelaCoord(RespostaRotaTO respostaRota, decimal latitude, decimal longitude)
        {
            ItemRespostaRotaTO item = null;
            if (respostaRota.ITENS_RESPOSTA != null)
            {
                item = respostaRota.ITENS_RESPOSTA.Find(x => x.LATITUDE == latitude && x.LONGITUDE == longitude);
            }
            return item;
        }

        /// <summary>
        /// Address id 0 returns null before the response is checked. Otherwise the request DAL
        /// turns the address into a stop id for this request, and the first item with that stop id
        /// is returned, or null.
        /// </summary>
        public ItemRespostaRotaTO ObterItemRespostaPeloEndereco(RespostaRotaTO respostaRota, int enderecoID)
        {
            if (enderecoID == 0)
                return null;

            if(respostaRota == null)
                throw new Exception("Metodo: ObterItemRespostaPeloEndereco = Resposta Rota Null");

            int id_ponto_parada = new RequisicaoRotaDAL().ObterIdPontoParadaPeloEndereco(respostaRota.ID_REQUISICAO_ROTA,enderecoID);

            return respostaRota.ITENS_RESPOSTA.Find(x => x.ID_PONTO_PARADA == id_ponto_parada);
        }

        /// <summary>
        /// Same lookup as the integer overload, keyed by address rowid; Guid.Empty returns null.
        /// </summary>
        public ItemRespostaRotaTO ObterItemRespostaPeloEndereco(RespostaRotaTO respostaRota, Guid enderecoRowId)
        {
            if (enderecoRowId == Guid.Empty)
                return null;

            if (respostaRota == null)
                throw new Exception("Metodo: ObterItemRespostaPeloEndereco = Resposta Rota Null");

            int id_ponto_parada = new RequisicaoRotaDAL().ObterIdPontoParadaPeloEndereco(respostaRota.ID_REQUISICAO_ROTA, enderecoRowId);

            return respostaRota.ITENS_RESPOSTA.Find(x => x.ID_PONTO_PARADA == id_ponto_parada);
        }

        /// <summary>
        /// Items whose stop id is not among the request's stops keep their current coordinates.
        /// </summary>
        private void SalvarCoordenadaItemResposta(RespostaRotaTO respostaTO, RequisicaoRotaTO requisicaoTO)
        {

            foreach (var item in respostaTO.ITENS_RESPOSTA)
            {
                PontoParadaTO pontoParada = requisicaoTO.PONTOS_PARADAS.Find(x => x.ID == item.ID_PONTO_PARADA);
                if (pontoParada != null)
                    item.COORDENADAS = pontoParada.ENDERECO.COORDENADAS;
            }

        }

        /// <summary>
        /// Coordinates are copied first so that Insert stores them. CalcularTotaisRota logs and
        /// swallows its own errors, so saving still happens after a calculation failure.
        /// </summary>
        public RespostaRotaTO SalvarRespostaRotaRecebidaServicoAjax(RespostaRotaTO respostaTO, RequisicaoRotaTO requisicaoTO)
        {
            try
            {
                SalvarCoordenadaItemResposta(respostaTO, requisicaoTO);
                CalcularTotaisRota(respostaTO, requisicaoTO);
                Insert(respostaTO);
                return respostaTO;
            }
            catch (Exception e)
            {
                LogHelper.ErroLog(e);
                throw;
            }
        }

        /// <summary>
        /// Changes and returns the same response instance; nothing here is saved.
        /// </summary>
        public RespostaRotaTO ObterRespostaRotaParaServicoAjax(RespostaRotaTO respostaTO, RequisicaoRotaTO requisicaoTO)
        {
            try
            {
                List<CoordenadasTO> listCoordenada = ObterCoordendasDuplicadas(respostaTO);
                respostaTO.COORDENADAS_DUBLICADAS = listCoordenada;
                ObterHorariosRecebimento(respostaTO, requisicaoTO);
                ObterPercentualCusto(respostaTO, requisicaoTO);

                ObterPercursoRota(respostaTO);

                return respostaTO;
            }
            catch (Exception e)
            {
                LogHelper.ErroLog(e);
                throw;
            }
        }

        /// <summary>
        /// regioes_perc_ideal lives for one call and caches each region's ideal percentage, so each
        /// region code is fetched from RegiaoBLL at most once per response. Items with a null or
        /// non-positive stop id, or with no matching request stop, are left unchanged.
        /// </summary>
        public void ObterPercentualCusto(RespostaRotaTO respostaTO, RequisicaoRotaTO requisicaoTO)
        {
            try
            {

                List<KeyValueTO<string, decimal>> regioes_perc_ideal = new List<KeyValueTO<string, decimal>>();
                var _regiaoBLL = new Target.RotaIn.BLL.DataCenter.Regiao.RegiaoBLL();

                respostaTO.ITENS_RESPOSTA.ForEach(x =>
                {
                    if (x.ID_PONTO_PARADA > 0)
                    {

                        PontoParadaTO ponto_parada = requisicaoTO.PONTOS_PARADAS.Find(p => p.ID == x.ID_PONTO_PARADA);
                        if (ponto_parada != null)
                        {
                            CalcularCustoItemResposta(x, ponto_parada, regioes_perc_ideal, _regiaoBLL);
                        }

                    }
                });

            }
            catch (Exception e)
            {
                LogHelper.ErroLog(e);
                throw e;
            }
        }

        private void CalcularCustoItemResposta(ItemRespostaRotaTO itemRespota, PontoParadaTO ponto_parada, List<KeyValueTO<string, decimal>> regioes_perc_ideal, Target.RotaIn.BLL.DataCenter.Regiao.RegiaoBLL _regiaoBLL)
        {
            try
            {

                //Primeiro Verifica se este Ponto de Parada já tem o custo ideal preenchido
                KeyValueTO<string, decimal> perc_custo_ideal = regioes_perc_ideal.Find(r => r.CHAVE == ponto_parada.CODIGO_REGIAO);
                // A cached region is used without a fetch. A stop with an empty region code keeps
                // its current PERCENTUAL_CUSTO_IDEAL and nothing is cached for it.
                if (perc_custo_ideal != null)
                    itemRespota.PERCENTUAL_CUSTO_IDEAL = perc_custo_ideal.VALOR;
                else
                {

                    if (!string.IsNullOrEmpty(ponto_parada.CODIGO_REGIAO))
                    {
                        decimal percentual_custo = _regiaoBLL.ObterPercentualCustoIdeal(ponto_parada.CODIGO_REGIAO);
                        itemRespota.PERCENTUAL_CUSTO_IDEAL = percentual_custo;

                        KeyValueTO<string, decimal> vk = new KeyValueTO<string, decimal>();
                        vk.CHAVE = ponto_parada.CODIGO_REGIAO;
                        vk.VALOR = percentual_custo;
                        regioes_perc_ideal.Add(vk);
                    }
                }

                // Cost over sales uses the item CUSTO as it stands. After the per-stop cost step,
                // a stop costing 24 with orders worth 480 gives 5. With no order value it gives 0.
                decimal valorPedidos = ponto_parada.PEDIDOS.Sum(y => y.VALOR_PEDIDO);
                itemRespota.VALOR_PEDIDOS = valorPedidos;
                itemRespota.PERCENTUAL_CUSTO_SOBRE_VENDA = itemRespota.VALOR_PEDIDOS > 0 ? (itemRespota.CUSTO / itemRespota.VALOR_PEDIDOS) * 100 : 0;

            }
            catch (Exception e)
            {
                LogHelper.ErroLog(e);
                throw e;
            }
        }

        /// <summary>
        /// Each scheduled item gets its client's receiving hours for the day of the vehicle's
        /// planned departure. Items without a positive stop id keep their current hours.
        /// </summary>
        private static void ObterHorariosRecebimento(RespostaRotaTO respostaTO, RequisicaoRotaTO requisicaoTO)
        {
            try
            {
                var _horarioRecebimentoBLL = new Target.RotaIn.BLL.DataCenter.HorarioRecebimento.HorarioRecebimentoBLL();

                respostaTO.ITENS_RESPOSTA.ForEach(x =>
                {
                    PontoParadaTO ponto_parada = null;

                    if (x.ID_PONTO_PARADA > 0)
                    {
                        ponto_parada = requisicaoTO.PONTOS_PARADAS.Find(p => p.ID == x.ID_PONTO_PARADA);
                        // An item whose stop is not among the request's stops gets no hours.
                        if (ponto_parada == null)
                            return;

                        DateTime? data_saida = requisicaoTO.PREVISAO_SAIDA_VEICULO;

                        int codigo_cliente = ponto_parada.CODIGO_CLIENTE;

                        x.HORARIOS_RECEBIMENTO = _horarioRecebimentoBLL.ObterHorariosClienteDiaSemana(codigo_cliente, data_saida);
                    }
                });

            }
            catch (Exception e)
            {
                LogHelper.ErroLog(e);
                throw e;
            }
        }

        /// <summary>
        /// Fills in the path type and toll of each path with a positive id, one lookup per path
        /// with no caching. A null PERCURSOS list is left alone.
        /// </summary>
        private static void ObterPercursoRota(RespostaRotaTO to)
        {
            try
            {
                var caminhoBLL = new TipoCaminho.TipoCaminhoBLL();

                if (to.PERCURSOS != null)
                {
                    foreach (var p in to.PERCURSOS)
                    {
                        if (p.ID_TIPO_CAMINHO.HasValue && p.ID_TIPO_CAMINHO.Value > 0)
                        {
                            p.TIPO_CAMINHO = caminhoBLL.ObterPeloID(p.ID_TIPO_CAMINHO.Value);
                        }
                    }

                    var pedagioBLL = new Pedagio.PedagioBLL();
                    foreach (var p in to.PERCURSOS)
                    {
                        if (p.ID_PEDAGIO.HasValue && p.ID_PEDAGIO.Value > 0)
                        {
                            p.PEDAGIO = pedagioBLL.ObterPeloID(p.ID_PEDAGIO.Value);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.ErroLog(e);
                throw;
            }
        }

        /// <summary>
        /// Finds the response id through the DAL, then loads the response with its items, paths,
        /// and each path's type and toll. When no id is found it throws, and the error is logged
        /// and rethrown.
        /// </summary>
        public RespostaRotaTO ObterRespostaRotaPeloRowidRequisicao(string rowid_requisicao_rota)
        {
            try
            {
                var respostaRotaDAL = (RespostaRotaDAL)this.IBaseDA;
                var id = respostaRotaDAL.ObterIDRespostaRotaPeloRowidRequisicao(rowid_requisicao_rota);

                if (id > 0)
                {
                    return this.ObterUnicoPeloExemplo(
                    new RespostaRotaTO { ID = id },
                    new string[] { "ITENS_RESPOSTA", "PERCURSOS", "PERCURSOS.TIPO_CAMINHO", "PERCURSOS.PEDAGIO" });

                }
                else
                {
                    throw new Exception("Não Encontrado ID Resposta Rota pelo Rowid da requisição");
                }

            }
            catch (Exception e)
            {
                LogHelper.ErroLog(e);
                throw e;
            }
        }

        /// <summary>
        /// Resolves the response id from the assembly response id and returns the whole response
        /// with only ITENS_RESPOSTA loaded. When no id is found it throws.
        /// </summary>
        public RespostaRotaTO ObterIDRespostaRotaPeloIDRespostaMontagem(int id_resposta_montagem)
        {
            try
            {
                var respostaRotaDAL = (RespostaRotaDAL)this.IBaseDA;
                var id = respostaRotaDAL.ObterIDRespostaRotaPeloIDRespostaMontagem(id_resposta_montagem);

                if (id > 0)
                {
                    return this.ObterUnicoPeloExemplo(
                    new RespostaRotaTO { ID = id },
                    new string[] { "ITENS_RESPOSTA" });

                }
                else
                {
                    throw new Exception("Não Encontrado ID Resposta Rota pelo Rowid da requisição");
                }

            }
            catch (Exception e)
            {
                LogHelper.ErroLog(e);
                throw e;
            }
        }
    }
}
