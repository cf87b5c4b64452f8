using System;

namespace QuaveVik.IQ.Api.Domain.SubEvent
{
    /// <summary>
    /// The defaults named in the summaries, such as UserName or the workstation, are not applied by
    /// this class, and every property starts null until set. The 512 limit on Description is not
    /// checked either. EnteredDateTime and EditedDateTime are independent, so an edit time earlier
    /// than entry is not rejected. Codes and their descriptions are set separately.
    /// </summary>
    public class JailIncident
    {
        /// <summary> Description of the jail incident (Free text up to 512)</summary>
        public string Description { get; set; }

        /// <summary> The last person to edit the jail incident record. Defaults to UserName if no person provided. </summary>
        public string EditedBy { get; set; }

        /// <summary> The last location to edit the jail incident record. Defaults to the workstation the edit is made from. </summary>
        public string EditedLocation { get; set; }

        /// <summary> The last date timestamp the jail incident record was edited.</summary>
        public DateTimeOffset? EditedDateTime { get; set; }

        /// <summary> Date of incident.</summary>
        public DateTimeOffset? JailIncidentDate { get; set; }

        /// <summary> Enumeration value for jail incident description.</summary>
        public string DescriptionCode { get; set; }

        /// <summary> Identifier for the incident within the jail management system.</summary>
        public string IncidentNumber { get; set; }

        /// <summary> The first person to enter the jail incident record. Defaults to UserName if no person provided.</summary>
        public string EnteredBy { get; set; }

        /// <summary> The first location to enter the jail incident record. Defaults to the workstation the edit is made from.</summary>
        public string EnteredLocation { get; set; }

        /// <summary> The first date timestamp the jail incident record was entered.</summary>
        public DateTimeOffset? EnteredDateTime { get; set; }

        /// <summary> Identifier of the officer related to the incident.</summary>
        public string OfficerIdentification { get; set; }

        /// <summary> Officer name (if from Name information set)  </summary>
        public string OfficerName { get; set; }

        /// <summary> Enumeration value for severity of the incident.</summary>
        public string SeverityCode { get; set; }

        /// <summary> The severity description.</summary>
        public string SeverityDescription { get; set; }
    }
}
