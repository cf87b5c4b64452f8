/*
 * Adapts the Melvato connector's delegate callbacks to a DranoRo instance, which Initialize builds
 * from a startup path and Dispose releases. Initialize has to run first. It points the static
 * Serilog logger at the supplied logger, which AddToLog writes through, and it creates _dranoRo,
 * which the data callbacks dereference. The incremental callbacks turn the RunContext's Offset
 * into a cutoff date, using _defaultUpdateTime when no context is given. They ask DranoRo for
 * records since that date and hand the context back with the results. Positions, query
 * specifications, messages, closed statuses and device locations never touch DranoRo and answer
 * with empty or completed tasks.
 */
#region Usings
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using QuaveVik.Zalvero.FieldOps.Melvato.Helpers;

using Melvato.Connector;
using Melvato.Connector.DTO.Models;

using Serilog;
#endregion Usings

namespace QuaveVik.Zalvero.FieldOps.Melvato
{
    /// <summary>
    /// Bridges the connector's callbacks to DranoRo. Each callback logs, calls the
    /// database layer and wraps the result in an already completed Task. Any exception is caught
    /// and logged, so none reaches the connector.
    /// </summary>
    public class ZalveroMelvatoDelegate : InterfaceDelegate<RunContext>, IDisposable
    {
        #region Private Members

        /// <summary>
        /// Cutoff used when the connector passes no RunContext. The string reads the same whether
        /// the culture puts the day or the month first, so it always parses as 1 January 2000.
        /// Because no offset is given, it takes the local time zone's offset.
        /// </summary>
        private DateTimeOffset _defaultUpdateTime = DateTimeOffset.Parse("01/01/2000");

        /// <summary>
        /// Created only in Initialize, and disposed and set to null in Dispose. Any callback that
        /// uses it before Initialize or after Dispose throws, and its catch block handles that.
        /// </summary>
        private DranoRo _dranoRo;
        /// <summary>
        /// Also acts as the on/off switch for AddToLog: while it is null, before Initialize or
        /// after Dispose, nothing is logged.
        /// </summary>
        private ILogger _logger;

        /// <summary>
        /// Makes Dispose idempotent, so a second call does not dispose _dranoRo again.
        /// </summary>
        private bool _disposed;

        #endregion Private Members

        /// <summary>
        /// Runs before any callback. On success _dranoRo is ready. On any failure the exception
        /// propagates to the connector after being shown and logged.
        /// </summary>
        public override void Initialize(IInterface<RunContext> face, ILogger logger, InterfaceConfiguration configuration)
        {
            base.Initialize(face, logger, configuration);

            // Assigned before the first AddToLog call below, because AddToLog stays silent while
            // _logger is null.
            _logger = logger;

            // Replaces the process-wide static Serilog logger. AddToLog writes through Log rather
            // than _logger, so this line is what routes its output to the supplied logger.
            Log.Logger = _logger;

            try
            {
                var mpsPath = "";

                // The helper decides both whether a startup path file exists and which path to
                // use; a DranoRo is created only from that path.
                var startupPathHelper = new StartupPathHelper();

                // Both failure paths below throw, so the caller can tell from this call that
                // _dranoRo was not created.
                if (startupPathHelper.StartUpPathFileExists())
                    mpsPath = startupPathHelper.MpsPath;
                else
                {
                    AddToLog("Initialize", "Unable to find StartUpPath to use. Unable to start the ZALVERO Melvato Interface.", TraceLevel.Error);
                    throw new InvalidOperationException("Unable to find StartUpPath to use. Unable to start the ZALVERO Melvato Interface.");
                }

                // Covers the case where the startup file exists but yields no usable path (null or
                // empty), which would otherwise reach the DranoRo constructor.
                if (string.IsNullOrEmpty(mpsPath))
                {
                    AddToLog("Initialize", "StartUpFile path is empty. Unable to start the ZALVERO Melvato Interface.", TraceLevel.Error);
                    throw new InvalidOperationException("StartUpFile path is empty. Unable to start the ZALVERO Melvato Interface.");
                }

                AddToLog("Initialize", "StartupPath=" + mpsPath, TraceLevel.Info);

                // The same logger is handed on, so DranoRo logs to the same destination as this
                // class.
                _dranoRo = new DranoRo(logger, mpsPath);
            }
            catch (Exception e)
            {
                // Shows a modal Windows Forms dialog, which blocks this thread until it is
                // dismissed. Only then are the log entry written and the exception rethrown.
                System.Windows.Forms.MessageBox.Show("Unable to initialize Melvato Delegate-" + e.ToString());
                AddToLog("Initialize", e.ToString(), TraceLevel.Error);
                // A bare throw keeps the original stack trace for the connector.
                throw;
            }
        }

