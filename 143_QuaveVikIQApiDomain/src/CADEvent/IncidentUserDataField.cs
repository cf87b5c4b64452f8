namespace QuaveVik.IQ.Api.Domain.CADEvent
{
    public class IncidentUserDataField
    {
        //
        // Summary:
        //     Name of the custom data field
        //
        // Remarks:
        //     OPTIONAL CAD PRODUCT
        public string Name { get; set; }
        //
        // Summary:
        //     Value of the custom data field
        //
        // Remarks:
        //     OPTIONAL CAD PRODUCT
        public string Value { get; set; }
    }
}
