/*
 * Builds, checks, stores and changes the state of assembly responses (RespostaMontagemTO) and
 * their per-stop items. Insert is the save path. It first flattens nested objects into their
 * foreign-key IDs, then rejects duplicate Pre_Roteiro responses, then runs a Novo/Salvar cycle.
 * The two generators build a response from requisition stop points: the discard path inserts its
 * result, and the parameter path only returns it. Approve and cancel reload a response by ID, set
 * its flags and save it. Cancel also updates the stop points afterwards. ObterPreRoteirosPendentes
 * joins each pending response with its route request and response, vehicle type and route type to
 * build PreRoteiroTO rows.
 */
using System;
using System.Collections.Generic;
using Target.RotaIn.BLL.Base;
using Target.RotaIn.DAL.DataCenter.Montagem;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Model.Base;
using Target.RotaIn.Model.DataCenter.Montagem;
using Target.RotaIn.Model.DataCenter.Rota;
using Target.RotaIn.Helpers;
using Target.RotaIn.BLL.DataCenter.Rota;
using Target.RotaIn.Model.DataCenter.PreRoteiro;
using Target.RotaIn.BLL.DataCenter.TipoVeiculo;
using Target.RotaIn.Model.DataCenter.TipoVeiculo;
using Target.RotaIn.BLL.DataCenter.TipoRota;
using Target.RotaIn.BLL.DataCenter.HorarioRecebimento;
using Target.RotaIn.BLL.DataCenter.PontoParada;
using Target.RotaIn.Model.DataCenter.PontoParada;
using Target.RotaIn.BLL.DataCenter.Situacao;

namespace Target.RotaIn.BLL.DataCenter.Montagem
{
    public class RespostaMontagemBLL : BaseBLL<RespostaMontagemTO>
    {
        public RespostaMontagemBLL()
            : base(new RespostaMontagemDAL())
        {
        }

