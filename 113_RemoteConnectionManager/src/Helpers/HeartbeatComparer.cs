using System.Collections.Generic;
using System.Linq;

namespace RemoteConnectionManager.Helpers
{
    /// <summary>
    /// Used for creating hashtables of char[] keys.
    /// This is required because the default equals comparer for 
    /// char[] is the reference equality operator, which is not what we want.
    /// We want to know if the contents of the array are equal, not it's pointer location.
    /// </summary>
    public class HeartbeatComparer : IEqualityComparer<char[]>
    {
        public bool Equals(char[] x, char[] y)
        {
            if (x != null && y != null)
            {
                if (x.SequenceEqual(y) == true)
                    return true;
            }
            return false;
        }

        public int GetHashCode(char[] obj)
        {
            if (obj == null)
                return 0;

            // This matches SequenceEqual in Equals: equal contents give equal hashes. For "ab":
            // 17*31+97 = 624, then 624*31+98 = 19442.
            int hash = 17;
            foreach (char c in obj)
            {
                // unchecked lets long arrays wrap around instead of throwing on overflow.
                hash = unchecked(hash * 31 + c);
            }
            return hash;
        }
    }
}
