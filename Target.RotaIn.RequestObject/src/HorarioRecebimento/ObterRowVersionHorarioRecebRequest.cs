/*
 * Declares no members of its own; only the BaseRequest fields are sent.
 */
using System.Runtime.Serialization;

namespace Target.RotaIn.RequestObject.HorarioRecebimento
{
    [DataContract]
    public class ObterRowVersionHorarioRecebRequest : BaseRequest
    {
    }
}
