using BELVANIX.CADfusion.API.Models;
using BELVANIX.Logging;
using BELVANIX.REST;
using BELVANIX.REST.Models;
using FusionAdapterTools.AdapterInterfaces;
using FusionAdapterTools.Models;
using FusionAdapterTools.Services;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Events;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Tellus.Adaptor.Tellus;

namespace QuaveVik.Zalvero.Tellus.Adaptor
{
    /// <summary>
    /// This is a shell for the middle ware Client
    /// </summary>
    public class ZalveroTellusAdaptor : ILogInformation, IReceiveHeartbeats, IEventBoardSubscriber
    {
        #region FIELDS
        /// <summary>
        /// The zalvero tellus client
        /// </summary>
        private ZalveroTellusClient _zalveroTellusClient;

        /// <summary>
        /// The heartbeat service
        /// </summary>
        private IHeartbeatService _heartbeatService;

        /// <summary>
        /// The refresh service
        /// </summary>
        private IRefreshService _refreshService;

        /// <summary>
        /// The publish call service
        /// </summary>
        private IPublishCallService _publishCallService;

        /// <summary>
        /// The publish unit service
        /// </summary>
        private IPublishUnitService _publishUnitService;

        /// <summary>
        /// The log service
        /// </summary>
        private ILogService _logService;

        /// <summary>
        /// The event board
        /// </summary>
        private QuaveVik.Zalvero.State.Generic.WeakEvents.EventBoard _eventBoard;

        /// <summary>
        /// The trace on
        /// </summary>
        private bool _traceOn;

        /// <summary>
        /// The disposed
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// The is initialized
        /// </summary>
        private bool _isInitialized;
        #endregion FIELDS

        /// <summary>
        /// Initializes a new instance of the <see cref="ZalveroTellusAdaptor" /> class.
        /// </summary>
        /// <param name="zalveroTellusClient">The zalvero tellus client.</param>
        /// <param name="heartbeatService">The heartbeat service.</param>
        /// <param name="refreshService">The refresh service.</param>
        /// <param name="publishCallService">The publish call service.</param>
        /// <param name="publishUnitService">The publish unit service.</param>
        /// <param name="logService">The log service.</param>
        /// <exception cref="System.Exception"></exception>
        public ZalveroTellusAdaptor(ZalveroTellusClient zalveroTellusClient, IHeartbeatService heartbeatService, IRefreshService refreshService, IPublishCallService publishCallService, IPublishUnitService publishUnitService, ILogService logService)
        {
            try
            {
                _zalveroTellusClient = zalveroTellusClient;
                _eventBoard = _zalveroTellusClient.Eventboard;

                // Subscribes before the services are assigned. Any event the board delivers during
                // construction sees those fields still unset.
                _eventBoard.AddSubscriber(this);

                _heartbeatService = heartbeatService;
                _refreshService = refreshService;
                _publishCallService = publishCallService;
                _publishUnitService = publishUnitService;

                _logService = logService;

                _zalveroTellusClient.TellusStartUpFinished += new ZalveroTellusClient.TellusStartUpFinishedEventHandler(OnZalveroTellusClient_StartUpFinishedAsync);
                _zalveroTellusClient.TellusStatusUpdate += new ZalveroTellusClient.TellusStatusUpdateEventHandler(OnZalveroTellusClient_StatusUpdate);
                _zalveroTellusClient.TellusCallUpdated += new ZalveroTellusClient.TellusCallUpdatedEventHandler(OnZalveroTellusClient_CallDTOUpdated);
                _zalveroTellusClient.TellusCallClosed += new ZalveroTellusClient.TellusCallClosedEventHandler(OnZalveroTellusClient_CallClosed);
                _zalveroTellusClient.TellusCommentUpdated += new ZalveroTellusClient.TellusCommentEventHandler(OnZalveroTellusClient_CommentUpdated);
                _zalveroTellusClient.TellusUnitUpdated += new ZalveroTellusClient.TellusUnitUpdatedEventHandler(OnZalveroTellusClient_TellusUnitUpdated);
                _zalveroTellusClient.TellusHeartBeat += new ZalveroTellusClient.TellusHeartBeatEventHandler(OnZalveroTellusClient_TellusHeartBeat);
            }
            catch (Exception ex)
            {
                // AddToLog posts through the event board, so logging is attempted only once the
                // board has been read from the client.
                if (_eventBoard != null)
                {
                    AddToLog("ZalveroTellusAdaptor-Constructor", ex.ToString(), TraceLevel.Error);
                }

                // The original exception text goes into the new message, so a construction failure
                // still reaches the caller with its cause.
                throw new Exception($"Error initializing ZalveroTellusAdaptor-{ex.ToString()}");
            }
        }

