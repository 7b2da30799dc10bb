/*
 * Adds an Int32 ID_REQUISICAO, a USUARIO string and a RouteResponseMapLink to the BaseRequest
 * fields, tying a MapLink route response to one request id.
 */
using System;
using System.Runtime.Serialization;
using Target.RotaIn.APIMapasObject.MapLink;
using Target.RotaIn.DataTransferObjects.PontoParada;
using Target.RotaIn.DataTransferObjects.Rota;

namespace Target.RotaIn.RequestObject
{
    [DataContract]
    public class EnviarRespostaRotaRequest : BaseRequest
    {
        [DataMember]
        public Int32 ID_REQUISICAO { get; set; }

        [DataMember]
        public String USUARIO { get; set; }

        [DataMember]
        public RouteResponseMapLink ROUTE_RESPONSE_MAPLINK { get; set; }

        /// <summary>
        /// Nullable, so a message without this member deserializes to null rather than false.
        /// </summary>
        [DataMember]
        public Nullable<Boolean> ArcGIS { get; set; }
    }
}
