/*
 * Turns a montagem response into routing. A RequisicaoMontagemTO and RespostaMontagemTO pair is
 * converted into a RequisicaoRotaTO and handed to RoteirizadorBLL, and for recalculations the cost
 * percentage step is run on the result. ProcessarRespostaMontagem stores the montagem response,
 * routes it and updates the montagem request's situation. DescartarPontosParada applies the
 * situations of discarded stops and records a discard response. Errors are logged;
 * ProcessarRespostaMontagem returns them as a Falhou response, while the other public methods
 * rethrow them.
 */
using System;
using System.Collections.Generic;
using Target.RotaIn.Model.DataCenter.Montagem;
using Target.RotaIn.Model.DataCenter.Rota;
using Target.RotaIn.BLL.DataCenter.Situacao;
using Target.RotaIn.Model.Base;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.BLL.DataCenter.TipoRota;
using Target.RotaIn.BLL.DataCenter.TipoVia;
using Target.RotaIn.Model.DataCenter.PontoParada;
using Target.RotaIn.BLL.DataCenter.PontoParada;
using Target.RotaIn.BLL.DataCenter.TipoVeiculo;
using Target.RotaIn.BLL.DataCenter.Regiao;
using Target.RotaIn.BLL.DataCenter.Rota;
using Target.RotaIn.Model.DataCenter.TipoVeiculo;

namespace Target.RotaIn.BLL.DataCenter.Montagem
{
    public class ProcessarMontagemBLL
    {

        #region Métodos Internos

        /// <summary>
        /// ROWID is a fresh GUID, and both ID_RESPOSTA_MONTAGEM and NUMERO_ROTEIRO take the
        /// response's ID, so they carry whatever ID the response holds at call time.
        /// </summary>
        private RequisicaoRotaTO GerarRequisicaoRotaPelaMontagem(RequisicaoMontagemTO requisicao_montagem, RespostaMontagemTO resposta_montagem)
        {
            try
            {
                RequisicaoRotaTO requisicao = new RequisicaoRotaTO();

                // dados da requisição
                requisicao.TIPO_REQUISICAO = (Tipo_Requisicao)resposta_montagem.ID_TIPO_RESPOSTA;
                requisicao.ID_RESPOSTA_MONTAGEM = resposta_montagem.ID;
                requisicao.ROWID_REQUISICAO_ROTA = Guid.NewGuid().ToString(); 
                requisicao.NUMERO_ROTEIRO = resposta_montagem.ID;
                requisicao.CODIGO_EMPRESA = requisicao_montagem.CODIGO_EMPRESA;
                requisicao.EMPRESA = requisicao_montagem.EMPRESA;
                requisicao.ENDERECO_DESTINO = requisicao_montagem.ENDERECO_DESTINO;
                requisicao.ENDERECO_ORIGEM = requisicao_montagem.ENDERECO_ORIGEM;
                requisicao.ID_ENDERECO_DESTINO = requisicao_montagem.ID_ENDERECO_DESTINO;
                requisicao.ID_ENDERECO_ORIGEM = requisicao_montagem.ID_ENDERECO_ORIGEM;
                requisicao.DATA_HORA = DateTime.Now;
                requisicao.ESTACAO_TRABALHO = requisicao_montagem.ESTACAO_TRABALHO;
                requisicao.USUARIO = requisicao_montagem.USUARIO;
                requisicao.SITUACAO = Situacao_Requisicao.Sincronizar;

                #region Parâmetros da Resposta da Montagem

                TipoRotaBLL tipoRotaBLL = new TipoRotaBLL();      
                // The route type and road type are each set both as an ID and as an object looked
                // up by example on that ID.
                requisicao.ID_TIPO_ROTA = (int)resposta_montagem.ID_TIPO_ROTA;
                requisicao.TIPO_ROTA = tipoRotaBLL.ObterUnicoPeloExemplo(new Model.DataCenter.Rota.TipoRotaTO() { ID = (int)resposta_montagem.ID_TIPO_ROTA });

                TipoViaBLL tipoViaBLL = new TipoViaBLL();
                requisicao.ID_TIPO_VIA = (int)resposta_montagem.ID_TIPO_VIA;
                requisicao.TIPO_VIA = tipoViaBLL.ObterUnicoPeloExemplo(new Model.DataCenter.TipoVia.TipoViaTO() { ID = (int)resposta_montagem.ID_TIPO_VIA });

                requisicao.OTIMIZAR = (bool)resposta_montagem.OTIMIZAR_ROTA;

                PontoParadaBLL pontoParadaBLL = new PontoParadaBLL();
                List<PontoParadaTO> pontos_parada = new List<PontoParadaTO>();
                foreach (ItemRespostaMontagemTO item_resposta in resposta_montagem.ITENS_RESPOSTA)
                {
                    //recarrega o ponto de parada
                    if (item_resposta.PONTO_PARADA == null && item_resposta.ID_PONTO_PARADA > 0)
                    {
                        PontoParadaTO pontoParada = pontoParadaBLL.ObterUnicoPeloExemplo(new PontoParadaTO() { ID = item_resposta.ID_PONTO_PARADA }, Includes: new string[]{"ENDERECO","PEDIDOS"});
                        pontoParada.ID_REQUISICAO_MONTAGEM = null;
                        pontos_parada.Add(pontoParada);
                    }
                    else
                        pontos_parada.Add(item_resposta.PONTO_PARADA);
                }
                requisicao.PONTOS_PARADAS = pontos_parada;

                //obtém os dados da região no qual o percentual custo ideal está salvo
                RegiaoBLL regiaoBLL = new RegiaoBLL();
                // Runs only after the stop list is complete, because the ideal cost percentage is
                // derived from those stops.
                requisicao.PERCENTUAL_CUSTO_IDEAL = regiaoBLL.ObterPercentualCustoIdeal(pontos_parada);

                TipoVeiculoBLL tipoVeiculoBLL = new TipoVeiculoBLL();
                // The vehicle type supplies CATEGORIA_PEDAGIO, CUSTO_KM and ID_CATEGORIA_PEDAGIO;
                // Convert turns a null VALOR_KM or CATEGORIA_PEDAGIO_ID into 0.
                TipoVeiculoTO tipoVeiculo = tipoVeiculoBLL.ObterUnicoPeloExemplo(
                                                                    new TipoVeiculoTO() { ID = (int)resposta_montagem.ID_TIPO_VEICULO },
                                                                    Includes: new string[]{"CATEGORIA_PEGADIO"});

                requisicao.CATEGORIA_PEDAGIO = tipoVeiculo.CATEGORIA_PEGADIO;
                requisicao.CUSTO_KM = Convert.ToDecimal(tipoVeiculo.VALOR_KM);
                requisicao.ID_CATEGORIA_PEDAGIO = Convert.ToInt32(tipoVeiculo.CATEGORIA_PEDAGIO_ID);

                requisicao.PREVISAO_SAIDA_VEICULO = resposta_montagem.PREVISAO_SAIDA_VEICULO;

                #endregion

                return requisicao;

            }
            catch (Exception ex)
            {
                // Errors are logged and rethrown to the routing method.
                LogHelper.ErroLog(ex);
                throw ex;
            }

        }

