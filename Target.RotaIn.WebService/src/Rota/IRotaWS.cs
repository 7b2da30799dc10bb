/*
 * WCF service contract for Rota declaring three operations that send a request, fetch a response
 * and run Roteirizar. All three carry OperationContract and so are exposed to clients.
 */
using System.ServiceModel;
using Target.RotaIn.RequestObject;
using Target.RotaIn.ResponseObject;

namespace Target.RotaIn.WebService.Rota
{
    [ServiceContract]
    public interface IRotaWS
    {      
        [OperationContract]
        EnviarRequisicaoRotaResponse EnviarRequisicaoRota(EnviarRequisicaoRotaRequest request);

        [OperationContract]
        ObterRespostaRotaResponse ObterRespostaRota(ObterRespostaRotaRequest request);

        [OperationContract]
        RoteirizarResponse Roteirizar(RoteirizarRequest request);
    }
}
