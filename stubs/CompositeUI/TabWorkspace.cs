// Stand-in for the Composite UI Application Block (Microsoft.Practices.CompositeUI.WinForms): a
// workspace that shows each smart part in a tab of its own, titled from the part's smart part info;
// double-clicking a tab closes it.
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Microsoft.Practices.CompositeUI.WinForms
{
    public class TabWorkspace : TabControl, IWorkspace
    {
        public void Show(object smartPart)
        {
            var control = (Control)smartPart;
            var page = control.Parent as TabPage;
            if (page == null)
            {
                var provider = smartPart as ISmartPartInfoProvider;
                var info = provider == null ? null : provider.GetSmartPartInfo(typeof(SmartPartInfo));
                page = new TabPage(info == null ? control.Name : info.Title);
                control.Dock = DockStyle.Fill;
                page.Controls.Add(control);
                control.Disposed += delegate
                    {
                        if (!page.Disposing)
                            page.Dispose();
                    };
                TabPages.Add(page);
            }
            SelectedTab = page;
        }

        public void Close(object smartPart)
        {
            ((Control)smartPart).Dispose();
        }

        /// <summary>
        /// Double-clicking a tab closes it, as the close button of a tab would.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            for (var i = 0; i < TabCount; i++)
            {
                if (GetTabRect(i).Contains(e.Location))
                    Close(TabPages[i].Controls[0]);
            }
        }
    }
}
