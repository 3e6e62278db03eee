/*
 * Loads the System Management module. The root WorkItem is injected through the constructor, and
 * Load creates a child WorkItem whose ModuleController is started at once.
 */
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.ObjectBuilder;
using HomeTrading.Infrastructure.Interface;


namespace HomeTrading.SystemManagement
{
    /// <summary>
    /// This module is responsible for creating the module controller.
    /// </summary>
    public class Module : ModuleInit
    {
        private readonly WorkItem _rootWorkItem;       

        [InjectionConstructor]
        public Module([ServiceDependency] WorkItem rootWorkItem)
        {
            _rootWorkItem = rootWorkItem;
        }

        /// <summary>
        /// handle OnLoad event
        /// </summary>
        public override void Load()
        {
            base.Load();
           
            // The controlled WorkItem builds its ModuleController, so Controller can be run on the
            // very next line.
            ControlledWorkItem<ModuleController> moduleControllerWorkItem = _rootWorkItem.WorkItems.AddNew<ControlledWorkItem<ModuleController>>();
            moduleControllerWorkItem.Controller.Run();
        }
    }
}
