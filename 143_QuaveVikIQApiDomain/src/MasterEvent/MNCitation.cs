namespace QuaveVik.IQ.Api.Domain.MasterEvent
{
    using System;

    using QuaveVik.IQ.Common.Mapping.Structures;

    /// <summary>
    /// MasterEvent object for Event
    /// </summary>
    /// <remarks>
    ///  Citation
    /// Law Records Management System
    /// </remarks>
    public class MNCitation
    {
        /// <summary>
        /// Reference to citation master file.
        /// </summary>
        public DocumentReference CitationDocumentReference { get; set; }

        /// <summary>
        /// Agency Name
        /// </summary>
        public string AgencyName { get; set; }

        /// <summary>
        /// Offense Date
        /// </summary>
        public DateTimeOffset? OffenseDate { get; set; }

        /// <summary>
        /// Citation Number
        /// </summary>
        public string CitationNumber { get; set; }

        /// <summary>
        /// Involvement Type
        /// </summary>
        public string InvolvementType { get; set; }

        /// <summary>
        /// UCR Code
        /// </summary>
        public string UCRCode { get; set; }

        /// <summary>
        /// UCR Description
        /// </summary>
        public string UCRDescription { get; set; }
    }
}
