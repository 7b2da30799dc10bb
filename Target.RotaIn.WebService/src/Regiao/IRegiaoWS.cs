/*
 * WCF service contract with two operations, one returning a row version for Regiao and one
 * receiving Regiao registrations. Both are exposed because they carry OperationContract.
 */
using Target.RotaIn.ResponseObject.Regiao;
using Target.RotaIn.ResponseObject;
using System.ServiceModel;
using Target.RotaIn.RequestObject;

namespace Target.RotaIn.WebService.Regiao
{
    [ServiceContract]
    public interface IRegiaoWS
    {
        [OperationContract]
        ObterRowVersionRegiaoResponse ObterRowVersionRegiao(ObterRowVersionRegiaoRequest request);

        [OperationContract]
        EnviarCadastroRegiaoResponse EnviarCadastroRegiao(EnviarCadastroRegiaoRequest request);
    }
}
