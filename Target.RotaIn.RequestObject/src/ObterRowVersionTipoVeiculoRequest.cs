/*
 * Empty subclass, so only the inherited BaseRequest data members are serialized.
 */
using System.Runtime.Serialization;

namespace Target.RotaIn.RequestObject
{
    [DataContract]
    public class ObterRowVersionTipoVeiculoRequest : BaseRequest
    {
    }
}
