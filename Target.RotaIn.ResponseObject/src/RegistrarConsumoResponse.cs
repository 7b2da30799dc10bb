/*
 * Adds no members, so only the inherited result flag and message are serialized.
 */
using System.Runtime.Serialization;

namespace Target.RotaIn.ResponseObject
{
    [DataContract]
    public class RegistrarConsumoResponse : BaseResponse
    {
    }
}
