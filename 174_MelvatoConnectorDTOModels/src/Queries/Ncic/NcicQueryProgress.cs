/*
 * Turns progress, error, finish and result reports into a QueryResponseStatusV1, optionally paired
 * with a QueryResponsePayloadV1, and awaits one shared callback with them. Status-only reports
 * pass a null payload. The typed result methods set Result to true and attach a payload built from
 * text, image bytes or a UTF-8 encoded alert string with its media type. The constructor is
 * internal and rejects a null callback. Each report awaits the callback once, so the caller sees
 * the callback's exceptions and waits for it to complete.
 */
using System;
using System.Text;
using System.Threading.Tasks;

namespace Melvato.Connector.DTO.Models.Queries.Ncic
{
    public class NcicQueryProgress
    {
        /// <summary>
        /// Single sink for every report. It is set once in the constructor and is never null after
        /// it.
        /// </summary>
        private readonly Func<QueryResponseStatusV1, QueryResponsePayloadV1, Task> _onReport;

        internal NcicQueryProgress(Func<QueryResponseStatusV1, QueryResponsePayloadV1, Task> onReport)
        {
            // A null callback fails at construction rather than on the first report.
            _onReport = onReport ?? throw new ArgumentNullException(nameof(onReport));
        }

        /// <summary>
        /// progress is passed on unchecked, so any int, including a negative one, reaches the
        /// status. Indeterminate and Error keep their default values.
        /// </summary>
        public async Task ReportProgress(int progress, bool isFinished = false)
        {
            var status = new QueryResponseStatusV1
            {
                Progress = progress,
                Result = true,
                IsFinished = isFinished
            };
            await _onReport(status, null);
        }

        /// <summary>
        /// With the defaults the query is marked indeterminate and not finished. Pass false to
        /// clear the indeterminate flag while Result stays true.
        /// </summary>
        public async Task ReportIndeterminate(bool indeterminate = true, bool isFinished = false)
        {
            var status = new QueryResponseStatusV1
            {
                Indeterminate = indeterminate,
                Result = true,
                IsFinished = isFinished
            };
            await _onReport(status, null);
        }

        /// <summary>
        /// The only report kind here that sets Result to false; IsFinished decides whether the
        /// error also ends the query.
        /// </summary>
        public async Task ReportError(string error, bool isFinished = false)
        {
            var status = new QueryResponseStatusV1
            {
                Error = error,
                Result = false,
                IsFinished = isFinished
            };
            await _onReport(status, null);
        }

        /// <summary>
        /// Sends IsFinished true with Result true and no progress, error or payload.
        /// </summary>
        public async Task ReportFinished()
        {
            var status = new QueryResponseStatusV1
            {
                Result = true,
                IsFinished = true
            };
            await _onReport(status, null);
        }

        /// <summary>
        /// The string itself goes into the payload, while the alert method below encodes its text
        /// to bytes.
        /// </summary>
        public async Task ReportTextResult(string value, bool isFinished = false)
        {
            await ReportResult(new QueryResponsePayloadV1(value), isFinished);
        }

        public async Task ReportImagePngResult(byte[] data, bool isFinished = false)
        {
            await ReportResult(new QueryResponsePayloadV1(data, "image/png"), isFinished);
        }

        public async Task ReportImageJpegResult(byte[] image, bool isFinished = false)
        {
            await ReportResult(new QueryResponsePayloadV1(image, "image/jpeg"), isFinished);
        }

        public async Task ReportAlertResult(string value, bool isFinished = false)
        {
            // The alert text is UTF-8 encoded and tagged with its own media type. A null value
            // makes GetBytes throw ArgumentNullException before the callback runs.
            await ReportResult(new QueryResponsePayloadV1(Encoding.UTF8.GetBytes(value), "application/fieldops.ncicalert"), isFinished);
        }

        /// <summary>
        /// Passes a status and payload built by the caller straight through, with no Result or
        /// IsFinished values filled in.
        /// </summary>
        public async Task ReportResult(QueryResponseStatusV1 status, QueryResponsePayloadV1 payload)
        {
            await _onReport(status, payload);
        }

        /// <summary>
        /// Shared by the typed result methods. Overload resolution picks it when the arguments are
        /// a payload and a bool.
        /// </summary>
        private async Task ReportResult(QueryResponsePayloadV1 payload, bool isFinished)
        {
            var status = new QueryResponseStatusV1
            {
                IsFinished = isFinished,
                Result = true
            };
            await _onReport(status, payload);
        }
    }
}
