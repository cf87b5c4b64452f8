using System;
using System.Collections.Generic;
using System.Linq;
using QuaveVik.IQ.Common.Mapping.Structures;

namespace QuaveVik.IQ.Api.Domain.Common
{
    public class EventBase : TypeBase
    {
        //
        // Summary:
        //     Holds the ANC/CFS number, the product the record was received from, an annex
        //     name.
        //
        // Remarks:
        //     COMMON PROPERTY
        public EventKey EventKey { get; set; }
        //
        // Summary:
        //     Configurable Tag fields for "Folksonomy", as determined by individual PSAP restrictions
        //     and quality standards
        //
        // Remarks:
        //     OPTIONAL PRINTFORM PROPERTY
        public ICollection <TagRestriction> EventTags { get; set; }
        //
        // Summary:
        //     Event Occurrence Date Time
        //
        // Remarks:
        //     OPTIONAL PRINTFORM PROPERTY
        public DateTimeOffset? TagEventDate { get; set; }
        //
        // Summary:
        //     Event Occurrence Date Description Input by user
        //
        // Remarks:
        //     OPTIONAL PRINTFORM PROPERTY
        public string TagEventDateDescription { get; set; }
        //
        // Summary:
        //     Beat of event
        //
        // Remarks:
        //     OPTIONAL PRINTFORM PROPERTY
        public Beat TagBeat { get; set; }
        //
        // Summary:
        //     Reporting area of event
        //
        // Remarks:
        //     OPTIONAL PRINTFORM PROPERTY
        public ReportingArea TagReportingArea { get; set; }
    }

    public class EventBaseAttachments : EventBase
    {
        //
        // Summary:
        //     The received attachments for this event
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public ICollection<IQAttachment> Attachments { get; set; }
    }
}
