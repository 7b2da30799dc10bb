/*
 * Adds only ULTIMO_ROW_VERSION, a row version kept as a string, to the BaseRequest fields.
 */
using System;
using System.Runtime.Serialization;

namespace Target.RotaIn.RequestObject
{
    [DataContract]
    public class ObterRespostaCoordenadaRequest : BaseRequest
    {
        [DataMember]
        public String ULTIMO_ROW_VERSION { get; set; }
    }
}
