using System;
using System.Collections.Generic;
using System.Linq;
using Target.RotaIn.DAL.DataCenter.Rota;
using Target.RotaIn.Model.DataCenter.Rota;
using Target.RotaIn.Model.DataCenter.Endereco;
using Target.RotaIn.Model.Base;
using Target.RotaIn.Model.DataCenter.AcaoTela;
using Target.RotaIn.BLL.DataCenter.Endereco;

namespace Target.RotaIn.BLL.DataCenter.Geral
{
    /// <summary>
    /// Decides which screen follows a route or assembly request: success, address confirmation or
    /// error, with a message when it is an error.
    /// </summary>
    public class RedirecionarTelaBLL
    {


        /// <summary>
        /// A missing request gives an error result with no user set; otherwise the request's user
        /// is always copied onto whatever result the branches produce.
        /// </summary>
        public RedirecionarTelaTO AcaoCarregarTelaRota(int id_requisicao_rota)
        {
            DataCenter.Rota.RespostaRotaBLL rrBLL = new BLL.DataCenter.Rota.RespostaRotaBLL();
            BLL.DataCenter.Rota.RequisicaoRotaBLL reqRotaBLL = new BLL.DataCenter.Rota.RequisicaoRotaBLL();
            BLL.DataCenter.Endereco.EnderecoBLL endBLL = new BLL.DataCenter.Endereco.EnderecoBLL();
            BLL.DataCenter.Pedido.PedidoBLL pedidoBLL = new BLL.DataCenter.Pedido.PedidoBLL();
            RedirecionarTelaTO resultAcao = new RedirecionarTelaTO();
            RequisicaoRotaTO resquisicaoObj = reqRotaBLL.ObterRequisicaoRotaPeloId(id_requisicao_rota);

            if (resquisicaoObj == null)
            {
                resultAcao.ACAO = Acao_Tela.ExibirMensagem;
                resultAcao.MENSAGEM = "Reqsuisição de Rota não encontrada!";
            }
            else
            {
                //Adiciona Endereços na Resposta da Rota
              
                foreach (Model.DataCenter.PontoParada.PontoParadaTO pp in resquisicaoObj.PONTOS_PARADAS)
                {
                    // Each stop's address is loaded by its id before validation, so the checks
                    // below see full address data instead of only the id.
                    pp.ENDERECO = endBLL.ObterPeloID(pp.ID_ENDERECO);
                }

                //Obter Resposta da Roterização
                List<RespostaRotaTO> lista_resposta = rrBLL.ObterPeloExemplo(new RespostaRotaTO{ID_REQUISICAO_ROTA = id_requisicao_rota});

                // A null list and an empty list are treated the same: the route has not been
                // answered yet, so the request is validated and geocoded again.
                if (lista_resposta == null || lista_resposta.Count == 0)
                {
                    resultAcao = VisualizarRotaSemResposta(resquisicaoObj);
                }
                else
                {
                    // Only the last answer in the list decides the screen, so several stored
                    // answers for one request resolve to the most recent one as returned.
                    resultAcao = VisualizarRotaComResposta(resquisicaoObj, lista_resposta);
                }

                resultAcao.USUARIO = resquisicaoObj.USUARIO;
            }
            return resultAcao;
        }

        /// <summary>
        /// Método para realizar as validações necessárias checar se existe coordenadas nos endereços. Caso não exista lista os endereços na tela
        /// Caso contrario retorna redirecionando para tela de SUCESSO - Caso existe Requisição Pendente ou Processada retorna redirecionando para tela de ERRO
        /// </summary>
        /// <param name="requisicao">RequisicaoRotaTO</param>
        /// <returns></returns>
        private RedirecionarTelaTO VisualizarRotaSemResposta(RequisicaoRotaTO requisicao)
        {
            return ValidarRequisicaoRota(requisicao);
        }

