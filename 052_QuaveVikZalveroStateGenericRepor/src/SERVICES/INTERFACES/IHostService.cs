namespace QuaveVik.Zalvero.State.Generic.ReportViewer.SERVICES.INTERFACES
{
    public interface IHostService
    {
    }

    public interface IReportService
    {
    }
}
