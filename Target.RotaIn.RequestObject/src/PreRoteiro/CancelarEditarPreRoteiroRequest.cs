/*
 * Adds a single int ID_RESPOSTA_MONTAGEM; an unset value is sent as 0.
 */
using System.Runtime.Serialization;

namespace Target.RotaIn.RequestObject.PreRoteiro
{
    [DataContract]
    public class CancelarEditarPreRoteiroRequest : BaseRequest
    {
        [DataMember]
        public int ID_RESPOSTA_MONTAGEM { get; set; }
    }
}
