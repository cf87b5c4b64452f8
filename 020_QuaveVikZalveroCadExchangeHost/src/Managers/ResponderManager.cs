/*
 * Holds one concurrent string-to-string map of active responders, created empty when constructed.
 */
using System.Collections.Concurrent;

namespace QuaveVik.Zalvero.CadExchange.Host.Managers
{
    public class ResponderManager
    {
        ConcurrentDictionary<string, string> activeResponderList;

        public ResponderManager()
        {
            activeResponderList = new ConcurrentDictionary<string,string>();
        }


        /// <summary>
        /// Gets the active responder list.
        /// </summary>
        public ConcurrentDictionary<string, string> ActiveResponderList
        {
            // Returns the live dictionary rather than a copy, so callers' additions and removals
            // change this manager's state directly.
            get { return activeResponderList; }
        }
    }
}
