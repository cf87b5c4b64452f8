using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using Melvato.Connector;
using Melvato.Connector.DTO.Models;
using Serilog;
using QuaveVik.Zalvero.FieldOps.Melvato.Helpers;

namespace QuaveVik.Zalvero.FieldOps.Melvato
{
    /// <summary>
    /// TestMelvatoInterface Delegate
    /// </summary>
    internal class TestMelvatoDelegate : InterfaceDelegate<RunContext>, IDisposable
    {
        //Local Variables
        private DranoRo _dranoRo;
        private ILogger _logger = null;
        private bool _disposed;

        /// <summary>
        ///  Intialize Method
        ///  This method is always raised after the IMelvatoDelegate is created. Use it to initialize and verify your solution is setup and ready.
        /// </summary>
        /// <param name="face"></param>
        /// <param name="logger"></param>
        /// <param name="interfaceConfiguration"></param>
        public override void Initialize(IInterface<RunContext> face, ILogger logger, InterfaceConfiguration interfaceConfiguration)
        {
            // Every failure path below logs and throws, so the caller can tell from this call
            // that setup did not finish.
            try
            { //Instantiate the Database Access
              //Get the Startup_Path File Path...
                string PathUsed = string.Empty;
                StartupPathHelper Utils = new StartupPathHelper();
                // The path is read only when the startup path file exists. Without it there is no
                // database access to create.
                if (Utils.StartUpPathFileExists())
                {
                    PathUsed = Utils.MpsPath;
                }
                else
                {
                    AddToLog("Initialize", "Unable to find StartUpPath to use. Unable to start the Melvato Interface.", TraceLevel.Error);
                    throw new InvalidOperationException("Unable to find StartUpPath to use. Unable to start the Melvato Interface.");
                }
                // Check if the String is empty or null ..
                if (string.IsNullOrEmpty(PathUsed))
                {
                    AddToLog("Initialize", "StartUpFile path is empty. Unable to start the Melvato Interface.", TraceLevel.Error);
                    throw new InvalidOperationException("StartUpFile path is empty. Unable to start the Melvato Interface.");
                }
                //Now Create the DB Access /Data Access to ZALVERO...
                this._dranoRo = new DranoRo(logger, PathUsed);
            }
            catch (Exception ex)
            {
                // Exceptions from the path helper or the DranoRo constructor are logged and
                // rethrown here.
                AddToLog("Initialize", ex.ToString(), TraceLevel.Error);
                throw;
            }


        }

        /// <summary>
        /// Authenticate User in Async Manner
        /// </summary>
        /// <param name="authenticationRequest"></param>
        /// <returns></returns>
        public override Task<AuthenticationResponseV1> AuthenticateUserAsync(AuthenticationRequestV1 authenticationRequest)
        {
            AddToLog("AuthenticateUserAsync", "Authenticating User: " + authenticationRequest.Username, TraceLevel.Info);
            // Check the User Using the ZALVERO Database Access...
            var authResponse = this._dranoRo.AuthenticateUser(authenticationRequest.Username, authenticationRequest.Password);
            // The database call has already run on the caller's thread, and the task only wraps
            // the finished result. Item1 of the tuple is not used.
            return Task.FromResult(new AuthenticationResponseV1()
            {
                Message = authResponse.Item2,
                UserExternalId = authResponse.Item3,
                AuthenticationResult = authResponse.Item4
            });
        }

