/*
 * Registers the service with the shared event board as soon as it is built and keeps a local trace
 * flag in step with TraceOnEventArgs posts; any other event posted to the board is ignored.
 */
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.ZALVERO
{
    public partial class AdminMessageService : IAdminMessageService, IEventBoardSubscriber
    {
        private EventBoard _eventBoard;
        private bool _traceOn = false;

        public AdminMessageService(Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _utils = utils;
        }

        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs) { OnTraceOn(sender, (TraceOnEventArgs)e); }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            // The flag changes only here and takes whatever value the latest TraceOnEventArgs
            // carried.
            _traceOn = e.TraceOn;
        }
    }
}