        /// <summary>
        /// Método para tratar requisições com endereços que não possuem coordenadas
        /// tenta obter coordenadas para os endereços caso for bem sucedido retorna para SUCESSO, 
        /// caso não for possível retorna listagem de Endereços que o usuário deve alterar o status para Coordenada Corrigida
        /// Caso algum Endereço não esteja com status alterado retorna Erro
        /// </summary>
        /// <param name="requisicao">RequisicaoRotaTO</param>
        /// <returns></returns>
        private RedirecionarTelaTO TratarEnderecosSemCoordenadas(RequisicaoRotaTO requisicao)
        {
            BLL.DataCenter.Rota.RoteirizadorBLL rotaBLL = new DataCenter.Rota.RoteirizadorBLL();
            RedirecionarTelaTO resultAcao = new RedirecionarTelaTO();
            // This flag and the next one are fixed at true, so a failed automatic geocode always
            // leads to address confirmation and the error branches below are never taken.
            bool correcao_coordenadas = true;
            
            //Valida se os endereços estão corrigidos para tentar obter coordeandas automaticamente
            bool enderecos_corrigidos = true;
            if (enderecos_corrigidos)
            {
                //Tenta obter coordenadas automaticamente 
                ResultadoBaseTO resultado_cordenadas = rotaBLL.ObterCoordenadasRota(requisicao);
                // On success the addresses now have coordinates and the user goes straight to the
                // success screen.
                if (resultado_cordenadas.OK)
                {
                    resultAcao.ACAO = Acao_Tela.ExecutarRequisicao;
                }
                else
                {
                    //Caso erro redireciona para tela de edição de endereços que não possuem coordenadas
                    if (correcao_coordenadas)
                    {
                        resultAcao.ACAO = Acao_Tela.RedirectEnderecos;
                    }
                    else
                    {
                        resultAcao.ACAO = Acao_Tela.ExibirMensagem;
                        resultAcao.MENSAGEM = resultado_cordenadas.MENSAGEM;
                    }
                }
            }
            else
            {
                resultAcao.ACAO = Acao_Tela.ExibirMensagem;
                resultAcao.MENSAGEM = "Existem Endereços sem coordenadas";
            }
            return resultAcao;
        }

        /// <summary>
        /// Método que avalia a situação da Resposta retornando para tela de acordo com cada cenário
        /// </summary>
        /// <param name="requisicao">requisicao que será roteirizada</param>
        /// <param name="lista_respostas">respostas da Roterizacao</param>
        private RedirecionarTelaTO VisualizarRotaComResposta(RequisicaoRotaTO requisicao, List<RespostaRotaTO> lista_respostas)
        {
            RedirecionarTelaTO resultAcao = new RedirecionarTelaTO();
            // Last() needs a non-empty list; the caller only gets here when the list has at least
            // one answer.
            RespostaRotaTO resultado = lista_respostas.Last();
            //Valida Situação de Roterização se OK OU Pendente OU Cancelado
            if (resultado.SITUACAO == Situacao_Resposta.Sucesso)
            {
                resultAcao.ACAO = Acao_Tela.ExecutarRequisicao;
                
            }
            else if(resultado.SITUACAO == Situacao_Resposta.Falhou)
            {
                // A failed answer is validated again, which can send the user to address
                // correction instead of a final error.
                resultAcao = ValidarRequisicaoRota(requisicao);
            }
            else if(resultado.SITUACAO == Situacao_Resposta.Cancelada)
            {
                resultAcao.ACAO = Acao_Tela.ExibirMensagem;
                resultAcao.MENSAGEM = "Requisicao de Rota Cancelada pelo Usuario";
            }
            
            // A situation other than Ok, Falha or Cancelado leaves ACAO at the default of a new
            // RedirecionarTelaTO.
            return resultAcao;
        }

        /// <summary>
        /// Validation comes first; geocoding is only attempted when validation passed, so a
        /// validation message is never hidden by an address screen.
        /// </summary>
        private RedirecionarTelaTO ValidarRequisicaoRota(RequisicaoRotaTO requisicao)
        {
            BLL.DataCenter.Rota.RequisicaoRotaBLL rrBLL = new BLL.DataCenter.Rota.RequisicaoRotaBLL();
            BLL.DataCenter.Rota.RoteirizadorBLL rotaBLL = new DataCenter.Rota.RoteirizadorBLL();
            RedirecionarTelaTO resultAcao = new RedirecionarTelaTO();
            resultAcao.ACAO = Acao_Tela.ExecutarRequisicao;
            try
            {
                rrBLL.Validar(requisicao);
                resultAcao.ACAO = Acao_Tela.ExecutarRequisicao;
            }
            catch (Exception e)
            {
                // Any exception thrown by Validar becomes an error screen showing its message, so
                // validation rules report failures by throwing.
                resultAcao.ACAO = Acao_Tela.ExibirMensagem;
                resultAcao.MENSAGEM = e.Message;
            }
            
            if (resultAcao.ACAO == Acao_Tela.ExecutarRequisicao)
            {
                //Obtem endereços que não possuem coordenadas
                EnderecoBLL endBLL = new EnderecoBLL();
                List<EnderecoTO> listEnd = endBLL.ObterEnderecosSemCoordenadas(requisicao);
                // When every address already has coordinates the success result from validation is
                // kept unchanged.
                if (listEnd != null && listEnd.Count > 0)
                {
                    //valida endereços e Busca Coordenadas Automagicamente - caso contrario retorna para tela de correcao de enderecos
                    resultAcao = TratarEnderecosSemCoordenadas(requisicao);
                }
            }

            return resultAcao;
        }


