/*
 * Opens the sub-account default view. Run adds a SubAccountDefault smart part to this WorkItem and
 * shows it in a new window workspace.
 */
using HomeTrading.Infrastructure.Interface;
using HomeTrading.Infrastructure.Library.UI;

namespace HomeTrading.SystemManagement
{
    internal class SubAccountController : WorkItemController
    {
        public override void Run()
        {
            WindowWorkspace windowWorkspace = new WindowWorkspace();
            SubAccountDefault subAccountDefault = this.WorkItem.SmartParts.AddNew<SubAccountDefault>();
            windowWorkspace.Show(subAccountDefault);
        }
    }
}
