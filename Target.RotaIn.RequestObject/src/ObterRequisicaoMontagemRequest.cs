/*
 * Adds a ROWID_REQUISICAO string key and a USUARIO string to the inherited BaseRequest fields.
 */
using System;
using System.Runtime.Serialization;

namespace Target.RotaIn.RequestObject
{
    [DataContract]
    public class ObterRequisicaoMontagemRequest : BaseRequest
    {
        [DataMember]
        public String ROWID_REQUISICAO { get; set; }

        [DataMember]
        public String USUARIO { get; set; }
    }
}
