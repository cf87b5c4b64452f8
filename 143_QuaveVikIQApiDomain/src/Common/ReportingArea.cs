namespace QuaveVik.IQ.Api.Domain.Common
{
    public class ReportingArea
    {
        //
        // Summary:
        //     Reporting area code
        //
        // Remarks:
        //     OPTIONAL JMS
        public string ReportingAreaCode { get; set; }
        //
        // Summary:
        //     Defines the reporting area name
        //
        // Remarks:
        //     OPTIONAL JMS
        public string ReportingAreaName { get; set; }
    }
}
