using Microsoft.VisualBasic.CompilerServices;

using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Controls;

namespace ZALVERO.Core
{
    /// <summary>
    /// Check to see if the input is number from 0 to 100
    /// </summary>
    public class IsNumberFrom0to100 : ValidationRule
    {
        public IsNumberFrom0to100()
        {
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // make a regular expression of what we want to match
            string strRegExp = "^([0-9]|[1-9][0-9]|100)$";

            // The value is converted to a string before matching, so numeric and text inputs are
            // checked the same way.
            if (Regex.IsMatch(Conversions.ToString(value), strRegExp) == false)
            {
                return new ValidationResult(false, "Value must be numeric and from 0 to 100");
            }
            else
            {
                return new ValidationResult(true, null);
            }
        }
    }

    /// <summary>
    /// Check to see if the input is number from 0 to 255
    /// </summary>
    public class IsNumberFrom0to255 : ValidationRule
    {
        public IsNumberFrom0to255()
        {
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // make a regular expression of what we want to match
            string strRegExp = "^([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])$";

            if (Regex.IsMatch(Conversions.ToString(value), strRegExp) == false)
            {
                return new ValidationResult(false, "Value must be numeric and from 0 to 255");
            }
            else
            {
                return new ValidationResult(true, null);
            }
        }
    }

    /// <summary>
    /// Check to see if the input is number from 0 to 360
    /// </summary>
    public class IsNumberFrom0to360 : ValidationRule
    {
        public IsNumberFrom0to360()
        {
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // make a regular expression of what we want to match
            string strRegExp = "^([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-9][0-9]|3[0-5][0-9]|360)$";

            if (Regex.IsMatch(Conversions.ToString(value), strRegExp) == false)
            {
                return new ValidationResult(false, "Value must be numeric and from 0 to 360");
            }
            else
            {
                return new ValidationResult(true, null);
            }
        }
    }

    /// <summary>
    /// Check to see if the input is number from 1 to 408
    /// </summary>
    public class IsNumberFrom1to408 : ValidationRule
    {
        public IsNumberFrom1to408()
        {
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // make a regular expression of what we want to match
            string strRegExp = "^([1-9]|[1-9][0-9]|1[0-9][0-9]|2[0-9][0-9]|3[0-9][0-9]|40[0-8])$";

            if (Regex.IsMatch(Conversions.ToString(value), strRegExp) == false)
            {
                return new ValidationResult(false, "Value must be numeric and from 1 to 408");
            }
            else
            {
                return new ValidationResult(true, null);
            }
        }
    }

    /// <summary>
    /// Check to see if the input is number from 1 to 528
    /// </summary>
    public class IsNumberFrom1to528 : ValidationRule
    {
        public IsNumberFrom1to528()
        {
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // make a regular expression of what we want to match
            string strRegExp = "^([1-9]|[1-9][0-9]|1[0-9][0-9]|2[0-9][0-9]|3[0-9][0-9]|4[0-9][0-9]|5[0-1][0-9]|52[0-8])$";

            if (Regex.IsMatch(Conversions.ToString(value), strRegExp) == false)
            {
                return new ValidationResult(false, "Value must be numeric and from 1 to 528");
            }
            else
            {
                return new ValidationResult(true, null);
            }
        }
    }
}
