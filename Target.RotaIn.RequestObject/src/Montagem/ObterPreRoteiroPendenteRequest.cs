/*
 * Adds a single ROWID_REQUISICAO_MONTAGEM string, used as a row id key, to the inherited
 * BaseRequest fields.
 */
using System;
using System.Runtime.Serialization;

namespace Target.RotaIn.RequestObject.Montagem
{
    [DataContract]
    public class ObterPreRoteiroPendenteRequest : BaseRequest
    {
        [DataMember]
        public String ROWID_REQUISICAO_MONTAGEM { get; set; }
    }
}
