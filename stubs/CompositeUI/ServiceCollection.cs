// Stand-in for the Composite UI Application Block (Microsoft.Practices.CompositeUI): the services
// of a WorkItem, looked up through its parents.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.CompositeUI
{
    public class ServiceCollection
    {
        private readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();
        private readonly WorkItem _owner;

        internal ServiceCollection(WorkItem owner)
        {
            _owner = owner;
        }

        public void Add<TService>(TService service)
        {
            _services.Add(typeof(TService), service);
        }

        /// <summary>
        /// The service of this WorkItem or of the nearest parent that has one; null when none has.
        /// </summary>
        public TService Get<TService>()
        {
            return (TService)Get(typeof(TService));
        }

        public object Get(Type serviceType)
        {
            object service;
            if (_services.TryGetValue(serviceType, out service))
                return service;
            return _owner.Parent == null ? null : _owner.Parent.Services.Get(serviceType);
        }

        public void Remove<TService>()
        {
            _services.Remove(typeof(TService));
        }
    }
}
