namespace QuaveVik.IQ.Api.Domain.MasterEvent
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    using QuaveVik.IQ.Common.Mapping.Structures;

    /// <summary>
    /// MasterEvent object for Event
    /// </summary>
    /// <remarks>
    ///  SMT
    /// Law Records Management System
    /// </remarks>
    public class MNSmt
    {
        /// <summary>
        /// Not nullable, so an unset id reads as 0. The description requires it when images are
        /// contributed.
        /// </summary>
        [Description("Image Identifier - this value is required if contributing SMT Image data for this entry. (IQ 6.2)")]
        public int SmtId { get; set; }

        /// <summary>
        /// Date Entered
        /// </summary>
        public DateTimeOffset? DateEntered { get; set; }

        /// <summary>
        /// Images for this mark. Null until assigned.
        /// </summary>
        [Description("Images - Collection of images associated with this SMT contribution. (IQ 6.2)")]
        public ICollection<IQImage> Images { get; set; }

        /// <summary>
        /// Location
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// SMT Type Code
        /// </summary>
        public string SmtTypeCode { get; set; }

        /// <summary>
        /// SMT Type Text
        /// </summary>
        public string SmtTypeText { get; set; }

        /// <summary>
        /// SMT Status Code
        /// </summary>
        public string SmtStatusCode { get; set; }

        /// <summary>
        /// SMT Status Text
        /// </summary>
        public string SmtStatusText { get; set; }

        /// <summary>
        /// SMT Description
        /// </summary>
        public string SmtDescription { get; set; }

        /// <summary>
        /// Active
        /// </summary>
        public bool? Active { get; set; }
    }
}
