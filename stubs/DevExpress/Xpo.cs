// Stand-in for DevExpress.Xpo: a bindable collection of objects of one type, which a grid shows.
using System;
using System.ComponentModel;

namespace DevExpress.Xpo
{
    public class XPCollection : BindingList<object>, ISupportInitialize
    {
        public Type ObjectType { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
