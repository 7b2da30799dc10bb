/*
 * Pre-route operations built on RespostaMontagemBLL, RespostaRotaBLL, RequisicaoRotaBLL and
 * TipoVeiculoBLL. They approve assembly responses in bulk, cancel one for editing while keeping
 * only the stops present in its route response, and build a PreRoteiroTO from an assembly response
 * and a route response. Each public method logs any exception through LogHelper and rethrows it,
 * so callers still see the failure.
 */
#region bibliotecas referenciadas
using System;
using System.Collections.Generic;
using Target.RotaIn.Model.DataCenter.Montagem;
using Target.RotaIn.BLL.DataCenter.Montagem;
using Target.RotaIn.BLL.DataCenter.Rota;
using Target.RotaIn.Model.DataCenter.Rota;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Model.Base;
using Target.RotaIn.Model.DataCenter.PreRoteiro; 
#endregion

namespace Target.RotaIn.BLL.DataCenter.PreRoteiro
{
    /// <summary>
    /// Classe de negocio referente a entidade de pré roteiro
    /// </summary>
    public class PreRoteiroBLL
    {
        #region Actions

        /// <summary>
        /// Approves ids one at a time in list order. The first failure stops the loop, ids after it
        /// are not processed, and earlier approvals are not undone here.
        /// </summary>
        public void AprovarListaPreRoteiros(List<int> lista_id_reposta_montagem)
        {
            try
            {
                var bllResposta = new RespostaMontagemBLL();
                foreach (int id in lista_id_reposta_montagem)
                {
                    bllResposta.AprovarRespostaMontagem(id);
                }
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        public RespostaMontagemTO CancelarEditarPreRoteiro(int id_resposta_montagem)
        {
            try
            {
                var bllRespostaMontagem = new RespostaMontagemBLL();
                bllRespostaMontagem.CancelarRespostaMontagem(id_resposta_montagem);
                // Reloads the cancelled response with its items, stops, addresses and orders, so
                // the returned object carries that whole graph.
                var respota_cancelada = bllRespostaMontagem.ObterUnicoPeloExemplo(new RespostaMontagemTO { ID = id_resposta_montagem }, "ITENS_RESPOSTA", "ITENS_RESPOSTA.PONTO_PARADA", "ITENS_RESPOSTA.PONTO_PARADA.ENDERECO", "ITENS_RESPOSTA.PONTO_PARADA.PEDIDOS");

                var bllRespostaRota = new RespostaRotaBLL();
                var objRespostaRota = bllRespostaRota.ObterIDRespostaRotaPeloIDRespostaMontagem(id_resposta_montagem);

                var aux = new List<ItemRespostaMontagemTO>();

                // Rebuilds the item list in the route response's order, keeping only items whose
                // ROWID_PONTO_PARADA matches. Example: route rowids [B, A] over cancelled items
                // [A, B, C] give [B, A], and C is dropped. A rowid repeated in the route adds the
                // same item twice.
                objRespostaRota.ITENS_RESPOSTA.ForEach(x =>
                {
                    var item = respota_cancelada.ITENS_RESPOSTA.Find(y => y.ROWID_PONTO_PARADA == x.ROWID_PONTO_PARADA);
                    if (item != null)
                    {
                        aux.Add(item);
                    }
                });
                respota_cancelada.ITENS_RESPOSTA = aux;
                return respota_cancelada;
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        public PreRoteiroTO GerarPreRoteiroPelaRespostaRota(RespostaMontagemTO respostaMontagemTO, RespostaRotaTO resposta_rota)
        {
            try
            {
                var pre_roteiro = new PreRoteiroTO();
                var bllrequisicaorota = new RequisicaoRotaBLL();
                var requisicao = bllrequisicaorota.ObterRequisicaoRotaPeloId(resposta_rota.ID_REQUISICAO_ROTA);

                pre_roteiro.REQUISICAO_ROTA = requisicao;

                // These changes are made on the caller's resposta_rota instance, not on a copy.
                resposta_rota.PERCURSOS = null;
                resposta_rota.COORDENADAS_DUBLICADAS = null; 

                // TIPO_RESPOSTA sets how much is sent. NENHUM drops the items, SIMPLES keeps them
                // without stops, receiving hours or back-references, and any other value keeps
                // them whole.
                if (respostaMontagemTO.TIPO_RESPOSTA == Tipo_Resposta.NENHUM)
                    resposta_rota.ITENS_RESPOSTA = null;
                else if (respostaMontagemTO.TIPO_RESPOSTA == Tipo_Resposta.SIMPLES)
                {
                    resposta_rota.ITENS_RESPOSTA.ForEach(x =>
                        {
                            x.HORARIOS_RECEBIMENTO = null;
                            x.PONTO_PARADA = null;
                            x.RESPOSTA_ROTA = null;
                        }
                    );
                }

                pre_roteiro.RESPOSTA_ROTA = resposta_rota;
                pre_roteiro.ID_RESPOSTA_MONTAGEM = respostaMontagemTO.ID;
                var bllveiculo = new Target.RotaIn.BLL.DataCenter.TipoVeiculo.TipoVeiculoBLL();
                // ID_TIPO_VEICULO must be set here, because .Value on null throws
                // InvalidOperationException, which is then logged and rethrown.
                var veiculo = bllveiculo.ObterPeloID(respostaMontagemTO.ID_TIPO_VEICULO.Value);
                pre_roteiro.VEICULO_DESCRICAO = veiculo.DESCRICAO;
                pre_roteiro.TIPO_ROTA_DESCRICAO_RESUMIDA = requisicao.TIPO_ROTA.DESCRICAO_RESUMIDA;


                return pre_roteiro;
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        } 
        #endregion

    
    }
}
