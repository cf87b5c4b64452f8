/*
 * String extension checks used to validate input: each returns false for a null or empty string
 * and otherwise tests the whole string against a shared static Regex.
 */
using System.Text.RegularExpressions;

namespace QuaveVik.Zalvero.Messaging.Common.Utils.COMMON
{
    public static class ExtensionHelpers
    {
        /// <summary>
        /// \d also matches non-ASCII Unicode digits, and no sign or decimal point is allowed.
        /// "0042" passes while "-5" and "1.5" fail, and because $ also matches before a final
        /// newline, "12\n" passes.
        /// </summary>
        private static Regex _isNumber = new Regex(@"^\d+$");
        /// <summary>
        /// Checks the format only: month 01-12, day 01-31 and year 1900-2099. Each separator may be
        /// -, space, / or . independently, so "02/31/2020" and "01-15/1999" both pass.
        /// </summary>
        private static Regex _isMMDDYYYY = new Regex(@"^(0[1-9]|1[012])[- /.](0[1-9]|[12][0-9]|3[01])[- /.](19|20)\d\d$");

        public static bool IsNumeric(this string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                if (IsNumber(value))
                    return true;
                return false;
            }
            return false;
        }

        private static bool IsNumber(string theValue)
        {
            var match = _isNumber.Match(theValue);
            return match.Success;
        }

        public static bool IsValidMMDDYYYY(this string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                if (IsMMDDYYYY(value))
                    return true;
                return false;
            }
            return false;
        }

        private static bool IsMMDDYYYY(string theValue)
        {
            var match = _isMMDDYYYY.Match(theValue);
            return match.Success;
        }
    }
}
