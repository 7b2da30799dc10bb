/*
 * Defines the route service's request options, the result shapes it returns, and the unwrapped
 * message contracts for its operations. A request carries RouteOptions (details, vehicle, line
 * styling) together with a token. Replies come back as RouteInfo, RouteTotals or RouteSummary
 * lists, whose segments and summaries refer to City, TollFeeDetails and Point. Each message class
 * names its body element itself, so its Body object goes straight into the SOAP body under that
 * name.
 */
namespace Target.RotaIn.BLL.DataCenter.WsMapLinkRoute {
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    
    // Rest of the generated MapLink route client: the data contracts and the message contracts that
    // RouteStopAndPoint.cs and RouteSoapClient.cs do not hold. Members are in MapLink's schema order
    // (DataContractSerializer reads an element out of order as absent).
    
    [DataContract(Name="RouteOptions", Namespace="http://webservices.maplink2.com.br")]
    public partial class RouteOptions {
        /// <summary>
        /// Null members are omitted from the request, so an option left unset is not sent at all.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)] public RouteDetails routeDetails { get; set; }
        [DataMember(EmitDefaultValue=false, Order=1)] public Vehicle vehicle { get; set; }
        [DataMember(EmitDefaultValue=false, Order=2)] public List<RouteLine> routeLine { get; set; }
    }
    
    [DataContract(Name="RouteDetails", Namespace="http://webservices.maplink2.com.br")]
    public partial class RouteDetails {
        /// <summary>
        /// IsRequired on value types means these three are always written, so a default
        /// RouteDetails sends 0, 0 and false.
        /// </summary>
        [DataMember(IsRequired=true, Order=0)] public int descriptionType { get; set; }
        [DataMember(IsRequired=true, Order=1)] public int routeType { get; set; }
        [DataMember(IsRequired=true, Order=2)] public bool optimizeRoute { get; set; }
    }
    
    [DataContract(Name="Vehicle", Namespace="http://webservices.maplink2.com.br")]
    public partial class Vehicle {
        /// <summary>
        /// Always sent, so 0 goes out if nobody set it.
        /// </summary>
        [DataMember(IsRequired=true)] public int tollFeeCat { get; set; }
    }
    
    [DataContract(Name="RouteLine", Namespace="http://webservices.maplink2.com.br")]
    public partial class RouteLine {
        /// <summary>
        /// With no Order, the serializer writes members sorted by name: RGB, transparency, width.
        /// </summary>
        [DataMember(EmitDefaultValue=false)] public string RGB { get; set; }
        [DataMember(IsRequired=true)] public int transparency { get; set; }
        [DataMember(IsRequired=true)] public int width { get; set; }
    }
    
    [DataContract(Name="RouteInfo", Namespace="http://webservices.maplink2.com.br")]
    public partial class RouteInfo {
        /// <summary>
        /// Order values need only rise, not be contiguous: these are read in the sequence 2, 3, 4,
        /// and reply elements the class does not declare are skipped on read.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=2)] public List<SegmentDescription> segDescription { get; set; }
        [DataMember(EmitDefaultValue=false, Order=3)] public RouteTotals routeTotals { get; set; }
        [DataMember(EmitDefaultValue=false, Order=4)] public List<RouteSummary> routeSummary { get; set; }
    }
    
    [DataContract(Name="RouteTotals", Namespace="http://webservices.maplink2.com.br")]
    public partial class RouteTotals {
        /// <summary>
        /// totalDistance and totalCost must be in the reply or deserialization throws; totalTime
        /// stays the string the service sends.
        /// </summary>
        [DataMember(IsRequired=true, Order=0)] public double totalDistance { get; set; }
        [DataMember(EmitDefaultValue=false, Order=1)] public string totalTime { get; set; }
        [DataMember(IsRequired=true, Order=5)] public double totalCost { get; set; }
    }
    
    [DataContract(Name="RouteSummary", Namespace="http://webservices.maplink2.com.br")]
    public partial class RouteSummary {
        /// <summary>
        /// Sorted by name: description, distance, point.
        /// </summary>
        [DataMember(EmitDefaultValue=false)] public string description { get; set; }
        [DataMember(IsRequired=true)] public double distance { get; set; }
        [DataMember(EmitDefaultValue=false)] public Point point { get; set; }
    }
    
