using System.Data;
using HomeTrading.Infrastructure.Interface.BusinessEntities;

namespace HomeTrading.SystemManagement.Services
{
    /// <summary>
    /// Login, logout and password calls of the System Management module to the back office.
    /// </summary>
    public interface ISystemServices
    {
        UserData Login(string username, string password);

        bool Logout(string username);

        DataSet BrokerLogin(string userName, string password);

        void UpdateTellerPass(string username, string password);
    }
}
