/*
 * Holds x and y coordinates as decimals for data contract serialization; decimal keeps the
 * incoming decimal digits without binary rounding, and an absent member reads as zero.
 */
namespace Target.RotaIn.APIMapasObject.MapLink
{
    using System.Runtime.Serialization;
[DataContractAttribute()]
public  class Point
{
    #region Private Variables
    private decimal _x;
    private decimal _y;
    #endregion
     [DataMemberAttribute()]
    public decimal x
    {
        get
        {
            return _x;
        }
        set
        {
            _x = @value;
        }
    }
    
     [DataMemberAttribute()]
    public decimal y
    {
        get
        {
            return _y;
        }
        set
        {
            _y = @value;
        }
    }
}
}
