// Stand-in for the Composite UI Application Block (Microsoft.Practices.CompositeUI.SmartParts):
// workspaces and the information a smart part gives them.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Microsoft.Practices.CompositeUI.SmartParts
{
    [AttributeUsage(AttributeTargets.Class)]
    public class SmartPartAttribute : Attribute
    {
    }

    public interface IWorkspace
    {
        void Show(object smartPart);

        void Close(object smartPart);
    }

    public interface ISmartPartInfo
    {
        string Title { get; set; }

        string Description { get; set; }
    }

    public interface ISmartPartInfoProvider
    {
        ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType);
    }

    public class SmartPartInfo : ISmartPartInfo
    {
        public string Title { get; set; }

        public string Description { get; set; }
    }

    public class SmartPartInfoProvider : Component, ISmartPartInfoProvider
    {
        private readonly List<ISmartPartInfo> _items = new List<ISmartPartInfo>();

        public List<ISmartPartInfo> Items
        {
            get { return _items; }
        }

        /// <summary>
        /// The first item of that type; null when there is none.
        /// </summary>
        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            return _items.Find(smartPartInfoType.IsInstanceOfType);
        }
    }
}
