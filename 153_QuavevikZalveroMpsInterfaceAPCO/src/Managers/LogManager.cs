/*
 * Sends trace output to a log file named ApcoInterface.log in the application's base directory
 * and, when enabled, to a WinForms ListView. The constructor subscribes to the EventBoard, opens
 * the file in append or create mode, wraps it in a TextWriterTraceListenerWithTime, sets that
 * listener's level from a number, and registers it in the process-wide Trace.Listeners with
 * AutoFlush on. After that, events drive it: a posted TraceWriteEventArgs is written through the
 * listener, and a TraceOnEventArgs updates the trace flag. UpdateTraceLevel and
 * EnableDisableDebugList change the level and the list output while the program runs.
 */
using System;
using System.Linq;
using Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents;
using Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs;
using QuaveVik.Zalvero.Common;
using System.Windows.Forms;
using Quavevik.Zalvero.Mps.Interface.APCO.Helpers;
using System.IO;
using System.Diagnostics;
using QuaveVik.Zalvero.Mps.MDBPoller.Queues;
using QuaveVik.Zalvero.TraceListener;

namespace Quavevik.Zalvero.Mps.Interface.APCO.Managers
{
    /// <summary>
    /// The constructor registers the instance with the board, so the board can call
    /// EventBoard_EventPosted for posted events.
    /// </summary>
    public class LogManager : IEventBoardSubscriber, IDisposable
    {
        #region Fields

        private bool _traceOn;
        /// <summary>
        /// EnableDisableDebugList keeps this in step with the listener's TraceListEnabled. When it
        /// is false at construction, the listener is left at its own default.
        /// </summary>
        private bool _traceListOn;
        private ListView _lstViewLogging;
        private bool _done;
        private bool _disposed;

        private QuasaLin _quasaLin;
        private EventBoard _eventBoard;
        private BlockingQueue _traceQueue;
        private FileStreamWithBackup _fileStreamWithBackup = null;
        private TextWriterTraceListenerWithTime _textWriterTraceListenerWithTime = null;

        #endregion Fields

        #region Constructors

        public LogManager(EventBoard eventBoard, QuasaLin quasaLin, bool traceOn, bool traceListOn, ListView lstViewLogging, short traceLevel)
        {
            _traceOn = traceOn;
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _quasaLin = quasaLin;
            _traceListOn = traceListOn;
            _lstViewLogging = lstViewLogging;

            // Append keeps an existing log's contents. Create is used only when the file is
            // absent.
            if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "ApcoInterface.log"))
            {
                _fileStreamWithBackup = new FileStreamWithBackup(AppDomain.CurrentDomain.BaseDirectory + "ApcoInterface.log", 320000, 10, FileMode.Append);
            }
            else
            {
                _fileStreamWithBackup = new FileStreamWithBackup(AppDomain.CurrentDomain.BaseDirectory + "ApcoInterface.log", 320000, 10, FileMode.Create);
            }

            _fileStreamWithBackup.CanSplitData = false;
            _textWriterTraceListenerWithTime = new TextWriterTraceListenerWithTime(_fileStreamWithBackup, _eventBoard);
            // Maps 0 to Verbose, 1 to Info, 2 to Warning and 3 to Error. Any other value, such as
            // 5 or -1, also gives Error. UpdateTraceLevel repeats this mapping, so change both
            // together.
            switch (traceLevel)
            {
                case 0:
                    _textWriterTraceListenerWithTime.TraceLevel = System.Diagnostics.TraceLevel.Verbose;
                    break;
                case 1:
                    _textWriterTraceListenerWithTime.TraceLevel = System.Diagnostics.TraceLevel.Info;
                    break;
                case 2:
                    _textWriterTraceListenerWithTime.TraceLevel = System.Diagnostics.TraceLevel.Warning;
                    break;
                case 3:
                    _textWriterTraceListenerWithTime.TraceLevel = System.Diagnostics.TraceLevel.Error;
                    break;
                default:
                    _textWriterTraceListenerWithTime.TraceLevel = System.Diagnostics.TraceLevel.Error;
                    break;
            }
            // The ListView is passed on even when list output is off, so EnableDisableDebugList
            // can turn it on later without rewiring.
            _textWriterTraceListenerWithTime.TraceListView = _lstViewLogging;
            if (_traceListOn)
            {
                _textWriterTraceListenerWithTime.TraceListEnabled = "Y";
            }
            // With AutoFlush set, Trace flushes its listeners after each write. Adding the
            // listener to Trace.Listeners also routes any Trace.Write or TraceEvent call in the
            // process to it, not only events from the board.
            Trace.AutoFlush = true;
            Trace.Listeners.Add(_textWriterTraceListenerWithTime);
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Dispatches on the runtime type of the event args. Any other type is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is TraceWriteEventArgs)
            {
                OnTraceWrite(sender, (TraceWriteEventArgs)e);
            }
            else if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        public void RemoveListViewTransaction()
        {
            if (_textWriterTraceListenerWithTime != null)
            {
                _textWriterTraceListenerWithTime.RemoveListViewTransaction();
            }
        }

        /// <summary>
        /// Uses the same number-to-level mapping as the constructor: for example, 2 gives Warning
        /// and 9 gives Error. Nothing happens if the listener is null.
        /// </summary>
        public void UpdateTraceLevel(short traceLevel)
        {
            if (_textWriterTraceListenerWithTime != null)
            {
                switch (traceLevel)
                {
                    case 0:
                        _textWriterTraceListenerWithTime.TraceLevel = System.Diagnostics.TraceLevel.Verbose;
                        break;
                    case 1:
                        _textWriterTraceListenerWithTime.TraceLevel = System.Diagnostics.TraceLevel.Info;
                        break;
                    case 2:
                        _textWriterTraceListenerWithTime.TraceLevel = System.Diagnostics.TraceLevel.Warning;
                        break;
                    case 3:
                        _textWriterTraceListenerWithTime.TraceLevel = System.Diagnostics.TraceLevel.Error;
                        break;
                    default:
                        _textWriterTraceListenerWithTime.TraceLevel = System.Diagnostics.TraceLevel.Error;
                        break;
                }
            }
        }

        /// <summary>
        /// true sets TraceListEnabled to "Y" and false sets it to "N", and _traceListOn is updated
        /// to match. With no listener, neither changes.
        /// </summary>
        public void EnableDisableDebugList(bool isEnabled)
        {
            bool checkForTrue = true;
            if (_textWriterTraceListenerWithTime != null)
            {
                if (isEnabled)
                {
                    if (isEnabled == checkForTrue)
                    {
                        _traceListOn = true;
                        _textWriterTraceListenerWithTime.TraceListEnabled = "Y";
                    }
                }
                else
                {
                    _traceListOn = false;
                    _textWriterTraceListenerWithTime.TraceListEnabled = "N";
                }
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Writes the event straight to the listener without checking _traceOn. SettingsManager,
        /// for example, checks its own trace flag before posting Info messages.
        /// </summary>
        protected void OnTraceWrite (object sender, TraceWriteEventArgs message)
        {
            _textWriterTraceListenerWithTime.WriteToLog(message);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize (this);
        }

        /// <summary>
        /// The _disposed check makes repeated calls harmless. Only flags are set, and the listener
        /// stays in Trace.Listeners.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    _done = true;
                }
                _disposed = true;
            }
        }

        #endregion Methods
    }
}
