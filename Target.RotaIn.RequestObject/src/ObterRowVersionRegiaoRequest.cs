/*
 * No members of its own; the request is just the BaseRequest fields.
 */
using System.Runtime.Serialization;

namespace Target.RotaIn.RequestObject
{
    [DataContract]
    public class ObterRowVersionRegiaoRequest : BaseRequest
    {
    }
}
