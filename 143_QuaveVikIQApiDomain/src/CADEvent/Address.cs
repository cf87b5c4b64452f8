using System;

namespace QuaveVik.IQ.Api.Domain.CADEvent
{
    public class Address
    {
        //
        // Summary:
        //     Description of the location at the address.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string LocationDescription { get; set; }
        //
        // Summary:
        //     Name of the location at the address.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string LocationName { get; set; }
        //
        // Summary:
        //     Type of name given for the location at the address.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string LocationNameType { get; set; }
        //
        // Summary:
        //     Cross street at the address
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string CrossStreet { get; set; }
        //
        // Summary:
        //     Location part of the mapping location.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public ParsedStreetAddress ParsedStreetAddress { get; set; }
        //
        // Summary:
        //     The location identifier of a building.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public Building Building { get; set; }
        //
        // Summary:
        //     The region of the location at the address.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public Region Region { get; set; }
    }
}
