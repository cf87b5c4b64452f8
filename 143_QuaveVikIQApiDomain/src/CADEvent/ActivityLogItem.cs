using System;

namespace QuaveVik.IQ.Api.Domain.CADEvent
{
    public class ActivityLogItem
    {
        //
        // Summary:
        //     Date and time that the activity occurred.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public DateTimeOffset? DateTime { get; set; }
        //
        // Summary:
        //     Unit ID associated with the activity.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string Unit { get; set; }
        //
        // Summary:
        //     Type of activity.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string ActivityType { get; set; }
        //
        // Summary:
        //     Description of the activity.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string ActivityDescription { get; set; }
        //
        // Summary:
        //     Location where the activity occurred.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string Location { get; set; }
        //
        // Summary:
        //     Name of the terminal where the activity occurred.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string Terminal { get; set; }
        //
        // Summary:
        //     The user that caused the activity.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string User { get; set; }
        //
        // Summary:
        //     Geographic location of coordinates associated to the activity.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public GeographicPoint GeographicPoint { get; set; }
        //
        // Summary:
        //     Name of the personnel involved in the activity.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string PersonnelName { get; set; }
        //
        // Summary:
        //     Code of the personnel involved in the activity.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string PersonnelCode { get; set; }
        //
        // Summary:
        //     Initial of the personnel involved in the activity.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string PersonnelInitial { get; set; }
    }
}
