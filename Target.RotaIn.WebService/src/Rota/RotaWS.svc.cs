/*
 * Provides the route operations over WCF: queueing a route request, polling for its pending
 * response, and routing synchronously. Each operation forces host-name validation and logs in
 * through LoginHelper, and converts DTOs with RequisicaoRotaMap and RespostaRotaMap. Incoming
 * requests always get TIPO_REQUISICAO set to RoteiroPadrao. Responses are stripped of
 * back-references before mapping. A request's URL is read from the object the BLL filled or by
 * reloading the request by ID. Any exception becomes RESULTADO false with its message.
 */
using System;
using Target.RotaIn.BLL.DataCenter.Rota;
using Target.RotaIn.BLL.TorneLin.Distribuidora;
using Target.RotaIn.DataTransferObjects.Rota;
using Target.RotaIn.MapperObject.MapperDTO;
using Target.RotaIn.Model.Base;
using Target.RotaIn.Model.DataCenter.Rota;
using Target.RotaIn.Model.TorneLin.Distribuidora;
using Target.RotaIn.RequestObject;
using Target.RotaIn.ResponseObject;
using System.ServiceModel.Activation;

namespace Target.RotaIn.WebService.Rota
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class RotaWS : IRotaWS
    {

        public EnviarRequisicaoRotaResponse EnviarRequisicaoRota(EnviarRequisicaoRotaRequest request)
        {
            var response = new EnviarRequisicaoRotaResponse();
            try
            {
                request.VALIDAR_HOSTNAME = true;
                Login.LoginHelper.LoginWebService(request);
                var bll = new RequisicaoRotaBLL();
                RequisicaoRotaTO requisicaoRotaTO = RequisicaoRotaMap.Converter(request.REQUISICAO_ROTA);
                // The type sent by the client is overwritten, so every request through this method
                // is stored as RoteiroPadrao.
                requisicaoRotaTO.TIPO_REQUISICAO = Tipo_Requisicao.RoteiroPadrao;
                // The return value is not used; ReceberRequisicaoRota must set the URL on this
                // same object. An empty URL turns the call into a failure.
                bll.ReceberRequisicaoRota(requisicaoRotaTO);

                if (string.IsNullOrEmpty(requisicaoRotaTO.URL))
                    throw new Exception("Não foi possivel gerar URL da requisição.");

                response.RESULTADO = true;
                response.MENSAGEM = "Requisição de Rota Recebida com Sucesso";
                response.URL = requisicaoRotaTO.URL;
            }
            catch (Exception ex)
            {
                response.RESULTADO = false;
                response.MENSAGEM = ex.Message;
            }
            return response;
        }

        public ObterRespostaRotaResponse ObterRespostaRota(ObterRespostaRotaRequest request)
        {
            var response = new ObterRespostaRotaResponse();

            try
            {
                request.VALIDAR_HOSTNAME = true;
                Login.LoginHelper.LoginWebService(request);
                var bllRespostaRota = new RespostaRotaBLL();
                // ID_TIPO_REQUISICAO is passed as sent. A null result means nothing is pending
                // after ULTIMO_ROW_VERSION and is still reported as success.
                var respostaRotaTO = bllRespostaRota.ObterRespostaPendenteSinc(request.ULTIMO_ROW_VERSION, request.ID_TIPO_REQUISICAO);

                if (respostaRotaTO == null)
                {
                    response.RESULTADO = true;
                    response.MENSAGEM = "Nenhuma Resposta encontrada";
                }
                else
                {
                    // Clears the parent request, and for each item RESPOSTA_ROTA and PONTO_PARADA,
                    // so the mapped response carries no back-references.
                    respostaRotaTO.REQUISICAO_ROTA = null;
                    if (respostaRotaTO.ITENS_RESPOSTA != null)
                    {
                        foreach (var itemResposta in respostaRotaTO.ITENS_RESPOSTA)
                        {
                            itemResposta.RESPOSTA_ROTA = null;
                            itemResposta.PONTO_PARADA = null;
                        }
                    }

                    var bllReqRota = new RequisicaoRotaBLL();
                    // The URL is kept on the requisition, so it is reloaded by ID_REQUISICAO_ROTA.
                    // A found response whose requisition has no URL is reported as a failure.
                    var reqRotaTO = bllReqRota.ObterPeloID(respostaRotaTO.ID_REQUISICAO_ROTA);

                    response.URL = reqRotaTO.URL;

                    if (string.IsNullOrEmpty(response.URL))
                    {
                        throw new Exception("Url da requisicao de Rota não existe!");
                    }

                    response.RESPOSTA_ROTA = RespostaRotaMap.Converter(respostaRotaTO);
                    response.RESULTADO = true;
                    response.MENSAGEM = "Resposta Rota obtida com Sucesso";
                }
            }
            catch (Exception ex)
            {
                response.RESULTADO = false;
                response.MENSAGEM = ex.Message;
            }

            return response;
        }




        /// <summary>
        /// Routes synchronously instead of queueing: the BLL returns the response directly, and it
        /// is stripped and mapped the same way as in ObterRespostaRota.
        /// </summary>
        public RoteirizarResponse Roteirizar(RoteirizarRequest request)
        {
            var response = new RoteirizarResponse();
            try
            {
                // Created before login, so a failed login still constructs the BLL but never calls
                // it.
                var roteirizadorBLL = new RoteirizadorBLL();
                request.VALIDAR_HOSTNAME = true;
                Login.LoginHelper.LoginWebService(request);
                var requisicaoRotaTO = RequisicaoRotaMap.Converter(request.REQUISICAO_ROTA);
                requisicaoRotaTO.TIPO_REQUISICAO = Tipo_Requisicao.RoteiroPadrao;
                var respostaRotaTO = roteirizadorBLL.Roteirizar(requisicaoRotaTO);
                respostaRotaTO.REQUISICAO_ROTA = null;
                if (respostaRotaTO.ITENS_RESPOSTA != null)
                {
                    foreach (var itemResposta in respostaRotaTO.ITENS_RESPOSTA)
                    {
                        itemResposta.RESPOSTA_ROTA = null;
                        itemResposta.PONTO_PARADA = null;
                    }
                }
                response.RESPOSTA_ROTA = RespostaRotaMap.Converter(respostaRotaTO);

                // If routing left the URL empty, the request is reloaded to pick up a stored URL,
                // but only when it has an ID. With ID 0 and no URL the call still succeeds with an
                // empty URL.
                if (String.IsNullOrEmpty(requisicaoRotaTO.URL) && requisicaoRotaTO.ID > 0)
                {
                    var bll = new RequisicaoRotaBLL();
                    requisicaoRotaTO = bll.ObterPeloID(requisicaoRotaTO.ID);
                }

                response.RESULTADO = true;
                response.MENSAGEM = "Web Service Roterização consumido com sucesso";
                response.URL = requisicaoRotaTO.URL;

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
