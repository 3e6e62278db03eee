using HomeTrading.Infrastructure.Interface;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Services;

namespace HomeTrading.SystemManagement.Services
{
    /// <summary>
    /// Runs each login in a WorkItem of its own under the module's WorkItem, so that the login
    /// presenter's Terminate ends only that login.
    /// </summary>
    class AuthenticationService : IAuthenticationService
    {
        private readonly WorkItem _workItem;

        public AuthenticationService(WorkItem workItem)
        {
            _workItem = workItem;
        }

        public void Authenticate()
        {
            _workItem.WorkItems.AddNew<ControlledWorkItem<LoginController>>().Controller.Run();
        }
    }
}
