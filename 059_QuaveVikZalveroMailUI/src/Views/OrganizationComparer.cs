/*
 * Compares Guids by their string form, which matches Guid equality; the hash comes from
 * Guid.GetHashCode.
 */
using System;
using System.Collections.Generic;

namespace QuaveVik.Zalvero.Mail.UI.Views
{
    public class OrganizationComparer : IEqualityComparer<Guid>
    {
        public bool Equals(Guid x, Guid y)
        {
            return x.ToString() == y.ToString();
        }

        public int  GetHashCode(Guid obj)
        {
            return obj.GetHashCode();
        }
    }
}
