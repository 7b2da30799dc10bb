/*
 * Exposes three WCF operations over coordinate requests and responses, and each one runs the same
 * steps. It sets VALIDAR_HOSTNAME on the request, calls LoginHelper.LoginWebService, hands the
 * converted payload to a BLL class and maps the result back. No state is kept between calls, since
 * every operation creates a new response and a new BLL instance. Any exception from login, mapping
 * or the BLL is caught and returned as RESULTADO false with the exception message, so callers see
 * failures only through the response and never as a fault.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using Target.RotaIn.ResponseObject;
using Target.RotaIn.RequestObject;
using Target.RotaIn.BLL.DataCenter.Endereco;
using Target.RotaIn.Model.DataCenter.Endereco;
using Target.RotaIn.Helpers.Conversions;
using Target.RotaIn.WebService.Login;
using Target.RotaIn.MapperObject.MapperDTO;

namespace Target.RotaIn.WebService.Coordenada
{
    /// <summary>
    /// Allowed lets the service run whether or not the host turns on ASP.NET compatibility mode.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class CoordenadaWS : ICoordenadaWS
    {
        public ObterCoordenadasResponse ObterCoordenadas(ObterCoordenadasRequest request)
        {
            ObterCoordenadasResponse response = new ObterCoordenadasResponse();

            try
            {
                // Set before login so LoginWebService receives the request with hostname
                // validation on, whatever the client sent.
                request.VALIDAR_HOSTNAME = true;

                // fazer login
                LoginHelper.LoginWebService(request);

                // fazer operação
                var requisicaoCoord_TOBJ = CoordenadasMap.Converter(request.REQUISICAO_COORDENADA);
                GeocodificadorBLL geocodificadorBLL = new GeocodificadorBLL();
                var respostaCoord_TOBJ = geocodificadorBLL.ObterCoordenadas(requisicaoCoord_TOBJ, null);

                response.RESPOSTA_COORDENADA = CoordenadasMap.Converter(respostaCoord_TOBJ);
                response.RESULTADO = true;
                response.MENSAGEM = "COORDENADAS OBTIDAS COM SUCESSO";
                // URL is taken from the converted request object, not from the BLL result.
                response.URL = requisicaoCoord_TOBJ.URL;
            }
            catch (Exception ex)
            {
                response.RESULTADO = false;
                response.MENSAGEM = ex.Message;
            }

            return response;
        }

        public EnviarRequisicaoCoordResponse EnviarRequisicaoCoordenada(EnviarRequisicaoCoordRequest request)
        {
            EnviarRequisicaoCoordResponse response = new EnviarRequisicaoCoordResponse();

            try
            {
                request.VALIDAR_HOSTNAME = true;

                // fazer login
                LoginHelper.LoginWebService(request);

                // fazer operação
                RequisicaoCoordenadaBLL requisicaoCoordenadaBLL = new RequisicaoCoordenadaBLL();
                RequisicaoCoordenadaTO requisicaoCoord = ConvertClass.Executar<RequisicaoCoordenadaTO>(request.REQUISICAO_COORDENADA);

                // The request is only handed over, so the response carries no coordinate data: it
                // holds just RESULTADO, MENSAGEM and the URL of the converted request.
                requisicaoCoordenadaBLL.ReceberRequisicaoCoordenada(requisicaoCoord);

                response.RESULTADO = true;
                response.MENSAGEM = "Requisição de Coordenada Recebida com Sucesso";
                response.URL = requisicaoCoord.URL;
            }
            catch (Exception ex)
            {
                response.RESULTADO = false;
                response.MENSAGEM = ex.Message;
            }

            return response;
        }

        public ObterRespostaCoordenadaResponse ObterRespostaCoordenada(ObterRespostaCoordenadaRequest request)
        {
            ObterRespostaCoordenadaResponse response = new ObterRespostaCoordenadaResponse();

            try
            {
                request.VALIDAR_HOSTNAME = true;

                // fazer login
                LoginHelper.LoginWebService(request);

                // fazer operação
                RespostaCoordenadaBLL respostaCoordenadaBLL = new RespostaCoordenadaBLL();

                // ULTIMO_ROW_VERSION from the client is passed through unchanged, and how it
                // selects the pending response is up to RespostaCoordenadaBLL.
                var respostaCoord_TOBJ = respostaCoordenadaBLL.ObterRespostaPendenteSinc(request.ULTIMO_ROW_VERSION);

                // A null result still yields RESULTADO true with RESPOSTA_COORDENADA left unset.
                // Callers must check the payload, not RESULTADO, to tell whether there was a
                // pending response.
                if (respostaCoord_TOBJ == null)
                {
                    response.RESULTADO = true;
                    response.MENSAGEM = "Nenhuma Resposta encontrada";
                }
                else
                {
                    response.RESPOSTA_COORDENADA = CoordenadasMap.Converter(respostaCoord_TOBJ);
                    response.RESULTADO = true;
                    response.MENSAGEM = "Resposta Coordenada obtida com Sucesso";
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