        public RedirecionarTelaTO AcaoCarregarTelaMontagem(String row_id_requisicao)
        {
            BLL.DataCenter.Montagem.RequisicaoMontagemBLL reqMontagemBLL = new BLL.DataCenter.Montagem.RequisicaoMontagemBLL();
            BLL.DataCenter.Endereco.EnderecoBLL endBLL = new BLL.DataCenter.Endereco.EnderecoBLL();
            RedirecionarTelaTO resultAcao = new RedirecionarTelaTO();
            Model.DataCenter.Montagem.RequisicaoMontagemTO resquisicaoObj = reqMontagemBLL.ObterRequisicaoMontagemPeloRowId(row_id_requisicao);

            if (resquisicaoObj == null)
            {
                resultAcao.ACAO = Acao_Tela.ExibirMensagem;
                resultAcao.MENSAGEM = "Reqsuisição de Montagem não encontrada!";
            }
            else
            {
                // Only pending assembly requests are validated; any other situation goes straight
                // to success.
                if (resquisicaoObj.SITUACAO == Situacao_Requisicao.Pendente)
                {
                    resultAcao = VisualizarMontagemSemResposta(resquisicaoObj);
                }
                else
                {
                    resultAcao.ACAO = Acao_Tela.ExecutarRequisicao;
                }

                resultAcao.USUARIO = resquisicaoObj.USUARIO;
            }
            return resultAcao;
        }


        private RedirecionarTelaTO VisualizarMontagemSemResposta(Model.DataCenter.Montagem.RequisicaoMontagemTO requisicao)
        {
            return ValidarRequisicaoMontagem(requisicao);
        }

        private RedirecionarTelaTO ValidarRequisicaoMontagem(Model.DataCenter.Montagem.RequisicaoMontagemTO requisicao)
        {
            BLL.DataCenter.Montagem.RequisicaoMontagemBLL rqMontagemBLL = new BLL.DataCenter.Montagem.RequisicaoMontagemBLL();
            RedirecionarTelaTO resultAcao = new RedirecionarTelaTO();
            resultAcao.ACAO = Acao_Tela.ExecutarRequisicao;
            try
            {
                rqMontagemBLL.Validar(requisicao);
                resultAcao.ACAO = Acao_Tela.ExecutarRequisicao;
            }
            catch (Exception e)
            {
                resultAcao.ACAO = Acao_Tela.ExibirMensagem;
                resultAcao.MENSAGEM = e.Message;
            }

            if (resultAcao.ACAO == Acao_Tela.ExecutarRequisicao)
            {
                //Obtem endereços que não possuem coordenadas
                BLL.DataCenter.Endereco.EnderecoBLL endBLL = new BLL.DataCenter.Endereco.EnderecoBLL();
                List<EnderecoTO> listEnd = endBLL.ObterEnderecosSemCoordenadas(requisicao);
                if (listEnd != null && listEnd.Count > 0)
                {
                    //valida endereços e Busca Coordenadas Automagicamente - caso contrario retorna para tela de correcao de enderecos
                    resultAcao = TratarEnderecosSemCoordenadas(requisicao);
                }
            }

            return resultAcao;
        }

        /// <summary>
        /// Assembly requests get no automatic geocoding: any address without coordinates always
        /// sends the user to the confirmation screen.
        /// </summary>
        private RedirecionarTelaTO TratarEnderecosSemCoordenadas(Model.DataCenter.Montagem.RequisicaoMontagemTO requisicao)
        {
            RedirecionarTelaTO resultAcao = new RedirecionarTelaTO();
            resultAcao.ACAO = Acao_Tela.RedirectEnderecos;

            return resultAcao;
        }

 
    }
}
