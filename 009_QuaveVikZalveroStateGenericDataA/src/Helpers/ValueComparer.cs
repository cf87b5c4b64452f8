/*
 * Compares strings case-insensitively by upper-casing both sides, and hashes the same upper-cased
 * form so that strings it calls equal get equal hashes.
 */
using System;
using System.Collections.Generic;

namespace QuaveVik.Zalvero.State.Generic.DataAccess.COMMON.Helpers
{
    /// <summary>
    /// Compare two fields, check for null
    /// </summary>
    public class ValueComparer : IEqualityComparer<string>
    {
        public bool Equals(string x, string y)
        {
            try
            {
                // Only two non-null strings with different upper-cased forms give false;
                // Equals(null, "abc") is true.
                if ((x != null) && (y != null) && (x.ToUpper() != y.ToUpper()))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch 
            {
                return true;
            }
        }

        public int GetHashCode(string obj)
        {
            return obj == null ? 0 : obj.ToUpper().GetHashCode();
        }
    }
}