        /// <summary>
        /// Receive heartbeat notice from ZALVERO
        /// </summary>
        /// <param name="raiseHeartBeat">if set to <c>true</c> [raise heart beat].</param>
        private void OnZalveroTellusClient_TellusHeartBeat(bool raiseHeartBeat)
        {
            // Not gated on _isInitialized, so heartbeats reach the hub before the startup refresh
            // has finished.
            HandleHeartBeat(raiseHeartBeat);
        }

        /// <summary>
        /// Initializes the database access.
        /// </summary>
        public void InitializeDBAccess()
        {
            try
            {
                // Clears the gate before reloading, so changes raised while the client
                // reinitializes are dropped until the next startup-finished event sets it again.
                _isInitialized = false;
                _zalveroTellusClient.InitializeDBAccess();
            }
            catch (Exception ex)
            {
                if (_eventBoard != null)
                {
                    AddToLog("InitializeDBAccess", ex.ToString(), TraceLevel.Error);
                }
            }
        }

        /// <summary>
        /// Stops the interface.
        /// </summary>
        /// <returns>true</returns>
        public bool StopInterface()
        {
            return true;
        }

        #region Event handlers

        /// <summary>
        /// Tellus ZALVERO Status Update
        /// </summary>
        /// <param name="isRunning">if set to <c>true</c> [is running].</param>
        private async void OnZalveroTellusClient_StatusUpdate(bool isRunning)
        {
            if (_isInitialized)
            {
                // The returned task is not awaited, so the Handle methods catch and log their own
                // exceptions. A fault in one of them therefore never reaches the event source.
                HandleZalveroStatusUpdate(isRunning);
            }
        }

        /// <summary>
        /// Tellus ZALVERO Start up Finished event handler
        /// </summary>
        /// <param name="isFinished">if set to <c>true</c> [is finished].</param>
        /// <param name="fusionCalls">The fusion calls.</param>
        /// <param name="units">The units.</param>
        private void OnZalveroTellusClient_StartUpFinishedAsync(bool isFinished, List<Call> fusionCalls, List<FusionAdapterTools.Models.Unit> units)
        {
            HandleZalveroStartupFinished(isFinished, fusionCalls, units);
        }

        /// <summary>
        /// Tellus ZALVERO narrative call updated
        /// </summary>
        /// <param name="callNumber">The call number.</param>
        /// <param name="fusionID">The fusion identifier.</param>
        /// <param name="newComment">The new comment.</param>
        /// <param name="narrTime">The narr time.</param>
        private void OnZalveroTellusClient_CommentUpdated(string callNumber, string fusionID, string newComment, DateTimeOffset narrTime)
        {
            if (_isInitialized)
            {
                HandleZalveroCallNarrUpdate(callNumber, fusionID, newComment, narrTime);
            }
        }

        /// <summary>
        /// Tellus ZALVERO call closed
        /// </summary>
        /// <param name="callUpdate">The call update.</param>
        private void OnZalveroTellusClient_CallClosed(FusionAdapterTools.Models.CallUpdate callUpdate)
        {
            if (_isInitialized)
            {
                HandleZalveroCallClosed(callUpdate);
            }
        }

        /// <summary>
        /// Tellus ZALVERO Unit updated
        /// </summary>
        /// <param name="fusionUnit">The fusion unit.</param>
        private void OnZalveroTellusClient_TellusUnitUpdated(FusionAdapterTools.Models.Unit fusionUnit)
        {
            if (_isInitialized)
            {
                HandleZalveroUnitStatus(fusionUnit);
            }
        }

