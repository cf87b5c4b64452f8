using System;

namespace QuaveVik.IQ.Api.Domain.CADEvent
{
    public class Disposition
    {
        //
        // Summary:
        //     Name of the disposition.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string DispositionName { get; set; }
        //
        // Summary:
        //     Name of the personnel who made the disposition.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string PerformedBy { get; set; }
        //
        // Summary:
        //     Date and time that the disposition was made.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public DateTimeOffset? TimeSet { get; set; }
    }
}
