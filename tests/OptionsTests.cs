/*
 * Drives the Options view in the shell's tab workspace against the configuration file. The tests
 * check when edits and Reset are written, which values Reset writes, and what a reopened view
 * shows. The file's text is saved before each test and written back after it, so the edits made
 * here do not carry into other tests.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using HomeTrading.Infrastructure.Interface.Configuration;
using Microsoft.Practices.CompositeUI.SmartParts;
using Xunit;

namespace HomeTrading.Tests
{
    /// <summary>
    /// Options works on the running program's configuration file, here the test assembly's; each
    /// test puts it back as it was.
    /// </summary>
    public class OptionsTests : IDisposable
    {
        /// <summary>
        /// This initializer runs before the constructor body, so _configFile is already set when
        /// the constructor reads the file.
        /// </summary>
        private readonly string _configFile = Open().FilePath;
        private readonly string _original;

        public OptionsTests()
        {
            _original = File.ReadAllText(_configFile);
        }

        public void Dispose()
        {
            // xUnit builds a new instance for each test and disposes it afterwards, so the file is
            // restored after every test.
            File.WriteAllText(_configFile, _original);
        }

        [Fact]
        public void ApplyWritesTheEditedSettingsOnlyWhenConfirmed()
        {
            Session.Test(session =>
            {
                var options = ShowOptions(session);
                Session.Find<Control>(options, "teDefaultCustodyCodePrefix").Text = "058C";
                Session.Find<ColorPickEdit>(options, "cpeBuy").Color = Color.Blue;
                // The assertions below expect this cell to become OrderEntry's IsLock while
                // Portfolio stays "False".
                Session.Find<DataGridView>(options, "gcServers").Rows[1].Cells[1].Value = true;

                // Answering No to the "Hệ thống" question must leave the file exactly as it was.
                session.Then("Hệ thống", box => Session.Press(box, "No")).Click(options, "sbApply");
                Assert.Equal(_original, File.ReadAllText(_configFile));

                Confirm(session, options, "sbApply");
                var config = Open();
                Assert.Equal("058C", config.AppSettings.Settings["CustodyCodePrefix"].Value);
                Assert.Equal("Blue", config.AppSettings.Settings["BuyColor"].Value);
                Assert.Equal("True", Screens(config)["OrderEntry"].IsLock);
                Assert.Equal("False", Screens(config)["Portfolio"].IsLock);
            });
        }

        [Fact]
        public void ResetTakesTheDefaultsKeepsTheScreensAndShowsThemWhenOpenedAgain()
        {
            // These values are saved before the shell starts, so the view shows them on its first
            // open.
            var edited = Open();
            edited.AppSettings.Settings["CustodyCodePrefix"].Value = "058C";
            edited.AppSettings.Settings["BuyColor"].Value = "Blue";
            edited.Save(ConfigurationSaveMode.Modified);

            Session.Test(session =>
            {
                var options = ShowOptions(session);
                Assert.Equal("058C", Session.Find<Control>(options, "teDefaultCustodyCodePrefix").Text);

                // Reset writes the defaults "ELR" and "#008000" and sets RestoreDefault to "True".
                // The three screens stay in the file.
                Confirm(session, options, "sbResetDefault");
                Assert.Equal("ELR", Session.Find<Control>(options, "teDefaultCustodyCodePrefix").Text);
                var config = Open();
                Assert.Equal("ELR", config.AppSettings.Settings["CustodyCodePrefix"].Value);
                Assert.Equal("#008000", config.AppSettings.Settings["BuyColor"].Value);
                Assert.Equal("True", ((VirtualScreenConfigurationSection)config.GetSection("virtualScreens")).RestoreDefault);
                Assert.Equal(3, Screens(config).Count);

                ((IWorkspace)session.Root.Workspaces["TabWorkspace"]).Close(options);
                // The view is closed and reopened to show that it reads the reset values back from
                // the file.
                options = ShowOptions(session);
                Assert.Equal("ELR", Session.Find<Control>(options, "teDefaultCustodyCodePrefix").Text);
                // The colours are compared by ARGB because Color.Equals also compares the colour's
                // name, so Color.Green would not equal a colour parsed from "#008000".
                Assert.Equal(Color.Green.ToArgb(), Session.Find<ColorPickEdit>(options, "cpeBuy").Color.ToArgb());
            });
        }

        /// <summary>
        /// The shell is started only when it is not yet visible, and the login dialog is left with
        /// btnExit. A second call only clicks Options. The options view is the first control of the
        /// tab that becomes selected.
        /// </summary>
        private static Control ShowOptions(Session session)
        {
            if (!session.Shell.Visible)
                session.Then("Đăng nhập", dialog => Session.Press(dialog, "btnExit")).Start();
            session.Click("Options");
            return ((TabControl)session.Root.Workspaces["TabWorkspace"]).SelectedTab.Controls[0];
        }

        /// <summary>
        /// Presses the button, answers Yes to its question and closes the MSG_CONFIGURATION_SAVED box.
        /// </summary>
        private static void Confirm(Session session, Control options, string button)
        {
            // Both boxes share the title "Hệ thống", so the steps are matched in queue order: the
            // question first, then the saved notice.
            session.Then("Hệ thống", box => Session.Press(box, "Yes"))
                   .Then("Hệ thống", box => Session.Press(box, "OK"))
                   .Click(options, button);
        }

        /// <summary>
        /// Each call opens a fresh Configuration from the file, so it sees whatever the program
        /// saved since the last call.
        /// </summary>
        private static System.Configuration.Configuration Open()
        {
            return ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
        }

        /// <summary>
        /// The "virtualScreens" section's collection is indexed by screen name, such as
        /// "OrderEntry".
        /// </summary>
        private static VirtualScreenElementCollection Screens(System.Configuration.Configuration config)
        {
            return ((VirtualScreenConfigurationSection)config.GetSection("virtualScreens")).Screens;
        }
    }
}
