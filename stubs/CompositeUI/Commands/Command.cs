// Stand-in for the Composite UI Application Block (Microsoft.Practices.CompositeUI.Commands): a named
// command that its invokers' events execute and that runs the [CommandHandler] methods joined to it.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Microsoft.Practices.CompositeUI.Commands
{
    public class Command
    {
        private static readonly MethodInfo InvokedMethod = typeof(Command).GetMethod("OnInvoked", BindingFlags.Instance | BindingFlags.NonPublic);

        public event EventHandler ExecuteAction;

        /// <summary>
        /// Joins the invoker's event of that name to this command.
        /// </summary>
        public void AddInvoker(object invoker, string eventName)
        {
            var eventInfo = invoker.GetType().GetEvent(eventName);
            eventInfo.AddEventHandler(invoker, Delegate.CreateDelegate(eventInfo.EventHandlerType, this, InvokedMethod));
        }

        public void Execute()
        {
            var handler = ExecuteAction;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private void OnInvoked(object sender, EventArgs e)
        {
            Execute();
        }
    }

    public class CommandCollection
    {
        private readonly Dictionary<string, Command> _commands = new Dictionary<string, Command>();

        /// <summary>
        /// The command of that name, made on first use.
        /// </summary>
        public Command this[string name]
        {
            get
            {
                Command command;
                if (!_commands.TryGetValue(name, out command))
                    _commands.Add(name, command = new Command());
                return command;
            }
        }
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class CommandHandlerAttribute : Attribute
    {
        public CommandHandlerAttribute(string commandName)
        {
            CommandName = commandName;
        }

        public string CommandName { get; private set; }
    }
}
