// Stand-in for the Composite UI Application Block (Microsoft.Practices.CompositeUI.EventBroker): the
// topics that join [EventPublication] events to [EventSubscription] methods across the WorkItem tree.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Microsoft.Practices.CompositeUI.EventBroker
{
    /// <summary>
    /// This stub defines only Global, while Composite UI also has WorkItem and Descendants scopes.
    /// </summary>
    public enum PublicationScope
    {
        Global
    }

    public enum ThreadOption
    {
        UserInterface
    }

    [AttributeUsage(AttributeTargets.Event, AllowMultiple = true)]
    public class EventPublicationAttribute : Attribute
    {
        public EventPublicationAttribute(string topic, PublicationScope scope)
        {
            Topic = topic;
            Scope = scope;
        }

        public string Topic { get; private set; }

        public PublicationScope Scope { get; private set; }
    }

    /// <summary>
    /// Subscribers are called on the publisher's thread, which for this module is the user
    /// interface thread.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class EventSubscriptionAttribute : Attribute
    {
        public EventSubscriptionAttribute(string topic, ThreadOption thread)
        {
            Topic = topic;
            Thread = thread;
        }

        public string Topic { get; private set; }

        public ThreadOption Thread { get; private set; }
    }

    internal class EventTopic
    {
        internal static readonly MethodInfo FireMethod = typeof(EventTopic).GetMethod("Fire");

        private readonly List<KeyValuePair<object, MethodInfo>> _subscribers = new List<KeyValuePair<object, MethodInfo>>();

        public void Fire(object sender, EventArgs e)
        {
            foreach (var subscriber in _subscribers.ToArray())
            {
                try
                {
                    subscriber.Value.Invoke(subscriber.Key, new[] { sender, e });
                }
                catch (TargetInvocationException ex)
                {
                    // The first subscriber that throws stops the rest, and its exception is
                    // rethrown as is. Composite UI instead calls every subscriber and then throws
                    // one EventTopicException that holds all their exceptions.
                    ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                }
            }
        }

        internal KeyValuePair<object, MethodInfo> Subscribe(object target, MethodInfo method)
        {
            var subscriber = new KeyValuePair<object, MethodInfo>(target, method);
            _subscribers.Add(subscriber);
            return subscriber;
        }

        internal void Unsubscribe(KeyValuePair<object, MethodInfo> subscriber)
        {
            _subscribers.Remove(subscriber);
        }
    }
}
