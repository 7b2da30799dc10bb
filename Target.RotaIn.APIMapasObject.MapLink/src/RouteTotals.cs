/*
 * Collects eight route-wide totals, seven decimal and one string, each stored and returned without
 * calculation. totalCost is not derived from totalfuelCost or totaltollFeeCost here; all three are
 * taken as deserialized.
 */
namespace Target.RotaIn.APIMapasObject.MapLink
{
    using System.Runtime.Serialization;
[DataContractAttribute()]
public  class RouteTotals
{
    #region Private Variables
    private decimal _taxiFare1;
    private decimal _taxiFare2;
    private decimal _totalCost;
    private decimal _totalDistance;
    private decimal _totalFuelUsed;
    /// <summary>
    /// Held as text, unlike the other totals, so no duration parsing happens in this class and
    /// callers must interpret the string themselves.
    /// </summary>
    private string _totalTime;
    /// <summary>
    /// Member names serialize exactly as written, so the lowercase f here and the lowercase t in
    /// totaltollFeeCost must match the incoming data; renaming either property would leave its
    /// value at zero after deserialization.
    /// </summary>
    private decimal _totalfuelCost;
    private decimal _totaltollFeeCost;
    #endregion
     [DataMemberAttribute()]
    public decimal taxiFare1
    {
        get
        {
            return _taxiFare1;
        }
        set
        {
            _taxiFare1 = @value;
        }
    }
    
     [DataMemberAttribute()]
    public decimal taxiFare2
    {
        get
        {
            return _taxiFare2;
        }
        set
        {
            _taxiFare2 = @value;
        }
    }
    
     [DataMemberAttribute()]
    public decimal totalCost
    {
        get
        {
            return _totalCost;
        }
        set
        {
            _totalCost = @value;
        }
    }
    
     [DataMemberAttribute()]
    public decimal totalDistance
    {
        get
        {
            return _totalDistance;
        }
        set
        {
            _totalDistance = @value;
        }
    }
    
     [DataMemberAttribute()]
    public decimal totalFuelUsed
    {
        get
        {
            return _totalFuelUsed;
        }
        set
        {
            _totalFuelUsed = @value;
        }
    }
    
     [DataMemberAttribute()]
    public string totalTime
    {
        get
        {
            return _totalTime;
        }
        set
        {
            _totalTime = @value;
        }
    }
    
     [DataMemberAttribute()]
    public decimal totalfuelCost
    {
        get
        {
            return _totalfuelCost;
        }
        set
        {
            _totalfuelCost = @value;
        }
    }
    
     [DataMemberAttribute()]
    public decimal totaltollFeeCost
    {
        get
        {
            return _totaltollFeeCost;
        }
        set
        {
            _totaltollFeeCost = @value;
        }
    }
}
}
