/*
 * WCF service contract with two operations, one sending a Montagem request and one fetching a
 * Montagem response. Only methods marked OperationContract are exposed.
 */
using Target.RotaIn.ResponseObject.Montagem;
using Target.RotaIn.RequestObject.Montagem;
using System.ServiceModel;

namespace Target.RotaIn.WebService.Montagem
{
    [ServiceContract]
    public interface IMontagemWS
    {
        [OperationContract]
        EnviarRequisicaoMontagemResponse EnviarRequisicaoMontagem(EnviarRequisicaoMontagemRequest request);

        [OperationContract]
        ObterRespostaMontagemResponse ObterRespostaMontagem(ObterRespostaMontagemRequest request);
    }
}