        #region Interface Delegate Members
        //Connection
        [Obsolete]
        public override void OnConnected()
        {
            AddToLog("OnConnected", "Successful Connect", TraceLevel.Info);
        }

        public override Task OnConnectedAsync(string customerAgency, Guid customerAgencyId, Guid customerInterfaceId)
        {
            try
            {
                AddToLog("OnConnectedAsync", "CustomerAgency=" + customerAgency + " customerAgencyID=" + customerAgencyId.ToString() + " customerInterfaceID=" + customerInterfaceId.ToString(),
                    TraceLevel.Info);

                // Connection details are stored before the base call. If storing them throws, the
                // error is logged and the base OnConnectedAsync is still called.
                _dranoRo.UpdateConnectionInfo(customerAgency, customerAgencyId, customerInterfaceId);

                return base.OnConnectedAsync(customerAgency, customerAgencyId, customerInterfaceId);
            }
            catch (Exception e)
            {
                AddToLog("OnConnectedAsync", e.ToString(), TraceLevel.Error);
                return base.OnConnectedAsync(customerAgency, customerAgencyId, customerInterfaceId);
            }
        }

        /// <summary>
        /// Logs at Error level for every disconnect, then defers to the base implementation for the
        /// rest of the handling.
        /// </summary>
        public override Task OnDisconnectedAsync(System.Exception exception)
        {
            AddToLog("OnDisconnectedAsync", exception.ToString(), TraceLevel.Error);
            return base.OnDisconnectedAsync(exception);
        }

        [Obsolete]
        public override void OnDisconnected(Exception exception)
        {
            // A null exception is treated as a normal disconnect. Either branch logs under the
            // Error trace label.
            if (exception != null)
                AddToLog("OnDisconnected Exception", exception.ToString(), TraceLevel.Error);
            else
                AddToLog("OnDisconnected", "Normal Disconnect", TraceLevel.Error);
        }

        //Search and Query
        public override Task<AuthenticationResponseV1> AuthenticateUserAsync(AuthenticationRequestV1 authenticationRequest)
        {
            try
            {
                // Only the username goes to the log; the password is passed straight to DranoRo.
                AddToLog("AuthenticateUserAsync", "Authenticating User: " + authenticationRequest.Username, TraceLevel.Info);

                // DranoRo answers with a tuple. The response below takes its message from Item2,
                // the user's external ID from Item3 and the result from Item4.
                var response = _dranoRo.AuthenticateUser(authenticationRequest.Username, authenticationRequest.Password);

                return Task.FromResult(new AuthenticationResponseV1
                {
                    Message = response.Item2,
                    UserExternalId = response.Item3,
                    AuthenticationResult = response.Item4
                });
            }

            catch (Exception e)
            {
                AddToLog("AuthenticateUserAsync", e.ToString(), TraceLevel.Error);
                // As in most callbacks here, a failure is logged and null is returned in place of
                // a Task object.
                return null;
            }
        }