        /// <summary>
        /// Tellus ZALVERO CAd call modified
        /// </summary>
        /// <param name="fusionCall">The fusion call.</param>
        private void OnZalveroTellusClient_CallDTOUpdated(FusionAdapterTools.Models.Call fusionCall)
        {
            if (_isInitialized)
            {
                HandleZalveroCallModified(fusionCall);
            }
        }

        #endregion Event handlers

        #region Fusion methods

        /// <summary>
        /// Handles the heart beat.
        /// </summary>
        /// <param name="raiseHeartBeat">if set to <c>true</c> [raise heart beat].</param>
        private async Task HandleHeartBeat(bool raiseHeartBeat)
        {
            try
            {
                SystemStatus status = new SystemStatus();
                // Every heartbeat tick reports the system as online. An offline state is only sent
                // by HandleZalveroStatusUpdate.
                status.IsOnline = true;
                status.StatusDescription = "Online";

                await _heartbeatService.SendHeartbeat(status, null);
            }
            catch (Exception)
            {
                AddToLog("HandleHeartBeat", "HeartBeatSent", TraceLevel.Verbose);
            }
        }

        /// <summary>
        /// Handles the zalvero startup finished.
        /// </summary>
        /// <param name="isFinished">if set to <c>true</c> [is finished].</param>
        /// <param name="fusionCalls">The fusion calls.</param>
        /// <param name="units">The units.</param>
        private async Task HandleZalveroStartupFinished(bool isFinished, List<Call> fusionCalls, List<FusionAdapterTools.Models.Unit> units)
        {
            try
            {
                AddToLog("HandleZalveroStartupFinished", "Starting method", TraceLevel.Verbose);
                // A new id is made for each startup. The same id ties every enqueued call and unit
                // to the EnqueueRefreshEnd below, so calls and units must be enqueued before the
                // end is sent.
                string refreshId = Guid.NewGuid().ToString();
                foreach (Call zalveroCall in fusionCalls)
                {
                    await _refreshService.EnqueueRefreshedCall(zalveroCall, refreshId, null);
                }

                foreach (FusionAdapterTools.Models.Unit unit in units)
                {
                    await _refreshService.EnqueueRefreshedUnit(unit, refreshId, null);
                }

                // The refresh is closed even when both lists are empty, so the hub still receives
                // a refresh with no calls and no units. A null list throws before this point and
                // the refresh is never closed.
                RefreshEndResponse response = await _refreshService.EnqueueRefreshEnd(refreshId, null);
                LogTellusRefreshResponse("HandleZalveroStartupFinished", response);

                AddToLog("HandleZalveroStartupFinished", "Ending method", TraceLevel.Verbose);

                // Every forwarding handler except the heartbeat is gated on this flag, so call,
                // comment, closure, unit and status changes are dropped until the refresh has been
                // closed. If anything above throws, the flag stays false and those changes keep
                // being dropped until a later startup completes.
                _isInitialized = true;

                // Below code signals gui it is complete
                _eventBoard.PostEvent(this, new HostInterfaceStartedEventArgs(true));
            }
            catch (Exception ex)
            {
                AddToLog("HandleZalveroStartupFinished", ex.ToString(), TraceLevel.Error);
            }
        }

        /// <summary>
        /// Handles the zalvero status update.
        /// </summary>
        /// <param name="isRunning">if set to <c>true</c> [is running].</param>
        private async Task HandleZalveroStatusUpdate(bool isRunning)
        {
            try
            {
                SystemStatus status = new SystemStatus();
                // The online flag and the description always agree: Online when running, Offline
                // otherwise.
                status.IsOnline = isRunning;
                if (isRunning == true)
                {
                    status.StatusDescription = "Online";
                }
                else
                {
                    status.StatusDescription = "Offline";
                }

                await _heartbeatService.SendHeartbeat(status, null);
            }
            catch (Exception ex)
            {
                AddToLog("HandleZalveroStatusUpdate", ex.ToString(), TraceLevel.Error);
            }
        }

