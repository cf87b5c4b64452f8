using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using Zalvero.Business.Calendar.Enums;


namespace Zalvero.Business.Calendar
{
    /// <summary>
    /// Maps enum values to the text of their Description attributes and back. Every member is
    /// Synchronized, so calls to any of them run one at a time under a lock on the EnumManager
    /// type.
    /// </summary>
    public static class EnumManager
    {
        /// <summary>
        /// Returns the description of the enumerated item.
        /// </summary>
        /// <param name="value">The enumeration object.</param>
        /// <returns>Description of the enumerated item.</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static string GetEnumItemDescription(Enum value)
        {
            // Only the first Description attribute counts. A member without one returns its own
            // name.
            DescriptionAttribute[] attributes = (DescriptionAttribute[])value.GetType().GetField(value.ToString())
                .GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (attributes.Length > 0)
                return attributes[0].Description;
            else
                return value.ToString();
        }

        /// <summary>
        /// Parses the enumeration object for the matching description.
        /// </summary>
        /// <param name="value">The Enumeration object to parse.</param>
        /// <param name="valueText">The description string.</param>
        /// <returns>The matching description.</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static CalendarEntryFireSubGroups GetEnumFromDescription(
            CalendarEntryFireSubGroups value, string valueText)
        {
            // The value argument only supplies the enum type; its own value is never read.
            Array enumValues = Enum.GetValues(value.GetType());
            foreach (Enum enumItem in enumValues)
            {
                // The comparison is ordinal and case-sensitive. If two members share a
                // description, the one GetValues lists first is returned.
                if (GetEnumItemDescription(enumItem) == valueText)
                    return (CalendarEntryFireSubGroups)enumItem;
            }
            // Unknown or null text returns None instead of throwing.
            return CalendarEntryFireSubGroups.None;
        }

        /// <summary>
        /// Parses the enumeration object for the matching description.
        /// </summary>
        /// <param name="value">The Enumeration object to parse.</param>
        /// <param name="valueText">The description string.</param>
        /// <returns>The matching description.</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static CalendarEntrySystems GetEnumFromDescription(
            CalendarEntrySystems value, string valueText)
        {
            // Same lookup as the sub-group overload, for CalendarEntrySystems.
            Array enumValues = Enum.GetValues(value.GetType());
            foreach (Enum enumItem in enumValues)
            {
                if (GetEnumItemDescription(enumItem) == valueText)
                    return (CalendarEntrySystems)enumItem;
            }
            return CalendarEntrySystems.None;
        }

        /// <summary>
        /// Parses the enumeration object for the matching description.
        /// </summary>
        /// <param name="value">The Enumeration object to parse.</param>
        /// <param name="valueText">The description string.</param>
        /// <returns>The matching description.</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static CalendarEntrySystemFilters GetEnumFromDescription(
            CalendarEntrySystemFilters value, string valueText)
        {
            // Same lookup, for CalendarEntrySystemFilters.
            Array enumValues = Enum.GetValues(value.GetType());
            foreach (Enum enumItem in enumValues)
            {
                if (GetEnumItemDescription(enumItem) == valueText)
                    return (CalendarEntrySystemFilters)enumItem;
            }
            return CalendarEntrySystemFilters.None;
        }

        /// <summary>
        /// Parses the enumeration object for the matching description.
        /// </summary>
        /// <param name="value">The Enumeration object to parse.</param>
        /// <param name="valueText">The description string.</param>
        /// <returns>The matching description.</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static CalendarEntryFireSubGroupFilters GetEnumFromDescription(
            CalendarEntryFireSubGroupFilters value, string valueText)
        {
            // Same lookup, for CalendarEntryFireSubGroupFilters.
            Array enumValues = Enum.GetValues(value.GetType());
            foreach (Enum enumItem in enumValues)
            {
                if (GetEnumItemDescription(enumItem) == valueText)
                    return (CalendarEntryFireSubGroupFilters)enumItem;
            }
            return CalendarEntryFireSubGroupFilters.None;
        }



    }
}