        public override Task<IEnumerable<CaseV1>> CaseSearchAsync(CaseSearchFilterV1 filterV1)
        {
            try
            {
                AddToLog("CaseSearchAsync", "CaseNumber-" + filterV1.CaseNumber +
                " User ExternalID-" + filterV1.UserExternalId + " StartDate-" + filterV1.IncidentStartDate.ToString()
                + " EndDate-" + filterV1.IncidentEndDate.ToString(), TraceLevel.Verbose);

                // The explicit type argument makes the Task's type Task<IEnumerable<CaseV1>>, as
                // the override requires, because Task<T> is not covariant.
                return Task.FromResult<IEnumerable<CaseV1>>(_dranoRo.ExecuteCaseSearch(filterV1));
            }


            catch (Exception e)
            {
                AddToLog("CaseSearchAsync", e.ToString(), TraceLevel.Error);
                return null;
            }
        }

        public override Task<DeAuthenticationResponseV1> DeAuthenticateUserAsync(DeAuthenticationRequestV1 authenticationRequest)
        {
            // DranoRo is not called here; the request is only logged, under the Error trace label,
            // and the method returns null.
            AddToLog("DeAuthenticateUserAsync", "Received DeAuthentication request for " + authenticationRequest.UserExternalId,
                TraceLevel.Error);
            return null;
        }

        public override Task<UserAssignmentResponseV1> UserAssignToEmergencyResourceAsync(UserAssignmentRequestV1 request)
        {
            try
            {
                var userAssignResponse = new UserAssignmentResponseV1();

                // DranoRo gets only the two external IDs. Item1 of its result becomes
                // AssignmentResult and Item2 becomes Message.
                var result = _dranoRo.ProcessUserAssignToER(request.UserExternalId, request.EmergencyResourceExternalId);

                // The response echoes both IDs from the request, so the caller can match it to the
                // assignment it asked for.
                userAssignResponse.EmergencyResourceExternalId = request.EmergencyResourceExternalId;
                userAssignResponse.UserExternalId = request.UserExternalId;
                userAssignResponse.AssignmentResult = result.Item1;
                userAssignResponse.Message = result.Item2;

                return Task.FromResult(userAssignResponse);
            }
            catch (Exception e)
            {
                AddToLog("AuthenticateUserAsync", e.ToString(), TraceLevel.Error);
                return null;
            }
        }

        public override Task<ExecuteCommandResponseV1> ExecuteCommandAsync(ExecuteCommandRequestV1 commandRequest)
        {
            try
            {
                AddToLog("ExecuteCommandAsync", "CommandExternalID-" + commandRequest.CommandExternalId +
               " Unit ExternalID-" + commandRequest.EmergencyResourceExternalId + " Incident ExternalID-" + commandRequest.IncidentExternalId +
               " TransitionExternalID-" + commandRequest.TransitionExternalId + " UserExternalID-" + commandRequest.UserExternalId, TraceLevel.Verbose);

                // The command request goes to DranoRo unchanged, and its response object is
                // returned as is inside a completed Task.
                return Task.FromResult(_dranoRo.ExecuteCommand(commandRequest));
            }
            catch (Exception e)
            {
                AddToLog("ExecuteCommandAsync", e.ToString(), TraceLevel.Error);
                return null;
            }
        }


        public override Task<IEnumerable<string>> RequestIncidentExistenceCheckAsync(RunContext lastRunContext)
        {
            try
            {
                // Cutoff derivation, repeated in each incremental callback. No context gives 1
                // January 2000. A context whose Offset is null gives default(DateTimeOffset),
                // which is 1 January 0001, because GetValueOrDefault does not fall back to
                // _defaultUpdateTime. Otherwise the stored Offset is used.
                var currentRunDate = _defaultUpdateTime;
                if (lastRunContext != null)
                    currentRunDate = lastRunContext.Offset.GetValueOrDefault();

                AddToLog("RequestIncidentExistenceCheckAsync", "Last Run Date: " + currentRunDate.ToString(), TraceLevel.Info);

                // Only external ID strings come back here, not full incidents. The list's Count is
                // logged before it is returned as an enumerable.
                var activeCallsList = _dranoRo.GetCallExistenceCheckList(currentRunDate);

                AddToLog("RequestIncidentExistenceCheckAsync", " Count-" + activeCallsList.Count.ToString(), TraceLevel.Info);

                return Task.FromResult(activeCallsList.AsEnumerable());

            }
            catch (Exception e)
            {
                AddToLog("RequestIncidentExistenceCheckAsync", e.ToString(), TraceLevel.Error);
                return null;
            }
        }

