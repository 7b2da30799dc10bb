/*
 * Carries a city name and a state as two strings for data contract serialization; each property
 * just passes through to its field, and a member absent from the data is left null.
 */
namespace Target.RotaIn.APIMapasObject.MapLink
{
    using System.Runtime.Serialization;
[DataContractAttribute()]
public  class City
{
    #region Private Variables
    private string _name;
    private string _state;
    #endregion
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
