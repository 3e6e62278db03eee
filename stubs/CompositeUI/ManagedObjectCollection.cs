// Stand-in for the Composite UI Application Block (Microsoft.Practices.CompositeUI.Collections):
// the objects a WorkItem holds under an id, looked up through its parents. A disposed object
// leaves the collection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Microsoft.Practices.CompositeUI.Collections
{
    public class ManagedObjectCollection<TItem> : IEnumerable<TItem>
    {
        private readonly Dictionary<string, TItem> _items = new Dictionary<string, TItem>();
        private readonly WorkItem _owner;
        private readonly Func<WorkItem, ManagedObjectCollection<TItem>> _sameOf;

        internal ManagedObjectCollection(WorkItem owner, Func<WorkItem, ManagedObjectCollection<TItem>> sameOf)
        {
            _owner = owner;
            _sameOf = sameOf;
        }

        public TItem this[string id]
        {
            get { return Get(id); }
        }

        public void Add(TItem item, string id)
        {
            _items.Add(id, item);
            var component = item as IComponent;
            if (component != null)
                component.Disposed += delegate { Remove(item); };
        }

        public T AddNew<T>() where T : TItem
        {
            return AddNew<T>(null);
        }

        public T AddNew<T>(string id) where T : TItem
        {
            return (T)AddNew(typeof(T), id);
        }

        internal object AddNew(Type type, string id)
        {
            var item = (TItem)_owner.BuildNew(type);
            Add(item, id ?? Guid.NewGuid().ToString());
            return item;
        }

        /// <summary>
        /// The object under that id here or in the nearest parent that has one; default when none has.
        /// </summary>
        public TItem Get(string id)
        {
            TItem item;
            if (_items.TryGetValue(id, out item))
                return item;
            return _owner.Parent == null ? default(TItem) : _sameOf(_owner.Parent).Get(id);
        }

        public T Get<T>(string id) where T : TItem
        {
            var item = Get(id);
            return item is T ? (T)item : default(T);
        }

        /// <summary>
        /// Takes the object out and undoes what joined it to the tree.
        /// </summary>
        public void Remove(TItem item)
        {
            foreach (var pair in _items)
            {
                if (ReferenceEquals(pair.Value, item))
                {
                    _items.Remove(pair.Key);
                    break;
                }
            }
            _owner.TearDown(item);
        }

        public IEnumerator<TItem> GetEnumerator()
        {
            return _items.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
