/*
 * Adds a list of RegiaoDTO, serialized as CADASTROS_REGIOES, to the inherited BaseRequest fields,
 * so one request carries several records.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using Target.RotaIn.DataTransferObjects.Regiao;

namespace Target.RotaIn.RequestObject
{
    [DataContract]
    public class EnviarCadastroRegiaoRequest : BaseRequest
    {
        [DataMember]
        public List<RegiaoDTO> CADASTROS_REGIOES { get; set; }
    }
}
