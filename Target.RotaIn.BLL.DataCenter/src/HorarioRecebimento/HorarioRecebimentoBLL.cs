/*
 * Receives client receiving-hour records and answers weekday-based queries about them.
 * AtualizarCadastros upserts each incoming record, matched by client code plus receiving sequence,
 * and counts how many saved without error. Failures are logged and skipped rather than stopping
 * the batch. The two lookup methods turn a departure date into a weekday string with
 * DateTimeHelper, then query the DAL or the generic by-example search. ObterUltimoRowVersion hands
 * back the DAL's latest row version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Target.RotaIn.BLL.Base;
using Target.RotaIn.DAL.DataCenter.HorarioRecebimento;
using Target.RotaIn.Helpers;
using Target.RotaIn.Helpers.Format;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Model.Base;
using Target.RotaIn.Model.DataCenter.HorarioRecebimento;
using Target.RotaIn.Model.DataCenter.Montagem;

namespace Target.RotaIn.BLL.DataCenter.HorarioRecebimento
{
    public class HorarioRecebimentoBLL : BaseBLL<HorarioRecebimentoTO>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HorarioRecebimentoBLL"/> class.
        /// </summary>
        public HorarioRecebimentoBLL()
            : base(new HorarioRecebimentoDAL())
        {
        }

        public string ObterUltimoRowVersion()
        {
            // This relies on IBaseDA being the HorarioRecebimentoDAL given to the base
            // constructor; any other type makes the as-cast yield null.
            return (IBaseDA as HorarioRecebimentoDAL).ObterUltimoRowVersion();
        }

        public int AtualizarCadastros(List<HorarioRecebimentoTO> listaHorarioRecbTO)
        {
            // The count includes only records whose save returned true. For example, with 5
            // records of which one throws, the result is 4. An empty list returns 0.
            int cont = 0;
            foreach (HorarioRecebimentoTO horario_receb in listaHorarioRecbTO)
            {
                if (SalvarHorarioRecebimento(horario_receb))
                    cont++;
            }
            return cont;
        }

        private bool SalvarHorarioRecebimento(HorarioRecebimentoTO horario_receb)
        {
            try
            {
                // The existing row is found by the pair CODIGO_CLIENTE and SEQ_RECEBIMENTO only,
                // so two incoming records with the same pair both land on one stored row.
                HorarioRecebimentoTO horario_receb_temp = ObterUnicoPeloExemplo(new HorarioRecebimentoTO { CODIGO_CLIENTE = horario_receb.CODIGO_CLIENTE, SEQ_RECEBIMENTO = horario_receb.SEQ_RECEBIMENTO });

                if (horario_receb_temp == null)
                {
                    // Each record gets its own Novo/Salvar cycle, and Novo() runs before
                    // TransacaoCorrente.data is assigned. A failure in one record therefore leaves
                    // the earlier saves in place.
                    Novo();
                    horario_receb.STATUS_ENTIDADE = StatusModel.ADICIONADO;
                    TransacaoCorrente.data = horario_receb;
                    Salvar();
                }
                else
                {
                    // For an existing row, ObterDadosObjetoClone is called on the stored instance
                    // with the incoming record. That stored instance, not the incoming one, is
                    // then marked EDITADO and saved.
                    horario_receb_temp.ObterDadosObjetoClone(horario_receb);
                    Novo();
                    horario_receb_temp.STATUS_ENTIDADE = StatusModel.EDITADO;
                    TransacaoCorrente.data = horario_receb_temp;
                    Salvar();
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged and turned into false, so AtualizarCadastros counts this
                // record as not saved and moves on.
                LogHelper.ErroLog(ex);
                return false;
            }
        }


        /// <summary>
        /// Obters the clientes nao recebem.
        /// </summary>
        /// <param name="respotaMontagem">The respota montagem.</param>
        /// <returns></returns>
        public List<ClienteHorarioRecebimentoTO> ObterClientesNaoRecebem(RespostaMontagemTO respotaMontagem)
        {
            try
            {
                //pegar o dia da semana baseado na previsao_saida_veiculo
                string dia_semana = DateTimeHelper.ObterDiaSemanaPelaData(respotaMontagem.PREVISAO_SAIDA_VEICULO.Value, true);
                //pega os pontos de paradas desta resposta separado por ponto
                List<int> id_pontos_paradas = respotaMontagem.ITENS_RESPOSTA.Select(x => x.ID_PONTO_PARADA).ToList();

                // The weekday comes from PREVISAO_SAIDA_VEICULO.Value, which throws when the date
                // is null. Every item's ID_PONTO_PARADA, duplicates included, is passed to the DAL
                // together with that weekday.
                return (IBaseDA as HorarioRecebimentoDAL).ObterHorarioNaoRecebeCliente(id_pontos_paradas, dia_semana);
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                // Errors are logged and then passed on to the caller.
                throw ex;
            }
        }


        /// <summary>
        /// Obters the horarios cliente dia semana.
        /// </summary>
        /// <param name="codigo_cliente">The codigo_cliente.</param>
        /// <param name="prev_saida_veiculo">The prev_saida_veiculo.</param>
        /// <returns></returns>
        public List<HorarioRecebimentoTO> ObterHorariosClienteDiaSemana(int codigo_cliente, DateTime? prev_saida_veiculo)
        {
            try
            {
                // A missing or MinValue departure date falls back to the current moment, so the
                // query uses today's weekday.
                if (prev_saida_veiculo == null || prev_saida_veiculo == DateTime.MinValue)
                {
                    prev_saida_veiculo = DateTime.Now;
                }

                // The weekday is uppercased before it is used as the DIA_SEMANA filter in the
                // by-example search.
                string dia_semana = DateTimeHelper.ObterDiaSemanaPelaData(prev_saida_veiculo.Value, true).ToUpper();

                //pesquisa na tabela HORARIO_RECEBIMENTO dos horario do cliente no dia da semana
                return ObterPeloExemplo(new HorarioRecebimentoTO()
                {
                    CODIGO_CLIENTE = codigo_cliente,
                    DIA_SEMANA = dia_semana
                });
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw;
            }
        }

    }
}
