using QuaveVik.Zalvero.State.Generic.ReportViewer.SERVICES.INTERFACES;

namespace QuaveVik.Zalvero.State.Generic.ReportViewer.SERVICES
{
    // The search window's and the report window's services: the search itself is 009's SearchList and
    // the report is printed by the view, so these hold only the board and the trace switch.
    public class HostService : IHostService
    {
        private readonly WeakEvents.EventBoard _eventBoard;
        private readonly bool _traceOn;

        public HostService(WeakEvents.EventBoard eventBoard, bool traceOn)
        {
            _eventBoard = eventBoard;
            _traceOn = traceOn;
        }
    }

    public class ReportService : IReportService
    {
        private readonly WeakEvents.EventBoard _eventBoard;
        private readonly bool _traceOn;

        public ReportService(WeakEvents.EventBoard eventBoard, bool traceOn)
        {
            _eventBoard = eventBoard;
            _traceOn = traceOn;
        }
    }
}
