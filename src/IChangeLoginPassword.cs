namespace HomeTrading.SystemManagement
{
    /// <summary>
    /// The change password view as its presenter sees it.
    /// </summary>
    public interface IChangeLoginPassword
    {
    }
}
