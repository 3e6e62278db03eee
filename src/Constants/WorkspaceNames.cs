namespace HomeTrading.SystemManagement.Constants
{
    /// <summary>
    /// This class provides the list of the workspace names with the System Management module.
    /// </summary>
    public class WorkspaceNames: Interface.Constants.WorkspaceNames
    {
        
    }
}
