// Stand-in for the back-office server, which this machine can't have: it answers the client's
// calls in-process from a JSON data file of tellers and trading customers, and writes password
// changes back to that file. Passwords are kept as the MD5 hex the client sends.
using System;
using System.Data;
using System.IO;
using System.Linq;
using HomeTrading.Infrastructure.Interface.Services;
using HomeTrading.ObjectBase;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BackOffice
{
    public class BackOfficeServer : IHomeTradingAdapter
    {
        private readonly string _dataFile;

        public BackOfficeServer(string dataFile)
        {
            _dataFile = dataFile;
        }

        /// <summary>
        /// Login4Trading (user name, MD5 password): ErrorCode "0" with the customer's UserData, or
        /// a non-zero ErrorCode when no customer matches.
        /// </summary>
        public string SendMessage(string message)
        {
            var request = JsonConvert.DeserializeObject<Message>(message);
            CheckFunction(request.FunctionName, "Login4Trading");
            var customer = Load()["Customers"].FirstOrDefault(c => (string)c["UserName"] == Convert.ToString(request.Parms[0])
                                                                   && (string)c["Password"] == Convert.ToString(request.Parms[1]));
            var answer = customer == null
                             ? new JObject { { "ErrorCode", "-1" }, { "ErrorMessage", "Invalid user name or password" } }
                             : new JObject { { "ErrorCode", "0" }, { "ReturnData", customer["UserData"] } };
            return answer.ToString();
        }

        /// <summary>
        /// USER_AUTHENTICATE (TLNAME, PASSWORD): a table with the matching teller's TLID, TLNAME
        /// and TLFULLNAME, with no row when none matches.
        /// </summary>
        public DataSet GetDataFromBoReturnDataSet(string functionName, string packageName, string[] parameterNames, string[] parameterValues)
        {
            CheckFunction(functionName, "USER_AUTHENTICATE");
            var name = Parameter(parameterNames, parameterValues, "TLNAME");
            var password = Parameter(parameterNames, parameterValues, "PASSWORD");

            var table = new DataTable("TELLER");
            table.Columns.Add("TLID");
            table.Columns.Add("TLNAME");
            table.Columns.Add("TLFULLNAME");
            foreach (var teller in Load()["Tellers"].Where(t => (string)t["TLNAME"] == name && (string)t["PASSWORD"] == password))
                table.Rows.Add((string)teller["TLID"], (string)teller["TLNAME"], (string)teller["TLFULLNAME"]);

            var dataSet = new DataSet();
            dataSet.Tables.Add(table);
            return dataSet;
        }

        /// <summary>
        /// UPDATE_TELLER_PASSWORD (p_tlid, P_password): stores the teller's new password.
        /// </summary>
        public void ExecBoFunction(string functionName, string packageName, string[] parameterNames, object[] parameterValues,
                                   string[] parameterTypes, string[] parameterDirections)
        {
            CheckFunction(functionName, "UPDATE_TELLER_PASSWORD");
            var tellerId = Convert.ToString(Parameter(parameterNames, parameterValues, "p_tlid"));
            var data = Load();
            var teller = data["Tellers"].FirstOrDefault(t => (string)t["TLID"] == tellerId);
            if (teller == null)
                throw new ArgumentException("No teller " + tellerId);
            teller["PASSWORD"] = Convert.ToString(Parameter(parameterNames, parameterValues, "P_password"));
            File.WriteAllText(_dataFile, data.ToString());
        }

        private static void CheckFunction(string functionName, string served)
        {
            if (functionName != served)
                throw new NotSupportedException("Unknown back-office function " + functionName);
        }

        private static T Parameter<T>(string[] names, T[] values, string name)
        {
            return values[Array.IndexOf(names, name)];
        }

        private JObject Load()
        {
            return JObject.Parse(File.ReadAllText(_dataFile));
        }
    }
}
