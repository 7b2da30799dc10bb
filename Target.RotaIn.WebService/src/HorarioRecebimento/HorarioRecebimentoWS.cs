/*
 * Serves two WCF operations for HorarioRecebimento records. One returns the latest row version
 * held by HorarioRecebimentoBLL, and the other converts a list of submitted records and passes
 * them to AtualizarCadastros. Both set VALIDAR_HOSTNAME, log in through LoginHelper and turn any
 * exception into RESULTADO false with its message. No state is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel.Activation;
using Target.RotaIn.RequestObject.HorarioRecebimento;
using Target.RotaIn.ResponseObject.HorarioRecebimento;
using Target.RotaIn.WebService.Login;
using Target.RotaIn.BLL.DataCenter.HorarioRecebimento;
using Target.RotaIn.Helpers.Conversions;
using Target.RotaIn.Model.DataCenter.HorarioRecebimento;

namespace Target.RotaIn.WebService.HorarioRecebimento
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class HorarioRecebimentoWS : IHorarioRecebimentoWS
    {
        public ObterRowVersionHorarioRecebResponse ObterRowVersionHorarioRecebimento(ObterRowVersionHorarioRecebRequest request)
        {
            ObterRowVersionHorarioRecebResponse response = new ObterRowVersionHorarioRecebResponse();

            try
            {
                // Set before login so LoginWebService always sees hostname validation on.
                request.VALIDAR_HOSTNAME = true;

                // fazer login
                LoginHelper.LoginWebService(request);

                // fazer operação
                HorarioRecebimentoBLL horario_receb_bll = new HorarioRecebimentoBLL();
                string ultimoRowVersion = horario_receb_bll.ObterUltimoRowVersion();

                // A null or empty row version is not an error: RESULTADO stays true and
                // ULTIMO_ROW_VERSION is left unset, so callers must test that field.
                if (String.IsNullOrEmpty(ultimoRowVersion))
                {
                    response.RESULTADO = true;
                    response.MENSAGEM = "Nenhum RowVersion encontrado";
                }
                else
                {
                    response.ULTIMO_ROW_VERSION = ultimoRowVersion;
                    response.RESULTADO = true;
                    response.MENSAGEM = "RowVersion Horario Recebimento obtido com Sucesso";
                }
            }
            catch (Exception ex)
            {
                response.RESULTADO = false;
                response.MENSAGEM = ex.Message;
            }

            return response;
        }

        public EnviarCadastroHorarioRecebResponse EnviarCadastroHorarioRecebimento(EnviarCadastroHorarioRecebRequest request)
        {
            EnviarCadastroHorarioRecebResponse response = new EnviarCadastroHorarioRecebResponse();

            try
            {
                request.VALIDAR_HOSTNAME = true;

                // fazer login
                LoginHelper.LoginWebService(request);

                // fazer operação
                List<HorarioRecebimentoTO> listaHorarioRecbTO = new List<HorarioRecebimentoTO>();
                // Every item is converted before the BLL is called, so an exception while
                // converting any item means no record reaches AtualizarCadastros. A null
                // CADASTROS_HORARIOS_RECEBIMENTO throws here and comes back as RESULTADO false.
                request.CADASTROS_HORARIOS_RECEBIMENTO.ForEach(x =>
                {
                    HorarioRecebimentoTO horarioRecbTO = ConvertClass.Executar<HorarioRecebimentoTO>(x);
                    listaHorarioRecbTO.Add(horarioRecbTO);

                }); // end foreach

                HorarioRecebimentoBLL horario_receb_bll = new HorarioRecebimentoBLL();
                int qtdRegAtualizados = horario_receb_bll.AtualizarCadastros(listaHorarioRecbTO);

                // Set before the branch so the count is returned whether or not anything changed.
                response.QUANTIDADE_REGISTROS_ATULIZADOS = qtdRegAtualizados;

                // Zero updated records still counts as success. For example, a count of 3 produces
                // the message "3 registros atualizados com Sucesso".
                if (qtdRegAtualizados == 0)
                {
                    response.RESULTADO = true;
                    response.MENSAGEM = "Nenhum cadastro atualizado";
                }
                else
                {
                    response.RESULTADO = true;
                    response.MENSAGEM = String.Format("{0} registros atualizados com Sucesso", qtdRegAtualizados);
                }
            }
            catch (Exception ex)
            {
                response.RESULTADO = false;
                response.MENSAGEM = ex.Message;
            }

            return response;
        }
    }
}
