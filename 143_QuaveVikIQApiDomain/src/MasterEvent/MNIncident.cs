namespace QuaveVik.IQ.Api.Domain.MasterEvent
{
    using System;
    using System.Collections.Generic;

    using QuaveVik.IQ.Common.Mapping.Structures;

    /// <summary>
    /// MasterEvent object for Event
    /// </summary>
    /// <remarks>
    ///  Incident
    /// Law Records Management System
    /// </remarks>
    public class MNIncident
    {
        /// <summary>
        /// Detailed reference to the master file document
        /// </summary>
        public DocumentReference IncidentDocumentReference { get; set; }

        /// <summary>
        /// Charges
        /// </summary>
        public ICollection<MNCharge> Charges { get; set; }

        /// <summary>
        /// Location
        /// </summary>
        public MNAddress IncidentLocation { get; set; }

        /// <summary>
        /// Agency Name
        /// </summary>
        public string AgencyName { get; set; }

        /// <summary>
        /// Incident Date
        /// </summary>
        public DateTimeOffset? IncidentDate { get; set; }

        /// <summary>
        /// Incident Number/Case Number
        /// </summary>
        public string IncidentNumber { get; set; }

        /// <summary>
        /// Incident Involvement Code
        /// </summary>
        public string IncidentInvolvementCode { get; set; }

        /// <summary>
        /// Incident Involvement Text
        /// </summary>
        public string IncidentInvolvementText { get; set; }

        /// <summary>
        /// Call Type Code
        /// </summary>
        public string CallTypeCode { get; set; }

        /// <summary>
        /// Call Type Text
        /// </summary>
        public string CallTypeText { get; set; }

        /// <summary>
        /// Involved Discriminator
        /// </summary>
        public string InvolvedDiscriminator { get; set; }

        /// <summary>
        /// Reporting Officer Code
        /// </summary>
        public string ReportingOfficerCode { get; set; }

        /// <summary>
        /// Reporting Officer Text
        /// </summary>
        public string ReportingOfficerText { get; set; }
    }
}
