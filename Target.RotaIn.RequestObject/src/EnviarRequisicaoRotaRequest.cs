/*
 * Wraps one RequisicaoRotaDTO as REQUISICAO_ROTA; RoteirizarRequest holds the same property but
 * without data contract attributes.
 */
using System.Runtime.Serialization;
using Target.RotaIn.DataTransferObjects.Rota;

namespace Target.RotaIn.RequestObject
{
    [DataContract]
    public class EnviarRequisicaoRotaRequest : BaseRequest
    {
        [DataMember]
        public RequisicaoRotaDTO REQUISICAO_ROTA { get; set; }
    }
}
