using System;
using System.Runtime.CompilerServices;

namespace QuaveVik.Zalvero.Mail.IMsgMail.HelperClasses
{
    /// <summary>
    /// Static helper that reads enum descriptions. GetEnumItemDescription is synchronized, so
    /// concurrent calls share one lock on the type and run one at a time.
    /// </summary>
    class EnumHelpers
    {
        /// <summary>
        /// Get the description for an enum value.
        /// If no description attribute is present then just return the
        /// enum item string representation.
        /// </summary>
        /// <param name="value">The enum value</param>
        /// <returns>The description or item name</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static string GetEnumItemDescription(Enum value)
        {
            // Get the enum type
            System.Type type = value.GetType();

            // Find the description attributes for the enum passed in
            System.ComponentModel.DescriptionAttribute[] attributes =
                 (System.ComponentModel.DescriptionAttribute[])type.GetField(value.ToString()).GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);

            // If there was a description then return it
            if (attributes.Length > 0)
            {
                // Only the first DescriptionAttribute on the field is used.
                return attributes[0].Description;
            }

            // If no description was found, fallback to item name
            return value.ToString();
        }
    }
}
