/*
 * Maps enum members to the strings in their PerformEnumeration attribute and back, and reports an
 * enum's smallest and largest integer value. GetAttribute finds the attributed field that has the
 * given value and returns the chosen string from it. GetValue walks the enum's fields comparing
 * that string, tries the field name for fields without the attribute, and returns default(TEnum),
 * the value 0, when nothing matches.
 */
using System;
using System.Linq;
using System.Reflection;

namespace QuaveVik.Zalvero.Common.Enumerations
{
	public static class EnumExtensions
	{
        public static string GetAttribute<TEnum>(PerformEnumerationAttributeField attributeField, Enum value)
        {
            var type = value.GetType();
            // An alias has no attribute of its own, and Enum.GetName may return it: take the name
            // of the member with that value that carries the attribute.
            var name = type.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => value.Equals(f.GetValue(null)) && f.IsDefined(typeof(PerformEnumerationAttribute), false)).Select(f => f.Name).FirstOrDefault() ?? Enum.GetName(type, value);

            // If no field with this value carries the attribute, SingleOrDefault yields null and
            // reading any of the four strings throws NullReferenceException; a value with no
            // member at all makes the name null, so GetField throws first.
            switch (attributeField)
            {
                case PerformEnumerationAttributeField.Code:
                    return type.GetField(name).GetCustomAttributes(false).OfType<PerformEnumerationAttribute>().SingleOrDefault().Code;
                case PerformEnumerationAttributeField.Description:
                    return type.GetField(name).GetCustomAttributes(false).OfType<PerformEnumerationAttribute>().SingleOrDefault().Description;
                case PerformEnumerationAttributeField.SecondaryCode:
                    return type.GetField(name).GetCustomAttributes(false).OfType<PerformEnumerationAttribute>().SingleOrDefault().SecondaryCode;
                case PerformEnumerationAttributeField.SecondaryDescription:
                    return type.GetField(name).GetCustomAttributes(false).OfType<PerformEnumerationAttribute>().SingleOrDefault().SecondaryDescription;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Extension form that returns the Code when no field is given, e.g.
        /// ArrestOffenseType.DUI.GetAttribute&lt;ArrestOffenseType&gt;() returns "DUI".
        /// </summary>
        public static string GetAttribute<TEnum>(this Enum value, PerformEnumerationAttributeField attributeField = PerformEnumerationAttributeField.Code)
        {
            return GetAttribute<TEnum>(attributeField, value);
        }

        public static TEnum GetValue<TEnum>(PerformEnumerationAttributeField attributeField, string attributeValue)
        {
            Type type = typeof(TEnum);
            if (!type.IsEnum)
            {
                throw new InvalidOperationException();
            }

            //Loop through the values in the Enum type and check for a matching attribute value
            FieldInfo[] fields = type.GetFields();
            foreach (FieldInfo field in fields)
            {
                var attribute = Attribute.GetCustomAttribute(field, typeof(PerformEnumerationAttribute)) as PerformEnumerationAttribute;                
                // Attributed fields match only on the chosen string, compared with == so case and
                // every character count; their field name is never tried.
                if (attribute != null)
                {
                    attribute.ToString().Split(',');
                    switch (attributeField)
                    {
                        case PerformEnumerationAttributeField.Code:
                            if (attribute.Code == attributeValue)
                                return (TEnum)field.GetValue(null);
                            break;
                        case PerformEnumerationAttributeField.Description:
                            if (attribute.Description == attributeValue)
                                return (TEnum)field.GetValue(null);
                            break;
                        case PerformEnumerationAttributeField.SecondaryCode:
                            if (attribute.SecondaryCode == attributeValue)
                                return (TEnum)field.GetValue(null);
                            break;
                        case PerformEnumerationAttributeField.SecondaryDescription:
                            if (attribute.SecondaryDescription == attributeValue)
                                return (TEnum)field.GetValue(null);
                            break;
                    }
                }
                else
                {
                    // Fields without the attribute match by name whichever field was asked for, so
                    // GetValue<AccidentEntryType>(Code, "DUAL") returns FormBased through the DUAL
                    // alias.
                    if (field.Name == attributeValue)
                        return (TEnum)field.GetValue(null);
                }
            }            

            //No match found - just return the default value
            return default(TEnum);
        }

        public static int GetUpperBound<TEnum>()
        {
            // Enum.GetValues yields one entry per name, aliases included, which leaves Max
            // unchanged; Cast<int> unboxes each value, which works because the enums shown all
            // declare int. For BtrOpCode the result is 400, and GetLowerBound gives -1.
            return Enum.GetValues(typeof(TEnum)).Cast<int>().Max();
        }

        public static int GetLowerBound<TEnum>()
        {
            return Enum.GetValues(typeof(TEnum)).Cast<int>().Min();
        }
	}
}
