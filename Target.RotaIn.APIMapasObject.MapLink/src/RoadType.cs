/*
 * Groups seven road-condition values for data contract serialization, each held in its own field
 * and returned unchanged. Six are int and one is decimal, so the data for an int member must carry
 * a whole number, while oneLaneRoadway can take a fraction. A member missing from the data stays
 * zero, which cannot be told apart from an explicit zero.
 */
namespace Target.RotaIn.APIMapasObject.MapLink
{
    using System.Runtime.Serialization;
[DataContractAttribute()]
public  class RoadType
{
    #region Private Variables
    private int _dirtRoad;
    private int _ferry;
    /// <summary>
    /// Declared decimal, unlike its six int neighbours, so a value such as 2.5 survives
    /// deserialization here where an int member could not hold it.
    /// </summary>
    private decimal _oneLaneRoadway;
    private int _pavingWorkInProcess;
    private int _roadwayInPoorConditions;
    private int _secondLaneUnderConstruction;
    private int _twoLaneHighway;
    #endregion
     [DataMemberAttribute()]
    public int dirtRoad
    {
        get
        {
            return _dirtRoad;
        }
        set
        {
            _dirtRoad = @value;
        }
    }
    
     [DataMemberAttribute()]
    public int ferry
    {
        get
        {
            return _ferry;
        }
        set
        {
            _ferry = @value;
        }
    }
    
     [DataMemberAttribute()]
    public decimal oneLaneRoadway
    {
        get
        {
            return _oneLaneRoadway;
        }
        set
        {
            _oneLaneRoadway = @value;
        }
    }
    
     [DataMemberAttribute()]
    public int pavingWorkInProcess
    {
        get
        {
            return _pavingWorkInProcess;
        }
        set
        {
            _pavingWorkInProcess = @value;
        }
    }
    
     [DataMemberAttribute()]
    public int roadwayInPoorConditions
    {
        get
        {
            return _roadwayInPoorConditions;
        }
        set
        {
            _roadwayInPoorConditions = @value;
        }
    }
    
     [DataMemberAttribute()]
    public int secondLaneUnderConstruction
    {
        get
        {
            return _secondLaneUnderConstruction;
        }
        set
        {
            _secondLaneUnderConstruction = @value;
        }
    }
    
     [DataMemberAttribute()]
    public int twoLaneHighway
    {
        get
        {
            return _twoLaneHighway;
        }
        set
        {
            _twoLaneHighway = @value;
        }
    }
}
}
