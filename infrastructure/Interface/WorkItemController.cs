using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.ObjectBuilder;

namespace HomeTrading.Infrastructure.Interface
{
    /// <summary>
    /// Base class of the controllers that a ControlledWorkItem builds and runs.
    /// </summary>
    public abstract class WorkItemController
    {
        [ServiceDependency]
        public WorkItem WorkItem { get; set; }

        public abstract void Run();

        /// <summary>
        /// Shows the view held under viewId, or a new one added under that id, in the named workspace.
        /// </summary>
        protected void ShowViewInWorkspace<TView>(string viewId, string workspaceName)
        {
            var view = WorkItem.Items.Get<TView>(viewId);
            if (view == null)
                view = WorkItem.SmartParts.AddNew<TView>(viewId);
            WorkItem.Workspaces[workspaceName].Show(view);
        }

        protected void RegisterMenuItem(ToolStripMenuItem menuItem)
        {
            WorkItem.UIExtensionSites["MainMenu"].Add(menuItem);
        }
    }

    /// <summary>
    /// A WorkItem that builds its controller in itself.
    /// </summary>
    public class ControlledWorkItem<TController> : WorkItem
    {
        [CreateNew]
        public TController Controller { get; set; }
    }
}
