/*
 * Pairs a map address string with an Extent of decimal bounds; both serialize under their property
 * names, and a missing extent leaves the reference null rather than an empty Extent.
 */
namespace Target.RotaIn.APIMapasObject.MapLink
{
    using System.Runtime.Serialization;
[DataContractAttribute()]
public  class MapInfo
{
    #region Private Variables
    private string _url;
    private Extent _extent;
    #endregion
     [DataMemberAttribute()]
    public string url
    {
        get
        {
            return _url;
        }
        set
        {
            _url = @value;
        }
    }
    
     [DataMemberAttribute()]
    public Extent extent
    {
        get
        {
            return _extent;
        }
        set
        {
            _extent = @value;
        }
    }
}
}