        public override Task<(RunContext runContext, IEnumerable<IncidentV1> incidents)> RequestIncidentUpdatesAsync(RunContext lastRunContext)
        {
            try
            {
                var currentRunDate = _defaultUpdateTime;
                if (lastRunContext != null)
                    currentRunDate = lastRunContext.Offset.GetValueOrDefault();

                AddToLog("RequestIncidentUpdatesAsync", "Last Run Date: " + currentRunDate.ToString(), TraceLevel.Info);

                // DranoRo returns a keyed collection of incidents. Only its values are copied into
                // the list, so the keys do not reach the connector.
                var activeCallsDict = _dranoRo.GetCallList(currentRunDate);

                var activeCallsList = new List<IncidentV1>();

                activeCallsList.AddRange(activeCallsDict.Values);

                // The dictionary's count is logged; it equals the list's count, since every value
                // was copied.
                AddToLog("RequestIncidentUpdates", " Count-" + activeCallsDict.Count.ToString(), TraceLevel.Info);

                // The returned tuple carries back the RunContext exactly as it was received, which
                // may be null, alongside the incidents.
                return Task.FromResult((lastRunContext, activeCallsList.AsEnumerable()));
            }
            catch (Exception e)
            {
                AddToLog("RequestIncidentUpdatesAsync", e.ToString(), TraceLevel.Error);
                return null;
            }
        }

        public override Task<(RunContext runContext, IEnumerable<AgencyV1> agencies)> RequestAgencyUpdatesAsync(RunContext lastRunContext)
        {
            try
            {
                var currentRunDate = _defaultUpdateTime;
                if (lastRunContext != null)
                    currentRunDate = lastRunContext.Offset.GetValueOrDefault();

                AddToLog("RequestAgencyUpdatesAsync", "Last Run Date: " + currentRunDate.ToString(), TraceLevel.Info);

                // DranoRo's result is placed straight into the returned tuple without being copied
                // into a new list.
                var validAgencies = _dranoRo.GetValidAgencyList(currentRunDate);
                return Task.FromResult((lastRunContext, validAgencies));
            }
            catch (Exception e)
            {
                AddToLog("RequestAgencyUpdatesAsync", e.ToString(), TraceLevel.Error);
                return null;
            }
        }

        public override Task<(RunContext runContext, IEnumerable<UserV1> users)> RequestUserUpdatesAsync(RunContext lastRunContext)
        {
            try
            {
                var currentRunDate = _defaultUpdateTime;
                if (lastRunContext != null)
                    currentRunDate = lastRunContext.Offset.GetValueOrDefault();

                AddToLog("RequestUserUpdatesAsync", "Last Run Date: " + currentRunDate.ToString(), TraceLevel.Info);

                var validUsers = _dranoRo.GetValidUserList(currentRunDate);
                // The explicit tuple type argument fixes the Task's type to the one the override
                // declares.
                return Task.FromResult<(RunContext, IEnumerable<UserV1>)>((lastRunContext, validUsers));
            }
            catch (Exception e)
            {
                AddToLog("RequestUserUpdatesAsync", e.ToString(), TraceLevel.Error);
                return null;
            }
        }

