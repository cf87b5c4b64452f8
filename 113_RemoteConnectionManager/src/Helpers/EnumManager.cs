using System;
using System.Runtime.CompilerServices;
using RemoteConnectionManager.Enums;


namespace RemoteConnectionManager.Helpers
{
    /// <summary>
    /// Every public method is Synchronized, so callers on different threads run one at a time.
    /// </summary>
    static class EnumManager
    {
        /// <summary>
        /// get the description for a given enum setting
        /// </summary>
        /// <param name="value">The actual enumified setting</param>
        /// <returns>string description saved in the enum</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static string GetEnumItemDescription(Enum value)
        {
           // The value must be a named member. ToString of a combined or undefined value names no
           // field, so GetField returns null and this line throws.
           System.ComponentModel.DescriptionAttribute[] attributes = (System.ComponentModel.DescriptionAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
           // If there is no Description attribute, the member name is used instead.
           return (attributes.Length > 0) ? attributes[0].Description : value.ToString();
        }

        /// <summary>
        /// finds the given enum based on given description text
        /// </summary>
        /// <param name="value">type of desired enum</param>
        /// <param name="valueText">description of desired enum</param>
        /// <returns>the found enum setting</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static ScreenType GetEnumFromDescription(Type value, string valueText)
        {
			// check whole list of possible screen types
            foreach (Enum x in Enum.GetValues(value))
            {
                // The comparison is exact and case-sensitive, and the first match wins. The type
                // must hold ScreenType values, or the cast throws.
                if (EnumManager.GetEnumItemDescription(x) == valueText)
                    return (ScreenType)x;
            }

			// not found, return none
            return ScreenType.None;
        }
    }
}
