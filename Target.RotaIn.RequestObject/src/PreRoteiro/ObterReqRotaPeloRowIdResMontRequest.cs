/*
 * Adds one ROWID_RESPOSTA_MONTAGEM string key to the inherited BaseRequest fields.
 */
using System;
using System.Runtime.Serialization;

namespace Target.RotaIn.RequestObject.PreRoteiro
{
    [DataContract]
    public class ObterReqRotaPeloRowIdResMontRequest : BaseRequest
    {
        [DataMember]
        public String ROWID_RESPOSTA_MONTAGEM { get; set; }
    }
}
