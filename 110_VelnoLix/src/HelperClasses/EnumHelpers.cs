/*
 * Returns the DescriptionAttribute text of an enum value by reflection, or the value's name when
 * it has none; calls are serialized by a lock on the type.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace VelnoLix.HelperClasses
{
    class EnumHelpers
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static string GetEnumItemDescription(Enum value)
        {
            DescriptionAttribute[] descriptions = (DescriptionAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(
                typeof(DescriptionAttribute), false);

            return (descriptions.Length > 0) ? descriptions[0].Description : value.ToString();
        }
    }
}