        /// <summary>
        /// RequestIncidentUpdatesAsync Method
        /// </summary>
        /// <param name="lastRunContext"></param>
        /// <returns></returns>
        public override Task<(RunContext, IEnumerable<IncidentV1> items)> RequestIncidentUpdatesAsync(RunContext lastRunContext)
        {
            AddToLog("RequestUserUpdatesAsync", "Last Run Date: " + lastRunContext?.Offset.ToString(), TraceLevel.Info);
            try
            { //Invalid Run Context...
                // With no context, updates are read from the fixed start date of 1 January 2000 at
                // the local offset. A context whose Offset is null gives default(DateTimeOffset),
                // 0001-01-01 00:00 +00:00, not that fixed date.
                DateTimeOffset offset = this._defaultUpdateTime;
                if (lastRunContext != null)
                {
                    offset = lastRunContext.Offset.GetValueOrDefault();
                }
                AddToLog("RequestIncidentUpdatesAsync", "Last Run Date: " + offset.ToString(), TraceLevel.Info);
                //Get this Now
                Dictionary<string, IncidentV1> myCalls = this._dranoRo.GetCallList(offset);
                //Turn InTo List and
                List<IncidentV1> callsList = new List<IncidentV1>();
                // Only the dictionary values are passed on, in the dictionary's enumeration order.
                // Building a List here is what lets TestMelvatoManager cast items back to
                // List<IncidentV1>.
                callsList.AddRange(myCalls.Values);
                // The context handed back is the one passed in, unchanged, so it may be null.
                return Task.FromResult((lastRunContext, items: (IEnumerable<IncidentV1>)callsList));
            }
            catch (Exception ex)
            {
                AddToLog("RequestIncidentUpdatesAsync", ex.ToString(), TraceLevel.Error);
                return null;
            }

        }
        /// <summary>
        /// RequestAgencyUpdatesAsync Method
        /// </summary>
        /// <param name="lastRunContext"></param>
        /// <returns></returns>
        public override Task<(RunContext, IEnumerable<AgencyV1> items)> RequestAgencyUpdatesAsync(RunContext lastRunContext)
        {
            AddToLog("RequestAgencyUpdatesAsync", "Last Run Date: " + lastRunContext?.Offset.ToString(), TraceLevel.Info);
            try
            { //Invalid Run Context...
                DateTimeOffset offset = this._defaultUpdateTime;
                if (lastRunContext != null)
                {
                    offset = lastRunContext.Offset.GetValueOrDefault();
                }
                AddToLog("RequestAgencyUpdatesAsync", "Last Run Date: " + offset.ToString(), TraceLevel.Info);
                //Now Get the Agency List
                IEnumerable<AgencyV1> agencies = this._dranoRo.GetValidAgencyList(offset);
                return Task.FromResult((lastRunContext, items: agencies));
            }
            catch (Exception ex)
            {
                AddToLog("RequestAgencyUpdatesAsync", ex.ToString(), TraceLevel.Error);
                return null;
            }
        }
        /// <summary>
        /// RequestUserUpdatesAsync Method
        /// </summary>
        /// <param name="lastRunContext"></param>
        /// <returns></returns>
        public override Task<(RunContext, IEnumerable<UserV1> items)> RequestUserUpdatesAsync(RunContext lastRunContext)
        { //Get the FieldOps Users
            AddToLog("RequestUserUpdatesAsync", "Last Run Date: " + lastRunContext?.Offset.ToString(), TraceLevel.Info);
            try
            { //Invalid Run Context...
                DateTimeOffset offset = this._defaultUpdateTime;
                if (lastRunContext != null)
                {
                    offset = lastRunContext.Offset.GetValueOrDefault();
                }
                AddToLog("RequestUserUpdatesAsync", "Last Run Date: " + offset.ToString(), TraceLevel.Info);

                // Passed on as returned. TestMelvatoManager casts it to List<UserV1>, so
                // GetValidUserList must return a List.
                IEnumerable<UserV1> users = this._dranoRo.GetValidUserList(offset);
                return Task.FromResult((lastRunContext, items: users));
            }
            catch (Exception ex)
            {
                AddToLog("RequestUserUpdatesAsync", ex.ToString(), TraceLevel.Error);
                return null;
            }
        }

        /// <summary>
        /// RequestEmergencyResourcesUpdatesAsync
        /// </summary>
        /// <param name="lastRunContext"></param>
        /// <returns></returns>
        public override
            Task<(RunContext, IEnumerable<EmergencyResourceV1> items)> RequestEmergencyResourcesUpdatesAsync(
                RunContext lastRunContext)
        {
            try
            { //Invalid Run Context...
                // Same start date rule as RequestIncidentUpdatesAsync.
                DateTimeOffset offset = this._defaultUpdateTime;
                if (lastRunContext != null)
                {
                    offset = lastRunContext.Offset.GetValueOrDefault();
                }
                //Get this Now
                Dictionary<string, EmergencyResourceV1> myCalls = this._dranoRo.GetUnitUpdateList(offset);
                //Turn InTo List and
                List<EmergencyResourceV1> callsList = new List<EmergencyResourceV1>();
                // Built as a List so TestMelvatoManager can cast items to
                // List<EmergencyResourceV1>.
                callsList.AddRange(myCalls.Values);
                return Task.FromResult((lastRunContext, items: (IEnumerable<EmergencyResourceV1>)callsList));
            }
            catch (Exception ex)
            {
                AddToLog("RequestEmergencyResourcesUpdatesAsync", ex.ToString(), TraceLevel.Error);
                return null;
            }
        }
        /// <summary>
        /// Common Logging Method
        /// </summary>
        /// <param name="methodName"></param>
        /// <param name="message"></param>
        /// <param name="traceLevel"></param>
        private void AddToLog(string methodName, string message, TraceLevel traceLevel)
        {
            string moduleName = "TestMelvatoDelegate";
            // Nothing is written while _logger is null. The level only goes into the text, and
            // every entry is written at Information through the static Serilog logger, e.g.
            // "TestMelvatoDelegate-Initialize-Error-<message>".
            if (this._logger != null)
            { //Build the Tracing String
                Serilog.Log.Information(moduleName
                                        + "-" + methodName
                                        + "-" + traceLevel.ToString()
                                        + "-" + message);
            }
        }
        /// <summary>
        /// IDisposable Pattern for Cleanup:
        /// Cleans up the Database Access if used...
        /// </summary>
        public override void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Clean up Protected - Dispose the Database Access if used
        /// </summary>
        /// <param name="disposing"></param>
        protected internal void Dispose(bool disposing)
        {
            // Once _disposed is set, further calls do nothing.
            if (!this._disposed)
            {
                if (disposing)
                {
                    //Dispose of DranoRo
                    if (this._dranoRo != null)
                    {
                        this._dranoRo.Dispose();
                        this._dranoRo = null;
                    }
                    //Dispose of Logger
                    if (this._logger != null)
                    {
                        // The logger is only dropped, not disposed.
                        this._logger = null;
                    }
                }
                this._disposed = true;
            }
        }

        //Local Variable - HardSet the First time Interface is used...
        private DateTimeOffset _defaultUpdateTime = DateTimeOffset.Parse("01/01/2000");

    }
}
