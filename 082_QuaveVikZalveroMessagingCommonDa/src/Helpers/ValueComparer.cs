/*
 * Compares strings case-insensitively by upper-casing both, and treats a null on either side as
 * equal. Every string hashes to 0, so hashed collections decide on Equals alone.
 */
using System;
using System.Collections.Generic;

namespace QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON.Helpers
{
  public class ValueComparer : IEqualityComparer<string>
  {
    public bool Equals(string x, string y)
    {
      try
      {
        return x == null || y == null || !(x.ToUpper() != y.ToUpper());
      }
      catch
      {
        return true;
      }
    }

    public int GetHashCode(string obj)
    {
      return 0;
    }
  }
}
