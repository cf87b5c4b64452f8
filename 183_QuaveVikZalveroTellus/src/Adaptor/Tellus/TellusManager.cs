/*
 * Starts and stops a Tellus adapter from a connection setting read through SettingsManager,
 * reporting progress and errors as events on a shared EventBoard. StartTellusInterface hands the
 * work to StartTellusInterfaceTask on a thread-pool task and returns at once. That task reads the
 * setting and parses it, then builds a ZalveroTellusClient and an adapter through
 * FusionAdapterTools.AdapterFactory, and keeps the adapter in _tellusAdaptor. StopTellusInterface
 * later stops and disposes that adapter and cancels the shared token source. The constructor
 * subscribes the manager to the board, and the only event it handles is the trace on/off switch.
 */
using System;
using System.Diagnostics;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Mps.Interfaces.Business.Interface.Definition;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Events;
using System.Threading.Tasks;
using System.Threading;

namespace QuaveVik.Zalvero.Tellus.Adaptor.Tellus
{
    public class TellusManager : IEventBoardSubscriber
    {
        private QuasaLin _quasaLin;
        private EventBoard _eventBoard;
        private IInterfaceDefinition _interfaceDefinition;
        private ZalveroTellusAdaptor _tellusAdaptor;
        /// <summary>
        /// Created anew by each StartTellusInterface call. It is cancelled either by the task once
        /// the adapter is built or by StopTellusInterface.
        /// </summary>
        private CancellationTokenSource _cts;

        private bool _traceOn;

        public TellusManager(QuasaLin quasaLin, EventBoard eventBoard, IInterfaceDefinition interfaceDefinition)
        {
            _quasaLin = quasaLin;
            _interfaceDefinition = interfaceDefinition;
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
        }

        /// <summary>
        /// Only TraceOnEventArgs is acted on; any other posted event is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
                return;
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        public bool StartTellusInterface(string interfaceConnectorSettingID, string moduleID, string msgServerID)
        {

            _cts = new CancellationTokenSource();
            var progress = new Progress<string>(value =>
            {
            });

            try
            {
                // The task is not awaited, so this try only sees errors raised while queuing it.
                // Failures inside the task are reported by StartTellusInterfaceTask's own catch,
                // and the success trace below is posted before the adapter exists.
                Task.Run(() => StartTellusInterfaceTask(_cts, interfaceConnectorSettingID, moduleID, msgServerID));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(TellusManager), "StartTellusInterface", "Tellus Interface Started Successfully", TraceLevel.Info));


            }
            catch (OperationCanceledException ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(TellusManager), "StartTellusInterface", "OpCancel Error-" + ex.ToString(), TraceLevel.Error));

            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(TellusManager), "StartTellusInterface", "Error-" + ex.ToString(), TraceLevel.Error));

            }


            // Always true, whatever the outcome of the background start.
            return true;
        }

        public bool StartTellusInterfaceTask(CancellationTokenSource cts, string interfaceConnectorSettingID, string moduleID, string msgServerID)
        {
            bool result = false;
            try
            {

                var token = cts.Token;
                // On success the loop body runs once, because it cancels the token source itself
                // after storing the adapter. A missing setting returns false from inside it.
                while (!cts.IsCancellationRequested)
                {
                    // If StopTellusInterface cancelled the source first, this throws and the catch
                    // below posts the stopped events.
                    token.ThrowIfCancellationRequested();

                    string tellusToken = string.Empty;
                    string tellusSecret = string.Empty;
                    string tellusURI = string.Empty;
                    string tellusListenPrefix = string.Empty;
                    SettingsManager setMgr = new SettingsManager(_quasaLin);
                    string tellusConnString = setMgr.GetSetting(interfaceConnectorSettingID, "MPS", moduleID, "", msgServerID, true);
                    setMgr.Dispose();
                    // Fallback only; when parsing succeeds it is replaced by the Heartbeat value
                    // from the connector string.
                    string tellusHeartbeatInterval = "50";

                    if (string.IsNullOrWhiteSpace(tellusConnString))
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(TellusManager), "StartTellusInterfaceTask", "Error- Interface connection must be configured before it can be run.", TraceLevel.Error));
                        return false;
                    }

                    //Create Tellus Connector Object from connector string
                    TellusConnConfigString tellusConnector = new TellusConnConfigString
                    {
                        AutoTrimFields = true,
                        tRecBuffer = tellusConnString
                    };

                    tellusToken = tellusConnector.Token;
                    tellusSecret = tellusConnector.Secret;
                    tellusURI = tellusConnector.URI;
                    tellusListenPrefix = tellusConnector.ListenPrefix;
                    tellusHeartbeatInterval = tellusConnector.Heartbeat;
                    // The needed values are copied into locals before disposal, so the connector
                    // object is not touched after this.
                    tellusConnector.Dispose();


                    var zalveroTellusClient = new ZalveroTellusClient(_quasaLin, 
                                                              _eventBoard, 
                                                              _interfaceDefinition, 
                                                              tellusHeartbeatInterval);

                    var factory = new FusionAdapterTools.AdapterFactory();

                    var adapter = factory
                    .WithToken(tellusToken)
                    .WithSecret(tellusSecret)
                    .WithUri(tellusURI)
                    .WithListenPrefix(tellusListenPrefix)
                    .WithProvider(zalveroTellusClient)
                    .Build<ZalveroTellusAdaptor>();

                    adapter.InitializeDBAccess();
                    // Assigned only after InitializeDBAccess returns, so an exception there leaves
                    // _tellusAdaptor unchanged.
                    _tellusAdaptor = adapter;
                    cts.Cancel();
                    result = true;

                }

            }
            catch (Exception ex)
            {
                // Any exception, including cancellation, is reported as a stopped interface plus
                // an error trace and status text, and the task returns false.
                _eventBoard.PostEvent(this, new HostInterfaceStoppedEventArgs(true));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(TellusManager), "StartTellusInterface", "Error-" + ex.ToString(), TraceLevel.Error));
                _eventBoard.PostEvent(this, new HostStatusEventArgs("Interface Stopped"));

            }

            return result;

        }
        /// <summary>
        /// Can be called whether or not a start has run, because the null checks skip the adapter
        /// and token source when they are absent. The adapter is stopped before disposal and the
        /// field is cleared, so a second call only posts the status events again. Always returns
        /// true.
        /// </summary>
        public bool StopTellusInterface()
        {
            bool result=true;

            _eventBoard.PostEvent(this, new HostStatusEventArgs("Stopping Interface"));
            if(_tellusAdaptor!=null)
            {
              _tellusAdaptor.StopInterface();
              _tellusAdaptor.Dispose();
              _tellusAdaptor = null;
            }
            if(_cts!=null)
            {
                _cts.Cancel();
            }
            


            _eventBoard.PostEvent(this, new HostInterfaceStoppedEventArgs(true));
            _eventBoard.PostEvent(this, new HostStatusEventArgs("Interface Stopped"));
            return result;
        }
    }
}
