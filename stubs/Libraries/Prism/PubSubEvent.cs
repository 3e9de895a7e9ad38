// Stand-in for Prism's events (Prism.Events): subscribers get every payload published after they subscribe.
namespace Prism.Events
{
    using System;
    using System.Collections.Generic;

    /// <summary>Base of the events an <see cref="IEventAggregator"/> hands out.</summary>
    public abstract class EventBase
    {
    }

    /// <summary>An event that delivers a payload to its subscribers, synchronously and in subscription order.</summary>
    public class PubSubEvent<TPayload> : EventBase
    {
        private readonly List<Action<TPayload>> subscribers = new List<Action<TPayload>>();

        /// <summary>Adds a subscriber.</summary>
        public void Subscribe(Action<TPayload> action)
        {
            lock (this.subscribers)
            {
                this.subscribers.Add(action);
            }
        }

        /// <summary>Calls every subscriber with the payload.</summary>
        public virtual void Publish(TPayload payload)
        {
            Action<TPayload>[] current;
            lock (this.subscribers)
            {
                current = this.subscribers.ToArray();
            }

            foreach (var subscriber in current)
            {
                subscriber(payload);
            }
        }
    }
}
