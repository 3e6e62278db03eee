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
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();

            var root = new WorkItem();
            // The back-office stand-in works on the copy of its data file that the build puts here.
            root.Services.Add<IHomeTradingAdapter>(new BackOfficeServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BackOffice.json")));
            var form = new ShellForm(root);
            new Module(root).Load();
            form.Shown += delegate { root.Commands["Login"].Execute(); };
            Application.Run(form);
        }
    }
}