        /// <summary>
        /// Handles the zalvero call modified.
        /// </summary>
        /// <param name="fusionCall">The fusion call.</param>
        private async Task HandleZalveroCallModified(Call fusionCall)
        {
            try
            {
                // One time process, Tellus takes the call from ZALVERO and update the Fusion Call Id to ZALVERO
                CallUpdateResponse response = await _publishCallService.UpdateCall(fusionCall, null);
                LogTellusCallResponse("Task HandleZalveroCallModified", response);
                // Write-back happens only when the hub returns a different FusionId. Both sides
                // are trimmed so that padding alone does not count as a change; for example " 42 "
                // and "42" match. A null id on either side throws and ends in the catch below
                // without a write-back.
                if (response.Call != null && response.Call.CallId.FusionId.Trim() != fusionCall.Id.FusionId.Trim())
                {
                    // Sends the CadId and FusionId returned by the hub back to dispatch, so later
                    // updates for this call carry the hub's id.
                    _zalveroTellusClient.UpdateDispatchWithTellus(response.Call.CallId.CadId.Trim(), response.Call.CallId.FusionId.Trim());
                }
            }
            catch (Exception ex)
            {
                AddToLog("Task HandleZalveroCallModified", ex.ToString(), TraceLevel.Error);
            }
        }

        /// <summary>
        /// Handles the zalvero call narr update.
        /// </summary>
        /// <param name="callNumber">The call number.</param>
        /// <param name="fusionID">The fusion identifier.</param>
        /// <param name="newComment">The new comment.</param>
        /// <param name="narrTime">The narr time.</param>
        private async Task HandleZalveroCallNarrUpdate(string callNumber, string fusionID, string newComment, DateTimeOffset narrTime)
        {
            try
            {
                // Builds a partial update that carries only the call ids and this single comment,
                // so the call's other fields are not part of the update.
                CallUpdate update = new CallUpdate(null, null);

                update.CallId = new Id()
                {
                    CadId = callNumber,
                    FusionId = fusionID
                };

                CommentUpdate commentUpdate = new CommentUpdate(null, null);
                CommentBase comBase = new CommentBase();
                comBase.CommentTime = narrTime;
                comBase.Text = newComment;
                commentUpdate.CurrentValues = comBase;
                update.CommentUpdates = new[] { commentUpdate };
                CallUpdateResponse response = await _publishCallService.UpdateCall(update, null);
                LogTellusCallResponse("Task HandleZalveroCallNarrUpdat", response);
            }
            catch (Exception ex)
            {
                AddToLog("Task HandleZalveroCallNarrUpdat", ex.ToString(), TraceLevel.Error);
            }
        }

        /// <summary>
        /// Handles the zalvero call closed.
        /// </summary>
        /// <param name="callUpdate">The call update.</param>
        private async Task HandleZalveroCallClosed(CallUpdate callUpdate)
        {
            try
            {
                // The closure update from the client is forwarded exactly as received.
                CallUpdateResponse response = await _publishCallService.UpdateCall(callUpdate, null);
                LogTellusCallResponse("Task HandleZalveroCallClosed", response);
            }
            catch (Exception ex)
            {
                AddToLog("Task HandleZalveroCallClosed", ex.ToString(), TraceLevel.Error);
            }
        }

        /// <summary>
        /// Handles the zalvero unit status.
        /// </summary>
        /// <param name="fusionUnit">The fusion unit.</param>
        private async Task HandleZalveroUnitStatus(FusionAdapterTools.Models.Unit fusionUnit)
        {
            try
            {
                // The unit from the client is forwarded exactly as received.
                UnitUpdateResponse response = await _publishUnitService.UpdateUnit(fusionUnit, null);
                LogTellusUnitResponse("Task HandleZalveroUnitStatus", response);
                // As for a call: the FusionId the hub returns for the unit is written back to dispatch.
                if (response.Unit != null && !string.IsNullOrWhiteSpace(response.Unit.UnitId.FusionId) && response.Unit.UnitId.FusionId.Trim() != (fusionUnit.Id.FusionId ?? "").Trim())
                {
                    _zalveroTellusClient.UpdateUnitWithTellus(response.Unit.UnitId.CadId.Trim(), response.Unit.UnitId.FusionId.Trim());
                }
            }
            catch (Exception ex)
            {
                AddToLog("Task HandleZalveroUnitStatus", ex.ToString(), TraceLevel.Error);
            }
        }

