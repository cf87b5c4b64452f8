using System;

namespace QuaveVik.IQ.Api.Domain.SubEvent
{
    public class JailVisitLog
    {
        /// <summary> The DateVisited or from date</summary>
        public DateTimeOffset? FromDate { get; set; }


        /// <summary>
        /// ToDate is not checked against FromDate and can stay null while FromDate is set.
        /// </summary>
        public DateTimeOffset? ToDate { get; set; }


        /// <summary> The Visitation Status code for this visitor log in this inmate or Buildings visitor log.</summary>
        public string VisitationStatus { get; set; }
    }
}
