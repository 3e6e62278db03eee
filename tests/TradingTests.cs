/*
 * Covers a customer's trading login through LogonPresenter and the module's ISystemServices. It
 * checks the contracts returned, the default sub-account published, the principal and its role,
 * and what the sub-account window lists. The first two tests run inside a Session. The third has
 * no shell: it loads Module into a bare WorkItem whose only adapter is RecordingBackOffice, which
 * records the login message it is sent.
 */
using System;
using System.Data;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using HomeTrading.Infrastructure.Interface;
using HomeTrading.Infrastructure.Interface.Services;
using HomeTrading.SystemManagement;
using HomeTrading.SystemManagement.Services;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Newtonsoft.Json;
using Xunit;

namespace HomeTrading.Tests
{
    public class TradingTests
    {
        [Fact]
        public void CustomerLoginReturnsTheContractsAndPublishesTheFirstAsDefault()
        {
            Session.Test(session =>
            {
                // The listener is added before the login, so its subscription is in place when
                // SetDefaultSubAccount is published.
                var listener = session.Root.Items.AddNew<DefaultSubAccountListener>();
                var user = LogInCustomer(session);

                // The first contract, 0001000011, is the one published as the default.
                Assert.Equal(new[] { "0001000011", "0001000012" }, user.ContractList.Select(c => c.AcctNo));
                Assert.Equal("ELR001C000001-Trần Thị Bình", session.Status);
                Assert.Equal("0001000011", listener.AcctNo);
                Assert.Equal("ELR001C000001", Thread.CurrentPrincipal.Identity.Name);
                Assert.True(Thread.CurrentPrincipal.IsInRole("Y"));
                // A wrong password makes Login return null.
                Assert.Null(session.Root.WorkItems.Single().Services.Get<ISystemServices>().Login("customer1", "wrong"));
            });
        }

        [Fact]
        public void SubAccountWindowListsTheLoggedInCustomersContracts()
        {
            Session.Test(session =>
            {
                // Session runs every test on one thread, so the "UserData" slot is cleared to
                // start this test with no customer held there.
                Thread.SetData(Thread.GetNamedDataSlot("UserData"), null);
                string[] shown = null;
                // Each row is read as custody code, account and default flag joined by "|", and
                // then the window is closed.
                Action<Form> read = window =>
                    {
                        var grid = Session.Find<DataGridView>(window, "gcContract");
                        shown = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colCustodyCD"].Value + "|" + r.Cells["colAccountDisplay"].Value + "|" + r.Cells["colIsDefault"].Value).ToArray();
                        window.Close();
                    };

                // The sub-account window has the same title as the login dialog, so the same step
                // title matches it.
                session.Then("Đăng nhập", dialog => Session.Press(dialog, "btnExit")).Start();
                session.Then("Đăng nhập", read).Click("SubAccountDefault");
                Assert.Empty(shown);

                // After the login the window lists both contracts, and only the first is marked
                // default.
                LogInCustomer(session);
                session.Then("Đăng nhập", read).Click("SubAccountDefault");
                Assert.Equal(new[] { "ELR001C000001|0001000011 - Thường|True", "ELR001C000001|0001000012 - Ký quỹ|False" }, shown);
            });
        }

        [Fact]
        public void CustomerLoginTellsTheBackOfficeThisMachinesNameAndAddress()
        {
            // With no shell involved, Module.Load creates the single child work item that holds
            // ISystemServices.
            var root = new WorkItem();
            var backOffice = new RecordingBackOffice();
            root.Services.Add<IHomeTradingAdapter>(backOffice);
            new Module(root).Load();

            // The recorded answer has ErrorCode "-1", so Login returns null, but the sent message
            // can still be checked.
            Assert.Null(root.WorkItems.Single().Services.Get<ISystemServices>().Login("customer1", "abc@123"));
            Assert.Equal(Environment.MachineName, backOffice.Sent.ComputerName);
            // The address only has to be one of this host's addresses, since a machine can have
            // several.
            Assert.Contains(backOffice.Sent.IpAddress, Dns.GetHostAddresses(Dns.GetHostName()).Select(a => a.ToString()));
        }

        /// <summary>
        /// The presenter is created in the module's work item and logs customer1 in directly, with
        /// no dialog involved.
        /// </summary>
        private static Infrastructure.Interface.BusinessEntities.UserData LogInCustomer(Session session)
        {
            var presenter = session.Root.WorkItems.Single().Items.AddNew<LogonPresenter>();
            return presenter.Login("customer1", "abc@123");
        }

        /// <summary>
        /// Keeps the message a trading login sends and answers that no customer matches.
        /// </summary>
        private class RecordingBackOffice : IHomeTradingAdapter
        {
            /// <summary>
            /// This holds the last message sent, parsed back from its JSON.
            /// </summary>
            public HomeTrading.ObjectBase.Message Sent { get; private set; }

            public string SendMessage(string json)
            {
                Sent = JsonConvert.DeserializeObject<HomeTrading.ObjectBase.Message>(json);
                return "{ \"ErrorCode\": \"-1\" }";
            }

            public DataSet GetDataFromBoReturnDataSet(string function, string package, string[] names, string[] values)
            {
                throw new NotSupportedException();
            }

            public void ExecBoFunction(string function, string package, string[] names, object[] values, string[] types, string[] directions)
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// The subscription runs on the UI thread and keeps the account number the event carries.
        /// </summary>
        public class DefaultSubAccountListener
        {
            public string AcctNo { get; private set; }

            [EventSubscription("SetDefaultSubAccount", ThreadOption.UserInterface)]
            public void OnSetDefaultSubAccount(object sender, EventArgs<string> e)
            {
                AcctNo = e.Data;
            }
        }
    }
}
