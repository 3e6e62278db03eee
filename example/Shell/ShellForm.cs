using System.Drawing;
using System.Windows.Forms;
using HomeTrading.Infrastructure.Library.UI;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.WinForms;

namespace Shell
{
    /// <summary>
    /// The main window: a button for each command the module handles, the tab workspace, and the
    /// status label that shows who is logged in.
    /// </summary>
    public class ShellForm : Form
    {
        private static readonly string[,] CommandButtons =
            {
                { "Login", "Đăng nhập" },
                { "Logout", "Đăng xuất" },
                { "Options", "Tùy chọn" },
                { "Changepass", "Đổi mật khẩu" },
                { "SubAccountDefault", "Tiểu khoản" },
                { "Restart", "Khởi động lại" },
                { "Exit", "Thoát" }
            };

        /// <summary>
        /// Registers the status label as the item "UsernameStatusLabel", the tab workspace as
        /// "TabWorkspace" and a window workspace as "ModalWindows", and joins each button to its
        /// command.
        /// </summary>
        public ShellForm(WorkItem rootWorkItem)
        {
            RootWorkItem = rootWorkItem;
            Text = "Home Trading";
            Size = new Size(900, 600);

            var statusLabel = new ToolStripStatusLabel();
            var statusStrip = new StatusStrip();
            statusStrip.Items.Add(statusLabel);
            rootWorkItem.Items.Add(statusLabel, "UsernameStatusLabel");

            var tabWorkspace = new TabWorkspace { Dock = DockStyle.Fill };
            rootWorkItem.Workspaces.Add(tabWorkspace, "TabWorkspace");
            rootWorkItem.Workspaces.Add(new WindowWorkspace(), "ModalWindows");

            var toolbar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            for (var i = 0; i < CommandButtons.GetLength(0); i++)
            {
                var button = new Button { Name = CommandButtons[i, 0], Text = CommandButtons[i, 1], AutoSize = true };
                rootWorkItem.Commands[button.Name].AddInvoker(button, "Click");
                toolbar.Controls.Add(button);
            }

            Controls.Add(tabWorkspace);
            Controls.Add(toolbar);
            Controls.Add(statusStrip);
        }

        public WorkItem RootWorkItem { get; private set; }
    }
}
