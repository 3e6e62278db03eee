using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace HomeTrading.Infrastructure.Library.UI
{
    /// <summary>
    /// Base class of the module's views.
    /// </summary>
    public class ControlBase : UserControl
    {
    }

    /// <summary>
    /// How a WindowWorkspace shows a smart part. Each Keys entry is set on the window's property
    /// of that name.
    /// </summary>
    public class WindowSmartPartInfo : SmartPartInfo
    {
        private readonly Dictionary<string, object> _keys = new Dictionary<string, object>();

        public WindowSmartPartInfo()
        {
            MinimizeBox = true;
            MaximizeBox = true;
            ControlBox = true;
        }

        public bool Modal { get; set; }

        public bool MinimizeBox { get; set; }

        public bool MaximizeBox { get; set; }

        public bool ControlBox { get; set; }

        public Dictionary<string, object> Keys
        {
            get { return _keys; }
        }
    }

    /// <summary>
    /// Shows each smart part in a window of its own, sized to the part. A modal window is shown
    /// until it closes and is then disposed with the part.
    /// </summary>
    public class WindowWorkspace : IWorkspace
    {
        public void Show(object smartPart)
        {
            var control = (Control)smartPart;
            var window = control.Parent as Form;
            if (window != null)
            {
                window.Activate();
                return;
            }

            window = new Form { ClientSize = control.Size };
            control.Dock = DockStyle.Fill;
            window.Controls.Add(control);

            var provider = smartPart as ISmartPartInfoProvider;
            var info = provider == null ? null : provider.GetSmartPartInfo(typeof(WindowSmartPartInfo)) as WindowSmartPartInfo;
            if (info == null)
            {
                window.Show();
                return;
            }

            window.Text = info.Title;
            window.MinimizeBox = info.MinimizeBox;
            window.MaximizeBox = info.MaximizeBox;
            window.ControlBox = info.ControlBox;
            foreach (var key in info.Keys)
                window.GetType().GetProperty(key.Key).SetValue(window, key.Value);

            if (info.Modal)
            {
                window.ShowDialog();
                window.Dispose();
            }
            else
            {
                window.Show();
            }
        }

        public void Close(object smartPart)
        {
            ((Control)smartPart).FindForm().Close();
        }
    }
}
