using System;

namespace QuaveVik.IQ.Api.Domain.SubEvent
{
    /// <summary>
    /// Each outcome is held as code and text pairs. Setting a code leaves its text unchanged.
    /// </summary>
    public class Disposition
    {
        public DateTimeOffset? DateDisposition { get; set; }

        /// <summary>
        /// The final disposition date is kept apart from DateDisposition, and neither is checked
        /// against the other.
        /// </summary>
        public DateTimeOffset? DateFinalDisposition { get; set; }

        /// <summary> CASE Disposition. </summary>
        public string CaseDisposition { get; set; }

        public string CaseDispositionCode { get; set; }

        public string CaseDispositionText { get; set; }

        /// <summary> Type of disposition code. </summary>
        public string DispositionCode { get; set; }
        public string DispositionCodeText { get; set; }

        /// <summary> Where offense fell out </summary>
        public string DispositionDescription { get; set; }

        /// <summary> 
        /// May be used to receive update transactions to the status field of the database
        /// </summary>
        public string DispositionStatusCode { get; set; }

        /// <summary> 
        /// May be used to receive update transactions to the status field of the database
        /// </summary>
        public string FinalDispositionCode { get; set; }

        public string FinalDispositionText { get; set; }
    }
}
