/*
 * Holds a rectangle as four decimal bounds that the data contract serializer fills by property
 * name, with no check that a minimum stays below its maximum.
 */
namespace Target.RotaIn.APIMapasObject.MapLink
{
    using System.Runtime.Serialization;
[DataContractAttribute()]
public  class Extent
{
    #region Private Variables
    /// <summary>
    /// A bound left out of the data stays at decimal zero, so a missing pair reads as a zero-width
    /// range rather than raising an error.
    /// </summary>
    private decimal _XMax;
    private decimal _XMin;
    private decimal _YMax;
    private decimal _YMin;
    #endregion
     [DataMemberAttribute()]
    public decimal XMax
    {
        get
        {
            return _XMax;
        }
        set
        {
            _XMax = @value;
        }
    }
    
     [DataMemberAttribute()]
    public decimal XMin
    {
        get
        {
            return _XMin;
        }
        set
        {
            _XMin = @value;
        }
    }
    
     [DataMemberAttribute()]
    public decimal YMax
    {
        get
        {
            return _YMax;
        }
        set
        {
            _YMax = @value;
        }
    }
    
     [DataMemberAttribute()]
    public decimal YMin
    {
        get
        {
            return _YMin;
        }
        set
        {
            _YMin = @value;
        }
    }
}
}