    [DataContract(Name="SegmentDescription", Namespace="http://webservices.maplink2.com.br")]
    public partial class SegmentDescription {
        /// <summary>
        /// The gap from 1 to 4 is harmless, since only relative order matters: command,
        /// description, city, tollFee, tollFeeDetails, roadType, distance, cumulativeDistance,
        /// point.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)] public string command { get; set; }
        [DataMember(EmitDefaultValue=false, Order=1)] public string description { get; set; }
        [DataMember(EmitDefaultValue=false, Order=4)] public City city { get; set; }
        [DataMember(EmitDefaultValue=false, Order=5)] public string tollFee { get; set; }
        [DataMember(EmitDefaultValue=false, Order=6)] public TollFeeDetails tollFeeDetails { get; set; }
        [DataMember(EmitDefaultValue=false, Order=7)] public string roadType { get; set; }
        /// <summary>
        /// Both distances are required doubles, so a single segment without them fails the whole
        /// reply.
        /// </summary>
        [DataMember(IsRequired=true, Order=8)] public double distance { get; set; }
        [DataMember(IsRequired=true, Order=9)] public double cumulativeDistance { get; set; }
        [DataMember(EmitDefaultValue=false, Order=10)] public Point point { get; set; }
    }
    
    [DataContract(Name="City", Namespace="http://webservices.maplink2.com.br")]
    public partial class City {
        /// <summary>
        /// Same contract name and namespace as the address client's City, but a separate C# type,
        /// so the two can't be used in place of each other.
        /// </summary>
        [DataMember(EmitDefaultValue=false)] public string name { get; set; }
        [DataMember(EmitDefaultValue=false)] public string state { get; set; }
    }
    
    [DataContract(Name="TollFeeDetails", Namespace="http://webservices.maplink2.com.br")]
    public partial class TollFeeDetails {
        [DataMember(EmitDefaultValue=false)] public string address { get; set; }
        [DataMember(EmitDefaultValue=false)] public string concession { get; set; }
        [DataMember(EmitDefaultValue=false)] public string direction { get; set; }
        [DataMember(EmitDefaultValue=false)] public string name { get; set; }
        [DataMember(EmitDefaultValue=false)] public string phone { get; set; }
        /// <summary>
        /// Sorted by name, the two required doubles sit between phone and state.
        /// </summary>
        [DataMember(IsRequired=true)] public double price { get; set; }
        [DataMember(IsRequired=true)] public double pricePerAxle { get; set; }
        [DataMember(EmitDefaultValue=false)] public string state { get; set; }
    }
    
    // Types of the uncalled operations: no member is read.
    [DataContract(Name="MapOptions", Namespace="http://webservices.maplink2.com.br")]
    public partial class MapOptions { }
    
    [DataContract(Name="RouteArray", Namespace="http://webservices.maplink2.com.br")]
    public partial class RouteArray { }
    
    [DataContract(Name="AlternativeRouteInfo", Namespace="http://webservices.maplink2.com.br")]
    public partial class AlternativeRouteInfo { }
    
    [DataContract(Name="MultiRoute", Namespace="http://webservices.maplink2.com.br")]
    public partial class MultiRoute { }
    
    [DataContract(Name="MultiRouteRequest", Namespace="http://webservices.maplink2.com.br")]
    public partial class MultiRouteRequest { }
    
