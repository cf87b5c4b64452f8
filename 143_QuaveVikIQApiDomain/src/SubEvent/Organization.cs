namespace QuaveVik.IQ.Api.Domain.SubEvent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// SubEvent object for Event
    /// </summary>
    /// <remarks>
    /// Organization
    /// Law Records Management System
    /// V. 7.4
    /// </remarks>
    public class Organization
    {
        /// <summary>
        /// Identifier for this SubEvent - (Element 'Identifier')
        /// </summary>
        public string OrganizationId { get; set; }
        /// <summary>
        /// Locations tied to this organization. With no initializer this stays null until assigned,
        /// so check before enumerating.
        /// </summary>
        public ICollection<Location> InvolvedLocations { get; set; }

        public string AttorneyNameDescription { get; set; }
        /// <summary>
        /// Three numbered contact slots, each a type plus a value. Keep each type with the value of
        /// the same number.
        /// </summary>
        public string Contact1ContactType { get; set; }
        public string Contact1Value { get; set; }
        public string Contact2ContactType { get; set; }
        public string Contact2Value { get; set; }
        public string Contact3ContactType { get; set; }
        public string Contact3Value { get; set; }
        /// <summary>
        /// Both timestamps are nullable and nothing here orders CreatedOn before ModifiedOn.
        /// </summary>
        public DateTimeOffset? CreatedOn { get; set; }
        public string Email { get; set; }
        public DateTimeOffset? ModifiedOn { get; set; }
        public string OrganizationName { get; set; }
        public string OrganizationTypeDescription { get; set; }
    }
}
