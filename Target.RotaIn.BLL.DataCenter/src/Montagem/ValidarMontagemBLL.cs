/*
 * Validates an assembled route response against its request and returns a list of messages, each
 * marked Erro or Aviso. Required fields are checked first. Then the vehicle type is loaded and its
 * registered capacities are checked, and only when that adds no message are the route's total
 * cubage and weight compared with them. Finally the departure forecast is checked, and when the
 * ValidarHorarioRecebimento setting is on, clients that do not receive at that time produce
 * warnings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Target.RotaIn.Model.DataCenter.Montagem;
using Target.RotaIn.Model.Base;
using Target.RotaIn.BLL.DataCenter.TipoVeiculo;
using Target.RotaIn.Model.DataCenter.TipoVeiculo;
using Target.RotaIn.BLL.DataCenter.Configuracao;

namespace Target.RotaIn.BLL.DataCenter.Montagem
{
    public class ValidarMontagemBLL
    {
        private ValidacaoBaseTO getErro(string msg)
        {
            return new ValidacaoBaseTO
            {
                TIPO_VALIDACAO = Tipo_Validacao.Erro,
                MENSAGEM =  msg
            };
        }
        private ValidacaoBaseTO getAviso(string msg)
        {
            return new ValidacaoBaseTO
            {
                TIPO_VALIDACAO = Tipo_Validacao.Aviso,
                MENSAGEM = msg
            };
        }

        /// <summary>
        /// Template filled with a field label, e.g. "Tipo de Rota" gives "Tipo de Rota não foi
        /// informado". It is used for errors and for the missing-departure warning.
        /// </summary>
        private string _mensagemErroBase = "{0} não foi informado";

        public List<ValidacaoBaseTO> ValidarRespostaMontagem(RespostaMontagemTO resposta, RequisicaoMontagemTO requisicao)
        {
            List<ValidacaoBaseTO> lista = new List<ValidacaoBaseTO>();

            // Null or non-positive IDs count as missing. Each check is independent, so several
            // errors can pile up in one call.
            if ((resposta.ID_TIPO_ROTA ?? 0) <= 0) { lista.Add(getErro(string.Format(_mensagemErroBase, "Tipo de Rota"))); }
            if ((resposta.ID_TIPO_VIA ?? 0) <= 0) { lista.Add(getErro(string.Format(_mensagemErroBase, "Tipo de Via"))); }
            if (resposta.ITENS_RESPOSTA == null || resposta.ITENS_RESPOSTA.Count <= 0) { lista.Add(getErro("Nenhum pedido selecionado para geração do roteiro")); }
            if ((resposta.ID_TIPO_VEICULO ?? 0) <= 0) { lista.Add(getErro(string.Format(_mensagemErroBase, "Tipo de Veiculo"))); }

            // A null ID makes this lifted comparison false, so a missing vehicle type yields only
            // the error above and no lookup.
            if (resposta.ID_TIPO_VEICULO > 0)
            {
                var bllVeiculo = new TipoVeiculoBLL();
                TipoVeiculoTO tipo_veiculo = bllVeiculo.ObterPeloID(resposta.ID_TIPO_VEICULO.Value);
                // ValidarCadastroTipoVeiculo does its own lookup by ID; the instance loaded above
                // is the one the capacity check receives.
                if (ValidarCadastroTipoVeiculo(resposta.ID_TIPO_VEICULO.Value, tipo_veiculo, lista))
                {
                    ValidarCapacidadeVeiculo(resposta, requisicao, tipo_veiculo, lista);
                }
            }


            // DateTime.MinValue is treated like null, as an unset date, and produces only a
            // warning.
            bool definiu_previsao_saida = resposta.PREVISAO_SAIDA_VEICULO != null && resposta.PREVISAO_SAIDA_VEICULO != DateTime.MinValue;
            if (!definiu_previsao_saida)
            {
                lista.Add(getAviso(string.Format(_mensagemErroBase, "Previsão Saída Veiculo")));
            }
            else
            {
                bool validar_recebimento = (bool)ConfiguracaoGeralBLL.ObterValorConfig("ValidarHorarioRecebimento");
                if (validar_recebimento)
                { 
                    var lista_validacao = ValidarHorarioRecebimentoCliente(requisicao, resposta);
                    lista.AddRange(lista_validacao);
                }            
            }
           

            return lista;
        }

        /// <summary>
        /// Gets the clients that do not receive for this response and adds one warning for each.
        /// Each warning names the weekday of PREVISAO_SAIDA_VEICULO and the blocked window as
        /// HH:mm. The caller has already ensured that date is set.
        /// </summary>
        private List<ValidacaoBaseTO> ValidarHorarioRecebimentoCliente(RequisicaoMontagemTO requisicao, RespostaMontagemTO resposta)
        {
            List<ValidacaoBaseTO> lista = new List<ValidacaoBaseTO>();
            string msg = "O Cliente {0} - {1} não recebe na {2} das {3} até {4}";
            var bll = new Target.RotaIn.BLL.DataCenter.HorarioRecebimento.HorarioRecebimentoBLL();
            List<Target.RotaIn.Model.DataCenter.HorarioRecebimento.ClienteHorarioRecebimentoTO> clientes_nao_recebem = bll.ObterClientesNaoRecebem(resposta);
            string dia = Target.RotaIn.Helpers.Format.DateTimeHelper.ObterDiaSemanaPelaData(resposta.PREVISAO_SAIDA_VEICULO.Value, false);
            string msg_formatada;
            foreach (var x in clientes_nao_recebem)
            {
                msg_formatada = string.Format(msg, x.CODIGO_CLIENTE, x.NOME_FANTASIA_CLIENTE, dia, x.HORARIO_INICIO.ToString("HH:mm"), x.HORARIO_TERMINO.ToString("HH:mm"));
                lista.Add(getAviso(msg_formatada));
            }


            return lista;
        }

        /// <summary>
        /// TIPO_VALIDACAO_VEICULO.CODIGO sets the severity: "0" reports excess as warnings, "1" as
        /// errors, and any other code reports nothing. Example: TOTAL_CUBAGEM 12 against
        /// CAPACIDADE_CUBAGEM 10 with code "1" adds the Cubagem error.
        /// </summary>
        private void ValidarCapacidadeVeiculo(RespostaMontagemTO resposta, RequisicaoMontagemTO requisicao, TipoVeiculoTO tipo_veiculo, List<ValidacaoBaseTO> lista_validacao)
        {
            if (tipo_veiculo == null) return;

            decimal cubagem_roteiro = resposta.TOTAL_CUBAGEM;
            decimal peso_roteiro = resposta.TOTAL_PESO_BRUTO;
            string msg = "Roteiro de entrega excede em {0} a capacidade suportada pelo Tipo de Veículo.";

            // A missing validation type is the only case here that throws instead of adding a
            // message.
            if (requisicao.TIPO_VALIDACAO_VEICULO == null)
            {
                throw new Exception("Tipo Validacao Veiculo não informada!");
            }


            if (requisicao.TIPO_VALIDACAO_VEICULO.CODIGO == "0")
            {
                if (cubagem_roteiro > tipo_veiculo.CAPACIDADE_CUBAGEM) lista_validacao.Add(getAviso(string.Format(msg, "Cubagem")));
                if (peso_roteiro > tipo_veiculo.CAPACIDADE_PESO) lista_validacao.Add(getAviso(string.Format(msg, "Peso")));
            }
            else if(requisicao.TIPO_VALIDACAO_VEICULO.CODIGO == "1")
            {
                if (cubagem_roteiro > tipo_veiculo.CAPACIDADE_CUBAGEM) lista_validacao.Add(getErro(string.Format(msg, "Cubagem")));
                if (peso_roteiro > tipo_veiculo.CAPACIDADE_PESO) lista_validacao.Add(getErro(string.Format(msg, "Peso")));
            }

          
        }

        /// <summary>
        /// Returns true only when this method added no message, warnings included. Example: the
        /// list holds 2 entries on entry and a zero CAPACIDADE_CUBAGEM adds a warning. The count
        /// becomes 3, so false is returned and the capacity comparison is skipped.
        /// </summary>
        private bool ValidarCadastroTipoVeiculo(int tipoVeiculoID, TipoVeiculoTO tipo_veiculo, List<ValidacaoBaseTO> lista_validacao)
        {
            int lista_inicial = lista_validacao.Count;
            var bll = new Target.RotaIn.BLL.DataCenter.TipoVeiculo.TipoVeiculoBLL();
            // Reassigning the parameter changes only the local copy; the caller's variable keeps
            // its own lookup result.
            tipo_veiculo = bll.ObterPeloID(tipoVeiculoID);
            string msg = "{0} suportada do Tipo de Veículo não foi cadastrada";
            
            if (tipo_veiculo != null)
            {
                if (tipo_veiculo.CAPACIDADE_CUBAGEM == null || tipo_veiculo.CAPACIDADE_CUBAGEM == 0)
                {
                    lista_validacao.Add(getAviso(string.Format(msg, "Cubagem")));
                }
                if (tipo_veiculo.CAPACIDADE_PESO == null || tipo_veiculo.CAPACIDADE_PESO == 0)
                {
                    lista_validacao.Add(getAviso(string.Format(msg, "Peso da Carga")));
                }
            }
            else
            {
                lista_validacao.Add(getErro(string.Format(_mensagemErroBase, "Tipo de Veiculo")));
            }              
            

            return lista_validacao.Count == lista_inicial;
        }


    }
}
