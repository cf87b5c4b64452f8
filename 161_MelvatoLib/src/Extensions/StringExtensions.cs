/*
 * Extension forms of string.IsNullOrWhiteSpace. Both accept a null receiver, because an extension
 * call does not dereference it.
 */
namespace Melvato.Lib.Extensions
{
    public static class StringExtensions
    {
        public static bool IsNullOrWhiteSpace(this string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }

        public static bool HasValue(this string value)
        {
            return !string.IsNullOrWhiteSpace(value);
        }
    }
}
