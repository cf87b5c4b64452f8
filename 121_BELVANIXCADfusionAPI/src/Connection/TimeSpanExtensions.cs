/*
 * Formats a TimeSpan as words for resend and stale-queue messages, naming each unit above zero
 * from days down to milliseconds and adding an s when the count exceeds one.
 */
using System;
using System.Text;

namespace BELVANIX.CADfusion.API.Connection
{
    public static class TimeSpanExtensions
    {
        public static string ToPrettyFormat(this TimeSpan span)
        {
            // Zero is spelled out here because the checks below would produce an empty string for
            // it.
            if (TimeSpan.Zero == span)
            {
                return "0 milliseconds";
            }

            var sb = new StringBuilder();
            if (span.Days > 0)
            {
                sb.AppendFormat("{0} day{1} ",
                    span.Days,
                    span.Days > 1 ? "s" : String.Empty);
            }
            if (span.Hours > 0)
            {
                sb.AppendFormat("{0} hour{1} ",
                    span.Hours,
                    span.Hours > 1 ? "s" : String.Empty);
            }
            if (span.Minutes > 0)
            {
                sb.AppendFormat("{0} minute{1} ",
                    span.Minutes,
                    span.Minutes > 1 ? "s" : String.Empty);
            }
            if (span.Seconds > 0)
            {
                sb.AppendFormat("{0} second{1} ",
                    span.Seconds,
                    span.Seconds > 1 ? "s" : String.Empty);
            }
            if (span.Milliseconds > 0)
            {
                sb.AppendFormat("{0} millisecond{1} ",
                    span.Milliseconds,
                    span.Milliseconds > 1 ? "s" : String.Empty);
            }

            // The result keeps a trailing space, so 90 seconds gives "1 minute 30 seconds "; a
            // negative or sub-millisecond span yields an empty string.
            return sb.ToString();
        }
    }
}
