namespace QuaveVik.IQ.Api.Domain.CADEvent
{
    public class IncidentCaseNumber
    {
        //
        // Summary:
        //     Case Number value
        //
        // Remarks:
        //     OPTIONAL CAD PRODUCT
        public string CaseNumber { get; set; }
        //
        // Summary:
        //     Unit ID of who assigned the case number
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string Unit { get; set; }
        //
        // Summary:
        //     Jurisdiction Name for the Case Number
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string JurisdictionName { get; set; }
        //
        // Summary:
        //     How the Case Number was assigned (Manual, automated, etc.)
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string Method { get; set; }
    }
}