        /// <summary>
        /// Logs the information.
        /// </summary>
        /// <param name="log">The log.</param>
        public async Task LogInformation(BELVANIX.Logging.Data.Log log)
        {
            // A hub message with no ErrorCode is logged as a warning. One that carries a code is
            // logged as an error, with the code in the text.
            if (string.IsNullOrWhiteSpace(log.ErrorCode))
            {
                AddToLog("LogInformation", "Received from Tellus Msg- " + log.Message, TraceLevel.Warning);
            }
            else
            {
                AddToLog("LogInformation", "Received from Tellus-ErrorCode- " + log.ErrorCode + " Msg- " + log.Message, TraceLevel.Error);
            }
        }

        /// <summary>
        /// Sends the heartbeat.
        /// </summary>
        /// <param name="systemStatus">The system status.</param>
        /// <param name="reference">The reference.</param>
        /// <returns>SystemStatus.</returns>
        public Task<SystemStatus> SendHeartbeat(SystemStatus systemStatus, MessageExchangeReference reference)
        {
            AddToLog("SendHeartbeat", "Sending from ZALVERO", TraceLevel.Verbose);
            // Passes the status and reference through to the heartbeat service without change.
            return _heartbeatService.SendHeartbeat(systemStatus, reference);
        }

        /// <summary>
        /// Fusions the heartbeat received.
        /// </summary>
        /// <param name="status">The status.</param>
        /// <param name="reference">The reference.</param>
        /// <returns>returns null</returns>
        Task IReceiveHeartbeats.FusionHeartbeatReceived(SystemStatus status, MessageExchangeReference reference)
        {
            return null;
        }

        #endregion Fusion methods

        #region Logging

        /// <summary>
        /// Adds to SQL lite database.
        /// </summary>
        /// <param name="logMessageSeverity">The log message type.</param>
        /// <param name="message">The message.</param>
        private void AddToSqlLiteDB(LogMessageSeverity logMessageSeverity, string message)
        {
            _logService.Log(logMessageSeverity, message, null);
        }

        /// <summary>
        /// Adds to log.
        /// </summary>
        /// <param name="methodName">Name of the method.</param>
        /// <param name="message">The message.</param>
        /// <param name="traceLevel">The trace level.</param>
        private void AddToLog(string methodName, string message, TraceLevel traceLevel)
        {
            string className = "ZalveroTellusAdaptor";
            // All logging goes through the event board rather than straight to the log service.
            // Any caller of this method needs _eventBoard to be set.
            _eventBoard.PostEvent(this, new TraceWriteEventArgs(className, methodName, message, traceLevel));
        }

        /// <summary>
        /// Logs the tellus call response.
        /// </summary>
        /// <param name="methodName">Name of the method.</param>
        /// <param name="callResponse">The call response.</param>
        private void LogTellusCallResponse(string methodName, CallUpdateResponse callResponse)
        {
            try
            {
                string messageAttribute = "Tellus Call Response";
                // Off marks that nothing was found yet. It becomes Verbose further down when the
                // response has no error and no warnings.
                TraceLevel levelAttribute = TraceLevel.Off;
                if (callResponse.Error != null)
                {
                    messageAttribute += " Error Code-" + callResponse.Error.ErrorCode + " Desc-" + callResponse.Error.Description;
                    levelAttribute = TraceLevel.Error;
                }

                if (callResponse.Warnings != null && callResponse.Warnings.Count() > 0)
                {
                    messageAttribute += " Warnings-";
                    foreach (Error error in callResponse.Warnings)
                    {
                        messageAttribute += " " + error.Description;
                    }

                    levelAttribute = TraceLevel.Warning;
                }

                if (levelAttribute == TraceLevel.Off)
                {
                    levelAttribute = TraceLevel.Verbose;
                }

                // Ids are appended whenever the response includes a call, so an error entry still
                // names the affected call.
                if (callResponse.Call != null && callResponse.Call.CallId != null)
                {
                    messageAttribute += " Call CadID-" + callResponse.Call.CallId.CadId + " Fusion ID- " + callResponse.Call.CallId.FusionId;
                }

                AddToLog(methodName, messageAttribute, levelAttribute);
            }
            catch (Exception ex)
            {
                AddToLog("LogTellusCallResponse", ex.ToString(), TraceLevel.Error);
            }
        }

