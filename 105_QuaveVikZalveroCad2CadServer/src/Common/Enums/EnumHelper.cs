using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace QuaveVik.Zalvero.Cad2Cad.Server.Common.Enums
{
    public class EnumHelper
    {
        /// <summary>
        /// A utility function to get the description from an enum
        /// </summary>
        /// <param name="value">The enum item to get the description from</param>
        /// <returns>string description</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static string GetEnumItemDescription(Enum value)
        {
            try
            {
                // For an undefined number or a combined flags value, ToString names no field, so
                // GetField returns null and the catch returns string.Empty.
                var attributes = (DescriptionAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
                // Without a Description attribute, the member name is returned.
                if (attributes.Length > 0)
                    return attributes[0].Description;
                else
                    return value.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
