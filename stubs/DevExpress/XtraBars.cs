// Stand-in for DevExpress.XtraBars (with .Ribbon and .Docking) and DevExpress.XtraNavBar: the ribbon,
// navigation bar and docking types the module's menu code names. The shell here has no ribbon or
// navigation bar, so they only hold what is set on them.
using System;
using System.Drawing;

namespace DevExpress.XtraBars
{
    public class BarButtonItem
    {
        public event EventHandler ItemClick;

        public Ribbon.RibbonItemStyles RibbonStyle { get; set; }

        public int ImageIndex { get; set; }

        public int LargeImageIndex { get; set; }

        public string Caption { get; set; }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonItemStyles
    {
        Large
    }

    public class RibbonPage
    {
        public RibbonPage(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }
    }

    public class RibbonPageGroup
    {
        public RibbonPageGroup(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }
    }
}

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle
    {
        Float
    }

    public enum TabsPosition
    {
        Left
    }

    public enum DockVisibility
    {
        Visible
    }
}

namespace DevExpress.XtraNavBar
{
    public enum NavBarGroupStyle
    {
        SmallIconsText
    }

    public class NavBarGroup
    {
        public string Caption { get; set; }

        public Image LargeImage { get; set; }

        public Image SmallImage { get; set; }

        public NavBarGroupStyle GroupStyle { get; set; }
    }

    public class NavBarItem
    {
        public event EventHandler LinkClicked;

        public string Caption { get; set; }

        public Image LargeImage { get; set; }

        public Image SmallImage { get; set; }
    }
}
