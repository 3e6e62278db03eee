// Stand-in for the Composite UI Application Block (Microsoft.Practices.CompositeUI): the WorkItem
// container. It builds objects, joins their events and commands, and holds the services, items,
// child WorkItems, workspaces and UI extension sites of one node of the WorkItem tree.
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Practices.CompositeUI.Collections;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.UIElements;
using Microsoft.Practices.ObjectBuilder;

namespace Microsoft.Practices.CompositeUI
{
    public class WorkItem
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        // What each built object was joined to, undone when the object leaves this WorkItem.
        private readonly Dictionary<object, List<Action>> _wiring = new Dictionary<object, List<Action>>();
        private readonly Dictionary<string, EventTopic> _topics = new Dictionary<string, EventTopic>();
        private readonly CommandCollection _commands = new CommandCollection();
        private readonly UIExtensionSiteCollection _uiExtensionSites = new UIExtensionSiteCollection();

        public WorkItem()
        {
            Services = new ServiceCollection(this);
            Items = new ManagedObjectCollection<object>(this, workItem => workItem.Items);
            WorkItems = new ManagedObjectCollection<WorkItem>(this, workItem => workItem.WorkItems);
            Workspaces = new ManagedObjectCollection<IWorkspace>(this, workItem => workItem.Workspaces);
        }

        public WorkItem Parent { get; private set; }

        public ServiceCollection Services { get; private set; }

        public ManagedObjectCollection<object> Items { get; private set; }

        /// <summary>
        /// Smart parts are items like any other.
        /// </summary>
        public ManagedObjectCollection<object> SmartParts
        {
            get { return Items; }
        }

        public ManagedObjectCollection<WorkItem> WorkItems { get; private set; }

        public ManagedObjectCollection<IWorkspace> Workspaces { get; private set; }

        /// <summary>
        /// One command per name in the whole tree, held by the root.
        /// </summary>
        public CommandCollection Commands
        {
            get { return Root._commands; }
        }

        public UIExtensionSiteCollection UIExtensionSites
        {
            get { return Root._uiExtensionSites; }
        }

        private WorkItem Root
        {
            get { return Parent == null ? this : Parent.Root; }
        }

        /// <summary>
        /// Undoes what joined this WorkItem's objects to the tree, ends the child WorkItems and
        /// leaves the parent.
        /// </summary>
        public void Terminate()
        {
            foreach (var child in new List<WorkItem>(WorkItems))
                child.Terminate();
            foreach (var item in new List<object>(_wiring.Keys))
                TearDown(item);
            if (Parent != null)
                Parent.WorkItems.Remove(this);
        }

        /// <summary>
        /// Creates an object and builds it in this WorkItem; a new WorkItem becomes a child and
        /// builds itself.
        /// </summary>
        internal object BuildNew(Type type)
        {
            var item = Activator.CreateInstance(type, true);
            var child = item as WorkItem;
            if (child != null)
                child.Parent = this;
            (child ?? this).BuildUp(item);
            return item;
        }

        internal void TearDown(object item)
        {
            List<Action> undo;
            if (!_wiring.TryGetValue(item, out undo))
                return;
            _wiring.Remove(item);
            undo.ForEach(action => action());
        }

        private void BuildUp(object item)
        {
            var type = item.GetType();
            foreach (var property in type.GetProperties(Members))
            {
                if (property.IsDefined(typeof(ServiceDependencyAttribute), true))
                    property.SetValue(item, property.PropertyType.IsInstanceOfType(this) ? this : Services.Get(property.PropertyType));
                else if (property.IsDefined(typeof(CreateNewAttribute), true))
                    property.SetValue(item, Items.AddNew(property.PropertyType, null));
            }

            foreach (var eventInfo in type.GetEvents(Members))
            {
                foreach (EventPublicationAttribute publication in eventInfo.GetCustomAttributes(typeof(EventPublicationAttribute), true))
                {
                    var topic = Root.Topic(publication.Topic);
                    var handler = Delegate.CreateDelegate(eventInfo.EventHandlerType, topic, EventTopic.FireMethod);
                    eventInfo.AddEventHandler(item, handler);
                    Wire(item, () => eventInfo.RemoveEventHandler(item, handler));
                }
            }

            foreach (var method in type.GetMethods(Members))
            {
                foreach (EventSubscriptionAttribute subscription in method.GetCustomAttributes(typeof(EventSubscriptionAttribute), true))
                {
                    var topic = Root.Topic(subscription.Topic);
                    var subscriber = topic.Subscribe(item, method);
                    Wire(item, () => topic.Unsubscribe(subscriber));
                }
                foreach (CommandHandlerAttribute commandHandler in method.GetCustomAttributes(typeof(CommandHandlerAttribute), true))
                {
                    var command = Commands[commandHandler.CommandName];
                    var handler = (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), item, method);
                    command.ExecuteAction += handler;
                    Wire(item, () => command.ExecuteAction -= handler);
                }
            }
        }

        private EventTopic Topic(string name)
        {
            EventTopic topic;
            if (!_topics.TryGetValue(name, out topic))
                _topics.Add(name, topic = new EventTopic());
            return topic;
        }

        private void Wire(object item, Action undo)
        {
            List<Action> actions;
            if (!_wiring.TryGetValue(item, out actions))
                _wiring.Add(item, actions = new List<Action>());
            actions.Add(undo);
        }
    }
}
