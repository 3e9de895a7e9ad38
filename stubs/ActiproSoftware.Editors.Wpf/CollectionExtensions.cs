// Stand-in for the control library's collection helpers.
namespace ActiproSoftware.Windows.Extensions
{
    using System.Collections.Generic;

    /// <summary>Extension methods for lists.</summary>
    public static class CollectionExtensions
    {
        /// <summary>Inserts <paramref name="items"/> at <paramref name="index"/>, keeping their order.</summary>
        public static void InsertRange<T>(this IList<T> list, int index, IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                list.Insert(index++, item);
            }
        }
    }
}
