/*
 * Drives the change-password dialog that the shell's Changepass command opens. One test changes
 * the admin password and checks which passwords the later logins accept. The other enters two
 * different passwords and checks that the data file is left byte for byte the same. Steps queued
 * with Then or LogIn wait for a window of their title, and they only run once Start or Click is
 * called.
 */
using System.IO;
using Xunit;

namespace HomeTrading.Tests
{
    public class ChangePasswordTests
    {
        private const string Title = "Đổi mật khẩu đăng nhập";

        [Fact]
        public void NewPasswordIsTheOneTheNextLoginTakes()
        {
            Session.Test(session =>
            {
                session.LogIn("admin", "admin123").Start();
                session.Then(Title, dialog => Enter(dialog, "s3cret", "s3cret")).Click("Changepass");

                // The old password now brings up the login error box. Broker1's login still
                // succeeds, and admin gets in with the new password.
                session.LogIn("admin", "admin123").Then("Lỗi đăng nhập", box => Session.Press(box, "OK")).Click("Logout");
                session.LogIn("broker1", "123456").Click("Login");
                Assert.Equal("0002-broker1", session.Status);
                session.LogIn("admin", "s3cret").Click("Logout");
                Assert.Equal("0001-admin", session.Status);
            });
        }

        [Fact]
        public void UnequalPasswordsSendNothingAndTheDialogOpensAgain()
        {
            Session.Test(session =>
            {
                session.LogIn("admin", "admin123").Start();
                // This copy is taken before the attempt, so an unchanged file after it shows that
                // nothing was written.
                var data = File.ReadAllText(session.DataFile);

                // The mismatch message box has the dialog's own title, and the dialog then opens
                // again. Session skips a window it is still acting on or one already answered, so
                // each of these matches as a new window in turn.
                session.Then(Title, dialog => Enter(dialog, "s3cret", "s3creT"))
                       .Then(Title, box => Session.Press(box, "OK"))
                       .Then(Title, dialog => dialog.Close())
                       .Click("Changepass");
                Assert.Equal(data, File.ReadAllText(session.DataFile));

                session.Then(Title, dialog => dialog.Close()).Click("Changepass");
            });
        }

        /// <summary>
        /// The fields are filled by control name before sbOk is pressed, so both values are in
        /// place when the dialog checks them.
        /// </summary>
        private static void Enter(System.Windows.Forms.Form dialog, string newPassword, string confirmPassword)
        {
            Session.Find<System.Windows.Forms.Control>(dialog, "teNewPassword").Text = newPassword;
            Session.Find<System.Windows.Forms.Control>(dialog, "teConfirmPassword").Text = confirmPassword;
            Session.Press(dialog, "sbOk");
        }
    }
}
