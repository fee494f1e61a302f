/*
 * Routes published messages to the actions subscribed under the message's exact type, guarding the
 * shared map with a lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalneLia.MireVan.Events
{
    /// <summary>Hands each published message to the actions subscribed to its type.</summary>
    public class EventAggregator : IEventAggregator, IDisposable
    {
        private readonly Dictionary<Type, List<Delegate>> subscriptions = new Dictionary<Type, List<Delegate>>();

        public static EventAggregator Instance { get; } = new EventAggregator();

        public void Publish<T>(T message) where T : IApplicationEvent
        {
            List<Delegate> actions;
            lock (subscriptions)
            {
                // A copy is taken under the lock and run outside it, so handlers may subscribe or
                // unsubscribe while a message is being delivered.
                actions = subscriptions.TryGetValue(typeof(T), out var list) ? list.ToList() : new List<Delegate>();
            }
            // Handlers run on the publishing thread in subscription order, and a handler that
            // throws stops the rest. T is the compile-time type, so a message published as a base
            // type reaches only that type's subscribers.
            foreach (Action<T> action in actions)
            {
                action(message);
            }
        }

        public void Subscribe<T>(Action<T> action) where T : IApplicationEvent
        {
            lock (subscriptions)
            {
                if (!subscriptions.TryGetValue(typeof(T), out var list))
                {
                    subscriptions[typeof(T)] = list = new List<Delegate>();
                }
                // The same action subscribed twice is called twice.
                list.Add(action);
            }
        }

        /// <summary>Drops every subscription.</summary>
        public void Dispose()
        {
            lock (subscriptions)
            {
                subscriptions.Clear();
            }
        }

        public void Unsubscribe<T>(Action<T> action) where T : IApplicationEvent
        {
            lock (subscriptions)
            {
                if (subscriptions.TryGetValue(typeof(T), out var list))
                {
                    // Removes one matching delegate; an unknown type or action is ignored.
                    list.Remove(action);
                }
            }
        }
    }
}
