// Stand-in for DotNet.Collections (LruCache, OrderedSet, ConcurrentOrderedDictionary): the members 179 calls.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace DotNet.Collections
{
    /// <summary>Least-recently-used cache: past its capacity, Add drops the entry used longest ago.</summary>
    public class LruCache<TKey, TValue> : IEnumerable<KeyValuePair<TKey, TValue>>
    {
        private readonly int _capacity;
        private readonly Dictionary<TKey, LinkedListNode<KeyValuePair<TKey, TValue>>> _map = new Dictionary<TKey, LinkedListNode<KeyValuePair<TKey, TValue>>>();
        private readonly LinkedList<KeyValuePair<TKey, TValue>> _order = new LinkedList<KeyValuePair<TKey, TValue>>();

        public LruCache(int capacity) { _capacity = capacity; }

        public int Count { get { lock (_map) return _map.Count; } }

        public void Add(TKey key, TValue value)
        {
            lock (_map)
            {
                if (_map.TryGetValue(key, out var node)) _order.Remove(node);
                else if (_map.Count >= _capacity && _order.Last != null)
                {
                    _map.Remove(_order.Last.Value.Key);
                    _order.RemoveLast();
                }
                _map[key] = _order.AddFirst(new KeyValuePair<TKey, TValue>(key, value));
            }
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            lock (_map)
            {
                if (_map.TryGetValue(key, out var node))
                {
                    _order.Remove(node);
                    _order.AddFirst(node);
                    value = node.Value.Value;
                    return true;
                }
                value = default(TValue);
                return false;
            }
        }

        public bool Remove(TKey key)
        {
            lock (_map)
            {
                if (!_map.TryGetValue(key, out var node)) return false;
                _order.Remove(node);
                return _map.Remove(key);
            }
        }

        public void Clear() { lock (_map) { _map.Clear(); _order.Clear(); } }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() { lock (_map) return _order.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A set that enumerates in insertion order.</summary>
    public class OrderedSet<T> : ISet<T>
    {
        private readonly List<T> _items = new List<T>();
        private readonly HashSet<T> _set = new HashSet<T>();

        public OrderedSet() { }
        public OrderedSet(IEnumerable<T> items) { foreach (var item in items) Add(item); }

        public int Count => _items.Count;
        public bool IsReadOnly => false;
        public bool Add(T item) { if (!_set.Add(item)) return false; _items.Add(item); return true; }
        void ICollection<T>.Add(T item) => Add(item);
        public bool Remove(T item) => _set.Remove(item) && _items.Remove(item);
        public void Clear() { _set.Clear(); _items.Clear(); }
        public bool Contains(T item) => _set.Contains(item);
        public void CopyTo(T[] array, int arrayIndex) => _items.CopyTo(array, arrayIndex);
        public void UnionWith(IEnumerable<T> other) { foreach (var item in other) Add(item); }
        public void IntersectWith(IEnumerable<T> other) { var keep = new HashSet<T>(other); foreach (var item in _items.Where(i => !keep.Contains(i)).ToList()) Remove(item); }
        public void ExceptWith(IEnumerable<T> other) { foreach (var item in other) Remove(item); }
        public void SymmetricExceptWith(IEnumerable<T> other) { foreach (var item in other.Distinct().ToList()) if (!Remove(item)) Add(item); }
        public bool IsSubsetOf(IEnumerable<T> other) => _set.IsSubsetOf(other);
        public bool IsSupersetOf(IEnumerable<T> other) => _set.IsSupersetOf(other);
        public bool IsProperSupersetOf(IEnumerable<T> other) => _set.IsProperSupersetOf(other);
        public bool IsProperSubsetOf(IEnumerable<T> other) => _set.IsProperSubsetOf(other);
        public bool Overlaps(IEnumerable<T> other) => _set.Overlaps(other);
        public bool SetEquals(IEnumerable<T> other) => _set.SetEquals(other);
        public IEnumerator<T> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A thread-safe dictionary whose Values come in insertion order.</summary>
    public class ConcurrentOrderedDictionary<TKey, TValue>
    {
        private readonly List<KeyValuePair<TKey, TValue>> _items = new List<KeyValuePair<TKey, TValue>>();

        public int Count { get { lock (_items) return _items.Count; } }

        public IList<TValue> Values { get { lock (_items) return _items.Select(i => i.Value).ToList(); } }

        public void Add(TKey key, TValue value)
        {
            lock (_items)
            {
                if (_items.Any(i => EqualityComparer<TKey>.Default.Equals(i.Key, key))) throw new System.ArgumentException("An item with the same key has already been added.");
                _items.Add(new KeyValuePair<TKey, TValue>(key, value));
            }
        }

        public bool TryRemove(TKey key, out TValue value)
        {
            lock (_items)
            {
                var index = _items.FindIndex(i => EqualityComparer<TKey>.Default.Equals(i.Key, key));
                value = index < 0 ? default(TValue) : _items[index].Value;
                if (index < 0) return false;
                _items.RemoveAt(index);
                return true;
            }
        }
    }
}

namespace DotNet.Collections.Generic
{
    /// <summary>Placeholder namespace of the library's generic helpers (imported by 179).</summary>
    internal static class NamespaceMarker { }
}
