/*
 * Writes log entries to the console, keeping only the noteworthy ones. DisplayLog splits entries
 * into transmissions and plain messages, and prints only failed or slow transmissions and messages
 * above Trace. Exception entries carry their details as JSON, which is parsed back into an
 * ExceptionData tree. ExceptionDataToString renders that tree, and DisplayInnerException recurses
 * through nested inner exceptions, indenting each level further.
 */
using BELVANIX.Logging.Data;
using BELVANIX.Logging.Types;
using BELVANIX.REST;
using BELVANIX.REST.Models;
using System;
using System.Linq;
using System.Text;

namespace BELVANIX.Logging
{
    public class ConsoleLogDisplayer : ILogger
    {
        /// <summary>
        /// Milliseconds a successful transmission may take before it is reported as SLOW; the
        /// default is 1000.
        /// </summary>
        private int m_slowTransmissionThreshold;

        public ConsoleLogDisplayer(int slowTransmissionThresholdMs = 1000)
            => m_slowTransmissionThreshold = slowTransmissionThresholdMs;

        void ILogger.DisplayLog(Log log)
        {
            // A null entry is ignored and prints nothing.
            if (log != null)
            {
                if (log.IsTransmission)
                {
                    // Any status outside 200–299 counts as failed, whatever its duration; for
                    // example, a 404 that returns in 5 ms still prints FAILED along with the
                    // response content.
                    if (log.TransmissionStatusCode < 200 || log.TransmissionStatusCode > 299)
                        Console.WriteLine("{0:s} FAILED Transmission {1} of type [{4}]{3}. Response {5}[{6}] with message {7} in {2} ms",
                            log.TimeOfLog.Value.ToLocalTime(),
                            log.TransmissionDirection.ToString(),
                            log.TransmissionTimeMilliseconds,
                            log.TransmissionAPI,
                            log.TransmissionVerb,
                            log.TransmissionStatusCode,
                            log.TransmissionStatusText,
                            log.TransmissionResponseContent?.ToString());
                    else if (log.TransmissionTimeMilliseconds > m_slowTransmissionThreshold)
                        Console.WriteLine("{0:s} SLOW Transmission {1} of type [{4}]{3}. Response {5}[{6}] in {2} ms",
                            log.TimeOfLog.Value.ToLocalTime(),
                            log.TransmissionDirection.ToString(),
                            log.TransmissionTimeMilliseconds,
                            log.TransmissionAPI,
                            log.TransmissionVerb,
                            log.TransmissionStatusCode,
                            log.TransmissionStatusText);
                }
                else
                {
                    // Exception entries print even though other severities are filtered. Trace and
                    // anything ordered below it are dropped.
                    if (log.Severity == LogMessageSeverity.Exception)
                        Console.WriteLine(ExceptionDataToString(log.TimeOfLog.Value, Serialization.FromJson<Types.ExceptionData>(log.ExceptionJSON)));
                    else if (log.Severity > LogMessageSeverity.Trace)
                        Console.WriteLine("{0} [{1}] - {2}", log.TimeOfLog.Value.ToString("s"), log.Severity.ToString(), log.Message);
                }
            }
        }

        /// <summary>
        /// The header line holds the sortable local time, type, message and stack trace. Inner
        /// exceptions are wrapped in Begin/End markers and rendered from layer 1, which is two
        /// spaces.
        /// </summary>
        public static string ExceptionDataToString(DateTime time, BELVANIX.Logging.Types.ExceptionData d)
        {
            var builder = new StringBuilder();

            builder.AppendFormat("{0} EXCEPTION {1} - {2}\r\n{3}\r\n",
                time.ToLocalTime().ToString("s"),
                d.Type, d.Message, d.StackTrace);

            var hasInner = d.InnerExceptions != null && d.InnerExceptions.Count > 0;

            if (hasInner)
            {
                builder.AppendLine("Begin inner exceptions");
                foreach (var ie in d.InnerExceptions)
                    builder.Append(DisplayInnerException(ie));
                builder.AppendLine("End inner exceptions");
            }

            return builder.ToString();
        }

        private static string DisplayInnerException(ExceptionData data)
            => DisplayInnerException(data, 1);

        /// <summary>
        /// The indentation is layer × 2 spaces, so layer 2 gets four. The nested Begin/End markers
        /// sit two spaces deeper than the current level's header.
        /// </summary>
        private static string DisplayInnerException(ExceptionData data, int layer)
        {
            var builder = new StringBuilder();
            var indentation = new string(' ', layer * 2);

            builder.AppendFormat("{3}Inner exception {0} - {1}\r\n{2}\r\n",
                data.Type, data.Message, Indent(data.StackTrace, indentation), indentation);

            var hasInner = data.InnerExceptions != null && data.InnerExceptions.Count > 0;

            if (hasInner)
            {
                builder.AppendFormat("{0}  Begin inner exceptions\r\n", indentation);
                foreach (var ie in data.InnerExceptions)
                    builder.Append(DisplayInnerException(ie, layer + 1));
                builder.AppendFormat("{0}  End inner exceptions\r\n", indentation);
            }

            return builder.ToString();
        }

        /// <summary>
        /// Only the lines after the first get the prefix, because Join inserts the indent between
        /// lines. For example, "a\nb" with "  " becomes "a\n  b". Any '\r' stays at the end of its
        /// line, and a null stack trace yields an empty string.
        /// </summary>
        private static string Indent(string textToIndent, string indent)
        {
            if (textToIndent == null) return string.Empty;

            var lines = textToIndent.Split('\n');
            return string.Join("\n" + indent, lines);
        }
    }
}
