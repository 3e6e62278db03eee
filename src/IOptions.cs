namespace HomeTrading.SystemManagement
{
    /// <summary>
    /// The options view as its presenter sees it.
    /// </summary>
    public interface IOptions
    {
    }
}
