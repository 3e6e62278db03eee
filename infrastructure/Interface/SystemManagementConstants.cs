namespace HomeTrading.SystemManagement.Interface.Constants
{
    /// <summary>
    /// Base classes of the System Management module's constants.
    /// </summary>
    public class CommandNames
    {
    }

    public class EventTopicNames
    {
    }

    public class UIExtensionSiteNames
    {
    }

    public class WorkspaceNames
    {
    }
}
