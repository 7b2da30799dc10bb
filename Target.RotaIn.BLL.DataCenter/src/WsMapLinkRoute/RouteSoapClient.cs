namespace Target.RotaIn.BLL.DataCenter.WsMapLinkRoute {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getRouteWithAlternativesRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.maplink2.com.br", Name="getRouteWithAlternatives", Order=0)]
        public getRouteWithAlternativesRequestBody Body;
        
        public getRouteWithAlternativesRequest() {
        }
        
        public getRouteWithAlternativesRequest(getRouteWithAlternativesRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://webservices.maplink2.com.br")]
    public class getRouteWithAlternativesRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public System.Collections.Generic.List<RouteStop> rs;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public RouteOptions ro;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string token;
        
        public getRouteWithAlternativesRequestBody() {
        }
        
        public getRouteWithAlternativesRequestBody(System.Collections.Generic.List<RouteStop> rs, RouteOptions ro, string token) {
            this.rs = rs;
            this.ro = ro;
            this.token = token;
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getRouteWithAlternativesResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.maplink2.com.br", Name="getRouteWithAlternativesResponse", Order=0)]
        public getRouteWithAlternativesResponseBody Body;
        
        public getRouteWithAlternativesResponse() {
        }
        
        public getRouteWithAlternativesResponse(getRouteWithAlternativesResponseBody Body) {
            this.Body = Body;
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://webservices.maplink2.com.br")]
    public class getMultiRouteRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public System.Collections.Generic.List<MultiRouteRequest> request;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public RouteOptions ro;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string token;
        
        public getMultiRouteRequestBody() {
        }
        
        public getMultiRouteRequestBody(System.Collections.Generic.List<MultiRouteRequest> request, RouteOptions ro, string token) {
            this.request = request;
            this.ro = ro;
            this.token = token;
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getMultiRouteResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.maplink2.com.br", Name="getMultiRouteResponse", Order=0)]
        public getMultiRouteResponseBody Body;
        
        public getMultiRouteResponse() {
        }
        
        public getMultiRouteResponse(getMultiRouteResponseBody Body) {
            this.Body = Body;
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getRouteRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.maplink2.com.br", Name="getRoute", Order=0)]
        public getRouteRequestBody Body;
        
        public getRouteRequest() {
        }
        
        public getRouteRequest(getRouteRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://webservices.maplink2.com.br")]
    public class getRouteRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public System.Collections.Generic.List<RouteStop> rs;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public RouteOptions ro;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string token;
        
        public getRouteRequestBody() {
        }
        
        public getRouteRequestBody(System.Collections.Generic.List<RouteStop> rs, RouteOptions ro, string token) {
            this.rs = rs;
            this.ro = ro;
            this.token = token;
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getRouteResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.maplink2.com.br", Name="getRouteResponse", Order=0)]
        public getRouteResponseBody Body;
        
        public getRouteResponse() {
        }
        
        public getRouteResponse(getRouteResponseBody Body) {
            this.Body = Body;
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://webservices.maplink2.com.br")]
    public class getRouteResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public RouteInfo getRouteResult;
        
        public getRouteResponseBody() {
        }
        
        public getRouteResponseBody(RouteInfo getRouteResult) {
            this.getRouteResult = getRouteResult;
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://webservices.maplink2.com.br")]
    public class getRouteSummaryRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public System.Collections.Generic.List<RouteStop> rs;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public RouteOptions ro;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string token;
        
        public getRouteSummaryRequestBody() {
        }
        
        public getRouteSummaryRequestBody(System.Collections.Generic.List<RouteStop> rs, RouteOptions ro, string token) {
            this.rs = rs;
            this.ro = ro;
            this.token = token;
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getRouteDescriptionRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.maplink2.com.br", Name="getRouteDescription", Order=0)]
        public getRouteDescriptionRequestBody Body;
        
        public getRouteDescriptionRequest() {
        }
        
        public getRouteDescriptionRequest(getRouteDescriptionRequestBody Body) {
            this.Body = Body;
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://webservices.maplink2.com.br")]
    public class getRouteDescriptionRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public System.Collections.Generic.List<RouteStop> rs;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public RouteOptions ro;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string token;
        
        public getRouteDescriptionRequestBody() {
        }
        
        public getRouteDescriptionRequestBody(System.Collections.Generic.List<RouteStop> rs, RouteOptions ro, string token) {
            this.rs = rs;
            this.ro = ro;
            this.token = token;
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getRouteDescriptionResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.maplink2.com.br", Name="getRouteDescriptionResponse", Order=0)]
        public getRouteDescriptionResponseBody Body;
        
        public getRouteDescriptionResponse() {
        }
        
        public getRouteDescriptionResponse(getRouteDescriptionResponseBody Body) {
            this.Body = Body;
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://webservices.maplink2.com.br")]
    public class getRouteDescriptionResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public System.Collections.Generic.List<SegmentDescription> getRouteDescriptionResult;
        
        public getRouteDescriptionResponseBody() {
        }
        
        public getRouteDescriptionResponseBody(System.Collections.Generic.List<SegmentDescription> getRouteDescriptionResult) {
            this.getRouteDescriptionResult = getRouteDescriptionResult;
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://webservices.maplink2.com.br")]
    public class getRouteWithMapRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public System.Collections.Generic.List<RouteStop> rs;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public RouteOptions ro;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public MapOptions mo;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string token;
        
        public getRouteWithMapRequestBody() {
        }
        
        public getRouteWithMapRequestBody(System.Collections.Generic.List<RouteStop> rs, RouteOptions ro, MapOptions mo, string token) {
            this.rs = rs;
            this.ro = ro;
            this.mo = mo;
            this.token = token;
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getRouteWithMapResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.maplink2.com.br", Name="getRouteWithMapResponse", Order=0)]
        public getRouteWithMapResponseBody Body;
        
        public getRouteWithMapResponse() {
        }
        
        public getRouteWithMapResponse(getRouteWithMapResponseBody Body) {
            this.Body = Body;
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RouteSoapClient : System.ServiceModel.ClientBase<RouteSoap>, RouteSoap {
        
        public RouteSoapClient() {
        }
        
        public RouteSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public RouteSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RouteSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RouteSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getRouteTotalsResponse RouteSoap.getRouteTotals(getRouteTotalsRequest request) {
            return base.Channel.getRouteTotals(request);
        }
        
        public RouteTotals getRouteTotals(System.Collections.Generic.List<RouteStop> rs, RouteOptions ro, string token) {
            getRouteTotalsRequest inValue = new getRouteTotalsRequest();
            inValue.Body = new getRouteTotalsRequestBody();
            inValue.Body.rs = rs;
            inValue.Body.ro = ro;
            inValue.Body.token = token;
            getRouteTotalsResponse retVal = ((RouteSoap)(this)).getRouteTotals(inValue);
            return retVal.Body.getRouteTotalsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRouteTotalsBatchResponse RouteSoap.GetRouteTotalsBatch(GetRouteTotalsBatchRequest request) {
            return base.Channel.GetRouteTotalsBatch(request);
        }
        
        public System.Collections.Generic.List<RouteTotals> GetRouteTotalsBatch(System.Collections.Generic.List<RouteArray> ra, RouteOptions ro, string token) {
            GetRouteTotalsBatchRequest inValue = new GetRouteTotalsBatchRequest();
            inValue.Body = new GetRouteTotalsBatchRequestBody();
            inValue.Body.ra = ra;
            inValue.Body.ro = ro;
            inValue.Body.token = token;
            GetRouteTotalsBatchResponse retVal = ((RouteSoap)(this)).GetRouteTotalsBatch(inValue);
            return retVal.Body.GetRouteTotalsBatchResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getRouteWithAlternativesResponse RouteSoap.getRouteWithAlternatives(getRouteWithAlternativesRequest request) {
            return base.Channel.getRouteWithAlternatives(request);
        }
        
        public AlternativeRouteInfo getRouteWithAlternatives(System.Collections.Generic.List<RouteStop> rs, RouteOptions ro, string token) {
            getRouteWithAlternativesRequest inValue = new getRouteWithAlternativesRequest();
            inValue.Body = new getRouteWithAlternativesRequestBody();
            inValue.Body.rs = rs;
            inValue.Body.ro = ro;
            inValue.Body.token = token;
            getRouteWithAlternativesResponse retVal = ((RouteSoap)(this)).getRouteWithAlternatives(inValue);
            return retVal.Body.getRouteWithAlternativesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getMultiRouteResponse RouteSoap.getMultiRoute(getMultiRouteRequest request) {
            return base.Channel.getMultiRoute(request);
        }
        
        public MultiRoute getMultiRoute(System.Collections.Generic.List<MultiRouteRequest> request, RouteOptions ro, string token) {
            getMultiRouteRequest inValue = new getMultiRouteRequest();
            inValue.Body = new getMultiRouteRequestBody();
            inValue.Body.request = request;
            inValue.Body.ro = ro;
            inValue.Body.token = token;
            getMultiRouteResponse retVal = ((RouteSoap)(this)).getMultiRoute(inValue);
            return retVal.Body.getMultiRouteResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getRouteResponse RouteSoap.getRoute(getRouteRequest request) {
            return base.Channel.getRoute(request);
        }
        
        public RouteInfo getRoute(System.Collections.Generic.List<RouteStop> rs, RouteOptions ro, string token) {
            getRouteRequest inValue = new getRouteRequest();
            inValue.Body = new getRouteRequestBody();
            inValue.Body.rs = rs;
            inValue.Body.ro = ro;
            inValue.Body.token = token;
            getRouteResponse retVal = ((RouteSoap)(this)).getRoute(inValue);
            return retVal.Body.getRouteResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getRouteSummaryResponse RouteSoap.getRouteSummary(getRouteSummaryRequest request) {
            return base.Channel.getRouteSummary(request);
        }
        
        public System.Collections.Generic.List<RouteSummary> getRouteSummary(System.Collections.Generic.List<RouteStop> rs, RouteOptions ro, string token) {
            getRouteSummaryRequest inValue = new getRouteSummaryRequest();
            inValue.Body = new getRouteSummaryRequestBody();
            inValue.Body.rs = rs;
            inValue.Body.ro = ro;
            inValue.Body.token = token;
            getRouteSummaryResponse retVal = ((RouteSoap)(this)).getRouteSummary(inValue);
            return retVal.Body.getRouteSummaryResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getRouteDescriptionResponse RouteSoap.getRouteDescription(getRouteDescriptionRequest request) {
            return base.Channel.getRouteDescription(request);
        }
        
        public System.Collections.Generic.List<SegmentDescription> getRouteDescription(System.Collections.Generic.List<RouteStop> rs, RouteOptions ro, string token) {
            getRouteDescriptionRequest inValue = new getRouteDescriptionRequest();
            inValue.Body = new getRouteDescriptionRequestBody();
            inValue.Body.rs = rs;
            inValue.Body.ro = ro;
            inValue.Body.token = token;
            getRouteDescriptionResponse retVal = ((RouteSoap)(this)).getRouteDescription(inValue);
            return retVal.Body.getRouteDescriptionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getRouteWithMapResponse RouteSoap.getRouteWithMap(getRouteWithMapRequest request) {
            return base.Channel.getRouteWithMap(request);
        }
        
        public RouteInfo getRouteWithMap(System.Collections.Generic.List<RouteStop> rs, RouteOptions ro, MapOptions mo, string token) {
            getRouteWithMapRequest inValue = new getRouteWithMapRequest();
            inValue.Body = new getRouteWithMapRequestBody();
            inValue.Body.rs = rs;
            inValue.Body.ro = ro;
            inValue.Body.mo = mo;
            inValue.Body.token = token;
            getRouteWithMapResponse retVal = ((RouteSoap)(this)).getRouteWithMap(inValue);
            return retVal.Body.getRouteWithMapResult;
        }
    }
}