        public override Task<IEnumerable<string>> RequestEmergencyResourceExistenceCheckAsync(RunContext lastRunContext)
        {
            try
            {
                var currentRunDate = _defaultUpdateTime;
                if (lastRunContext != null)
                    currentRunDate = lastRunContext.Offset.GetValueOrDefault();

                var existingUnits = new List<string>();
                // The count of unit IDs that DranoRo reports is logged before the IDs are
                // returned.
                existingUnits = _dranoRo.GetUnitExistenceCheck(currentRunDate);

                AddToLog("RequestEmergencyResourceExistenceCheck - Count", existingUnits.Count.ToString(), TraceLevel.Info);

                return Task.FromResult(existingUnits.AsEnumerable());
            }
            catch (Exception e)
            {
                AddToLog("RequestEmergencyResourceExistenceCheck", e.ToString(), TraceLevel.Error);
                return null;
            }
        }

        public override Task<(RunContext runContext, IEnumerable<EmergencyResourceV1> emergencyResources)> RequestEmergencyResourcesUpdatesAsync(RunContext lastRunContext)
        {
            try
            {
                var currentRunDate = _defaultUpdateTime;
                if (lastRunContext != null)
                    currentRunDate = lastRunContext.Offset.GetValueOrDefault();

                // As with incidents, DranoRo returns a keyed collection and only its values are
                // passed on.
                var activeUnitsDict = _dranoRo.GetUnitUpdateList(currentRunDate);

                var activeUnitsList = new List<EmergencyResourceV1>();
                activeUnitsList.AddRange(activeUnitsDict.Values);

                AddToLog("RequestEmergencyResourcesUpdates- Count", activeUnitsList.Count.ToString(), TraceLevel.Info);

                return Task.FromResult((lastRunContext, activeUnitsList.AsEnumerable()));
            }
            catch (Exception e)
            {
                AddToLog("RequestEmergencyResourcesUpdatesAsync", e.ToString(), TraceLevel.Error);
                return null;
            }
        }

        public override Task<(RunContext runContext, IEnumerable<Jurisdiction1V1> jurisdiction1s)> RequestJurisdiction1sUpdatesAsync(RunContext lastRunContext)
        {
            try
            {
                var currentRunDate = _defaultUpdateTime;
                if (lastRunContext != null)
                    currentRunDate = lastRunContext.Offset.GetValueOrDefault();

                var jurList = new List<Jurisdiction1V1>();
                jurList = _dranoRo.GetJurList(currentRunDate);



                return Task.FromResult((lastRunContext, jurList.AsEnumerable()));
            }
            catch (Exception e)
            {
                AddToLog("RequestJurisdiction1sUpdatesAsync", e.ToString(), TraceLevel.Error);
                return null;
            }
        }

        public override Task<(RunContext runContext, IEnumerable<Jurisdiction2V1> jurisdiction2s)> RequestJurisdiction2sUpdatesAsync(RunContext lastRunContext)
        {
            try
            {
                var currentRunDate = _defaultUpdateTime;
                if (lastRunContext != null)
                    currentRunDate = lastRunContext.Offset.GetValueOrDefault();

                var zoneList = new List<Jurisdiction2V1>();
                zoneList = _dranoRo.GetZoneList(currentRunDate);

                return Task.FromResult((lastRunContext, zoneList.AsEnumerable()));
            }

            catch (Exception e)
            {
                AddToLog("RequestJurisdiction2sUpdatesAsync", e.ToString(), TraceLevel.Error);
                return null;
            }
        }

        public override Task<(RunContext runContext, IEnumerable<Jurisdiction3V1> jurisdiction3s)> RequestJurisdiction3sUpdatesAsync(RunContext lastRunContext)
        {
            try
            {
                var currentRunDate = _defaultUpdateTime;
                if (lastRunContext != null)
                    currentRunDate = lastRunContext.Offset.GetValueOrDefault();

                var districtList = new List<Jurisdiction3V1>();
                districtList = _dranoRo.GetDistrictList(currentRunDate);

                return Task.FromResult((lastRunContext, districtList.AsEnumerable()));
            }

            catch (Exception e)
            {
                AddToLog("RequestJurisdiction3sUpdatesAsync", e.ToString(), TraceLevel.Error);
                return null;
            }
        }

