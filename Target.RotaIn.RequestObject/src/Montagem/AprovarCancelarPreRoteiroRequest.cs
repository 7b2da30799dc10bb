/*
 * Carries one ID_RESPOSTA_MONTAGEM and an APROVADO flag whose true or false value selects the
 * outcome for that id.
 */
using System;
using System.Runtime.Serialization;

namespace Target.RotaIn.RequestObject.Montagem
{
    [DataContract]
    public class AprovarCancelarPreRoteiroRequest : BaseRequest
    {
        [DataMember]
        public Int32 ID_RESPOSTA_MONTAGEM { get; set; }

        [DataMember]
        public Boolean APROVADO { get; set; }
    }
}
