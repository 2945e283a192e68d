/*
 * Collection helpers: removing matches in place, flattening a tree depth-first through a child
 * selector, and comparing two lists regardless of order.
 */
namespace SyviDor.Remote.Shared.Extensions
{
    public static class CollectionExtensions
    {
        public static void RemoveAll<T>(this ICollection<T> self, Func<T, bool> filter)
        {
            // The matches are copied first so Remove never changes the collection while it is
            // being enumerated.
            foreach (var item in self.Where(filter).ToArray())
            {
                self.Remove(item);
            }
        }

        public static IEnumerable<T> Flatten<T>(this IEnumerable<T> self, Func<T, IEnumerable<T>> childrenSelector)
        {
            foreach (var item in self)
            {
                // Pre-order: each item is yielded before all of its descendants.
                yield return item;
                foreach (var child in childrenSelector(item).Flatten(childrenSelector))
                    yield return child;
            }
        }

        public static bool NotEquivalentTo<T>(this IList<T> self, IList<T> other)
        {
            return !IsEquivalentTo(self, other);
        }

        public static bool IsEquivalentTo<T>(this IList<T> self, IList<T> other)
        {
            // Only the counts and membership are checked, so [a, a, b] and [a, b, b] compare
            // equal.
            return self.Count == other.Count && self.All(other.Contains);
        }
    }
}
