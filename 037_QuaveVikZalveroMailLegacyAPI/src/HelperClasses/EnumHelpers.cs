using System;

namespace QuaveVik.Zalvero.Mail.LegacyAPI.HelperClasses
{
    /// <summary>
    /// Reads the Description attribute of an enum value.
    /// </summary>
    public static class EnumHelpers
    {
        /// <summary>
        /// The description of the value, or its name when it has none.
        /// </summary>
        public static string GetEnumItemDescription(this Enum value)
        {
            System.ComponentModel.DescriptionAttribute[] attributes =
                 (System.ComponentModel.DescriptionAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
            return attributes.Length > 0 ? attributes[0].Description : value.ToString();
        }
    }
}
