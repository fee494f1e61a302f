/*
 * Declares type-keyed publish and subscribe for application events; unsubscription takes an action
 * delegate, as subscription does.
 */
using System;

namespace CalneLia.MireVan.Events
{
    public interface IEventAggregator
    {
        void Publish<T>(T message) where T : IApplicationEvent;
        void Subscribe<T>(Action<T> action) where T : IApplicationEvent;
        void Unsubscribe<T>(Action<T> action) where T : IApplicationEvent;
    }
}
