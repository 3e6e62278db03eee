/*
 * Covers the login dialog. Leaving it with btnExit still leaves the loaded module and its commands
 * working. An admin login sets the status label, the dialog result and the thread principal. A
 * wrong or empty user name or password shows "Lỗi đăng nhập" and leaves the status empty.
 */
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using HomeTrading.SystemManagement.Services;
using Xunit;

namespace HomeTrading.Tests
{
    public class LoginTests
    {
        [Fact]
        public void LoadedModuleHoldsItsServicesAndAnswersTheShellsCommands()
        {
            Session.Test(session =>
            {
                // btnExit closes the dialog without logging in, yet Options still opens its tab.
                session.Then("Đăng nhập", dialog => Session.Press(dialog, "btnExit")).Start();
                session.Click("Options");

                var tabs = (TabControl)session.Root.Workspaces["TabWorkspace"];
                Assert.Equal("Tùy chọn...", tabs.SelectedTab.Text);
                // The module's single child work item holds ISystemServices, and broker1's login
                // row carries TLID "0002".
                var services = session.Root.WorkItems.Single().Services.Get<ISystemServices>();
                Assert.Equal("0002", services.BrokerLogin("broker1", "123456").Tables[0].Rows[0]["TLID"]);
            });
        }

        [Fact]
        public void BrokerLogsInThroughTheDialogTheStartShows()
        {
            Session.Test(session =>
            {
                session.LogIn("admin", "admin123").Start();

                Assert.Equal("0001-admin", session.Status);
                Assert.Equal(DialogResult.OK, session.LoginResult);
                // The principal is named by the teller id, not by the user name.
                Assert.Equal("0001", Thread.CurrentPrincipal.Identity.Name);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), form => form.Text == "Đăng nhập");
            });
        }

        [Fact]
        public void WrongPasswordShowsTheErrorAndEndsOnlyThatLogin()
        {
            Session.Test(session =>
            {
                // After the error box the login dialog is closed and nobody is logged in.
                session.LogIn("admin", "wrong").Then("Lỗi đăng nhập", box => Session.Press(box, "OK")).Start();
                Assert.Equal(string.Empty, session.Status);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), form => form.Text == "Đăng nhập");

                session.Then("Đăng nhập", dialog => Session.Press(dialog, "btnExit")).Click("Logout");
                // An empty user name fails like a wrong password.
                session.LogIn(string.Empty, "admin123").Then("Lỗi đăng nhập", box => Session.Press(box, "OK")).Click("Login");
                session.LogIn("admin", "admin123").Click("Login");
                Assert.Equal("0001-admin", session.Status);
            });
        }
    }
}
