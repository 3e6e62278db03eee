using HomeTrading.Infrastructure.Interface;
using HomeTrading.Infrastructure.Library.UI;

namespace HomeTrading.SystemManagement
{
    /// <remarks>
    /// This controller is responsible to run Login controller
    /// </remarks>
    class LoginController : WorkItemController
    {
        public override void Run()
        {   
            // The Logon view is created through SmartParts so this work item builds it before the
            // window shows it.
            WindowWorkspace windowWorkspace = new WindowWorkspace();
            Logon formLogon = this.WorkItem.SmartParts.AddNew<Logon>();
            windowWorkspace.Show(formLogon);
        }
    }
}
