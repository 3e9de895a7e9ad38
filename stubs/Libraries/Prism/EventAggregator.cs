// Stand-in for Prism's event aggregator (Prism.Events): one shared event object per event type.
namespace Prism.Events
{
    using System;
    using System.Collections.Generic;

    /// <summary>Hands out the shared instance of each event type.</summary>
    public interface IEventAggregator
    {
        /// <summary>Gets the single instance of the event type, creating it on first use.</summary>
        TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
    }

    /// <summary>Keeps one instance per event type.</summary>
    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> events = new Dictionary<Type, EventBase>();

        /// <inheritdoc />
        public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
        {
            lock (this.events)
            {
                if (!this.events.TryGetValue(typeof(TEventType), out EventBase existing))
                {
                    existing = new TEventType();
                    this.events.Add(typeof(TEventType), existing);
                }

                return (TEventType)existing;
            }
        }
    }
}