        /// <summary>
        /// No DranoRo call: the connector always receives an empty position list along with its own
        /// context.
        /// </summary>
        public override Task<(RunContext runContext, IEnumerable<PositionV1> positions)> RequestPositionsUpdatesAsync(RunContext lastRunContext)
        {
            var positionList = new List<PositionV1>();

            return Task.FromResult((lastRunContext, positionList.AsEnumerable()));
        }

        public override Task<(RunContext runContext, IEnumerable<FilterConfigurationV1> filterConfigurations)> RequestFilterConfigurationsAsync(RunContext lastRunContext)
        {
            try
            {
                var currentRunDate = _defaultUpdateTime;
                if (lastRunContext != null)
                    currentRunDate = lastRunContext.Offset.GetValueOrDefault();

                var filterList = new List<FilterConfigurationV1>();
                filterList = _dranoRo.GetFiltersList(currentRunDate);

                return Task.FromResult((lastRunContext, filterList.AsEnumerable()));
            }

            catch (Exception e)
            {
                AddToLog("RequestFilterConfigurationsAsync", e.ToString(), TraceLevel.Error);
                return null;
            }
        }

        public override Task<(RunContext runContext, IEnumerable<StatusV1> statuses)> RequestStatusUpdatesAsync(RunContext lastRunContext)
        {
            try
            {
                var currentRunDate = _defaultUpdateTime;
                if (lastRunContext != null)
                    currentRunDate = lastRunContext.Offset.GetValueOrDefault();

                var statusList = new List<StatusV1>();
                statusList = _dranoRo.GetStatusList(currentRunDate);

                return Task.FromResult((lastRunContext, statusList.AsEnumerable()));
            }

            catch (Exception e)
            {
                AddToLog("RequestStatussUpdatesAsync", e.ToString(), TraceLevel.Error);
                return null;
            }
        }

        public override Task<(RunContext runContext, IEnumerable<PriorityV1> priorities)> RequestPriorityUpdatesAsync(RunContext lastRunContext)
        {
            try
            {
                var currentRunDate = _defaultUpdateTime;
                if (lastRunContext != null)
                    currentRunDate = lastRunContext.Offset.GetValueOrDefault();

                var priorityList = new List<PriorityV1>();
                priorityList = _dranoRo.GetPriorityList(currentRunDate);

                return Task.FromResult((lastRunContext, priorityList.AsEnumerable()));
            }

            catch (Exception e)
            {
                AddToLog("RequestPriorityUpdatesAsync", e.ToString(), TraceLevel.Error);
                return null;
            }
        }

        public override Task<(RunContext runContext, IEnumerable<EmergencyResourceTypeV1> emergencyResourceTypes)> RequestEmergencyResourceTypeUpdatesAsync(RunContext lastRunContext)
        {
            try
            {
                var currentRunDate = _defaultUpdateTime;
                if (lastRunContext != null)
                    currentRunDate = lastRunContext.Offset.GetValueOrDefault();

                var erList = new List<EmergencyResourceTypeV1>();
                erList = _dranoRo.GetEmergencyResourceTypeList(currentRunDate);

                return Task.FromResult((lastRunContext, erList.AsEnumerable()));
            }

            catch (Exception e)
            {
                AddToLog("RequestEmergencyResourceTypeUpdatesAsync", e.ToString(), TraceLevel.Error);
                return null;
            }
        }

        public override Task<(RunContext runContext, IEnumerable<CommandV1> commands)> RequestCommandsAsync(RunContext lastRunContext)
        {
            try
            {
                var currentRunDate = _defaultUpdateTime;
                if (lastRunContext != null)
                    currentRunDate = lastRunContext.Offset.GetValueOrDefault();

                var commandList = new List<CommandV1>();
                commandList = _dranoRo.GetCommandList(currentRunDate);

                return Task.FromResult((lastRunContext, commandList.AsEnumerable()));
            }

            catch (Exception e)
            {
                AddToLog("RequestCommandsAsync", e.ToString(), TraceLevel.Error);
                return null;
            }
        }

