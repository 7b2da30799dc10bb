/*
 * Holds a RequisicaoRotaDTO on BaseRequest, declaring no DataContract or DataMember attributes of
 * its own.
 */
using Target.RotaIn.DataTransferObjects.Rota;

namespace Target.RotaIn.RequestObject
{
    public class RoteirizarRequest : BaseRequest
    {
        public RequisicaoRotaDTO REQUISICAO_ROTA { get; set; }
    }
}
