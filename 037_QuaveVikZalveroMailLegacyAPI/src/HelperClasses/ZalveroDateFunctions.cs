using System;

namespace QuaveVik.Zalvero.Mail.LegacyAPI.HelperClasses
{
    /// <summary>
    /// Converts the legacy mail's local date (yyyyMMdd) and time (HHmm or HHmmss) strings.
    /// </summary>
    internal static class ZalveroDateFunctions
    {
        internal static DateTime ConvertZalveroDate(String date, String time)
        {
            if (time.Trim() == "")
            {
                time = "0000";
            }
            if (date.Trim() == "")
            {
                return new DateTime();
            }
            int sec = time.Length >= 6 ? Int32.Parse(time.Substring(4, 2)) : 0;
            return new DateTime(Int32.Parse(date.Substring(0, 4)), Int32.Parse(date.Substring(4, 2)), Int32.Parse(date.Substring(6, 2)),
                Int32.Parse(time.Substring(0, 2)), Int32.Parse(time.Substring(2, 2)), sec, DateTimeKind.Local);
        }

        /// <summary>
        /// The UTC date (yyyyMMdd) of a local date and time.
        /// </summary>
        internal static String ZalveroDateToUTC(String date, String time)
        {
            return ConvertZalveroDate(date, time).ToUniversalTime().ToString("yyyyMMdd");
        }

        /// <summary>
        /// The UTC time (HHmm) of a local date and time.
        /// </summary>
        internal static String ZalveroTimeToUTC(String date, String time)
        {
            return ConvertZalveroDate(date, time).ToUniversalTime().ToString("HHmm");
        }
    }
}
