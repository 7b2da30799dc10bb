/*
 * Describes one toll point with six text members and two decimal prices, all filled by name during
 * data contract deserialization and returned unchanged. Nothing here relates price to pricePerAxle
 * or computes a total from an axle count.
 */
namespace Target.RotaIn.APIMapasObject.MapLink
{
    using System.Runtime.Serialization;
[DataContractAttribute()]
public  class TollFeeDetails
{
    #region Private Variables
    /// <summary>
    /// Address, concession, direction, name and phone are free text; none is validated or trimmed,
    /// so empty and null values pass through as given.
    /// </summary>
    private string _address;
    private string _concession;
    private string _direction;
    private string _name;
    private string _phone;
    /// <summary>
    /// An absent price reads as decimal zero, so a toll with no price in the data cannot be told
    /// apart from one priced at zero.
    /// </summary>
    private decimal _price;
    private decimal _pricePerAxle;
    /// <summary>
    /// Shares its member name with City.state, but the two are independent strings, and this class
    /// holds no link from a toll to a City object.
    /// </summary>
    private string _state;
    #endregion
     [DataMemberAttribute()]
    public string address
    {
        get
        {
            return _address;
        }
        set
        {
            _address = @value;
        }
    }
    
     [DataMemberAttribute()]
    public string concession
    {
        get
        {
            return _concession;
        }
        set
        {
            _concession = @value;
        }
    }
    
     [DataMemberAttribute()]
    public string direction
    {
        get
        {
            return _direction;
        }
        set
        {
            _direction = @value;
        }
    }
    
     [DataMemberAttribute()]
    public string name
    {
        get
        {
            return _name;
        }
        set
        {
            _name = @value;
        }
    }
    
     [DataMemberAttribute()]
    public string phone
    {
        get
        {
            return _phone;
        }
        set
        {
            _phone = @value;
        }
    }
    
     [DataMemberAttribute()]
    public decimal price
    {
        get
        {
            return _price;
        }
        set
        {
            _price = @value;
        }
    }
    
     [DataMemberAttribute()]
    public decimal pricePerAxle
    {
        get
        {
            return _pricePerAxle;
        }
        set
        {
            _pricePerAxle = @value;
        }
    }
    
     [DataMemberAttribute()]
    public string state
    {
        get
        {
            return _state;
        }
        set
        {
            _state = @value;
        }
    }
}
}
