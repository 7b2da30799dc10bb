/*
 * Adds a single ControleSessaoDTO, serialized as the CONTROLE_SESSAO data member, to the inherited
 * BaseRequest fields.
 */
using System.Runtime.Serialization;
using Target.RotaIn.DataTransferObjects.ControleSessao;

namespace Target.RotaIn.RequestObject.ControleSessao
{
    [DataContract]
    public class RegistrarSessaoAtivaRequest : BaseRequest
    {
        [DataMember]
        public ControleSessaoDTO CONTROLE_SESSAO { get; set; }
    }
}
