/*
 * WCF service contract with two operations for TipoVeiculo, one returning a row version and one
 * receiving registrations. Both carry OperationContract and are exposed to clients.
 */
using System.ServiceModel;
using Target.RotaIn.ResponseObject;
using Target.RotaIn.RequestObject;

namespace Target.RotaIn.WebService.TipoVeiculo
{
    [ServiceContract]
    public interface ITipoVeiculoWS
    {
        [OperationContract]
        ObterRowVersionTipoVeiculoResponse ObterRowVersionTipoVeiculo(ObterRowVersionTipoVeiculoRequest request);

        [OperationContract]
        EnviarCadastroTipoVeiculoResponse EnviarCadastroTipoVeiculo(EnviarCadastroTipoVeiculoRequest request);
    }
}
