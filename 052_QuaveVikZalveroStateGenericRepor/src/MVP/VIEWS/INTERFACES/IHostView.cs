namespace QuaveVik.Zalvero.State.Generic.ReportViewer.MVP.VIEWS.INTERFACES
{
    public interface IHostView
    {
        bool HasValidStartDate { set; }
        bool HasValidEndDate { set; }
        bool HasOfficerID { set; }
        bool IsDirty { get; }
    }
}