        /// <summary>
        /// Logs the tellus unit response.
        /// </summary>
        /// <param name="methodName">Name of the method.</param>
        /// <param name="unitResponse">The unit response.</param>
        private void LogTellusUnitResponse(string methodName, UnitUpdateResponse unitResponse)
        {
            try
            {
                string messageAttribute = "Tellus Unit Response";
                TraceLevel levelAttribute = TraceLevel.Off;
                if (unitResponse.Error != null)
                {
                    // A unit error without an ErrorCode is logged as a warning. Only an error that
                    // has a code is logged at Error level.
                    if (string.IsNullOrWhiteSpace(unitResponse.Error.ErrorCode))
                    {
                        messageAttribute += " Desc-" + unitResponse.Error.Description;
                        levelAttribute = TraceLevel.Warning;
                    }
                    else
                    {
                        messageAttribute += " Error Code-" + unitResponse.Error.ErrorCode + " Desc-" + unitResponse.Error.Description;
                        levelAttribute = TraceLevel.Error;
                    }
                }

                if (unitResponse.Warnings != null && unitResponse.Warnings.Count() > 0)
                {
                    messageAttribute += " Warnings-";
                    foreach (Error error in unitResponse.Warnings)
                    {
                        messageAttribute += " " + error.Description;
                    }

                    levelAttribute = TraceLevel.Warning;
                }

                if (levelAttribute == TraceLevel.Off)
                {
                    levelAttribute = TraceLevel.Verbose;
                }

                // Ids are appended whenever the response includes a unit, so error and warning
                // entries name the affected unit.
                if (unitResponse.Unit != null && unitResponse.Unit.UnitId != null)
                {
                    messageAttribute += " Unit CadID-" + unitResponse.Unit.UnitId.CadId + " Fusion ID- " + unitResponse.Unit.UnitId.FusionId;
                }

                AddToLog(methodName, messageAttribute, levelAttribute);
            }
            catch (Exception ex)
            {
                AddToLog("LogTellusUnitResponse", ex.ToString(), TraceLevel.Error);
            }
        }

        /// <summary>
        /// Logs the tellus refresh response.
        /// </summary>
        /// <param name="methodName">Name of the method.</param>
        /// <param name="refreshResponse">The refresh response.</param>
        private void LogTellusRefreshResponse(string methodName, RefreshEndResponse refreshResponse)
        {
            try
            {
                string messageAttribute = string.Empty;
                TraceLevel levelAttribute = TraceLevel.Off;
                if (refreshResponse.Error != null)
                {
                    messageAttribute = "Tellus Refresh Response Error Code-" + refreshResponse.Error.ErrorCode + " Desc-" + refreshResponse.Error.Description;
                    levelAttribute = TraceLevel.Error;
                }

                // In a refresh response, warnings are logged at Error level, the same as errors.
                if (refreshResponse.Warnings != null && refreshResponse.Warnings.Count() > 0)
                {
                    messageAttribute += " Warnings-";
                    foreach (Error error in refreshResponse.Warnings)
                    {
                        messageAttribute += error.Description;
                    }

                    levelAttribute = TraceLevel.Error;
                }

                // Additional-info errors and warnings are appended to the same message and also
                // raise the level to Error.
                if (refreshResponse.FusionResponseAdditionalInfo != null && refreshResponse.FusionResponseAdditionalInfo.Error != null)
                {
                    messageAttribute += " AdditionalInfoError-" + refreshResponse.FusionResponseAdditionalInfo.Error?.ToString();
                    levelAttribute = TraceLevel.Error;
                }

                if (refreshResponse.FusionResponseAdditionalInfo != null && refreshResponse.FusionResponseAdditionalInfo.Warnings != null && refreshResponse.FusionResponseAdditionalInfo.Warnings.Count() > 0)
                {
                    messageAttribute += " AdditionalInfoWarnings-" + refreshResponse.FusionResponseAdditionalInfo.Warnings.ToList().ToString();
                    levelAttribute = TraceLevel.Error;
                }

                // With no findings, the empty message is replaced by a fixed text so the log entry
                // is not blank.
                if (levelAttribute == TraceLevel.Off)
                {
                    levelAttribute = TraceLevel.Verbose;
                    messageAttribute = "Refresh End Response received with no errors or warnings.";
                }

                AddToLog(methodName, messageAttribute, levelAttribute);
            }
            catch (Exception ex)
            {
                AddToLog("LogTellusRefreshResponse", ex.ToString(), TraceLevel.Error);
            }
        }

