using System.Data;

namespace HomeTrading.Infrastructure.Interface.Services
{
    /// <summary>
    /// The link to the back office, registered by the shell.
    /// </summary>
    public interface IHomeTradingAdapter
    {
        /// <summary>
        /// Sends a JSON Message and returns the JSON answer.
        /// </summary>
        string SendMessage(string message);

        DataSet GetDataFromBoReturnDataSet(string functionName, string packageName, string[] parameterNames, string[] parameterValues);

        void ExecBoFunction(string functionName, string packageName, string[] parameterNames, object[] parameterValues,
                            string[] parameterTypes, string[] parameterDirections);
    }

    public interface IResourceServices
    {
    }

    public interface IMClientService
    {
        void Quit();
    }
}
