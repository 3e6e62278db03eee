using System;
using System.IO;
using System.Windows.Forms;
using BackOffice;
using HomeTrading.Infrastructure.Interface.Services;
using HomeTrading.SystemManagement;
using Microsoft.Practices.CompositeUI;

namespace Shell
{
    /// <summary>
    /// The start: does the shell's part for the System Management module and no more.
    /// </summary>
    public static class Program
    {
        [STAThread]
        static void Main()
        {
            // Mono's message boxes stay owned by the main window after they close, and on
            // Environment.Exit Mono finalizes them after GDI+ is shut down, when letting go of
            // their owner fails the exit; letting go first keeps the exit code.
            ShellForm form = null;
            AppDomain.CurrentDomain.ProcessExit += delegate
                {
                    foreach (var owned in form.OwnedForms)
                        owned.Owner = null;
                };
            Application.EnableVisualStyles();
            // The back-office stand-in works on the copy of its data file that the build puts here.
            form = Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BackOffice.json"));
            Application.Run(form);
        }

        /// <summary>
        /// Builds the root WorkItem with the back-office stand-in over that data file, the main
        /// window and the module. The window asks for a login once it is shown.
        /// </summary>
        public static ShellForm Start(string dataFile)
        {
            var root = new WorkItem();
            root.Services.Add<IHomeTradingAdapter>(new BackOfficeServer(dataFile));
            var form = new ShellForm(root);
            new Module(root).Load();
            form.Shown += delegate { root.Commands["Login"].Execute(); };
            return form;
        }
    }
}