        /// <summary>
        /// Handles the <see cref="E:EventPosted" /> event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // Only trace-on and trace-write events are handled. Any other event posted on the
            // board is ignored here.
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
            else if (e is TraceWriteEventArgs)
            {
                OnTraceWrite(sender, (TraceWriteEventArgs)e);
            }
        }

        /// <summary>
        /// Called when [trace write].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="TraceWriteEventArgs" /> instance containing the event data.</param>
        protected void OnTraceWrite(object sender, TraceWriteEventArgs e)
        {
            // Only Error-level entries posted by other senders reach the log service. Entries this
            // adaptor posts through AddToLog are skipped here.
            if (sender != this && e.TraceLevel == TraceLevel.Error)
            {
                AddToSqlLiteDB(LogMessageSeverity.Error, "Zalvero Error- " + e.TraceMessage);
            }
        }

        /// <summary>
        /// Called when [trace on].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="TraceOnEventArgs" /> instance containing the event data.</param>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            // Stores the trace switch most recently posted on the event board.
            _traceOn = e.TraceOn;
        }

        #endregion Logging

        #region IDisposable Members

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected internal void Dispose(bool disposing)
        {
            // Guards against running the cleanup twice.
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_zalveroTellusClient != null)
                    {
                        // Unregister the event handler
                        _zalveroTellusClient.TellusStartUpFinished -= new ZalveroTellusClient.TellusStartUpFinishedEventHandler(OnZalveroTellusClient_StartUpFinishedAsync);
                        _zalveroTellusClient.TellusStatusUpdate -= new ZalveroTellusClient.TellusStatusUpdateEventHandler(OnZalveroTellusClient_StatusUpdate);
                        _zalveroTellusClient.TellusCallUpdated -= new ZalveroTellusClient.TellusCallUpdatedEventHandler(OnZalveroTellusClient_CallDTOUpdated);
                        _zalveroTellusClient.TellusCallClosed -= new ZalveroTellusClient.TellusCallClosedEventHandler(OnZalveroTellusClient_CallClosed);
                        _zalveroTellusClient.TellusCommentUpdated -= new ZalveroTellusClient.TellusCommentEventHandler(OnZalveroTellusClient_CommentUpdated);
                        _zalveroTellusClient.TellusUnitUpdated -= new ZalveroTellusClient.TellusUnitUpdatedEventHandler(OnZalveroTellusClient_TellusUnitUpdated);
                        _zalveroTellusClient.TellusHeartBeat -= new ZalveroTellusClient.TellusHeartBeatEventHandler(OnZalveroTellusClient_TellusHeartBeat);

                        // The client is disposed and then set to null, so a repeated Dispose skips
                        // this block even before the _disposed check.
                        _zalveroTellusClient.Dispose();
                        _zalveroTellusClient = null;
                    }
                }

                _disposed = true;
            }
        }

        #endregion IDisposable Members
    }
}
