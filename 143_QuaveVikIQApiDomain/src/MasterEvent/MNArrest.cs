namespace QuaveVik.IQ.Api.Domain.MasterEvent
{
    using System;
    using System.Collections.Generic;

    using QuaveVik.IQ.Common.Mapping.Structures;

    /// <summary>
    /// MasterEvent object for Event
    /// </summary>
    /// <remarks>
    ///  Arrest
    /// Law Records Management System
    /// </remarks>
    public class MNArrest
    {
        /// <summary>
        /// Reference to the masterfile arrest.
        /// </summary>
        public DocumentReference ArrestDocumentReference { get; set; }

        /// <summary>
        /// Charges
        /// </summary>
        public ICollection<MNCharge> Charges { get; set; }

        /// <summary>
        /// Agency Name
        /// </summary>
        public string AgencyName { get; set; }

        /// <summary>
        /// Arrest Date
        /// </summary>
        public DateTimeOffset? ArrestDate { get; set; }

        /// <summary>
        /// Arrest Number/Case Number
        /// </summary>
        public string ArrestNumber { get; set; }

        /// <summary>
        /// Arrest Type Code
        /// </summary>
        public string ArrestTypeCode { get; set; }

        /// <summary>
        /// Arrest Type Text
        /// </summary>
        public string ArrestTypeText { get; set; }

        /// <summary>
        /// Issuing Officer
        /// </summary>
        public string ArrestingOfficer { get; set; }

        /// <summary>
        /// Court Description
        /// </summary>
        public string CourtDescription { get; set; }
    }
}
