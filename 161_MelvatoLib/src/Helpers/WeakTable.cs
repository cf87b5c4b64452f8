using System.Collections;
using System.Collections.Generic;

namespace Melvato.Lib.Helpers
{
    /// <summary>
    /// Holds values against keys without keeping the keys alive; enumeration yields the pairs whose
    /// key is still alive and drops the others.
    /// </summary>
    public class WeakTable<TKey, TValue> : IEnumerable<KeyValuePair<TKey, TValue>> where TKey : class
    {
        private readonly List<KeyValuePair<System.WeakReference<TKey>, TValue>> _entries = new List<KeyValuePair<System.WeakReference<TKey>, TValue>>();

        public void Add(TKey key, TValue value)
        {
            lock (_entries)
            {
                _entries.Add(new KeyValuePair<System.WeakReference<TKey>, TValue>(new System.WeakReference<TKey>(key), value));
            }
        }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            var alive = new List<KeyValuePair<TKey, TValue>>();
            lock (_entries)
            {
                _entries.RemoveAll(e => !e.Key.TryGetTarget(out _));
                foreach (var entry in _entries)
                {
                    if (entry.Key.TryGetTarget(out var key)) alive.Add(new KeyValuePair<TKey, TValue>(key, entry.Value));
                }
            }
            return alive.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
