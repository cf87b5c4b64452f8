namespace QuaveVik.IQ.Api.Domain.SubEvent
{
    using Common;

    using System.Collections.Generic;


    /// <summary>
    /// SubEvent collection object for Event
    /// </summary>
    /// <remarks>
    /// Person
    /// Law Records Management System
    /// V. 7.3
    /// </remarks>
    public class Person : BasePerson
    {
        /// <summary>
        /// Involved Person objects.
        /// </summary>
        public ICollection<Person> InvolvedPeople { get; set; }

        /// <summary>
        /// Involved Location objects.
        /// </summary>
        public ICollection<Location> InvolvedLocations { get; set; }

        /// <summary>
        /// Scars, Marks, and Tattoo objects.
        /// </summary>
        public ICollection<BodyMark> SMTs { get; set; } 
    }
}
