/*
 * Authenticates a web service call by the distributor CNPJ in the request. It looks the
 * distributor up and can check the caller's host name and CHAVE_RETAGUARDA against the stored
 * product panel record. It then stores the distributor in SessionHelper.DISTRIBUIDORA_LOGADA.
 * Every service method calls LoginWebService before its business work. Each failure is a plain
 * Exception whose message the caller copies into the response.
 */
using Target.RotaIn.BLL.TorneLin.Distribuidora;
using Target.RotaIn.Helpers.Security;
using Target.RotaIn.Model.TorneLin.Distribuidora;
using Target.RotaIn.Model.TorneLin.ProdutoPainel;
using Target.RotaIn.RequestObject;
using System;

namespace Target.RotaIn.WebService.Login
{
    public class LoginHelper
    {
        /// <summary>
        /// Throws when the CNPJ is null or empty or matches no distributor. VALIDAR_HOSTNAME, which
        /// the service methods set to true, decides whether the host check runs before the session
        /// value is set.
        /// </summary>
        public static void LoginWebService(BaseRequest request)
        {
            if (String.IsNullOrEmpty(request.CNPJ_DISTRIBUIDORA))
                throw new Exception("Cnpj Distribuidora não informado!");

            DistribuidoraBLL distribuidoraBLL = new DistribuidoraBLL();

            DistribuidoraTO distribuidora = distribuidoraBLL.ObterDistribuidoraPeloCNPJEmpresa(request.CNPJ_DISTRIBUIDORA);

            if (distribuidora != null)
            {
                if (request.VALIDAR_HOSTNAME)
                {
                    ValidarHostName(distribuidora, request);
                }

                SessionHelper.DISTRIBUIDORA_LOGADA = new DistribuidoraTO();
                SessionHelper.DISTRIBUIDORA_LOGADA = distribuidora;
            }
            else
            {
                throw new Exception("Distribuidora não encontrada");
            }
        }

        private static void ValidarHostName(DistribuidoraTO distribuidora, BaseRequest request)
        {
            if (String.IsNullOrEmpty(request.HOSTNAME))
            {
                throw new Exception("HostName não informado no consumo de WebService");
            }

            if (String.IsNullOrEmpty(request.CHAVE_RETAGUARDA))
            {
                throw new Exception("Chave Retaguarda não informado no consumo de WebService");
            }

            DistribuidoraBLL distribuidoraBLL = new DistribuidoraBLL();

            DistribuidoraProdutoPainelTO distribuidoraProdPainelTO = distribuidoraBLL.ObterDistrbuidoraProdutoPainel(distribuidora);

            // Binds on first use: when the stored record has no host name, the request's host name
            // and key are written and saved. The checks below then run against the record that
            // AtualizarProdutoPainel returns.
            if (String.IsNullOrEmpty(distribuidoraProdPainelTO.HOST_NAME))
            {
                distribuidoraProdPainelTO.HOST_NAME = request.HOSTNAME;
                distribuidoraProdPainelTO.MAQUINA_ID = request.CHAVE_RETAGUARDA;
                distribuidoraProdPainelTO = distribuidoraBLL.AtualizarProdutoPainel(distribuidoraProdPainelTO);
            }

            // Later calls must match both stored values, compared case-insensitively through
            // ToUpper; for example, "pdv01" matches a stored "PDV01".
            if (!distribuidoraProdPainelTO.HOST_NAME.ToUpper().Equals(request.HOSTNAME.ToUpper()))
            {
                throw new Exception(
                    String.Format(
                        "HostName informado no consumo de WebService({0}) é diferente do castrastrado no DataCenter", 
                        request.HOSTNAME.ToUpper()));            
            }

            if (!distribuidoraProdPainelTO.MAQUINA_ID.ToUpper().Equals(request.CHAVE_RETAGUARDA.ToUpper()))
            {
                throw new Exception(
                    String.Format(
                        "Chave Retaguarda informado no consumo de WebService({0}) é diferente do castrastrado no DataCenter", 
                        request.CHAVE_RETAGUARDA.ToUpper()));           
            }
        }
    }
}
