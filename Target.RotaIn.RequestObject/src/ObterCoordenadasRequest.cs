/*
 * Same member shape as EnviarRequisicaoCoordRequest: one RequisicaoCoordenadaDTO serialized as
 * REQUISICAO_COORDENADA.
 */
using System.Runtime.Serialization;
using Target.RotaIn.DataTransferObjects.Endereco;

namespace Target.RotaIn.RequestObject
{
    [DataContract]
    public class ObterCoordenadasRequest : BaseRequest
    {
        [DataMember]
        public RequisicaoCoordenadaDTO REQUISICAO_COORDENADA { get; set; }
    }
}
