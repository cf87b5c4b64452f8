using System;
using System.Collections.Generic;

namespace QuaveVik.Zalvero.Database
{
    /// <summary>
    /// Values kept by name for a number of seconds; Btrieve keeps a file's statistics here, by its
    /// full path, so that every instance that opens the file reads them without a Stat call.
    /// </summary>
    public class CacheManager
    {
        private readonly Dictionary<string, CacheItem> _items = new Dictionary<string, CacheItem>(StringComparer.OrdinalIgnoreCase);

        public class CacheItem
        {
            public byte[] Value;
            public DateTime Expires;
        }

        // -------------------------------------------------------------------------------
        // NAME:        GetItem
        // PURPOSE:     The value stored under a_Key, or null when none is stored or it is stale.
        // -------------------------------------------------------------------------------
        public byte[] GetItem(string a_Key)
        {
            lock (_items)
            {
                CacheItem item;
                if (a_Key != null && _items.TryGetValue(a_Key, out item) && item.Expires > DateTime.UtcNow)
                {
                    return item.Value;
                }
                return null;
            }
        }

        // -------------------------------------------------------------------------------
        // NAME:        SetItem
        // PURPOSE:     Store a copy of a_Value under a_Key for a_Seconds seconds.
        // -------------------------------------------------------------------------------
        public void SetItem(string a_Key, byte[] a_Value, int a_Seconds)
        {
            lock (_items)
            {
                _items[a_Key] = new CacheItem { Value = (byte[])a_Value.Clone(), Expires = DateTime.UtcNow.AddSeconds(a_Seconds) };
            }
        }

        public void RemoveItem(string a_Key)
        {
            lock (_items)
            {
                _items.Remove(a_Key);
            }
        }
    }
}
