/*
 * Acts as the root of a route response, joining a list of ItemRouteSummary entries, one
 * RouteTotals object and a list of ItemSegDescription segments for deserialization. The lists are
 * exposed directly, so callers can add to or replace them, and each stays null when its member is
 * absent from the data.
 */
namespace Target.RotaIn.APIMapasObject.MapLink
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
[DataContractAttribute()]
public  class RouteResponseMapLink
{
    #region Private Variables
    private List<ItemRouteSummary> _routeSummary;
    private RouteTotals _routeTotals;
    private List<ItemSegDescription> _segDescription;
    #endregion
     [DataMemberAttribute()]
    public List<ItemRouteSummary> routeSummary
    {
        get
        {
            return _routeSummary;
        }
        set
        {
            _routeSummary = @value;
        }
    }
    
     [DataMemberAttribute()]
    public RouteTotals routeTotals
    {
        get
        {
            return _routeTotals;
        }
        set
        {
            _routeTotals = @value;
        }
    }
    
     [DataMemberAttribute()]
    public List<ItemSegDescription> segDescription
    {
        get
        {
            return _segDescription;
        }
        set
        {
            _segDescription = @value;
        }
    }
}
}
