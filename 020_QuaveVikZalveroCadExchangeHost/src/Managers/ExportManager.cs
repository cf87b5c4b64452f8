using System;

using QuaveVik.Zalvero.CadExchange;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.Business.Common.Interfaces;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.CadExchange.Host.Managers
{
    /// <summary>
    /// Keeps the configuration file path and follows the shared trace switch. It subscribes itself
    /// to the event board when constructed.
    /// </summary>
    public class ExportManager : IEventBoardSubscriber
    {
        bool _traceOn;

        EventBoard _eventBoard;
        string _configFile;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="eventBoard"></param>
        /// <param name="configFile"></param>
        public ExportManager(EventBoard eventBoard, string configFile)
        {
            _eventBoard = eventBoard;
            _configFile = configFile;
            _eventBoard.AddSubscriber(this);
        }

        /// <summary>
        /// Called when [event posted].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // Events other than TraceOnEventArgs are ignored.
            if (e is TraceOnEventArgs) OnTraceOn(sender, (TraceOnEventArgs)e);
        }


        /// <summary>
        /// Called when [trace on].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="TraceOnEventArgs"/> instance containing the event data.</param>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            // The latest posted value wins; the flag stays false until a trace event arrives.
            _traceOn = e.TraceOn;
        }



    }
}
