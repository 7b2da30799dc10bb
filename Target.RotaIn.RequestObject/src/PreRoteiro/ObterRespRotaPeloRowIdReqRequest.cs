/*
 * Adds one ROWID_REQUISICAO_ROTA string key to the inherited BaseRequest fields.
 */
using System;
using System.Runtime.Serialization;

namespace Target.RotaIn.RequestObject.PreRoteiro
{
    [DataContract]
    public class ObterRespRotaPeloRowIdReqRequest : BaseRequest
    {
        [DataMember]
        public String ROWID_REQUISICAO_ROTA { get; set; }
    }
}
