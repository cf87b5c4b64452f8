namespace QuaveVik.IQ.Api.Domain.MasterEvent
{
    using System;

    using QuaveVik.IQ.Common.Mapping.Structures;

    /// <summary>
    /// MasterEvent object for Event
    /// </summary>
    /// <remarks>
    ///  Address
    /// Law Records Management System
    /// </remarks>
    public class MNAddress
    {
        /// <summary>
        /// Creates GeoCoordinates up front, so a new address never starts with null coordinates.
        /// </summary>
        public MNAddress()
        {
            GeoCoordinates = new GeoCoordinates();
        }

        /// <summary>
        /// Reference to the masterfile address.
        /// </summary>
        public DocumentReference MasterAddressDocumentReference { get; set; }

       /// <summary>
        /// Street Number
        /// </summary>
        public string StreetNumber { get; set; }

        /// <summary>
        /// Street Name
        /// </summary>
        public string StreetName { get; set; }

        /// <summary>
        /// Apartment
        /// </summary>
        public string Apartment { get; set; }

        /// <summary>
        /// City
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// State Code
        /// </summary>
        public string StateCode { get; set; }

        /// <summary>
        /// State Text
        /// </summary>
        public string StateText { get; set; }

        /// <summary>
        /// Zip
        /// </summary>
        public string Zip { get; set; }

        private DateTimeOffset? EffectiveDate { get; set; }

        /// <summary>
        /// The setter can still assign null after construction, so callers that replace the
        /// coordinates must not assume an instance.
        /// </summary>
        public GeoCoordinates GeoCoordinates { get; set; }
    }
}
