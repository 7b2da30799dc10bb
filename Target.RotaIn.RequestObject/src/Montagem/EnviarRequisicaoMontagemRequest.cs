/*
 * Wraps one RequisicaoMontagemDTO as REQUISICAO_MONTAGEM on top of the inherited BaseRequest
 * fields.
 */
using System.Runtime.Serialization;
using Target.RotaIn.DataTransferObjects.Montagem;

namespace Target.RotaIn.RequestObject.Montagem
{
    [DataContract]
    public class EnviarRequisicaoMontagemRequest : BaseRequest
    {
        [DataMember]
        public RequisicaoMontagemDTO REQUISICAO_MONTAGEM { get; set; }
    }
}
