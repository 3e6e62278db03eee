/*
 * Answers No to the Exit question (titled "Thoát") and to the untitled Restart question, then
 * checks that the shell is still visible and admin is still logged in.
 */
using Xunit;

namespace HomeTrading.Tests
{
    public class ExitTests
    {
        [Fact]
        public void AnsweringNoToExitOrRestartKeepsTheProgramRunning()
        {
            Session.Test(session =>
            {
                session.LogIn("admin", "admin123").Start();

                session.Then("Thoát", box => Session.Press(box, "No")).Click("Exit");
                session.Then(string.Empty, box => Session.Press(box, "No")).Click("Restart");

                Assert.True(session.Shell.Visible);
                Assert.Equal("0001-admin", session.Status);
            });
        }
    }
}
