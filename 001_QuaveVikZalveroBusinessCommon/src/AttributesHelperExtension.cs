/*
 * Extension that turns an enum value into its DescriptionAttribute text, used to build the table
 * keys for lookups.
 */
using System;
using System.CodeDom;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;

namespace QuaveVik.Zalvero.Business.Common
{
    public static class AttributesHelperExtension
    {
        public static string ToDescription(this Enum value)
        {
            var da = (DescriptionAttribute[])(value.GetType().GetField(value.ToString())).GetCustomAttributes(typeof(DescriptionAttribute), false);
            // Without the attribute, the member's own name is returned.
            return da.Length > 0 ? da[0].Description : value.ToString();
        }
    }
}
