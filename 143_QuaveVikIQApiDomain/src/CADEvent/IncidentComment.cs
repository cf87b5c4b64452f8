using System;

namespace QuaveVik.IQ.Api.Domain.CADEvent
{
    public class IncidentComment
    {
        //
        // Summary:
        //     Date and time the comment was added.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public DateTimeOffset? CreatedDateTime { get; set; }
        //
        // Summary:
        //     Login name of the person that added the comment
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string PerformedBy { get; set; }
        //
        // Summary:
        //     If the comment should be marked as confidential
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public bool? IsConfidential { get; set; }
        //
        // Summary:
        //     The comment text
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string Comment { get; set; }
        //
        // Summary:
        //     Category selected of the comment
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string CommentCategory { get; set; }
        //
        // Summary:
        //     Sequence number of the comment
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public int? SequenceNumber { get; set; }
        //
        // Summary:
        //     Terminal name where the comment originated
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string WorkstationId { get; set; }
    }
}
