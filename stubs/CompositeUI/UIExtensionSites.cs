// Stand-in for the Composite UI Application Block (Microsoft.Practices.CompositeUI.UIElements): the
// named places of the shell's user interface that modules add their menu and tool items to.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Practices.CompositeUI.UIElements
{
    public class UIExtensionSiteCollection
    {
        private readonly Dictionary<string, UIExtensionSite> _sites = new Dictionary<string, UIExtensionSite>();

        public UIExtensionSite this[string name]
        {
            get { return _sites[name]; }
        }

        public void RegisterSite(string name, object site)
        {
            _sites.Add(name, new UIExtensionSite(site));
        }
    }

    public class UIExtensionSite
    {
        private readonly object _site;

        internal UIExtensionSite(object site)
        {
            _site = site;
        }

        /// <summary>
        /// Adds a tool strip item to a tool strip or a menu item, or a control to a control.
        /// </summary>
        public void Add(object item)
        {
            if (_site is ToolStrip)
                ((ToolStrip)_site).Items.Add((ToolStripItem)item);
            else if (_site is ToolStripDropDownItem)
                ((ToolStripDropDownItem)_site).DropDownItems.Add((ToolStripItem)item);
            else
                ((Control)_site).Controls.Add((Control)item);
        }
    }
}
