/*
 * Stores optional string parameters under case-insensitive names by lowercasing every key on read
 * and write, creating the dictionary only on the first write.
 */
using System.Collections.Generic;

namespace BELVANIX.REST
{
    public class DebugParameters
    {
        private Dictionary<string, string> m_params;

        public string this[string parameter]
        {
            get
            {
                if (m_params == null) return null;
                if (string.IsNullOrEmpty(parameter)) return null;
                // Null or empty names, a store that was never written to, and unknown keys all
                // read back as null.
                string key = parameter.ToLower();
                if (!m_params.ContainsKey(key)) return null;
                return m_params[key];
            }
            set
            {
                if (string.IsNullOrEmpty(parameter)) return;
                if (m_params == null) m_params = new Dictionary<string, string>();
                m_params[parameter.ToLower()] = value;
            }
        }
    }
}
