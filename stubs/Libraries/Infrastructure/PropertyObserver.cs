// Stand-in for the host SDK's property observer: calls a handler when a named property of a source changes.
namespace MastercamExtensions.Infrastructure
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq.Expressions;

    /// <summary>Listens to a source's PropertyChanged and calls the handler registered for that property.</summary>
    public class PropertyObserver<TPropertySource> where TPropertySource : INotifyPropertyChanged
    {
        private readonly TPropertySource propertySource;
        private readonly Dictionary<string, Action<TPropertySource>> handlers = new Dictionary<string, Action<TPropertySource>>();

        /// <summary>Starts listening to the source.</summary>
        public PropertyObserver(TPropertySource propertySource)
        {
            this.propertySource = propertySource;
            this.propertySource.PropertyChanged += this.OnPropertyChanged;
        }

        /// <summary>Calls the handler whenever the property the expression names changes.</summary>
        public PropertyObserver<TPropertySource> RegisterHandler(Expression<Func<TPropertySource, object>> expression, Action<TPropertySource> handler)
        {
            this.handlers[GetPropertyName(expression)] = handler;
            return this;
        }

        /// <summary>Removes the handler of the property the expression names.</summary>
        public PropertyObserver<TPropertySource> UnregisterHandler(Expression<Func<TPropertySource, object>> expression)
        {
            this.handlers.Remove(GetPropertyName(expression));
            return this;
        }

        private static string GetPropertyName(Expression<Func<TPropertySource, object>> expression)
        {
            Expression body = expression.Body;
            if (body is UnaryExpression unary && unary.NodeType == ExpressionType.Convert)
            {
                body = unary.Operand;
            }

            if (body is MemberExpression member)
            {
                return member.Member.Name;
            }

            throw new ArgumentException("The expression must name a property.", nameof(expression));
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.PropertyName))
            {
                // An empty name means that every property may have changed.
                foreach (var handler in new List<Action<TPropertySource>>(this.handlers.Values))
                {
                    handler(this.propertySource);
                }
            }
            else if (this.handlers.TryGetValue(e.PropertyName, out Action<TPropertySource> handler))
            {
                handler(this.propertySource);
            }
        }
    }
}
