using System;

namespace QuaveVik.TorriRex.HelperClasses {
    
    /// <summary>
    /// Callers must pass a named member. A value with no matching field, such as an undefined
    /// number, makes GetField return null and the lookup throw. The Synchronized attribute
    /// serialises calls.
    /// </summary>
    internal class EnumHelpers {
        /// <summary>
        /// A routine to return the Description attribute text of a selected enumeration item.
        /// By default, if the description attribute is not present, then the CLRs ToString
        /// of the enumerated item is returned.
        /// </summary>
        /// <param name="value">Enumerated object.</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static string GetEnumItemDescription(Enum value) {
            // Look for the DescriptionAttribute based on the enum value
            System.ComponentModel.DescriptionAttribute[] Attributes = (System.ComponentModel.DescriptionAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
            // Return the first if there was a match.
            return Attributes.Length > 0 ? Attributes[0].Description : value.ToString();
        }
    }
}
