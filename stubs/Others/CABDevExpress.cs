// Stand-in for CABDevExpress (CAB smart part infos for DevExpress workspaces): the settings of a
// smart part shown in a dock manager; any other workspace reads its title and description.
using System;
using System.Drawing;
using DevExpress.XtraBars.Docking;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace CABDevExpress.SmartPartInfos
{
    public class DockManagerSmartPartInfo : SmartPartInfo
    {
        public DockingStyle Dock { get; set; }

        public Point FloatLocation { get; set; }

        public Size FloatSize { get; set; }

        public Guid ID { get; set; }

        public string Name { get; set; }

        public string ParentPanelName { get; set; }

        public DockingStyle SavedDock { get; set; }

        public string SavedParent { get; set; }

        public TabsPosition TabsPosition { get; set; }

        public DockVisibility Visibility { get; set; }
    }
}
