/*
 * Supplies WPF validation rules for bound input. Each rule turns the value into a string with
 * Conversions.ToString and tests it against one regular expression. It returns either a failed
 * ValidationResult carrying a user message or a valid result with no error content. The rules keep
 * no state and ignore the culture argument, so each can be attached to a binding on its own.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using Microsoft.VisualBasic.CompilerServices;

namespace ZALVERO.Core
{
    public class IsValidNumber : ValidationRule
    {
        public IsValidNumber()
        {
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            ValidationResult functionReturnValue;
            string strTemp;
            // The pattern matches a single ASCII letter anywhere, so only text containing a letter
            // fails; digits, signs, separators and empty text pass, e.g. "12.5" passes and "12a"
            // fails.
            strTemp = "([A-Za-z])";
            if (Regex.IsMatch(Conversions.ToString(value), strTemp))
            {
                functionReturnValue = new ValidationResult(false, "Value must be numeric");
            }
            else
            {
                functionReturnValue = new ValidationResult(true, null);
            }
            return functionReturnValue;
        }
    }

    public class IsValidPercentage : ValidationRule
    {
        public IsValidPercentage()
        {
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            ValidationResult functionReturnValue;
            string strTemp;
            // Accepts either 100 with optional leading zeros and an optional decimal part of
            // zeros, or up to two digits with an optional decimal part; both forms need a trailing
            // %. So "100.0%" and "45.5%" pass, while "101%" and "45" fail.
            strTemp = @"^(0*100{1,1}\.?((?<=\.)0*)?%$)|(^0*\d{0,2}\.?((?<=\.)\d*)?%)$";
            if (!Regex.IsMatch(Conversions.ToString(value), strTemp))
            {
                functionReturnValue = new ValidationResult(false, "Value must be a percentage from 0% to 100%");
            }
            else
            {
                functionReturnValue = new ValidationResult(true, null);
            }
            return functionReturnValue;
        }
    }

    public class NumericNotLessThanOne : ValidationRule
    {
        public NumericNotLessThanOne()
        {
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            ValidationResult functionReturnValue;
            string strTemp;
            // One to three digits with a non-zero first digit, so 1 through 999 pass while "0",
            // "01", "1000" and "-5" fail.
            strTemp = @"^([1-9][0-9]?\d?)$";
            if (!Regex.IsMatch(Conversions.ToString(value), strTemp))
            {
                functionReturnValue = new ValidationResult(false, "Value must be numeric and not less than 1");
            }
            else
            {
                functionReturnValue = new ValidationResult(true, null);
            }
            return functionReturnValue;
        }
    }

    public class NumericNotLessThanZero : ValidationRule
    {
        public NumericNotLessThanZero()
        {
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            ValidationResult functionReturnValue;
            string strTemp;
            // Same shape as the rule above, but the first digit may be 0, so 0 through 999 pass,
            // including zero-padded forms such as "007"; four digits fail.
            strTemp = @"^([0-9][0-9]?\d?)$";
            if (!Regex.IsMatch(Conversions.ToString(value), strTemp))
            {
                functionReturnValue = new ValidationResult(false, "Value must be numeric and not less than 0");
            }
            else
            {
                functionReturnValue = new ValidationResult(true, null);
            }
            return functionReturnValue;
        }
    }
}