        public override Task<(RunContext runContext, IEnumerable<TransitionV1> transitions)> RequestTransitionsAsync(RunContext lastRunContext)
        {
            try
            {
                var currentRunDate = _defaultUpdateTime;
                if (lastRunContext != null)
                    currentRunDate = lastRunContext.Offset.GetValueOrDefault();

                var transitionList = new List<TransitionV1>();
                transitionList = _dranoRo.GetTransitionList(currentRunDate);

                return Task.FromResult((lastRunContext, transitionList.AsEnumerable()));
            }
            catch (Exception e)
            {
                AddToLog("RequestGlobalConfigurationsAsync", e.ToString(), TraceLevel.Error);
                return null;
            }
        }

        public override Task<(RunContext runContext, IEnumerable<GlobalConfigurationV1> globalConfigurations)> RequestGlobalConfigurationsAsync(RunContext lastRunContext)
        {
            try
            {
                var currentRunDate = _defaultUpdateTime;
                if (lastRunContext != null)
                    currentRunDate = lastRunContext.Offset.GetValueOrDefault();

                var globalCfgList = new List<GlobalConfigurationV1>();
                globalCfgList = _dranoRo.GetGlobalConfigurationList(currentRunDate);

                return Task.FromResult((lastRunContext, globalCfgList.AsEnumerable()));
            }
            catch (Exception e)
            {
                AddToLog("RequestGlobalConfigurationsAsync", e.ToString(), TraceLevel.Error);
                return null;
            }
        }

