/*
 * Adds a ParamRespostaMontagemDTO and a RouteResponseMapLink to the BaseRequest fields, so one
 * request carries both the montagem response parameters and the MapLink route result together.
 */
using System.Runtime.Serialization;
using Target.RotaIn.APIMapasObject.MapLink;
using Target.RotaIn.DataTransferObjects.Montagem;
using Target.RotaIn.DataTransferObjects.PontoParada;
using Target.RotaIn.DataTransferObjects.Rota;

namespace Target.RotaIn.RequestObject.Montagem
{
    [DataContract]
    public class EnviarRespostaMontagemRequest : BaseRequest
    {
        [DataMember]
        public ParamRespostaMontagemDTO PARAMETROS_RESPOSTA_MONTAGEM { get; set; }

        [DataMember]
        public RouteResponseMapLink ROUTE_RESPONSE_MAPLINK { get; set; }

    }
}
