namespace HomeTrading.SystemManagement.Constants
{
    /// <summary>
    /// This class provides the list of the UI Extension site names with the System Management module.
    /// </summary>
    public class UIExtensionSiteNames: Interface.Constants.UIExtensionSiteNames
    {
       
    }
}
