using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using HomeTrading.Infrastructure.Interface;
using HomeTrading.SystemManagement;
using Microsoft.Practices.CompositeUI.EventBroker;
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
                var listener = session.Root.Items.AddNew<DefaultSubAccountListener>();
                var user = LogInCustomer(session);

                Assert.Equal(new[] { "0001000011", "0001000012" }, user.ContractList.Select(c => c.AcctNo));
                Assert.Equal("ELR001C000001-Trần Thị Bình", session.Status);
                Assert.Equal("0001000011", listener.AcctNo);
                Assert.Equal("ELR001C000001", Thread.CurrentPrincipal.Identity.Name);
                Assert.True(Thread.CurrentPrincipal.IsInRole("Y"));
            });
        }

        [Fact]
        public void SubAccountWindowListsTheLoggedInCustomersContracts()
        {
            Session.Test(session =>
            {
                Thread.SetData(Thread.GetNamedDataSlot("UserData"), null);
                string[] shown = null;
                Action<Form> read = window =>
                    {
                        var grid = Session.Find<DataGridView>(window, "gcContract");
                        shown = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colAccountDisplay"].Value + "|" + r.Cells["colIsDefault"].Value).ToArray();
                        window.Close();
                    };

                session.Then("Đăng nhập", dialog => Session.Press(dialog, "btnExit")).Start();
                session.Then("Đăng nhập", read).Click("SubAccountDefault");
                Assert.Empty(shown);

                LogInCustomer(session);
                session.Then("Đăng nhập", read).Click("SubAccountDefault");
                Assert.Equal(new[] { "0001000011 - Thường|True", "0001000012 - Ký quỹ|False" }, shown);
            });
        }

        private static Infrastructure.Interface.BusinessEntities.UserData LogInCustomer(Session session)
        {
            var presenter = session.Root.WorkItems.Single().Items.AddNew<LogonPresenter>();
            return presenter.Login("customer1", "abc@123");
        }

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
