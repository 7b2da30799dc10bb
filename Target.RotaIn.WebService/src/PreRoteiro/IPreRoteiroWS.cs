/*
 * WCF service contract implemented by PreRoteiroWS. Both operations look up one record by a rowid
 * supplied in the request, and both are exposed through OperationContract.
 */
using Target.RotaIn.RequestObject.PreRoteiro;
using Target.RotaIn.ResponseObject.PreRoteiro;
using System.ServiceModel;

namespace Target.RotaIn.WebService.PreRoteiro
{
    [ServiceContract]
    public interface IPreRoteiroWS
    {
        [OperationContract]
        ObterReqRotaPeloRowIdResMontResponse ObterRequisicaoRotaPeloRowIdRespostaMontagem(ObterReqRotaPeloRowIdResMontRequest request);

        [OperationContract]
        ObterRespRotaPeloRowIdReqResponse ObterRespostaRotaPeloRowIdRequisicao(ObterRespRotaPeloRowIdReqRequest request);
    }
}
