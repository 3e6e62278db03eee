namespace HomeTrading.SystemManagement.Constants
{
    /// <summary>
    /// This class provides the list of the Event Broker Topics with the System Management module.
    /// </summary>
    public class EventTopicNames: Interface.Constants.EventTopicNames
    {
     
    }
}