    /// <summary>
    /// IsWrapped=false adds no wrapper element, so the body member named getRouteTotals is itself
    /// the operation element, holding rs, ro and token in that order.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getRouteTotalsRequest {
        [MessageBodyMember(Namespace="http://webservices.maplink2.com.br", Name="getRouteTotals", Order=0)]
        public getRouteTotalsRequestBody Body;
    }
    
    [DataContract(Namespace="http://webservices.maplink2.com.br")]
    public class getRouteTotalsRequestBody {
        /// <summary>
        /// A null list is left out of the message, while an empty list is still sent as an empty
        /// element.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)] public List<RouteStop> rs;
        [DataMember(EmitDefaultValue=false, Order=1)] public RouteOptions ro;
        [DataMember(EmitDefaultValue=false, Order=2)] public string token;
    }
    
    [MessageContract(IsWrapped=false)]
    public class getRouteTotalsResponse {
        [MessageBodyMember(Namespace="http://webservices.maplink2.com.br", Name="getRouteTotalsResponse", Order=0)]
        public getRouteTotalsResponseBody Body;
    }
    
    [DataContract(Namespace="http://webservices.maplink2.com.br")]
    public class getRouteTotalsResponseBody {
        /// <summary>
        /// Null when the reply has no result element, since members with EmitDefaultValue=false are
        /// optional on read.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)] public RouteTotals getRouteTotalsResult;
    }
    
    [MessageContract(IsWrapped=false)]
    public class GetRouteTotalsBatchRequest {
        [MessageBodyMember(Namespace="http://webservices.maplink2.com.br", Name="GetRouteTotalsBatch", Order=0)]
        public GetRouteTotalsBatchRequestBody Body;
    }
    
    [DataContract(Namespace="http://webservices.maplink2.com.br")]
    public class GetRouteTotalsBatchRequestBody {
        /// <summary>
        /// RouteArray declares no data members, so each entry is serialized as an empty element.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)] public List<RouteArray> ra;
        [DataMember(EmitDefaultValue=false, Order=1)] public RouteOptions ro;
        [DataMember(EmitDefaultValue=false, Order=2)] public string token;
    }
    
    [MessageContract(IsWrapped=false)]
    public class GetRouteTotalsBatchResponse {
        [MessageBodyMember(Namespace="http://webservices.maplink2.com.br", Name="GetRouteTotalsBatchResponse", Order=0)]
        public GetRouteTotalsBatchResponseBody Body;
    }
    
    [DataContract(Namespace="http://webservices.maplink2.com.br")]
    public class GetRouteTotalsBatchResponseBody {
        /// <summary>
        /// The batch reply is read as a list of RouteTotals, each with the same required fields as
        /// a single result.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)] public List<RouteTotals> GetRouteTotalsBatchResult;
    }
    
    /// <summary>
    /// AlternativeRouteInfo has no members, so the content of this result is dropped on read and
    /// only its presence survives.
    /// </summary>
    [DataContract(Namespace="http://webservices.maplink2.com.br")]
    public class getRouteWithAlternativesResponseBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public AlternativeRouteInfo getRouteWithAlternativesResult;
    }
    
    /// <summary>
    /// Same unwrapped pattern: the body member's name, getMultiRoute, is the element the service
    /// receives.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getMultiRouteRequest {
        [MessageBodyMember(Namespace="http://webservices.maplink2.com.br", Name="getMultiRoute", Order=0)]
        public getMultiRouteRequestBody Body;
    }
    
    [DataContract(Namespace="http://webservices.maplink2.com.br")]
    public class getMultiRouteResponseBody {
        /// <summary>
        /// MultiRoute has no members, so this result holds nothing the caller can read.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)] public MultiRoute getMultiRouteResult;
    }
    
    [MessageContract(IsWrapped=false)]
    public class getRouteSummaryRequest {
        /// <summary>
        /// The body member is sent under the element name getRouteSummary.
        /// </summary>
        [MessageBodyMember(Namespace="http://webservices.maplink2.com.br", Name="getRouteSummary", Order=0)]
        public getRouteSummaryRequestBody Body;
    }
    
    [MessageContract(IsWrapped=false)]
    public class getRouteSummaryResponse {
        [MessageBodyMember(Namespace="http://webservices.maplink2.com.br", Name="getRouteSummaryResponse", Order=0)]
        public getRouteSummaryResponseBody Body;
    }
    
    [DataContract(Namespace="http://webservices.maplink2.com.br")]
    public class getRouteSummaryResponseBody {
        /// <summary>
        /// Each entry is a RouteSummary with a description, a required distance and an optional
        /// point.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)] public List<RouteSummary> getRouteSummaryResult;
    }
    
    [MessageContract(IsWrapped=false)]
    public class getRouteWithMapRequest {
        /// <summary>
        /// The body member is sent under the element name getRouteWithMap.
        /// </summary>
        [MessageBodyMember(Namespace="http://webservices.maplink2.com.br", Name="getRouteWithMap", Order=0)]
        public getRouteWithMapRequestBody Body;
    }
    
    [DataContract(Namespace="http://webservices.maplink2.com.br")]
    public class getRouteWithMapResponseBody {
        /// <summary>
        /// The result is the RouteInfo carrying segments, totals and summaries.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)] public RouteInfo getRouteWithMapResult;
    }
}
