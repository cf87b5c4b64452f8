namespace QuaveVik.IQ.Api.Domain.MasterEvent
{
    using System;
    using System.Collections.Generic;

    using QuaveVik.IQ.Common.Mapping.Structures;

    /// <summary>
    /// MasterEvent object for Event
    /// </summary>
    /// <remarks>
    ///  Warrant
    /// Law Records Management System
    /// </remarks>
    public class MNWarrant
    {
        /// <summary>
        /// Reference to the masterfile warrant.
        /// </summary>
        public DocumentReference WarrantDocumentReference { get; set; }

        /// <summary>
        /// Charges
        /// </summary>
        public ICollection<MNCharge> Charges { get; set; }
        /// <summary>
        /// Agency Name. Active and Served below are separate nullable flags, so either can be null
        /// while the other is set. BondAmount below is a float, while WarrantCharge keeps its bond
        /// as a whole number.
        /// </summary>
        public string AgencyName { get; set; }

        /// <summary>
        /// Warrant Date
        /// </summary>
        public DateTimeOffset? WarrantDate { get; set; }

        /// <summary>
        /// Warrant Number/Case Number
        /// </summary>
        public string WarrantNumber { get; set; }

        /// <summary>
        /// Warrant Involvement Code
        /// </summary>
        public string WarrantInvolvementCode { get; set; }

        /// <summary>
        /// Warrant Involvement Text
        /// </summary>
        public string WarrantInvolvementText { get; set; }

        /// <summary>
        /// Active
        /// </summary>
        public bool? Active { get; set; }

        /// <summary>
        /// Served
        /// </summary>
        public bool? Served { get; set; }

        /// <summary>
        /// Bond Amount
        /// </summary>
        public float? BondAmount { get; set; }

        /// <summary>
        /// Warrant Type Code
        /// </summary>
        public string WarrantTypeCode { get; set; }

        /// <summary>
        /// Warrant Type Text
        /// </summary>
        public string WarrantTypeText { get; set; }

        /// <summary>
        /// Serving Officer
        /// </summary>
        public string ServingOfficer { get; set; }
    }
}
