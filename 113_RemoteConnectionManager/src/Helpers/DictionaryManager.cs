using System.Collections.Generic;

namespace RemoteConnectionManager.Helpers
{
    /// <summary>
    /// A dictionary that also keeps its keys in the order they were added, so callers can move
    /// between entries by position (GetKey, IndexOf). Add, Remove and Clear are locked, because
    /// connections are added and removed from more than one thread.
    /// </summary>
    public class DictionaryManager<TKey, TValue> : Dictionary<TKey, TValue>
    {
        private List<TKey> _keys = new List<TKey>();

        public new void Add(TKey key, TValue value)
        {
            lock (this)
            {
                base.Add(key, value);
                _keys.Add(key);
            }
        }

        public new bool Remove(TKey key)
        {
            lock (this)
            {
                _keys.Remove(key);
                return base.Remove(key);
            }
        }

        public new void Clear()
        {
            lock (this)
            {
                base.Clear();
                _keys.Clear();
            }
        }

        /// <summary>
        /// The key at position index in adding order; default(TKey) when index is out of range.
        /// </summary>
        public TKey GetKey(int index)
        {
            return index >= 0 && index < _keys.Count ? _keys[index] : default(TKey);
        }

        /// <summary>
        /// The position of key in adding order, or -1.
        /// </summary>
        public int IndexOf(TKey key)
        {
            return _keys.IndexOf(key);
        }
    }
}
