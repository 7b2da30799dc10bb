namespace Target.RotaIn.BLL.DataCenter.WsMapLinkRoute {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://webservices.maplink2.com.br", ConfigurationName="WsMapLinkRoute.RouteSoap")]
    public interface RouteSoap {
        
        // CODEGEN: Generating message contract since element name getRouteTotals from namespace http://webservices.maplink2.com.br is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.maplink2.com.br/getRouteTotals", ReplyAction="*")]
        getRouteTotalsResponse getRouteTotals(getRouteTotalsRequest request);
        
        // CODEGEN: Generating message contract since element name getRouteTotalsRequests from namespace http://webservices.maplink2.com.br is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.maplink2.com.br/GetRouteTotalsBatch", ReplyAction="*")]
        GetRouteTotalsBatchResponse GetRouteTotalsBatch(GetRouteTotalsBatchRequest request);
        
        // CODEGEN: Generating message contract since element name getRouteWithAlternatives from namespace http://webservices.maplink2.com.br is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.maplink2.com.br/getRouteWithAlternatives", ReplyAction="*")]
        getRouteWithAlternativesResponse getRouteWithAlternatives(getRouteWithAlternativesRequest request);
        
        // CODEGEN: Generating message contract since element name getMultiRoute from namespace http://webservices.maplink2.com.br is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.maplink2.com.br/getMultiRoute", ReplyAction="*")]
        getMultiRouteResponse getMultiRoute(getMultiRouteRequest request);
        
        // CODEGEN: Generating message contract since element name getRoute from namespace http://webservices.maplink2.com.br is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.maplink2.com.br/getRoute", ReplyAction="*")]
        getRouteResponse getRoute(getRouteRequest request);
        
        // CODEGEN: Generating message contract since element name getRouteSummary from namespace http://webservices.maplink2.com.br is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.maplink2.com.br/getRouteSummary", ReplyAction="*")]
        getRouteSummaryResponse getRouteSummary(getRouteSummaryRequest request);
        
        // CODEGEN: Generating message contract since element name getRouteDescription from namespace http://webservices.maplink2.com.br is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.maplink2.com.br/getRouteDescription", ReplyAction="*")]
        getRouteDescriptionResponse getRouteDescription(getRouteDescriptionRequest request);
        
        // CODEGEN: Generating message contract since element name getRouteWithMap from namespace http://webservices.maplink2.com.br is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://webservices.maplink2.com.br/getRouteWithMap", ReplyAction="*")]
        getRouteWithMapResponse getRouteWithMap(getRouteWithMapRequest request);
    }
}
