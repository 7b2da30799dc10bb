/*
 * Like ObterRequisicaoMontagemRequest, but keys the request by an Int32 ID_REQUISICAO instead of a
 * string row id.
 */
using System;
using System.Runtime.Serialization;

namespace Target.RotaIn.RequestObject
{
    [DataContract]
    public class ObterRequisicaoRotaRequest : BaseRequest
    {
        [DataMember]
        public Int32 ID_REQUISICAO { get; set; }

        [DataMember]
        public String USUARIO { get; set; }
    }
}
