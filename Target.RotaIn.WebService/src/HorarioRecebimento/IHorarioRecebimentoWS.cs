/*
 * WCF service contract implemented by HorarioRecebimentoWS. It pairs a row version query with a
 * submission of HorarioRecebimento records, and both methods carry OperationContract, so both are
 * exposed to clients.
 */
using Target.RotaIn.RequestObject.HorarioRecebimento;
using Target.RotaIn.ResponseObject.HorarioRecebimento;
using System.ServiceModel;

namespace Target.RotaIn.WebService.HorarioRecebimento
{
    [ServiceContract]
    public interface IHorarioRecebimentoWS
    {
        [OperationContract]
        ObterRowVersionHorarioRecebResponse ObterRowVersionHorarioRecebimento(ObterRowVersionHorarioRecebRequest request);

        [OperationContract]
        EnviarCadastroHorarioRecebResponse EnviarCadastroHorarioRecebimento(EnviarCadastroHorarioRecebRequest request);
    }
}
