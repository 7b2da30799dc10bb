/*
 * WCF service contract implemented by CoordenadaWS. Its three methods carry OperationContract,
 * which is what exposes them to clients, so any new method needs that attribute too.
 */
using Target.RotaIn.ResponseObject;
using Target.RotaIn.RequestObject;
using System.ServiceModel;

namespace Target.RotaIn.WebService.Coordenada
{
    [ServiceContract]
    public interface ICoordenadaWS
    {
        [OperationContract]
        ObterCoordenadasResponse ObterCoordenadas(ObterCoordenadasRequest request);

        [OperationContract]
        ObterRespostaCoordenadaResponse ObterRespostaCoordenada(ObterRespostaCoordenadaRequest request);

        [OperationContract]
        EnviarRequisicaoCoordResponse EnviarRequisicaoCoordenada(EnviarRequisicaoCoordRequest request);
    }
}
