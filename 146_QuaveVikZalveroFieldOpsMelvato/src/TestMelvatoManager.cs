using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using Melvato.Connector.DTO.Models;
using Serilog;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.FieldOps.Melvato
{
    /// <summary>
    /// TestMelvatoManager Class
    /// </summary>
    public class TestMelvatoManager : IEventBoardSubscriber
    {
        //Local Variables
        private EventBoard _eventBoard;
        private bool _traceOn;
        private ZalveroMelvatoDelegate _testMelvatoDelegate;

        /// <summary>
        /// Constructor for Melvato Manager
        /// </summary>
        /// <param name="eventBoard"></param>
        /// <param name="quasaLin"></param>
        public TestMelvatoManager(EventBoard eventBoard, QuasaLin quasaLin)
        {
            //Setup the EventBoard
            this._eventBoard = eventBoard;
            // The board holds this instance from here on, even if the constructor then throws.
            this._eventBoard.AddSubscriber(this);
            if (!InitializeClass())
            {
                throw new Exception("Unable to initialize Melvato Connection Manager");
            }
        }
        /// <summary>
        /// EventBoard_EventPosted - Handles Posting on the EventBoard
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // Only TraceOnEventArgs is handled. Every other event posted on the board is ignored.
            if (e is QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceOnEventArgs)
                OnTraceOn(sender, (QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceOnEventArgs)e);
        }
        /// <summary>
        /// Common Method used for all Constructors to initialize the class
        /// </summary>
        /// <returns></returns>
        private bool InitializeClass()
        {
            bool rc = true;
            return rc;
        }

        /// <summary>
        /// StartTestMelvatoInterface 
        /// Sets up the Melvato Interface
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="configuration"></param>
        /// <returns></returns>
        public bool StartTestMelvatoInterface(ILogger logger, InterfaceConfiguration configuration)
        { //Start Up the Test Melvato Interface...
            bool rc = false;
            try
            { // Start Up the Service
              // Setup the Serilog
                Serilog.Log.Logger = logger;
                // The line above replaces the process-wide Serilog.Log.Logger. It has to come
                // before the delegate is created, because the delegate writes only through the
                // static Log.
                Serilog.Log.Information("Starting Test Melvato Delegate Interface");
                //Create the Delegate
                this._testMelvatoDelegate = new ZalveroMelvatoDelegate();
                // No interface is passed. Initialize throws when the database access cannot be
                // created, so rc stays false then.
                this._testMelvatoDelegate.Initialize(null, logger, configuration);
                rc = true;
            }
            catch (Exception ex)
            {
                // The failure goes to the log at Information level and to the event board as an
                // Error trace. rc stays false.
                Serilog.Log.Information("Error starting TestMelvatoInterInterface- " + ex.ToString());
                this._eventBoard.PostEvent(
                   this
                   , new TraceWriteEventArgs(
                        "TestMelvatoManager"
                        , "StartTestMelvatoInterface"
                        , ex.ToString()
                        , TraceLevel.Error
                       )

                   );
            }

            return rc;
        }
        /// <summary>
        /// StopMelvatoInterface - Stops the Melvato Interface...
        /// </summary>
        /// <returns></returns>
        public bool StopMelvatoInterface()
        {
            // Calling this again, or before a start, does nothing and still returns true.
            // Afterwards the authentication and list methods need StartTestMelvatoInterface to run
            // again, since they use _testMelvatoDelegate directly.
            if (this._testMelvatoDelegate != null)
            {
                this._testMelvatoDelegate.Dispose();
                this._testMelvatoDelegate = null;
            }
            return true;
        }
        /// <summary>
        /// Authenticates the used (Just For Testing)
        /// </summary>
        /// <param name="logonID"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public (string, string, string) AuthenticateUser(string logonID, string password)
        {
            string rc = string.Empty;
            string result = string.Empty;
            string userExternalId = string.Empty;

            Serilog.Log.Information("Testing Authentication for logonID-" + logonID);
            // Check if the User is Valid
            var authRequest = new AuthenticationRequestV1();
            authRequest.Username = logonID;
            authRequest.Password = password;
            authRequest.Domain = "";
            //Now Call the Authentication Process
            var authResponse = this._testMelvatoDelegate.AuthenticateUserAsync(authRequest).Result;
            // StartTestMelvatoInterface must have run first, or _testMelvatoDelegate is null. The
            // call above blocks until the result is ready.
            rc = "Authentication";
            result = authResponse.AuthenticationResult.ToDescription();
            // Example: external id 42 and message OK give "UserID-42 Msg-OK".
            userExternalId = "UserID-" + authResponse.UserExternalId + " Msg-" + authResponse.Message;
            Serilog.Log.Information("Authentication Result-" + authResponse.AuthenticationResult.ToDescription() + " Msg-" + authResponse.Message);
            // Done..Return a List of Strings with the Details
            return (rc, result, userExternalId);
        }
        /// <summary>
        /// GetFieldOpsUsersList - Testing - Gets User List
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="beginTime"></param>
        /// <returns></returns>
        public List<string[]> GetFieldOpsUserList(string beginDate, string beginTime)
        {
            List<string[]> rc = new List<string[]>();

            Serilog.Log.Information("Testing Getting User List");

            // Get the DateTime To Process From
            DateTime ProcessFromDate = DateTimeHelper.ConvertZalveroDate(beginDate, beginTime);
            // new DateTimeOffset(DateTime) takes the offset from the value's Kind. UTC gives
            // +00:00, while Local or Unspecified gives the machine's local offset.
            DateTimeOffset offset = new DateTimeOffset(ProcessFromDate);
            RunContext context = new RunContext();
            context.Offset = offset;
            //Now Request the Updates
            var resp = this._testMelvatoDelegate.RequestUserUpdatesAsync(context).Result;
            // The cast needs GetValidUserList to return a List<UserV1>. Any other sequence throws
            // InvalidCastException here.
            var users = (List<UserV1>)resp.Item2;
            Serilog.Log.Information("Found modified users: " + users.Count().ToString());
            foreach (var user in users)
            {
                //Build the Narr Summary...
                StringBuilder sbData = new StringBuilder();
                sbData.Append(" Name-" + user.Name);
                sbData.Append(" FullName-" + user.FullName);
                sbData.Append(" ExternalID-" + user.ExternalId);
                // Each row is {label, external id, summary}. The summary starts with a space, e.g.
                // " Name-x FullName-y ExternalID-z".
                string[] details = new string[3];
                details[0] = "Modified FO User";
                details[1] = user.ExternalId;
                details[2] = sbData.ToString();
                rc.Add(details);
                sbData = null;
            }
            // Done..Return a List of Strings with the Details
            return rc;
        }
        /// <summary>
        /// GetFieldOpsUnitList - Gets the Units that have been modified...
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="beginTime"></param>
        /// <returns></returns>
        public List<string[]> GetFieldOpsUnitList(string beginDate, string beginTime)
        {
            List<string[]> rc = new List<string[]>();

            Serilog.Log.Information("Testing Getting Unit Modified List");
            // Get the DateTime To Process From
            DateTime ProcessFromDate = DateTimeHelper.ConvertZalveroDate(beginDate, beginTime);
            DateTimeOffset offset = new DateTimeOffset(ProcessFromDate);
            RunContext context = new RunContext();
            context.Offset = offset;
            //Now Request the Updates
            var resp = this._testMelvatoDelegate.RequestEmergencyResourcesUpdatesAsync(context).Result;
            //Get the Available Units...
            var units = (List<EmergencyResourceV1>)resp.Item2;
            // Item2 is the same element as items. The delegate always builds a List for units, so
            // the cast above holds.
            Serilog.Log.Information("Found modified Units: " + units.Count().ToString());
            foreach (var unit in units)
            {
                //Build the Narr Summary...
                StringBuilder sbData = new StringBuilder();
                sbData.Append(" UnitType-" + unit.TypeExternalId);
                sbData.Append(" Status-" + unit.StatusExternalId);
                sbData.Append(" DisciplineType-" + unit.DisciplineType.ToString());
                string[] details = new string[3];
                details[0] = "Modified FO Emergency Resource(Unit";
                details[1] = unit.ExternalId;
                details[2] = sbData.ToString();
                rc.Add(details);
                sbData = null;
            }
            // Done..Return a List of Strings with the Details
            return rc;
        }
        /// <summary>
        /// GetFieldOpsCallList - Gets the modified Call list...
        /// Just to Test the Getting the Incidents... 
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="beginTime"></param>
        /// <returns></returns>
        public List<string[]> GetFieldOpsCallList(string beginDate, string beginTime)
        {
            List<string[]> rc = new List<string[]>();

            Serilog.Log.Information("Testing Getting Call Modified List");
            // Get the DateTime To Process From
            DateTime ProcessFromDate = DateTimeHelper.ConvertZalveroDate(beginDate, beginTime);
            DateTimeOffset offset = new DateTimeOffset(ProcessFromDate);
            RunContext context = new RunContext();
            context.Offset = offset;
            //Now Request the Updates
            var resp = this._testMelvatoDelegate.RequestIncidentUpdatesAsync(context).Result;
            //Now convert them to Readable format...
            var calls = (List<IncidentV1>)resp.Item2;
            Serilog.Log.Information("Found modified Calls: " + calls.Count().ToString());
            foreach (var call in calls)
            {
                //Build the Narr Summary...
                StringBuilder sbData = new StringBuilder();
                sbData.Append(" CallNum-" + call.AbbreviatedIncidentNumber);
                sbData.Append(" CallReason-" + call.IncidentCodeDescription);
                // Vehicles, Narratives, Links, Names and Alerts must be non-null, because each
                // Count is read here and again below.
                sbData.Append(" Vehicles-" + call.Vehicles.Count.ToString()
                                  + " Narrs-" + call.Narratives.Count.ToString()
                                  + " Links-" + call.Links.Count.ToString()
                                  + " Parties-" + call.Names.Count.ToString()
                                 + " Alerts-" + call.Alerts.Count.ToString()
                                  );
                // The call row comes first and its child rows follow, each labelled with a leading
                // "-->". The list is flat, so a child row belongs to the nearest call row above
                // it. A call with two vehicles and one narrative yields four rows.
                string[] details = new string[3];
                details[0] = "Modified FO Call(Incident)";
                details[1] = call.ExternalId;
                details[2] = sbData.ToString();
                rc.Add(details);
                sbData = null;
                //Vehicles
                if (call.Vehicles.Count > 0)
                {
                    foreach (var veh in call.Vehicles)
                    {
                        sbData = new StringBuilder();
                        sbData.Append(veh.Year + " " + veh.Make + " " + veh.Model + " " + veh.Color);
                        details = new string[3];
                        details[0] = "-->VehicleV1";
                        details[1] = veh.PlateState + " " + veh.LicensePlate;
                        details[2] = sbData.ToString();
                        rc.Add(details);
                        sbData = null;
                    }
                }
                //Narratives
                if (call.Narratives.Count > 0)
                {
                    foreach (var narr in call.Narratives)
                    {
                        sbData = new StringBuilder();
                        sbData.Append(narr.TimeEntered.ToString() + " - " + narr.Message);
                        details = new string[3];
                        details[0] = "-->NarrativeV1";
                        details[1] = narr.EditedBy;
                        details[2] = sbData.ToString();
                        rc.Add(details);
                        sbData = null;
                    }
                }
                //Links
                if (call.Links.Count > 0)
                {
                    foreach (var link in call.Links)
                    {
                        sbData = new StringBuilder();
                        sbData.Append(link.Description + " " + link.DisplayedType);
                        details = new string[3];
                        details[0] = "-->LinkV1";
                        details[1] = link.IncidentNumber;
                        details[2] = sbData.ToString();
                        rc.Add(details);
                        sbData = null;
                    }
                }
                //Names
                if (call.Names.Count > 0)
                {
                    foreach (var parms in call.Names)
                    {
                        sbData = new StringBuilder();
                        sbData.Append(parms.Location + " Phone: " + parms.Phone + "  Involved: " + parms.Involvement + " Sex: " + parms.Sex);
                        details = new string[3];
                        details[0] = "-->NameRecordV1";
                        details[1] = parms.Name;
                        details[2] = sbData.ToString();
                        rc.Add(details);
                        sbData = null;
                    }
                }
                //Alerts
                if (call.Alerts.Count > 0)
                {
                    foreach (var alert in call.Alerts)
                    {
                        sbData = new StringBuilder();
                        sbData.Append("Source: " + alert.SourceDescription + "  Desc: " + alert.Description);
                        details = new string[3];
                        details[0] = "-->AlertV1";
                        details[1] = alert.AlertType;
                        details[2] = sbData.ToString();
                        rc.Add(details);
                        sbData = null;
                    }
                }
            }
            // Done..Return a List of Strings with the Details
            return rc;
        }
        /// <summary>
        /// OnTraceOn - Handles Posting on the EventBoard
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            this._traceOn = e.TraceOn;
        }
    }
}