        //Notifications
        public override Task OnDocumentValidationError<T>(ValidationResults<T> results)
        {
            try
            {
                // The Any check skips the loop when nothing failed validation. The method still
                // returns a completed task in that case.
                if (results.InvalidList.Any())
                {
                    foreach (var key in results.InvalidList)
                    {
                        // Each entry's key is the document's external ID, and its value holds the
                        // required properties that were null or empty. Only that value's count is
                        // logged.
                        AddToLog("OnDocumentValidationError", "Failed to push document -" + typeof(T)?.ToString() +
                            " with ExernalID-" + key.Key + " Null or empty required properties count- " + key.Value.Count.ToString(), TraceLevel.Error);
                    }
                }
            }

            catch (Exception e)
            {
                AddToLog("OnDocumentValidationError", e.ToString(), TraceLevel.Error);
                // Returns null rather than a Task if logging the invalid entries throws.
                return null;
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// The body contains no await, so it runs to completion on the caller's thread before the
        /// Task is returned.
        /// </summary>
        public override async Task<MediaProcessRequestResponse> ProcessMediaFileAsync(MediaProcessRequestV1 mediaRequest, string mediaFile)
        {
            try
            {
                var mediaResponse = new MediaProcessRequestResponse();

                AddToLog("ProcessMediaFileAsync", "Processing media Request - " + mediaRequest.ExternalDocumentId, TraceLevel.Info);

                // The freshly created response above is replaced by the object DranoRo returns.
                mediaResponse = _dranoRo.ProcessMediaFile(mediaRequest, mediaFile);

                AddToLog("ProcessMediaFileAsync", "Processing response - " + mediaResponse.MediaProcessResultType.ToString(), TraceLevel.Info);
                return mediaResponse;
            }
            catch (Exception e)
            {
                AddToLog("ProcessMediaFileAsync", e.ToString(), TraceLevel.Error);
                // Because the method is async, this produces a completed Task whose result is
                // null. The non-async callbacks, by contrast, return a null Task.
                return null;
            }
        }

        /// <summary>
        /// Always answers with an empty list of query specifications and does not consult DranoRo.
        /// </summary>
        public override Task<(RunContext runContext, IEnumerable<QuerySpecificationV1> querySpecifications)> RequestQuerySpecificationsAsync(RunContext lastRunContext)
        {
            var querySpecificationsList = new List<QuerySpecificationV1>();

            return Task.FromResult((lastRunContext, querySpecificationsList.AsEnumerable()));
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Builds one line from the class name, method, level and message. For example,
        /// ("Initialize", "StartupPath=C:\x", Info) becomes
        /// "ZalveroMelvatoDelegate-Initialize-Info-StartupPath=C:\x".
        /// </summary>
        private void AddToLog(string methodName, string message, TraceLevel traceLevel)
        {
            try
            {
                var callingClass = "ZalveroMelvatoDelegate";
                // The trace level appears only inside the text; every entry is written at
                // Serilog's Information level.
                if (_logger != null)
                    Log.Information(callingClass + "-" + methodName + "-" + traceLevel.ToString() + "-" + message);
            }
            catch
            {
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Public entry point of the dispose pattern. It delegates to Dispose(true) and tells the
        /// garbage collector to skip finalization of this object.
        /// </summary>
        public override void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected internal void Dispose(bool disposing)
        {
            // Runs the cleanup only on the first call; later calls do nothing.
            if (!_disposed)
            {
                // Managed members are released only when called from Dispose(); with false, only
                // the flag is set.
                if (disposing)
                {
                    if (_dranoRo != null)
                    {
                        _dranoRo.Dispose();
                        // Clearing the reference after disposing makes later callbacks fail inside
                        // their own try blocks instead of using a disposed object.
                        _dranoRo = null;
                    }
                    // Once this is null, AddToLog writes nothing, so errors from callbacks made
                    // after disposal go unlogged.
                    if (_logger != null)
                        _logger = null;
                }

                // Set even when disposing is false, so the managed cleanup above can then no
                // longer run.
                _disposed = true;
            }
        }

        #endregion

        /// <summary>
        /// Device locations are accepted and discarded; the task completes at once.
        /// </summary>
        public override Task ProcessDeviceLocationAsync(ProcessDeviceLocationRequestV1 deviceLocation)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Always reports no closed statuses, as an empty list.
        /// </summary>
        public override Task<IEnumerable<string>> RequestIncidentClosedStatuses()
        {
            return Task.FromResult(new List<string>().AsEnumerable());
        }

        /// <summary>
        /// Always answers with an empty message list and returns the context unchanged.
        /// </summary>
        public override Task<(RunContext runContext, IEnumerable<MessageV1> messageCenterDocuments)> RequestMessageCenterDocumentsAsync(RunContext lastRunContext)
        {
            var messageList = new List<MessageV1>();

            return Task.FromResult((lastRunContext, messageList.AsEnumerable()));
        }

        public override Task OnDocumentImportsFailed(DocumentTypeV1 documentType, IDictionary<string, DocumentFailureReasonV1> failures)
        {
            try
            {
                // Only the document type is written to the log. Any exception while logging is
                // logged again, and the task still completes.
                AddToLog("OnDocumentImportsFailed", "DocumentType-" + documentType.ToString(), TraceLevel.Error);
            }
            catch (Exception e)
            {
                AddToLog("OnDocumentImportsFailed", "Exception-" + e.ToString(), TraceLevel.Error);
            }

            return Task.CompletedTask;
        }

        public override Task OnDocumentValidationCompleted<T>(ValidationResults<T> results)
        {
            try
            {
                // Logs the sizes of the validated and invalid lists in one entry. An exception is
                // logged separately, and a completed task is returned either way.
                AddToLog("OnDocumentValidationCompleted", "ValidatedListCount-" + results.ValidatedList.Count.ToString() + " InvalidListCount-" + results.InvalidList.Count.ToString(), TraceLevel.Info);
            }
            catch (Exception e)
            {
                AddToLog("OnDocumentValidationCompleted", "Exception-" + e.ToString(), TraceLevel.Error);
            }

            return Task.CompletedTask;
        }
    }
}
