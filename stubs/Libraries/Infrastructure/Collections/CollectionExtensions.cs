// Stand-in for the host SDK's list extension methods.
namespace MastercamExtensions.Infrastructure.Collections
{
    using System.Collections.Generic;

    /// <summary>Extension methods for lists.</summary>
    public static class CollectionExtensions
    {
        /// <summary>Inserts the items at the index, keeping their order.</summary>
        public static void InsertRange<T>(this IList<T> list, int index, IEnumerable<T> items)
        {
            foreach (T item in items)
            {
                list.Insert(index++, item);
            }
        }
    }
}
