/*
 * Lets a client read the latest Regiao row version and push Regiao records in bulk through WCF.
 * Both operations force host-name validation and log in through LoginHelper first. A catch around
 * everything turns any exception into RESULTADO false with the exception message.
 */
using System;
using System.Collections.Generic;
using Target.RotaIn.BLL.DataCenter.Regiao;
using Target.RotaIn.DataTransferObjects.Regiao;
using Target.RotaIn.Helpers.Conversions;
using Target.RotaIn.Model.DataCenter.Regiao;
using Target.RotaIn.RequestObject;
using Target.RotaIn.ResponseObject.Regiao;
using System.ServiceModel.Activation;

namespace Target.RotaIn.WebService.Regiao
{
      [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class RegiaoWS : IRegiaoWS
    {

        public ObterRowVersionRegiaoResponse ObterRowVersionRegiao(ObterRowVersionRegiaoRequest request)
        {
            var response = new ObterRowVersionRegiaoResponse();

            try
            {
                request.VALIDAR_HOSTNAME = true;
                Login.LoginHelper.LoginWebService(request);
                var bll = new RegiaoBLL();
                // A null or empty row version is not an error: the response is successful and
                // ULTIMO_ROW_VERSION stays unset.
                var ultimoRowVersion = bll.ObterUltimoRowVersion();

                if (String.IsNullOrEmpty(ultimoRowVersion))
                {
                    response.RESULTADO = true;
                    response.MENSAGEM = "Nenhum RowVersion encontrado";
                }
                else
                {
                    response.ULTIMO_ROW_VERSION = ultimoRowVersion;
                    response.RESULTADO = true;
                    response.MENSAGEM = "RowVersion Região obtido com Sucesso";
                }
            }
            catch (Exception ex)
            {
                response.RESULTADO = false;
                response.MENSAGEM = ex.Message;
            }

            return response;
        }

        public Target.RotaIn.ResponseObject.EnviarCadastroRegiaoResponse EnviarCadastroRegiao(EnviarCadastroRegiaoRequest request)
        {
            var response = new Target.RotaIn.ResponseObject.EnviarCadastroRegiaoResponse();

            try
            {
                request.VALIDAR_HOSTNAME = true;
                Login.LoginHelper.LoginWebService(request);
                List<RegiaoTO> listaRegiaoTO = new List<RegiaoTO>();
                // All items are converted before any update, so a conversion failure on one item
                // aborts the whole batch and nothing is saved. A null CADASTROS_REGIOES also ends
                // in the catch.
                request.CADASTROS_REGIOES.ForEach(x =>
                    {
                        listaRegiaoTO.Add(ConvertClass.Executar<RegiaoTO>(x));
                    });
                var bll = new RegiaoBLL();
                // The count is whatever AtualizarCadastros reports, and zero still counts as
                // success. For example, 3 records sent and 0 updated gives RESULTADO true with
                // "Nenhum cadastro atualizado".
                var qtdAtualizados = bll.AtualizarCadastros(listaRegiaoTO);

                response.QUANTIDADE_REGISTROS_ATULIZADOS = qtdAtualizados;

                if (qtdAtualizados == 0)
                {
                    response.RESULTADO = true;
                    response.MENSAGEM = "Nenhum cadastro atualizado";
                }
                else
                {
                    response.RESULTADO = true;
                    response.MENSAGEM = String.Format("{0} registros atualizados com Sucesso", qtdAtualizados);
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
