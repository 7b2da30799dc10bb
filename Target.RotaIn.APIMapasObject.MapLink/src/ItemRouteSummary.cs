/*
 * Describes one summary entry of a route as a text, a decimal distance and a Point, each stored
 * exactly as deserialized.
 */
namespace Target.RotaIn.APIMapasObject.MapLink
{
    using System.Runtime.Serialization;
[DataContractAttribute()]
public  class ItemRouteSummary
{
    #region Private Variables
    private string _description;
    private decimal _distance;
    /// <summary>
    /// Stays null when the data has no point member, so x and y must not be read without checking
    /// it first.
    /// </summary>
    private Point _point;
    #endregion
     [DataMemberAttribute()]
    public string description
    {
        get
        {
            return _description;
        }
        set
        {
            _description = @value;
        }
    }
    
     [DataMemberAttribute()]
    public decimal distance
    {
        get
        {
            return _distance;
        }
        set
        {
            _distance = @value;
        }
    }
    
     [DataMemberAttribute()]
    public Point point
    {
        get
        {
            return _point;
        }
        set
        {
            _point = @value;
        }
    }
}
}