        public void Insert(RespostaMontagemTO respostaTO)
        {
            try
            {
                // Flattening happens before the duplicate check, so the DAL check sees only ID
                // fields. A duplicate throws before Novo(), and nothing is saved.
                respostaTO.STATUS_ENTIDADE = StatusModel.ADICIONADO;
                RemoverCadeiaObjetos(respostaTO);
                VerificarDuplicidade(respostaTO);
                Novo();
                TransacaoCorrente.data = respostaTO;
                Salvar();
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Only Pre_Roteiro responses are checked against the database. Every other TIPO_RESPOSTA
        /// passes through without a query.
        /// </summary>
        private void VerificarDuplicidade(RespostaMontagemTO respostaTO)
        {
            if (respostaTO.TIPO_RESPOSTA == Tipo_Resposta.Pre_Roteiro)
            {
                bool existeDuplicidade = (IBaseDA as RespostaMontagemDAL).VerificarDuplicidade(respostaTO);
                if (existeDuplicidade)
                    throw new Exception("Pre-roteiro já existente na base de dados");
            }
        }


        /// <summary>
        /// Remove a cadeia de objetos e deixa somente o id para não dar erro (referencia a tabela proprietaria do TO)
        /// </summary>
        /// <param name="respostaTO">The resposta T O.</param>
        private void RemoverCadeiaObjetos(RespostaMontagemTO respostaTO)
        {
            // Each pair copies the nested object's ID into the matching foreign key and then nulls
            // the object. For example, a TIPO_ROTA with ID 7 leaves ID_TIPO_ROTA = 7 and TIPO_ROTA
            // = null. When the nested object is already null, the existing ID field is left as it
            // is.
            if (respostaTO.TIPO_ROTA != null)
            {
                respostaTO.ID_TIPO_ROTA = respostaTO.TIPO_ROTA.ID;
                respostaTO.TIPO_ROTA = null;
            }

            if (respostaTO.TIPO_VIA != null)
            {
                respostaTO.ID_TIPO_VIA = respostaTO.TIPO_VIA.ID;
                respostaTO.TIPO_VIA = null;
            }

            if (respostaTO.TIPO_VEICULO != null)
            {
                respostaTO.ID_TIPO_VEICULO = respostaTO.TIPO_VEICULO.ID;
                respostaTO.TIPO_VEICULO = null;
            }

            if (respostaTO.REQUISICAO_MONTAGEM != null)
            {
                respostaTO.ID_REQUISICAO_MONTAGEM = respostaTO.REQUISICAO_MONTAGEM.ID;
                respostaTO.REQUISICAO_MONTAGEM = null;
            }

            // A null item list is skipped. Items are changed in place, so the caller's item
            // objects also lose PONTO_PARADA and keep only ID_PONTO_PARADA.
            if (respostaTO.ITENS_RESPOSTA != null)
            {
                //retira a referencia ao PONTO_PARADA somente para nao acarretar erro no BaseMetadata
                foreach (ItemRespostaMontagemTO itens in respostaTO.ITENS_RESPOSTA)
                {
                    if (itens.PONTO_PARADA != null)
                    {
                        itens.ID_PONTO_PARADA = itens.PONTO_PARADA.ID;
                        itens.PONTO_PARADA = null;
                    }
                }
            }

        }



        /// <summary>
        /// Obters the resposta pendente sinc.
        /// </summary>
        /// <param name="ultimo_row_version">The ultimo_row_version.</param>
        /// <param name="tipo">The tipo.</param>
        /// <returns></returns>
        public RespostaMontagemTO ObterRespostaPendenteSinc(string ultimo_row_version, Tipo_Resposta tipo)
        {
            // This forwards the row version and response type to the DAL, which picks the pending
            // response.
            return (IBaseDA as RespostaMontagemDAL).ObterRespostaPendenteSinc(ultimo_row_version, tipo);
        }


        /// <summary>
        /// Calculas the totais.
        /// </summary>
        /// <param name="respostaTO">The resposta T O.</param>
        public void CalcularTotais(RespostaMontagemTO respostaTO)
        {
            try
            {
                // The DAL computes the totals from the response. The five values then overwrite
                // the TOTAL_ fields on the same instance, and no save happens here.
                TotaisMontagemTO totais = (IBaseDA as RespostaMontagemDAL).CalcularTotaisResposta(respostaTO);

                respostaTO.TOTAL_VALOR_PEDIDOS = totais.VALOR_PEDIDOS;
                respostaTO.TOTAL_CUBAGEM = totais.CUBAGEM;
                respostaTO.TOTAL_PESO_BRUTO = totais.PESO_BRUTO;
                respostaTO.TOTAL_PESO_LIQUIDO = totais.PESO_LIQUIDO;
                respostaTO.TOTAL_VOLUMES = totais.VOLUMES;
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Valida a montagem.
        /// </summary>
        /// <param name="requisicaoTO">The requisicao.</param>
        /// <param name="respostaTO">The resposta.</param>
        /// <returns></returns>
        public List<ValidacaoBaseTO> ValidarRespostaMontagem(RequisicaoMontagemTO requisicaoTO, RespostaMontagemTO respostaTO)
        {
            // The response is linked to the requisition three ways: by object, by rowid and by ID.
            // If the response later goes through Insert, the object link is reduced to
            // ID_REQUISICAO_MONTAGEM.
            respostaTO.REQUISICAO_MONTAGEM = requisicaoTO;
            respostaTO.ROWID_REQUISICAO_MONTAGEM = requisicaoTO.ROWID_REQUISICAO_MONTAGEM;
            respostaTO.ID_REQUISICAO_MONTAGEM = requisicaoTO.ID;

            // The success message and Sucesso state are set up front. This method does not change
            // them based on the validation list it returns.
            respostaTO.MENSAGEM = "Montagem gerada com sucesso!".ToUpper();
            respostaTO.SITUACAO = Situacao_Resposta.Sucesso;

            //recalcula os totais, pois nao possui a entidade Resposta
            CalcularTotais(respostaTO);

            ValidarMontagemBLL valBLL = new ValidarMontagemBLL();
            // The validation results come entirely from ValidarMontagemBLL, called with the
            // response first and the requisition second.
            return valBLL.ValidarRespostaMontagem(respostaTO, requisicaoTO);
        }

        /// <summary>
        /// Aprovar a resposta de montagem.
        /// </summary>
        /// <param name="id_resposta_montagem">The id_resposta_montagem.</param>
        public void AprovarRespostaMontagem(int id_resposta_montagem)
        {
            try
            {
                // If the lookup returns null, setting APROVADO throws. The exception is then
                // logged and rethrown.
                RespostaMontagemTO resposta = ObterPeloID(id_resposta_montagem);
                resposta.APROVADO = true;
                resposta.STATUS_ENTIDADE = StatusModel.EDITADO;
                Novo();
                TransacaoCorrente.data = resposta;
                Salvar();
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }


        /// <summary>
        /// Cancelars the resposta montagem.
        /// </summary>
        /// <param name="id_resposta_montagem">The id_resposta_montagem.</param>
        public void CancelarRespostaMontagem(int id_resposta_montagem)
        {
            try
            {
                RespostaMontagemTO resposta = ObterPeloID(id_resposta_montagem);
                // Cancelling also clears APROVADO, so a cancelled response is never left marked as
                // approved.
                resposta.APROVADO = false;
                resposta.CANCELADO = true; 
                resposta.STATUS_ENTIDADE = StatusModel.EDITADO;
                Novo();
                TransacaoCorrente.data = resposta;
                Salvar();

                // The stop-point update runs only after Salvar() has been called for the response.
                // An exception here still propagates, with the response save already issued.
                PontoParadaBLL pontoBLL = new PontoParadaBLL();
                pontoBLL.AtualizarSituacaoPontosParadaPreRoteitoCancelado(id_resposta_montagem);

            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Obters the pre roteiros pendentes.
        /// </summary>
        /// <param name="rowid_requisicao_montagem">The rowid_requisicao_montagem.</param>
        /// <returns></returns>
        public List<PreRoteiroTO> ObterPreRoteirosPendentes(string rowid_requisicao_montagem)
        {
            try
            {
                List<PreRoteiroTO> prerRoteiro = new List<PreRoteiroTO>();

                // The helper BLL instances are created once and reused for every pending response.
                // An empty pending list returns an empty list.
                List<RespostaMontagemTO> respostasMontPendentes = (IBaseDA as RespostaMontagemDAL).ObterRespostasMontagemPendentes(rowid_requisicao_montagem);
                RequisicaoRotaBLL reqRotaBLL = new RequisicaoRotaBLL();
                RespostaRotaBLL respRotaBLL = new RespostaRotaBLL();
                TipoVeiculoBLL tipoVeiculoBLL = new TipoVeiculoBLL();
                TipoRotaBLL tipoRotaBLL = new TipoRotaBLL();
 
                foreach (RespostaMontagemTO item in respostasMontPendentes)
                {
                    PreRoteiroTO preRoteiroTO = new PreRoteiroTO();
                    preRoteiroTO.ID_RESPOSTA_MONTAGEM = item.ID;

                    // Each response is expected to have one route request, found by
                    // ID_RESPOSTA_MONTAGEM. The route response is then found by that request's ID.
                    RequisicaoRotaTO reqRota = reqRotaBLL.ObterUnicoPeloExemplo(new RequisicaoRotaTO()
                        {
                            ID_RESPOSTA_MONTAGEM = item.ID
                        });

                    preRoteiroTO.REQUISICAO_ROTA = reqRota;
                    RespostaRotaTO respRotaTO = respRotaBLL.ObterUnicoPeloExemplo(new RespostaRotaTO { ID_REQUISICAO_ROTA = reqRota.ID });
                    preRoteiroTO.RESPOSTA_ROTA = respRotaTO;
                    
                    // ID_TIPO_VEICULO and ID_TIPO_ROTA are read with .Value, so a pending response
                    // lacking either one throws. That ends the whole listing through the catch
                    // below.
                    TipoVeiculoTO tipoVeiculo = tipoVeiculoBLL.ObterPeloID(item.ID_TIPO_VEICULO.Value);
                    preRoteiroTO.VEICULO_DESCRICAO = tipoVeiculo.DESCRICAO;

                    TipoRotaTO tipoRota = tipoRotaBLL.ObterPeloID(item.ID_TIPO_ROTA.Value);
                    preRoteiroTO.TIPO_ROTA_DESCRICAO_RESUMIDA = tipoRota.DESCRICAO_RESUMIDA;                    

                    prerRoteiro.Add(preRoteiroTO);

                }

                return prerRoteiro;
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }


        /// <summary>
        /// Gerars the resposta montagem descarte ponto parada.
        /// </summary>
        /// <param name="rowid_requisicao_montagem">The rowid_requisicao_montagem.</param>
        /// <param name="pontos_paradas_decartados">The pontos_paradas_decartados.</param>
        /// <returns></returns>
        public RespostaMontagemTO GerarRespostaMontagemDescartePontoParada(string rowid_requisicao_montagem, List<PontoParadaTO> pontos_paradas_decartados)
        {
            try
            {
                // Both inputs are checked before anything is loaded: a blank rowid or an empty
                // discard list throws at once.
                if (string.IsNullOrEmpty(rowid_requisicao_montagem))
                    throw new Exception("Rowid Requisicao Montagem não informado no descarte de Pontos de Paradas");

                if (pontos_paradas_decartados == null || pontos_paradas_decartados.Count == 0)
                    throw new Exception("Pontos de Paradas Descartados não informados");

                // Discard responses are always MAPA_DETALHADO and already APROVADO. They carry no
                // route, vehicle or road type and no departure forecast.
                RespostaMontagemTO resposta = new RespostaMontagemTO()
                {
                    DATA_HORA = DateTime.Now,
                    SITUACAO = Situacao_Resposta.Sucesso,
                    MENSAGEM = "MONTAGEM GERADA COM SUCESSO!",
                    TIPO_RESPOSTA = Tipo_Resposta.MAPA_DETALHADO,
                    GERAR_ROTA_AUTO = false,
                    OTIMIZAR_ROTA = false,
                    VISUALIZAR_ROTA = false,
                    ID_TIPO_ROTA = null,
                    ID_TIPO_VEICULO = null,
                    ID_TIPO_VIA = null,
                    ITENS_RESPOSTA = new List<ItemRespostaMontagemTO>(),
                    PREVISAO_SAIDA_VEICULO = null,
                    CANCELADO = false,
                    APROVADO = true,
                };


                PontoParadaBLL pontoBLL = new PontoParadaBLL();
                SituacaoBLL sitBLL = new SituacaoBLL();
                RequisicaoMontagemBLL reqBLL = new RequisicaoMontagemBLL();
                // The loaded requisition's PONTOS_PARADAS is the only source of stop data. Each
                // discarded point just supplies a rowid to match and a SITUACAO to resolve.
                RequisicaoMontagemTO requisicao = reqBLL.ObterRequisicaoMontagemPeloRowId(rowid_requisicao_montagem);
                resposta.ID_REQUISICAO_MONTAGEM = requisicao.ID;
                resposta.ROWID_REQUISICAO_MONTAGEM = requisicao.ROWID_REQUISICAO_MONTAGEM;

                foreach(PontoParadaTO pp_descatado in pontos_paradas_decartados) 
                {
                    ItemRespostaMontagemTO itemResp = new ItemRespostaMontagemTO();
                    // The situation ID comes from the discarded point's SITUACAO, not from the
                    // requisition's copy of that stop.
                    itemResp.ID_SITUACAO = sitBLL.ObterSituacaoID(pp_descatado.SITUACAO);

                    // Find returns null when no stop in the requisition has the same
                    // ROWID_PONTO_PARADA. Reading ponto_parada.ID then throws.
                    PontoParadaTO ponto_parada = requisicao.PONTOS_PARADAS.Find(y => y.ROWID_PONTO_PARADA == pp_descatado.ROWID_PONTO_PARADA);
                    itemResp.PONTO_PARADA = ponto_parada;
                    itemResp.ID_PONTO_PARADA = ponto_parada.ID;
                    itemResp.ROWID_PONTO_PARADA = ponto_parada.ROWID_PONTO_PARADA;
                    
                    itemResp.ID_RESPOSTA_MONTAGEM = resposta.ID;
                    resposta.ITENS_RESPOSTA.Add(itemResp);
                }

                // Insert flattens each item's PONTO_PARADA to its ID and saves. The returned
                // response therefore carries items whose PONTO_PARADA is null.
                Insert(resposta);

                return resposta;
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }


        /// <summary>
        /// This builds an item the same way the discard loop does: situation from the given point,
        /// stop data from the requisition's stop with the same rowid. It does not set
        /// ID_RESPOSTA_MONTAGEM. A rowid missing from the requisition throws.
        /// </summary>
        private static ItemRespostaMontagemTO GerarItemResosta(PontoParadaTO ponto_parada, RequisicaoMontagemTO requisicaoTO)
        {

            PontoParadaBLL pontoBLL = new PontoParadaBLL();
            SituacaoBLL sitBLL = new SituacaoBLL();
            ItemRespostaMontagemTO itemResp = new ItemRespostaMontagemTO();
            itemResp.ID_SITUACAO = sitBLL.ObterSituacaoID(ponto_parada.SITUACAO);
            PontoParadaTO pontoParada = requisicaoTO.PONTOS_PARADAS.Find(x => x.ROWID_PONTO_PARADA == ponto_parada.ROWID_PONTO_PARADA);
            itemResp.PONTO_PARADA = pontoParada;
            itemResp.ID_PONTO_PARADA = pontoParada.ID;
            itemResp.ROWID_PONTO_PARADA = pontoParada.ROWID_PONTO_PARADA;
            
            return itemResp;
        }


        /// <summary>
        /// Gera a resposta montagem por parametros.
        /// </summary>
        /// <param name="param">The param.</param>
        /// <param name="requisicaoTO">The requisicao T O.</param>
        /// <returns></returns>
        public RespostaMontagemTO GerarRespostaMontagemPorParametros(Model.Montagem.ParamRespostaMontagemTO param, RequisicaoMontagemTO requisicaoTO)
        {
            // Nothing is saved here; the caller gets an unsaved response. TIPO_RESPOSTA is a
            // direct cast of the numeric ID_TIPO_RESPOSTA, and GERAR_ROTA_AUTO is always false.
            RespostaMontagemTO resposta = new RespostaMontagemTO()
            {
                TIPO_RESPOSTA = (Tipo_Resposta)param.ID_TIPO_RESPOSTA,
                DATA_HORA = DateTime.Now,
                GERAR_ROTA_AUTO = false,
                OTIMIZAR_ROTA = param.OTIMIZAR_ROTA,
                VISUALIZAR_ROTA = param.VISUALIZAR_ROTA,
                ID_TIPO_ROTA = param.ID_TIPO_ROTA,
                ID_TIPO_VEICULO = param.ID_TIPO_VEICULO,
                ID_TIPO_VIA = param.ID_TIPO_VIA,
                ITENS_RESPOSTA = new List<ItemRespostaMontagemTO>(),
            };

            if (!string.IsNullOrWhiteSpace(param.PREVISAO_SAIDA_VEICULO))
            {
                // The forecast must be day/month/four-digit year followed by 24-hour hour and
                // minute. Any other shape throws a FormatException that this method does not
                // catch. A blank value leaves the forecast unset.
                resposta.PREVISAO_SAIDA_VEICULO = DateTime.ParseExact(param.PREVISAO_SAIDA_VEICULO, "dd/MM/yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture);
            }

            // Items are added in the order of param.PONTOS_PARADAS, one per entry, duplicates
            // included.
            param.PONTOS_PARADAS.ForEach(x => 
            {
                ItemRespostaMontagemTO item = GerarItemResosta(x, requisicaoTO);
                resposta.ITENS_RESPOSTA.Add(item);
            });

            return resposta;
        }
    }
}
