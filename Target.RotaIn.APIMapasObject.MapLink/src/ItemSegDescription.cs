/*
 * Holds one segment of a route as nine data members, nesting City, Point and TollFeeDetails
 * objects beside plain strings and decimals. Each property only stores and returns its field, so
 * nothing here ties the members together or derives one from another. A nested object stays null
 * when its member is absent, and a number stays zero.
 */
namespace Target.RotaIn.APIMapasObject.MapLink
{
    using System.Runtime.Serialization;
[DataContractAttribute()]
public  class ItemSegDescription
{
    #region Private Variables
    private City _city;
    private string _command;
    /// <summary>
    /// Kept as received rather than summed from the distance values of earlier segments; this class
    /// never recomputes it, so changing distance does not update it.
    /// </summary>
    private decimal _cumulativeDistance;
    private string _description;
    private decimal _distance;
    private Point _point;
    private string _roadType;
    /// <summary>
    /// The toll is held as text, while tollFeeDetails carries decimal prices; the two are separate
    /// members and neither is filled from the other.
    /// </summary>
    private string _tollFee;
    private TollFeeDetails _tollFeeDetails;
    #endregion
     [DataMemberAttribute()]
    public City city
    {
        get
        {
            return _city;
        }
        set
        {
            _city = @value;
        }
    }
    
     [DataMemberAttribute()]
    public string command
    {
        get
        {
            return _command;
        }
        set
        {
            _command = @value;
        }
    }
    
     [DataMemberAttribute()]
    public decimal cumulativeDistance
    {
        get
        {
            return _cumulativeDistance;
        }
        set
        {
            _cumulativeDistance = @value;
        }
    }
    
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
    
     [DataMemberAttribute()]
    public string roadType
    {
        get
        {
            return _roadType;
        }
        set
        {
            _roadType = @value;
        }
    }
    
     [DataMemberAttribute()]
    public string tollFee
    {
        get
        {
            return _tollFee;
        }
        set
        {
            _tollFee = @value;
        }
    }
    
     [DataMemberAttribute()]
    public TollFeeDetails tollFeeDetails
    {
        get
        {
            return _tollFeeDetails;
        }
        set
        {
            _tollFeeDetails = @value;
        }
    }
}
}
