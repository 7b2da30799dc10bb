/*
 * Wraps one RequisicaoCoordenadaDTO as REQUISICAO_COORDENADA; ObterCoordenadasRequest declares
 * exactly the same member shape.
 */
using System.Runtime.Serialization;
using Target.RotaIn.DataTransferObjects.Endereco;

namespace Target.RotaIn.RequestObject
{
    [DataContract]
    public class EnviarRequisicaoCoordRequest : BaseRequest
    {
        [DataMember]
        public RequisicaoCoordenadaDTO REQUISICAO_COORDENADA { get; set; }
    }
}
