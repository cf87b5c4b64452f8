namespace QuaveVik.IQ.Api.Domain.MasterEvent
{
    using System;

    using QuaveVik.IQ.Common.Mapping.Structures;

    /// <summary>
    /// MasterEvent object for Event
    /// </summary>
    /// <remarks>
    ///  Known Associate
    /// Law Records Management System
    /// </remarks>
    public class MNKnownAssociate
    {
        /// <summary>
        /// Reference to the masterfile person of this associate.
        /// </summary>
        public DocumentReference MasterPersonDocumentReference { get; set; }

        /// <summary>
        /// Whereabouts Address
        /// </summary>
        public MNAddress Address { get; set; }

        /// <summary>
        /// Race Code
        /// </summary>
        public string RaceCode { get; set; }

        /// <summary>
        /// Race Text
        /// </summary>
        public string RaceText { get; set; }

        /// <summary>
        /// Sex Code
        /// </summary>
        public string SexCode { get; set; }

        /// <summary>
        /// Sex Text
        /// </summary>
        public string SexText { get; set; }

        /// <summary>
        /// First Name
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Last Name
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// Middle Name
        /// </summary>
        public string MiddleName { get; set; }

        /// <summary>
        /// Date of Birth
        /// </summary>
        public DateTimeOffset? DateOfBirth { get; set; }
    }
}
