// Stand-in for the Composite UI Application Block (Microsoft.Practices.CompositeUI and
// Microsoft.Practices.ObjectBuilder): the module base class, the authentication service a shell
// asks for, and the attributes the WorkItem builder reads.
using System;

namespace Microsoft.Practices.CompositeUI
{
    public class ModuleInit
    {
        public virtual void Load()
        {
        }
    }
}

namespace Microsoft.Practices.CompositeUI.Services
{
    public interface IAuthenticationService
    {
        void Authenticate();
    }
}

namespace Microsoft.Practices.ObjectBuilder
{
    /// <summary>
    /// On a property: the building WorkItem, or its service of the property's type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
    public class ServiceDependencyAttribute : Attribute
    {
    }

    /// <summary>
    /// On a property: a new object of the property's type, built in the same WorkItem.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class CreateNewAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Constructor)]
    public class InjectionConstructorAttribute : Attribute
    {
    }
}
