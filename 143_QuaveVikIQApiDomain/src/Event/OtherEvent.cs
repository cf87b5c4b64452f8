using System;
using System.Collections.Generic;
using System.Linq;
using QuaveVik.IQ.Api.Domain.Common;
using QuaveVik.IQ.Api.Domain.Enums;
using QuaveVik.IQ.Api.Domain.SubEvent;

namespace QuaveVik.IQ.Api.Domain.Event
{
    public class OtherEvent : EventBaseAttachments
    {
        //  Properties
        //
        // Summary:
        //     Event Occurrence Date Time
        //
        // Remarks:
        //     OPTIONAL PRINTFORM PROPERTY
        public DateTimeOffset? EventDate { get; set; }
        //
        // Summary:
        //     Event Occurrence Date Description Input by user
        //
        // Remarks:
        //     OPTIONAL PRINTFORM PROPERTY
        public string EventDateDescription { get; set; }
        //
        // Summary:
        //     Event Category Grouping (who the category belongs to PSAP or another CAD client)
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string EventCategoryGrouping { get; set; }
        //
        // Summary:
        //     Event Category the user seen, this may displaying the description instead of
        //     the 'IQEntryPointCode'.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string EventCategoryDisplay { get; set; }
        //
        // Summary:
        //     Indicated if it was promoted from another event type, if not null, provides the
        //     original event category
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string PromotedEventCategory { get; set; }
        //
        // Summary:
        //     Show officer ID when Officer Name is not available
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string OfficerId { get; set; }
        //
        // Summary:
        //     Primary officer involved in Event
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string OfficerName { get; set; }

        //
        // Summary:
        //     People involved in Event
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public ICollection<Person> InvolvedPeople { get; set; }
        //
        // Summary:
        //     Vehicles involved in Event
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public ICollection<Vehicle> InvolvedVehicles { get; set; }
        //
        // Summary:
        //     Property involved in Event
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public ICollection<Property> InvolvedProperty { get; set; }
        //
        // Summary:
        //     Locations involved in Event
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public ICollection<Location> InvolvedLocations { get; set; }
        //
        // Summary:
        //     Offenses referenced in Event
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public ICollection<Offense> Offenses { get; set; }

        //
        // Summary:
        //     A list of string fields that contain a person's narrative.
        //
        // Remarks:
        //     OPTIONAL PRINTFORM PROPERTY
        public ICollection<Narrative> Narratives { get; set; }
        //
        // Summary:
        //     The guns contained within the printform.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public ICollection<Gun> Guns { get; set; }
        //
        // Summary:
        //     Reference to associated organizations reported in the event.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public ICollection<Organization> Organizations { get; set; }
        //
        // Summary:
        //     Drugs related to this event.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public ICollection<Drug> Drugs { get; set; }
    }
}
