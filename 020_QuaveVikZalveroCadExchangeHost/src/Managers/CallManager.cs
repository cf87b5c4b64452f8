using System;
using System.Collections.Concurrent;

namespace QuaveVik.Zalvero.CadExchange.Host.Managers
{
    /// <summary>
    /// This class manages the list of active calls.
    /// </summary>
    public class CallManager
    {
        #region - Members -
        /// <summary>
        /// Thread-safe map keyed by string; concurrent readers and writers need no extra locking.
        /// </summary>
        private ConcurrentDictionary<string, string> activeCallList;
        #endregion - Members -

        #region - Construction -
        public CallManager()
        {
            this.activeCallList = new ConcurrentDictionary<string, string>();
        }
        #endregion - Construction -

        #region - Properties -
        /// <summary>
        /// Gets a <see cref="ConcurrentDictionary{TKey, TValue}"/> of <see cref="String"/> objects representing the active call list.
        /// </summary>
        public ConcurrentDictionary<string, string> ActiveCallList
        {
            // Returns the live dictionary, not a copy, so every caller shares and changes the same
            // list.
            get { return this.activeCallList; }
        }
        #endregion - Properties -
    }
}
