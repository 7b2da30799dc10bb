/*
 * Pairs a string ULTIMO_ROW_VERSION with an Int32 ID_TIPO_REQUISICAO; an unset integer is still
 * serialized, as 0.
 */
using System;
using System.Runtime.Serialization;

namespace Target.RotaIn.RequestObject
{
    [DataContract]
    public class ObterRespostaRotaRequest : BaseRequest
    {
        [DataMember]
        public String ULTIMO_ROW_VERSION { get; set; }
        
        [DataMember]
        public Int32 ID_TIPO_REQUISICAO { get; set; }
    }
}
