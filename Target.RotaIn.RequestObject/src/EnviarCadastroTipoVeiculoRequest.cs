/*
 * Adds a list of TipoVeiculoDTO, serialized as CADASTROS_TIPOS_VEICULOS, to the inherited
 * BaseRequest fields, so one request carries several records.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using Target.RotaIn.DataTransferObjects.TipoVeiculo;

namespace Target.RotaIn.RequestObject
{
    [DataContract]
    public class EnviarCadastroTipoVeiculoRequest : BaseRequest
    {
        [DataMember]
        public List<TipoVeiculoDTO> CADASTROS_TIPOS_VEICULOS { get; set; }
    }
}
