/*
 * Exposes the montagem request and response operations as a WCF service. Each operation forces
 * host-name validation and logs in through LoginHelper. It then passes the data to the montagem
 * BLL classes and mappers. Any exception is caught and returned as RESULTADO false with its
 * message, so no fault reaches the client.
 */
using System;
using Target.RotaIn.BLL.DataCenter.Montagem;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.MapperObject.MapperDTO;
using Target.RotaIn.Model.Base;
using Target.RotaIn.Model.DataCenter.Montagem;
using Target.RotaIn.RequestObject.Montagem;
using Target.RotaIn.ResponseObject.Montagem;
using System.ServiceModel.Activation;

namespace Target.RotaIn.WebService.Montagem
{
      [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class MontagemWS : IMontagemWS
    {

        public EnviarRequisicaoMontagemResponse EnviarRequisicaoMontagem(EnviarRequisicaoMontagemRequest request)
        {
            var response = new EnviarRequisicaoMontagemResponse();
            try
            {
                // Set here whatever the client sent, so the host name and key check always runs.
                request.VALIDAR_HOSTNAME = true;
                // Writes the CNPJ to the log through LogHelper.ErroLog before login, so it is
                // recorded even when login fails.
                LogHelper.ErroLog(new Exception("TEXTO AQUI - " + request.CNPJ_DISTRIBUIDORA));
                Login.LoginHelper.LoginWebService(request);
                var bllRequisicaoMontagem = new RequisicaoMontagemBLL();
                RequisicaoMontagemTO reqMontagemTO = RequisicaoMontagemMap.Converter(request.REQUISICAO_MONTAGEM);
                // The BLL returns the stored request, and its URL is what the client receives.
                reqMontagemTO = bllRequisicaoMontagem.ReceberRequisicaoMontagem(reqMontagemTO);

                response.RESULTADO = true;
                response.MENSAGEM = "Requisição de Montagem Recebida com Sucesso";
                response.URL = reqMontagemTO.URL;
            }
            catch (Exception ex)
            {
                response.RESULTADO = false;
                response.MENSAGEM = ex.Message;
            }
            return response;
        }

        public ObterRespostaMontagemResponse ObterRespostaMontagem(ObterRespostaMontagemRequest request)
        {
            var response = new ObterRespostaMontagemResponse();

            try
            {
                request.VALIDAR_HOSTNAME = true;
                Login.LoginHelper.LoginWebService(request);
                var bllRespMontagem = new RespostaMontagemBLL();
                // Returns the next pending response after the client's ULTIMO_ROW_VERSION, with
                // ID_TIPO_RESPOSTA cast straight to Tipo_Resposta. A null result means nothing is
                // pending, which is still reported as success.
                RespostaMontagemTO responseTO = bllRespMontagem.ObterRespostaPendenteSinc(request.ULTIMO_ROW_VERSION, (Tipo_Resposta)request.ID_TIPO_RESPOSTA);

                if (responseTO == null)
                {
                    response.RESULTADO = true;
                    response.MENSAGEM = "Nenhuma Resposta encontrada";
                }
                else
                {

                    // The parent request and each item's PONTO_PARADA are cleared before mapping,
                    // so the mapped response carries neither.
                    responseTO.REQUISICAO_MONTAGEM = null;
                    foreach (var itemResponse in responseTO.ITENS_RESPOSTA)
                    {
                        itemResponse.PONTO_PARADA = null;
                    }

                    response.RESPOSTA_MONTAGEM = RespostaMontagemMap.Converter(responseTO);
                    response.RESULTADO = true;
                    response.MENSAGEM = "Resposta Montagem obtida com Sucesso";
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
