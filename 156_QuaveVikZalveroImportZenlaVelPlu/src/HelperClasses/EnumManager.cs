namespace QuaveVik.Zalvero.Import.ZenlaVel.Plugin.HelperClasses
{
    using System;
    using System.ComponentModel;
    using QuaveVik.Zalvero.Import.ZenlaVel.Plugin.Enums;

    /// <summary>
    /// This class manages the maintenance and handling of enums in the code.
    /// </summary>
    internal static class EnumManager
    {
        #region Methods (2)

        // Internal Methods (2) 

        /// <summary>
        /// Gets the description attribute from the supplied enum item.
        /// </summary>
        /// <param name="value">The enum instance from whose attributes we want the Description.</param>
        /// <returns>If found, the text got from the Description attribute, otherwise it tries to get enum item as string.</returns>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal static string GetEnumItemDescription(this Enum value)
        {
            // The value must be a named member of its enum. For an undefined or combined value,
            // ToString yields a number or a list, GetField returns null and this line throws
            // NullReferenceException.
            DescriptionAttribute[] ColumnEnumDescription = 
               (DescriptionAttribute[])
               value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);

            //// Make sure there was an attribute to work with.  If so return its value,
            //// otherwise return the name of the Enum item passed in as a string
            if (ColumnEnumDescription.Length > 0)
            {
                // Only the first Description attribute counts, and inherited attributes are not
                // searched.
                return ColumnEnumDescription[0].Description;
            }
            else
            {
                return value.ToString();
            }
        }

        /// <summary>
        /// Gets the translation type enum based off the description.
        /// </summary>
        /// <param name="valueText">The text to search for.</param>
        /// <returns>The enum with the given description text.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal static TranslationType GetTranslationTypeFromDescription(string valueText)
        {
            TranslationType ReturnValue = TranslationType.None;
            // Enum.GetValues lists members in ascending underlying-value order, so when two
            // members share a description the lower one is returned. The match is exact and
            // case-sensitive.
            foreach (Enum Value in Enum.GetValues(ReturnValue.GetType()))
            {
                if (GetEnumItemDescription(Value) == valueText)
                {
                    return (TranslationType)Value;
                }
            }
            return TranslationType.None;
        }

        #endregion Methods
    }
}
