/*
 * Backs sign-in. Login sends a JSON message through the injected adapter and, on success, puts the
 * returned user data into the calling thread's principal and a named data slot. BrokerLogin and
 * UpdateTellerPass call named back-office functions through the same adapter, and Logout does no
 * work.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Principal;
using System.Windows;
using System.Threading;

using HomeTrading.Infrastructure.Interface.BusinessEntities;
using HomeTrading.Infrastructure.Interface.Services;
using HomeTrading.Infrastructure.Library.Helpers;
using HomeTrading.Infrastructure.Library.UI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using HomeTrading.ObjectBase;

namespace HomeTrading.SystemManagement.Services
{
    class SystemServices : ISystemServices
    {
        /// <summary>
        /// Holds the ReturnData from the last successful ErrorCode; it is set before the CustId
        /// check.
        /// </summary>
        private UserData _userData;

        public SystemServices(IHomeTradingAdapter homeTradingAdapter, IResourceServices resourceServices)
        {
            this.HomeTradingAdapter = homeTradingAdapter;
            ResourceServices = resourceServices;
        }

        public SystemServices() { }

        protected IHomeTradingAdapter HomeTradingAdapter { get; set; }

        protected IResourceServices ResourceServices { get; set; }

        public UserData Login(string username, string password)
        {
            try
            {
                var md5Password = ExtraComponents.Supports.MD5Helper.Encrypt(password);

                var message = new Message { FunctionName = "Login4Trading", Parms = new object[] { username, md5Password } };

                message.ComputerName = Environment.MachineName;
                // Uses the host's first IPv4 address. If there is none, First throws and the catch
                // makes Login return null.
                message.IpAddress = Dns.GetHostAddresses(Dns.GetHostName()).First(a => a.AddressFamily == AddressFamily.InterNetwork).ToString();

                var jsonMsg = JsonConvert.SerializeObject(message, Formatting.Indented);

                EntLibHelper.Debug(message.FunctionName);

                var response = this.HomeTradingAdapter.SendMessage(jsonMsg);

                EntLibHelper.Debug(response);

                JObject jsonData = JObject.Parse(response);

                var errorCode = (string)jsonData["ErrorCode"];

                // ErrorCode "0" means success. A missing ErrorCode leaves errorCode null, so
                // Equals throws and Login returns null.
                if (errorCode.Equals("0"))
                {
                    this._userData = JsonConvert.DeserializeObject<UserData>((jsonData["ReturnData"]).ToString());                    
                    if (this._userData.CustId != null)
                    {
                        // CustodyCd becomes the identity name and IsMaster the only role. Both the
                        // slot and the principal apply to the calling thread only.
                        var identity = new GenericIdentity(this._userData.CustodyCd);
                        var principal = new GenericPrincipal(identity, new string[] { _userData.IsMaster });
                        System.Threading.Thread.SetData(System.Threading.Thread.GetNamedDataSlot("UserData"), this._userData);
                        Thread.CurrentPrincipal = principal;
                        return this._userData;
                    }
                    else                   
                        return null;                
                }
                else
                {                  
                    // Any other code only logs the current UI culture and then falls through to
                    // return null.
                    EntLibHelper.Debug(System.Globalization.CultureInfo.CurrentUICulture); 
                }              
            }
            catch (Exception ex)
            {
                EntLibHelper.Error(ex);
            }

            return null;
        }

        public bool Logout(string username)
        {           
            // Always returns true without contacting the adapter; the user name is ignored.
            return true;
        }

        /// <summary>
        /// Broker login.
        /// </summary>
        public DataSet BrokerLogin(string userName, string password)
        {
            // Names and values pair by position, so TLNAME takes the user name and PASSWORD takes
            // the hash.
            return this.HomeTradingAdapter.GetDataFromBoReturnDataSet("USER_AUTHENTICATE", "HT4B", new string[] { "TLNAME", "PASSWORD" },
                                    new string[] { userName, ExtraComponents.Supports.MD5Helper.Encrypt(password) });
        }

        public void UpdateTellerPass(string username, string password)
        {
            this.HomeTradingAdapter.ExecBoFunction("UPDATE_TELLER_PASSWORD", "HT4B",
                new string[] { "p_tlid", "P_password" }, new object[] { username, password },
                new string[] { "VARCHAR2", "VARCHAR2" }, new string[] { "1", "1" });
        }
    }
}