        #endregion
      
        #region Métodos Públicos

        /// <summary>
        ///  Processa a resposta de montagem calculando a melhor rota para a resposta.
        ///  O processamento da rota é chamado mesmo que a resposta seja recalculo, 
        ///  nesse caso, é usado a rota resultante da rota anterior para "desviar" ditos pontos de parada
        /// </summary>
        public RespostaRotaTO RoterizarRespostaMontagem(RequisicaoMontagemTO requisicao_montagem, RespostaMontagemTO resposta_montagem)
        {
            // Routes without a previous roteiro.
            return RoterizarRespostaMontagem(requisicao_montagem, resposta_montagem, null);
        }


        /// <summary>
        ///  Processa a resposta de montagem calculando a melhor rota para a resposta.
        ///  O processamento da rota é chamado mesmo que a resposta seja recalculo, 
        ///  nesse caso, é usado a rota resultante da rota anterior para "desviar" ditos pontos de parada
        /// </summary>
        public RespostaRotaTO RoterizarRespostaMontagem(RequisicaoMontagemTO requisicao_montagem, RespostaMontagemTO resposta_montagem, RespostaRotaTO roteiro)
        {
            try
            {
                RoteirizadorBLL roteirizadorBLL = new RoteirizadorBLL();
                RespostaRotaBLL respostaRotaBLL = new RespostaRotaBLL();
                RespostaRotaTO respostaRotaTO = new RespostaRotaTO();

                // When roteiro is given, it is passed to Roteirizar along with the new request; a
                // null roteiro is the plain case.
                RequisicaoRotaTO requisicao = GerarRequisicaoRotaPelaMontagem(requisicao_montagem, resposta_montagem);

                respostaRotaTO = roteirizadorBLL.Roteirizar(requisicao, roteiro);

                // Only recalculations run ObterPercentualCusto on the routed result before it is
                // returned.
                if (resposta_montagem.TIPO_RESPOSTA == Tipo_Resposta.RECALCULO)
                {
                    respostaRotaBLL.ObterPercentualCusto(respostaRotaTO, requisicao);
                }

                return respostaRotaTO;
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Realiza o descarte dos pontos proveniente da montagem de entrega
        /// </summary>
        public void DescartarPontosParada(string rowid_requisicao_montagem, List<PontoParadaTO> pontos_paradas)
        {
            try
            {
                PontoParadaBLL pontoParadaBLL = new PontoParadaBLL();
                SituacaoBLL situacaoBLL = new SituacaoBLL();

                // Each incoming stop is reloaded by ROWID, and only its SITUACAO is carried over,
                // as a situation ID; other incoming fields are ignored. An empty list goes
                // straight to the request update.
                foreach (PontoParadaTO pontoParada in pontos_paradas)
                {
                    PontoParadaTO pontoParadaBD = pontoParadaBLL.ObterPontoParadaPeloRowId(pontoParada.ROWID_PONTO_PARADA);
                    pontoParadaBD.ID_SITUACAO = situacaoBLL.ObterSituacaoID(pontoParada.SITUACAO);
                    pontoParadaBLL.Editar(pontoParadaBD);
                }

                // aualiza a situação da requisição
                RequisicaoMontagemBLL requisicaoMontagemBLL = new RequisicaoMontagemBLL();
                // The montagem request's situation is updated after all stop edits. The discard
                // response is then generated from the same ROWID and stop list.
                RequisicaoMontagemTO requisicaoMontagemTO = requisicaoMontagemBLL.ObterRequisicaoMontagemPeloRowId(rowid_requisicao_montagem);
                requisicaoMontagemBLL.AtualizarSituacaoRequisicao(requisicaoMontagemTO);

                //gera a resposta de descarte
                RespostaMontagemBLL respostaMontagemBLL = new RespostaMontagemBLL();
                respostaMontagemBLL.GerarRespostaMontagemDescartePontoParada(rowid_requisicao_montagem, pontos_paradas);
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Processa a requisição de montagem por tercirazação
        /// </summary>
        public RespostaRotaTO ProcessarRespostaMontagem(RequisicaoMontagemTO requisicaoMontagemTO, RespostaMontagemTO respostaMontagemTO)
        {
            // Processes without a previous roteiro.
            return ProcessarRespostaMontagem(requisicaoMontagemTO, respostaMontagemTO, null);
        }

        /// <summary>
        /// Processa a requisição de montagem por tercirazação
        /// </summary>
        public RespostaRotaTO ProcessarRespostaMontagem(RequisicaoMontagemTO requisicaoMontagemTO, RespostaMontagemTO respostaMontagemTO, RespostaRotaTO roteiro)
        {
            try
            {
                RespostaRotaTO respostaRoteirizador = new RespostaRotaTO();

                RequisicaoMontagemBLL requisicaoMontagemBLL = new RequisicaoMontagemBLL();
                RespostaMontagemBLL respostaMontagemBLL = new RespostaMontagemBLL();

                // The response is inserted before routing because the route request copies its ID.
                respostaMontagemBLL.Insert(respostaMontagemTO);

                respostaRoteirizador = RoterizarRespostaMontagem(requisicaoMontagemTO, respostaMontagemTO, roteiro);

                // The montagem request's situation follows the response only for non-recalculation
                // responses whose routing returned a result not marked Falhou.
                if (respostaMontagemTO.TIPO_RESPOSTA != Tipo_Resposta.RECALCULO && respostaRoteirizador != null && respostaRoteirizador.SITUACAO != Situacao_Resposta.Falhou)
                {
                    requisicaoMontagemBLL.AtualizarSituacaoPelaResposta(requisicaoMontagemTO,respostaMontagemTO);
                }

                return respostaRoteirizador;
            }
            catch (Exception ex)
            {
                // Unlike the other public methods, this one returns failures as a Falhou
                // RespostaRotaTO carrying the exception message instead of throwing.
                LogHelper.ErroLog(ex);
                return new RespostaRotaTO()
                {
                    SITUACAO = Situacao_Resposta.Falhou,
                    MENSAGEM = ex.Message
                };
            }
        }

        #endregion
    }
}
