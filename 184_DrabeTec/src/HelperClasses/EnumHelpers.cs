/*
 * Returns an enum value's display text: the first DescriptionAttribute on its field, or the plain
 * name when there is none. The Synchronized attribute makes concurrent calls run one at a time.
 */
namespace DrabeTec.HelperClasses
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    internal class EnumHelpers
    {

        /// <returns>Description of Enum or its ToString() result</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static string GetEnumItemDescription(Enum value)
        {
            DescriptionAttribute[] attributes = (DescriptionAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);

            if (attributes.Length > 0)
            {
                return attributes[0].Description;
            }

            return value.ToString();

        }
    }
}
