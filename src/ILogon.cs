namespace HomeTrading.SystemManagement
{
    /// <summary>
    /// The login view as its presenter sees it.
    /// </summary>
    public interface ILogon
    {
    }
}
