/*
 * Drives the logon view. It resolves ISystemServices from the work item, authenticates, and
 * announces the signed-in identity on the global event broker. The view calls the three-argument
 * BrokerLogin, which sets the application culture and then calls UserAuthenticate.
 * UserAuthenticate reads the first row returned by the service's two-argument BrokerLogin. On
 * success it raises SetStatusUsers and SetDefaultSubAccount and stores the identity on the current
 * thread. On failure it shows an error and closes the view, terminating its work item.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Security.Principal;
using System.Threading;


using HomeTrading.Infrastructure.Interface;
using HomeTrading.Infrastructure.Interface.BusinessEntities;
using HomeTrading.Infrastructure.Library.Helpers;
using HomeTrading.Infrastructure.Library.UI;
using HomeTrading.SystemManagement.Services;

using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.Services;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.WinForms;
using System.Windows.Forms;

namespace HomeTrading.SystemManagement
{
    public class LogonPresenter : Presenter<ILogon>
    {
        public ISystemServices Services
        {
            // Resolved from the work item on every access; nothing is cached.
            get { return WorkItem.Services.Get<ISystemServices>(); }
        }

        /// <summary>
        /// Raises "CustodyCd-CustName" as status and the first contract's AcctNo as the default
        /// sub-account. An empty ContractList throws after the status event but before the second
        /// event and the return.
        /// </summary>
        public UserData Login(string username, string password)
        {
            UserData user = Services.Login(username, password);
            OnSetStatusUsers(new EventArgs<string>(string.Format("{0}-{1}", user.CustodyCd, user.CustName)));
            string equityContract = user.ContractList[0].AcctNo;
            OnSetDefaultSubAccount(new EventArgs<string>(equityContract));
            return user;
        }

        public bool Logout(string username)
        {
            return Services.Logout(username);
        }


        public DataSet BrokerLogin(string userName, string password)
        {
            return Services.BrokerLogin(userName, password);
        }

        [EventPublication("SetDefaultSubAccount", PublicationScope.Global)]
        public event EventHandler<EventArgs<string>> SetDefaultSubAccount;

        [EventPublication("SetStatusUsers", PublicationScope.Global)]
        public event EventHandler<EventArgs<string>> SetStatusUsers;


        public override void OnViewReady()
        {
            base.OnViewReady();
            
        }

        public override void OnCloseView()
        {
            CloseView();
            WorkItem.Terminate();
        }

        /// <summary>
        /// Overrides the culture's separators, so vi-VN, normally "1.234,5", formats as "1,234.5".
        /// The culture is set before authentication, so it stays in effect whether the login
        /// succeeds or fails.
        /// </summary>
        public void BrokerLogin(string userName, string password, string language)
        {
            var ci = new System.Globalization.CultureInfo(language);
            ci.NumberFormat.NumberGroupSeparator = ",";
            ci.NumberFormat.NumberDecimalSeparator = ".";
            System.Windows.Forms.Application.CurrentCulture = ci;
            if (!UserAuthenticate(userName, password))
            {
                MessageBox.Show(
                        Properties.Resources.AuthenticationException,
                        Properties.Resources.AuthenticationExceptionCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                OnCloseView();
            }
        }

        public bool UserAuthenticate(string userName, string password)
        {

            DataSet ds = BrokerLogin(userName, password);
            // Null, no tables or zero rows all mean failure, and no events are raised. Only row 0
            // is read, and a missing TLID, TLNAME or TLFULLNAME column throws.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                string tellId = ds.Tables[0].Rows[0]["TLID"].ToString();
                string tellName = ds.Tables[0].Rows[0]["TLNAME"].ToString();
                string tellFullName = ds.Tables[0].Rows[0]["TLFULLNAME"].ToString();

                // Status becomes "TLID-TLNAME", e.g. "0001-admin". The default sub-account topic
                // carries the full name here, whereas Login sends an account number.
                OnSetStatusUsers(new EventArgs<string>(string.Format("{0}-{1}", tellId, tellName)));
                OnSetDefaultSubAccount(new EventArgs<string>(tellFullName));
                var newIdentity = new GenericIdentity(tellId);
                // With no roles, IsInRole is false for every role name.
                var roles = new string[] { };
                // assign GenericPrincipal to the thread
                var newUser = new GenericPrincipal(newIdentity, roles);

                // Named data slots hold per-thread values, so other threads reading these slots
                // get null.
                Thread.SetData(
                    Thread.GetNamedDataSlot("TellName"),
                    tellName);

                Thread.SetData(
                    Thread.GetNamedDataSlot("TellFullname"),
                     tellFullName);
                // Later identity checks on this thread see TLID as the identity name.
                Thread.CurrentPrincipal = newUser;

                


                return true;
            }
            return false;
        }

        public void Cancel()
        {
            OnCloseView();
        }


        protected virtual void OnSetStatusUsers(EventArgs<string> eventArgs)
        {
            // Skips firing when nothing is subscribed. The topic and payload are logged only when
            // the event is raised.
            if (SetStatusUsers != null)
            {
                EntLibHelper.Debug(
                    string.Format(
                        "Fire event {0} data {1}", "SetStatusUsers", eventArgs.Data));

                SetStatusUsers(this, eventArgs);
            }
        }

        protected virtual void OnSetDefaultSubAccount(EventArgs<string> eventArgs)
        {
            // Same null guard as above, but without logging.
            if (SetDefaultSubAccount != null)
            {
                SetDefaultSubAccount(this, eventArgs);
            }
        }
    }
}
