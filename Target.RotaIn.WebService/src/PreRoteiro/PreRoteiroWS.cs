/*
 * Answers two WCF lookups that each take a rowid and return one linked record: a RequisicaoRota
 * found by the rowid of a RespostaMontagem, and a RespostaRota found by the rowid of a
 * RequisicaoRota. Each operation checks the rowid first, then sets VALIDAR_HOSTNAME and logs in
 * through LoginHelper. It then queries a new BLL instance and maps the result with
 * RequisicaoRotaMap or RespostaRotaMap. Exceptions, including the one for a missing rowid, come
 * back as RESULTADO false with the message.
 */
using System;
using System.ServiceModel.Activation;
using Target.RotaIn.RequestObject.PreRoteiro;
using Target.RotaIn.ResponseObject.PreRoteiro;
using Target.RotaIn.WebService.Login;
using Target.RotaIn.BLL.DataCenter.Rota;
using Target.RotaIn.MapperObject.MapperDTO;

namespace Target.RotaIn.WebService.PreRoteiro
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class PreRoteiroWS : IPreRoteiroWS
    {
        public ObterReqRotaPeloRowIdResMontResponse ObterRequisicaoRotaPeloRowIdRespostaMontagem(ObterReqRotaPeloRowIdResMontRequest request)
        {
            ObterReqRotaPeloRowIdResMontResponse response = new ObterReqRotaPeloRowIdResMontResponse();
                
            try
            {
                // Checked before login, so a request with a null or empty rowid is rejected
                // without calling LoginWebService.
                if (String.IsNullOrEmpty(request.ROWID_RESPOSTA_MONTAGEM))
                    throw new Exception("RowId Resposta Montagem não informado");

                // Set before login so LoginWebService receives the request with hostname
                // validation on.
                request.VALIDAR_HOSTNAME = true;

                // fazer login
                LoginHelper.LoginWebService(request);

                // fazer operação
                RequisicaoRotaBLL requisicaoRotaBLL = new RequisicaoRotaBLL();

                var _Requisicao = requisicaoRotaBLL.ObterRequisicaoRotaPeloRowidRespostaMontagem(request.ROWID_RESPOSTA_MONTAGEM);

                // Unlike the coordinate operations, a record that is not found is reported as
                // RESULTADO false, with the searched rowid in MENSAGEM.
                if (_Requisicao != null)
                {
                    response.REQUISICAO_ROTA = RequisicaoRotaMap.Converter(_Requisicao);
                    response.RESULTADO = true;
                    response.MENSAGEM = "Requisicao Rota Obtida com sucesso";
                }
                else
                {
                    response.RESULTADO = false;
                    response.MENSAGEM = String.Format("Não Encontrado Requisicao de Rota pelo rowid da resposta de Montagem: {0}", request.ROWID_RESPOSTA_MONTAGEM);
                }
            }
            catch (Exception ex)
            {
                response.RESULTADO = false;
                response.MENSAGEM = ex.Message;
            }

            return response;
        }

        public ObterRespRotaPeloRowIdReqResponse ObterRespostaRotaPeloRowIdRequisicao(ObterRespRotaPeloRowIdReqRequest request)
        {
            ObterRespRotaPeloRowIdReqResponse response = new ObterRespRotaPeloRowIdReqResponse();

            try
            {
                // Same order as above: the rowid is validated first, and the exception thrown is
                // caught below and becomes MENSAGEM.
                if (String.IsNullOrEmpty(request.ROWID_REQUISICAO_ROTA))
                    throw new Exception("RowId Requisicao Rota não informado");

                request.VALIDAR_HOSTNAME = true;

                // fazer login
                LoginHelper.LoginWebService(request);

                // fazer operação
                RespostaRotaBLL respostaRotaBLL = new RespostaRotaBLL();

                var _Resposta = respostaRotaBLL.ObterRespostaRotaPeloRowidRequisicao(request.ROWID_REQUISICAO_ROTA);

                // A null result gives RESULTADO false and leaves RESPOSTA_ROTA unset. Only a found
                // record is mapped through RespostaRotaMap.
                if (_Resposta != null)
                {
                    response.RESPOSTA_ROTA = RespostaRotaMap.Converter(_Resposta);
                    response.RESULTADO = true;
                    response.MENSAGEM = "Resposta Rota Obtida com sucesso";
                }
                else
                {
                    response.RESULTADO = false;
                    response.MENSAGEM = String.Format("Não Encontrado Respoata de Rota pelo rowid da requisicao: {0}", request.ROWID_REQUISICAO_ROTA);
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
