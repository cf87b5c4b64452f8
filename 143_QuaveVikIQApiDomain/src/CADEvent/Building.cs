namespace QuaveVik.IQ.Api.Domain.CADEvent
{
    public class Building
    {
        //
        // Summary:
        //     Building number.
        //
        // Remarks:
        //     OPTIONAL UNUSED
        public string BuildingNumber { get; set; }
        //
        // Summary:
        //     Apartment unit.
        //
        // Remarks:
        //     OPTIONAL UNUSED
        public string Apartment { get; set; }
        //
        // Summary:
        //     Floor in the building.
        //
        // Remarks:
        //     OPTIONAL UNUSED
        public string Floor { get; set; }
        //
        // Summary:
        //     Room of the building.
        //
        // Remarks:
        //     OPTIONAL UNUSED
        public string Room { get; set; }
    }
}
