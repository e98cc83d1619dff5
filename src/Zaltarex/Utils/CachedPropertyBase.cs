using System.Collections.Generic;

namespace Zaltarex.Utils
{
    /// <summary>
    /// A game-wide cache of values worked out from keys, e.g. colours to their hex strings.
    /// </summary>
    public static class CachedPropertyBase<K, V>
    {
        static readonly Dictionary<K, V> values = new Dictionary<K, V>();

        /// <summary>The cached value, or the default (null) when there is none.</summary>
        public static V Get(K key)
        {
            V value;
            values.TryGetValue(key, out value);
            return value;
        }

        public static void Set(K key, V value)
        {
            values[key] = value;
        }
    }
}
