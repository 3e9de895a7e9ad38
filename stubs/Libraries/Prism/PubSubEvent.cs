// Stand-in for Prism's events (Prism.Events): subscribers get every payload published after they subscribe.
namespace Prism.Events
{
    using System;
    using System.Collections.Generic;

    /// <summary>Base of the events an <see cref="IEventAggregator"/> hands out.</summary>
    public abstract class EventBase
    {
    }

    /// <summary>Identifies one subscription, for unsubscribing.</summary>
    public sealed class SubscriptionToken
    {
    }

    /// <summary>An event that delivers a payload to its subscribers, synchronously and in subscription order.</summary>
    public class PubSubEvent<TPayload> : EventBase
    {
        private readonly List<KeyValuePair<SubscriptionToken, Action<TPayload>>> subscribers =
            new List<KeyValuePair<SubscriptionToken, Action<TPayload>>>();

        /// <summary>Adds a subscriber and returns its token.</summary>
        public SubscriptionToken Subscribe(Action<TPayload> action)
        {
            if (action == null) throw new ArgumentNullException(nameof(action));
            var token = new SubscriptionToken();
            lock (this.subscribers)
            {
                this.subscribers.Add(new KeyValuePair<SubscriptionToken, Action<TPayload>>(token, action));
            }

            return token;
        }

        /// <summary>Removes the subscription the token names.</summary>
        public void Unsubscribe(SubscriptionToken token)
        {
            lock (this.subscribers)
            {
                this.subscribers.RemoveAll(s => s.Key == token);
            }
        }

        /// <summary>Removes the subscriptions of the action.</summary>
        public void Unsubscribe(Action<TPayload> subscriber)
        {
            lock (this.subscribers)
            {
                this.subscribers.RemoveAll(s => s.Value == subscriber);
            }
        }

        /// <summary>Calls every subscriber with the payload.</summary>
        public virtual void Publish(TPayload payload)
        {
            KeyValuePair<SubscriptionToken, Action<TPayload>>[] current;
            lock (this.subscribers)
            {
                current = this.subscribers.ToArray();
            }

            foreach (var subscriber in current)
            {
                subscriber.Value(payload);
            }
        }
    }
}
