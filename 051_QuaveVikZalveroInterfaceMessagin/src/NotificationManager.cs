/*
 * Sends notifications about interface events, by email and as case-management entries, and logs
 * them to a trace file or the Windows event log. The constructor loads the notification settings
 * record and the mail sign-in context from the supplied DBHelper. SendNotification logs the event
 * when needed and then routes on case type. Each case-specific sender applies its "Y"/"N"
 * settings, collects recipients from the case's docket record, and calls SendMailMessage and/or
 * SendCaseManagementMessage. Logging options are set through write-only properties and are read on
 * every send.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Util.Log;
using QuaveVik.Zalvero.Mail.MailBLClient.LegacyBusiness;

namespace QuaveVik.Zalvero.Interface.Messaging
{
	/// <summary>
	/// The DBHelper passed to the constructor is used by every send and log path. Dispose releases
	/// it, so it must outlive all calls made before Dispose.
	/// </summary>
	public class NotificationManager : IDisposable
	{
		private bool _disposed;
        /// <summary>
        /// Filled once in the constructor from the NOTIFCONFG setting. Every routing decision
        /// compares one of its fields with "Y".
        /// </summary>
        private NotificationConfigurationString _notificationConfig;
        private DBHelper _dbHelper;
        
        /// <summary>
        /// Chooses the destination in LogMessage: true writes a trace file, false writes the
        /// Windows event log.
        /// </summary>
        private bool _writeToLogFile;
        public bool WriteToLogFile
        {
            set {_writeToLogFile = value;}
        }

        /// <summary>
        /// Makes SendNotification log every event rather than only Denial and Failure. It also
        /// enables LogMessageToLogFileIfDebugModeOn and is copied onto each TraceWriter.
        /// </summary>
        private bool _debugMode;
        public bool DebugMode
        {
            set {_debugMode = value;}
        }

        /// <summary>
        /// Only consulted on the event-log path. When false, Success events are not written there,
        /// but warnings and errors still are.
        /// </summary>
        private bool _writeInfoToEventLogIfNotWritingToLogFile;
        public bool WriteInfoToEventLogIfNotWritingToLogFile
        {
            set {_writeInfoToEventLogIfNotWritingToLogFile = value;}
        }

        /// <summary>
        /// Stays empty until a caller sets it or LogMessage first writes to a file.
        /// LogMessageToLogFileIfDebugModeOn passes it unchanged, even when it is still empty.
        /// </summary>
        private string _logFileName = string.Empty;
        public string LogFileName
        {
            set { _logFileName = value; }
        }
        
        /// <summary>
        /// These values are handed to the mail service on every send to obtain a credential.
        /// System, exe path and agency are derived once in the constructor.
        /// </summary>
        private string _zalveroUsername = string.Empty;
		private string _zalveroPassword = "*_LegacyPassword_*";
		private string _zalveroSystem = string.Empty;
		private string _zalveroExePath = string.Empty;
		private string _zalveroAgencyName = string.Empty;
		
		private string _productName = string.Empty;
		private string _productVersion = string.Empty;

        /// <summary>
        /// Loads configuration immediately, so the DBHelper must already be usable. Any exception
        /// from the settings or agency lookups propagates out of the constructor.
        /// </summary>
        public NotificationManager(DBHelper dbHelper, string productName, string productVersion, string zalveroUsername)
		{
            _dbHelper = dbHelper;
            _productName = productName;
            _productVersion = productVersion;
            _zalveroUsername = zalveroUsername;
            
			_notificationConfig = new NotificationConfigurationString();
            // The raw settings string becomes the record buffer. The "Y"/"N" flags read later come
            // from this buffer.
            string buffer = _dbHelper.GetSetting("NOTIFCONFG", "CMN", "#AGENCY", "#CURRENT AGENCY#");
            _notificationConfig.tRecBuffer = buffer;
            
            // Converts the current system enum to its Code attribute text. This is the system
            // value the mail service receives.
            _zalveroSystem = EnumExtensions.GetAttribute<ZalveroSystem>(PerformEnumerationAttributeField.Code, _dbHelper.QuasaLin.CurrentSystem);
            _zalveroExePath = _dbHelper.QuasaLin.StartingPath;
			// Without multi-agency, the agency name stays empty and is sent that way to the mail
			// service.
			if (_dbHelper.MultiAgencyIsActivated())
			{
				_zalveroAgencyName = _dbHelper.GetAgencyOfOfficer(_zalveroUsername);
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The _disposed guard makes repeated Dispose calls harmless. Setting _dbHelper to null
		/// prevents a second Dispose call on the helper.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
                if (disposing)
                {
                    if (_dbHelper != null)
                    {
                        _dbHelper.Dispose();
                        _dbHelper = null;
                    }
                }
				_disposed = true;
			}
		}

        /// <summary>
        /// Shortcut for system-wide notifications that have no case. Routes as System with empty
        /// case and offense numbers.
        /// </summary>
        public void SendNotification(NotificationEventType eventType, string message)
        {
            SendNotification(eventType, message, NotificationCaseType.System, string.Empty, string.Empty);
        }

        public void SendNotification(NotificationEventType eventType, string message, NotificationCaseType notificationCaseTypeValue, string caseNumber, string offenseNumber)
        {
            // Log notification attempt.
            if (_debugMode || eventType == NotificationEventType.Denial || eventType == NotificationEventType.Failure)
            {
                // Denial and Failure are always logged. Success and Warning are logged only in
                // debug mode. Logging happens before routing, so it happens even when settings
                // suppress the send.
                LogMessage(eventType, message);
            }
            
            // Case types without a case label here send nothing; only the optional logging above
            // applies.
            switch (notificationCaseTypeValue)
            {
                case NotificationCaseType.System:
                    {
                        SendSystemNotification(eventType, message);
                        break;
                    }
                case NotificationCaseType.Arrest:
                    {
                        SendArrestNotification(eventType, message, caseNumber, offenseNumber);
                        break;
                    }
                case NotificationCaseType.Citation:
                    {
                        SendCitationNotification(eventType, message, caseNumber, offenseNumber);
                        break;
                    }
                case NotificationCaseType.Warrant:
                    {
                        SendWarrantNotification(eventType, message, caseNumber, offenseNumber);
                        break;
                    }
            }
        }

        /// <summary>
        /// Always writes to the fixed ZalveroSys.log, regardless of the WriteToLogFile and
        /// DebugMode settings.
        /// </summary>
        public void StandardLogMessage(NotificationEventType notificationEventType, string message)
        {
            // Ignores _logFileName and debug mode, but the TraceWriter still receives the current
            // debug flag.
            LogToLogFile(notificationEventType, message, "ZalveroSys.log");
        }

        /// <summary>
        /// Does nothing unless debug mode is on. It writes to _logFileName as it currently stands.
        /// </summary>
        public void LogMessageToLogFileIfDebugModeOn(NotificationEventType notificationEventType, string message)
        {
            if (_debugMode)
            {
                LogToLogFile(notificationEventType, message, _logFileName);
            }
        }

        /// <summary>
        /// Shared by the two public log methods. Any exception is discarded, so a logging failure
        /// never reaches the caller.
        /// </summary>
        private void LogToLogFile(NotificationEventType notificationEventType, string message, string logFileName)
        {
            try
            {
                TraceEventType traceEventType = TraceEventType.Information;
                // Success and Warning map to Information, and Denial and Failure map to Error. Any
                // other value keeps the Information default.
                switch (notificationEventType)
                {
                    case NotificationEventType.Success:
                    case NotificationEventType.Warning:
                        {
                            traceEventType = TraceEventType.Information;
                            break;
                        }
                    case NotificationEventType.Denial:
                    case NotificationEventType.Failure:
                        {
                            traceEventType = TraceEventType.Error;
                            break;
                        }
                }

                string productName = string.Empty;
                string fileVersion = string.Empty;
                // The entry assembly's executable name and file version label the trace. The name
                // given to the constructor is used only when the executable name is blank.
                using (AssemblyInfo ourInfo = new AssemblyInfo(Assembly.GetEntryAssembly()))
                {
                    productName = ourInfo.ExecutableName;
                    fileVersion = ourInfo.FileVersion;
                }
                if (string.IsNullOrWhiteSpace(productName))
                {
                    productName = _productName;
                }

                // The log folder and system code are read from _dbHelper on every write. Calling
                // this after Dispose throws, and the exception is swallowed by the catch.
                using (TraceWriter traceWriter = new TraceWriter(productName, fileVersion, EnumExtensions.GetAttribute<ZalveroSystem>(PerformEnumerationAttributeField.Code, _dbHelper.QuasaLin.CurrentSystem), _dbHelper.QuasaLin.Disk(15), logFileName))
                {
                    traceWriter.DebugMode = _debugMode;

                    traceWriter.WriteToLogFile(traceEventType, message);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Private logger used by SendNotification. Errors are swallowed here too, so a failed log
        /// never stops the notification that follows.
        /// </summary>
        private void LogMessage(NotificationEventType notificationEventType, string message)
        {
            try
            {
                // Takes the trace-file branch when WriteToLogFile is true; otherwise it takes the
                // event-log branch below. It never writes to both.
                if (_writeToLogFile)
                {
                    TraceEventType traceEventType = TraceEventType.Information;
                    switch (notificationEventType)
                    {
                        case NotificationEventType.Success:
                        case NotificationEventType.Warning:
                            {
                                traceEventType = TraceEventType.Information;
                                break;
                            }
                        case NotificationEventType.Denial:
                        case NotificationEventType.Failure:
                            {
                                traceEventType = TraceEventType.Error;
                                break;
                            }
                    }

                    string productName = string.Empty;
                    string fileVersion = string.Empty;
                    using (AssemblyInfo ourInfo = new AssemblyInfo(Assembly.GetEntryAssembly()))
                    {
                        productName = ourInfo.ExecutableName;
                        fileVersion = ourInfo.FileVersion;
                    }
                    if (string.IsNullOrWhiteSpace(productName))
                    {
                        productName = _productName;
                    }
                    
                    // The default name is computed once and kept in _logFileName, so later
                    // debug-mode writes also use it. For example, productName "Gateway" gives
                    // "ZalveroGateway.log".
                    if (string.IsNullOrEmpty(_logFileName))
                    {
                        _logFileName = "Zalvero" + productName + ".log";
                    }

                    // Same TraceWriter construction as LogToLogFile, but it uses the stored
                    // _logFileName chosen above.
                    using (TraceWriter traceWriter = new TraceWriter(productName, fileVersion, EnumExtensions.GetAttribute<ZalveroSystem>(PerformEnumerationAttributeField.Code, _dbHelper.QuasaLin.CurrentSystem), _dbHelper.QuasaLin.Disk(15), _logFileName))
                    {
                        traceWriter.DebugMode = _debugMode;

                        traceWriter.WriteToLogFile(traceEventType, message);
                    }
                }
                else
                {
                    // If we're told not to write information messages to the event log,
                    // we still want to write any warnings or errors.
                    EventLogEntryType eventLogEntryType = EventLogEntryType.Information;
                    // Unlike the file branch, Warning keeps its own Warning level here. This lets
                    // the filter below let it through.
                    switch (notificationEventType)
                    {
                        case NotificationEventType.Success:
                            {
                                eventLogEntryType = EventLogEntryType.Information;
                                break;
                            }
                        case NotificationEventType.Denial:
                        case NotificationEventType.Failure:
                            {
                                eventLogEntryType = EventLogEntryType.Error;
                                break;
                            }
                        case NotificationEventType.Warning:
                            {
                                eventLogEntryType = EventLogEntryType.Warning;
                                break;
                            }
                    }
                    // Example: with the flag false, a Success event maps to Information and is
                    // skipped, while a Warning is written. The source name is the constructor's
                    // product name, not the executable name.
                    if (_writeInfoToEventLogIfNotWritingToLogFile || eventLogEntryType != EventLogEntryType.Information)
                    {
                        // Write to the standard event log.
                        EventLogger.LogEvent(message, eventLogEntryType, _productName);
                    }
                }
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// System notifications have no case, so the recipient list stays empty and only the
        /// configured email group is used. No case-management entry is created.
        /// </summary>
        private void SendSystemNotification(NotificationEventType eventType, string interfaceMessage)
        {
            // Check triggers for sending notifications.
            List<string> roleRecipients = new List<string>();
            string subject = string.Empty;
            string body = string.Empty;
            
            bool continueChecking = true;
            
            // With error-only set to "Y", only Denial gets through; Failure, Warning and Success
            // return here.
            if (continueChecking && _notificationConfig.SystemNotificationErrorOnly == "Y" && eventType != NotificationEventType.Denial)
            {
                continueChecking = false;
                return;
            }
            else if (continueChecking && string.IsNullOrWhiteSpace(_notificationConfig.SystemNotificationEmailGroup))
            {
                // A blank email group means nothing can be addressed, so the method returns
                // without sending.
                continueChecking = false;
                return;
            }

            subject = _productName + " - System Notification";
            body = interfaceMessage;
            // The result of the mail call is not checked here, so a failed send goes unnoticed by
            // the caller.
            SendMailMessage(_notificationConfig.SystemNotificationEmailGroup, roleRecipients, subject, body);
        }

        /// <summary>
        /// The docket lookup for recipients runs first, so it happens even when one of the checks
        /// below returns early.
        /// </summary>
        private void SendArrestNotification(NotificationEventType eventType, string interfaceMessage, string caseNumber, string offenseNumber)
        {
            // Check triggers for sending notifications.
            List<string> roleRecipients = GetRoleBasedRecipientList(CaseType.Arrest, caseNumber, offenseNumber);
            string subject = string.Empty;
            string body = string.Empty;
            
            bool continueChecking = true;
            
            if (continueChecking && _notificationConfig.ArrestNotificationErrorOnly == "Y" && eventType != NotificationEventType.Denial)
            {
                continueChecking = false;
                return;
            }
            else if (continueChecking && _notificationConfig.ArrestNotificationTypeCaseMgmt != "Y" && _notificationConfig.ArrestNotificationTypeEmail != "Y")
            {
                // Returns when neither delivery channel, email nor case management, is turned on.
                continueChecking = false;
                return;
            }
            else if (continueChecking && _notificationConfig.ArrestNotificationRoleArresting != "Y" && _notificationConfig.ArrestNotificationRoleAssisting != "Y" &&
                _notificationConfig.ArrestNotificationRoleBooking != "Y" && _notificationConfig.ArrestNotificationRoleComplaining != "Y" && _notificationConfig.ArrestNotificationRoleCourt != "Y")
            {
                continueChecking = false;
                // Returns when no arrest role is selected. With no roles, the recipient list could
                // only be empty.
                return;
            }

            subject = _productName + " - Arrest Notification";
            body = interfaceMessage;
            // Email goes to the arrest group plus the role-based officer IDs. It can be sent even
            // when the role list is empty.
            if (_notificationConfig.ArrestNotificationTypeEmail == "Y")
            {
                SendMailMessage(_notificationConfig.ArrestNotificationEmailGroup, roleRecipients, subject, body);
            }
            if (_notificationConfig.ArrestNotificationTypeCaseMgmt == "Y")
            {
                // A case-management entry needs at least one officer ID. Example: no docket found
                // gives zero recipients, so only email can go out.
                if (roleRecipients.Count > 0)
                {
                    SendCaseManagementMessage(caseNumber, roleRecipients, body);
                }
                if (roleRecipients != null)
                {
                    roleRecipients = null;
                }
            }
        }

        /// <summary>
        /// Same flow as arrest notifications, with citation settings and only the issuing and court
        /// roles.
        /// </summary>
        private void SendCitationNotification(NotificationEventType eventType, string interfaceMessage, string caseNumber, string offenseNumber)
        {
            // Check triggers for sending notifications.
            List<string> roleRecipients = GetRoleBasedRecipientList(CaseType.Citation, caseNumber, offenseNumber);
            string subject = string.Empty;
            string body = string.Empty;
            
            bool continueChecking = true;
            if (continueChecking && _notificationConfig.CitationNotificationErrorOnly == "Y" && eventType != NotificationEventType.Denial)
            {
                continueChecking = false;
                return;
            }
            else if (continueChecking && _notificationConfig.CitationNotificationTypeCaseMgmt != "Y" && _notificationConfig.CitationNotificationTypeEmail != "Y")
            {
                continueChecking = false;
                return;
            }
            else if (continueChecking && _notificationConfig.CitationNotificationRoleIssuing != "Y" && _notificationConfig.CitationNotificationRoleCourt != "Y")
            {
                continueChecking = false;
                return;
            }

            subject = _productName + " - Citation Notification";
            body = interfaceMessage;
            if (_notificationConfig.CitationNotificationTypeEmail == "Y")
            {
                SendMailMessage(_notificationConfig.CitationNotificationEmailGroup, roleRecipients, subject, body);
            }
            if (_notificationConfig.CitationNotificationTypeCaseMgmt == "Y")
            {
                if (roleRecipients.Count > 0)
                {
                    SendCaseManagementMessage(caseNumber, roleRecipients, body);
                }
                if (roleRecipients != null)
                {
                    roleRecipients = null;
                }
            }
        }

        /// <summary>
        /// Same flow as arrest notifications, with warrant settings and the requesting, complaining
        /// and court roles.
        /// </summary>
        private void SendWarrantNotification(NotificationEventType eventType, string interfaceMessage, string caseNumber, string offenseNumber)
        {
            // Check triggers for sending notifications.
            List<string> roleRecipients = GetRoleBasedRecipientList(CaseType.Warrant, caseNumber, offenseNumber);
            string subject = string.Empty;
            string body = string.Empty;
            
            bool continueChecking = true;
            if (continueChecking && _notificationConfig.WarrantNotificationErrorOnly == "Y" && eventType != NotificationEventType.Denial)
            {
                continueChecking = false;
                return;
            }
            else if (continueChecking && _notificationConfig.WarrantNotificationTypeCaseMgmt != "Y" && _notificationConfig.WarrantNotificationTypeEmail != "Y")
            {
                continueChecking = false;
                return;
            }
            else if (continueChecking && _notificationConfig.WarrantNotificationRoleRequesting != "Y" && _notificationConfig.WarrantNotificationRoleComplaining != "Y" &&
                _notificationConfig.WarrantNotificationRoleCourt != "Y")
            {
                continueChecking = false;
                return;
            }

            subject = _productName + " - Warrant Notification";
            body = interfaceMessage;
            if (_notificationConfig.WarrantNotificationTypeEmail == "Y")
            {
                SendMailMessage(_notificationConfig.WarrantNotificationEmailGroup, roleRecipients, subject, body);
            }
            if (_notificationConfig.WarrantNotificationTypeCaseMgmt == "Y")
            {
                if (roleRecipients.Count > 0)
                {
                    SendCaseManagementMessage(caseNumber, roleRecipients, body);
                }
                if (roleRecipients != null)
                {
                    roleRecipients = null;
                }
            }
        }

        /// <summary>
        /// Returns a new list on every call, never null. The list is empty when a required number
        /// is missing or no docket record matches. Roles are checked in a fixed order, and an ID
        /// already in the list is not added twice.
        /// </summary>
        private List<string> GetRoleBasedRecipientList(CaseType caseType, string caseNumber, string offenseNumber)
        {
            List<string> recipients = new List<string>();
            switch (caseType)
            {
                case CaseType.Arrest:
                    {
                        // Arrest and citation lookups need both numbers. An empty case or offense
                        // number skips the read and returns an empty list.
                        if (!string.IsNullOrEmpty(caseNumber) && !string.IsNullOrEmpty(offenseNumber))
                        {
                            // Opens the DOCKET data file for each lookup. The using block closes
                            // it before the list is returned.
                            using (DocketDALC docketDALC = new DocketDALC(_dbHelper.QuasaLin.DataFilePath("DOCKET"), " ", true, BtrFileMode.Read, -1, " "))
                            {
                                Docket docket = new Docket();
                                {
                                    docket.Casenum = caseNumber;
                                    docket.OffenseNum = offenseNumber;
                                }
                                // Looks up the docket by case and offense number through key 0.
                                // When no record is found, no roles are added.
                                if (docketDALC.Get(ref docket, 0))
                                {
                                    // Example: if ArrestingID and CourtOfficerID are both "A12"
                                    // and both roles are on, the list holds "A12" once.
                                    if (_notificationConfig.ArrestNotificationRoleArresting == "Y" && !string.IsNullOrEmpty(docket.ArrestingID) && !recipients.Contains(docket.ArrestingID))
                                    {
                                        recipients.Add(docket.ArrestingID);
                                    }
                                    if (_notificationConfig.ArrestNotificationRoleAssisting == "Y" && !string.IsNullOrEmpty(docket.AssistingID) && !recipients.Contains(docket.AssistingID))
                                    {
                                        recipients.Add(docket.AssistingID);
                                    }
                                    if (_notificationConfig.ArrestNotificationRoleCourt == "Y" && !string.IsNullOrEmpty(docket.CourtOfficerID) && !recipients.Contains(docket.CourtOfficerID))
                                    {
                                        recipients.Add(docket.CourtOfficerID);
                                    }
                                    if (_notificationConfig.ArrestNotificationRoleBooking == "Y" && !string.IsNullOrEmpty(docket.BookingId) && !recipients.Contains(docket.BookingId))
                                    {
                                        recipients.Add(docket.BookingId);
                                    }
                                    if (_notificationConfig.ArrestNotificationRoleComplaining == "Y" && !string.IsNullOrEmpty(docket.ComplainingID) && !recipients.Contains(docket.ComplainingID))
                                    {
                                        recipients.Add(docket.ComplainingID);
                                    }
                                }
                                // The docket object is released whether or not the lookup found a
                                // record.
                                if (docket != null)
                                {
                                    docket.Dispose();
                                    docket = null;
                                }
                            }
                        }
                        break;
                    }
                case CaseType.Citation:
                    {
                        if (!string.IsNullOrEmpty(caseNumber) && !string.IsNullOrEmpty(offenseNumber))
                        {
                            using (DocketDALC docketDALC = new DocketDALC(_dbHelper.QuasaLin.DataFilePath("DOCKET"), " ", true, BtrFileMode.Read, -1, " "))
                            {
                                Docket docket = new Docket();
                                {
                                    docket.Casenum = caseNumber;
                                    docket.OffenseNum = offenseNumber;
                                }
                                if (docketDALC.Get(ref docket, 0))
                                {
                                    // For citations, the issuing role reads the docket's
                                    // ArrestingID field.
                                    if (_notificationConfig.CitationNotificationRoleIssuing == "Y" && !string.IsNullOrEmpty(docket.ArrestingID) && !recipients.Contains(docket.ArrestingID))
                                    {
                                        recipients.Add(docket.ArrestingID);
                                    }
                                    if (_notificationConfig.CitationNotificationRoleCourt == "Y" && !string.IsNullOrEmpty(docket.CourtOfficerID) && !recipients.Contains(docket.CourtOfficerID))
                                    {
                                        recipients.Add(docket.CourtOfficerID);
                                    }
                                }
                                if (docket != null)
                                {
                                    docket.Dispose();
                                    docket = null;
                                }
                            }
                        }
                        break;
                    }
                case CaseType.Warrant:
                    {
                        if (string.IsNullOrEmpty(offenseNumber))
                        {
                            // A warrant without an offense number uses "1", so only the case
                            // number is required. Example: case "W7" with an empty offense looks
                            // up W7/1.
                            offenseNumber = "1";
                        }
                        if (!string.IsNullOrEmpty(caseNumber) && !string.IsNullOrEmpty(offenseNumber))
                        {
                            using (DocketDALC docketDALC = new DocketDALC(_dbHelper.QuasaLin.DataFilePath("DOCKET"), " ", true, BtrFileMode.Read, -1, " "))
                            {
                                Docket docket = new Docket();
                                {
                                    docket.Casenum = caseNumber;
                                    docket.OffenseNum = offenseNumber;
                                }
                                if (docketDALC.Get(ref docket, 0))
                                {
                                    if (_notificationConfig.WarrantNotificationRoleCourt == "Y" && !string.IsNullOrEmpty(docket.CourtOfficerID) && !recipients.Contains(docket.CourtOfficerID))
                                    {
                                        recipients.Add(docket.CourtOfficerID);
                                    }
                                    // For warrants, the requesting role reads the docket's
                                    // ArrestingID field.
                                    if (_notificationConfig.WarrantNotificationRoleRequesting == "Y" && !string.IsNullOrEmpty(docket.ArrestingID) && !recipients.Contains(docket.ArrestingID))
                                    {
                                        recipients.Add(docket.ArrestingID);
                                    }
                                    if (_notificationConfig.WarrantNotificationRoleComplaining == "Y" && !string.IsNullOrEmpty(docket.ComplainingID) && !recipients.Contains(docket.ComplainingID))
                                    {
                                        recipients.Add(docket.ComplainingID);
                                    }
                                }
                                if (docket != null)
                                {
                                    docket.Dispose();
                                    docket = null;
                                }
                            }
                        }
                        break;
                    }
            }
            return recipients;
        }

        /// <summary>
        /// Runs three steps in order: load proxies from the config file, get a credential, then
        /// send. The first step that fails ends the method with false, and later steps do not run.
        /// </summary>
        private bool SendMailMessage(string emailGroupName, List<string> recipientList, string subjectValue, string bodyValue)
        {
            bool result = false;

            string configFilePathAndName = string.Empty;
            
            using (MailHelper mailHelper = new MailHelper())
            {
                // The mail client config file name is resolved under the disk path from Disk(15).
                // The helper is released before the mail business object is created.
                configFilePathAndName = mailHelper.GetMailClientConfigFilename(_dbHelper.QuasaLin.Disk(15));
            }
            
            LegacyMailBusiness mailBusiness = new LegacyMailBusiness();

            result = mailBusiness.CreateProxiesFromCustomConfig(configFilePathAndName, 15000);
            if (result)
            {
                // Signs in with the account fields set in the constructor. A new mail business
                // object is built, and the credential requested again, on every send.
                result = mailBusiness.GetCredential(_zalveroUsername, _zalveroPassword, _zalveroSystem, _zalveroExePath, _zalveroAgencyName, 15000);
                if (result)
                {
                    // Passes the group name and the individual officer IDs together, with the
                    // system and agency fields.
                    result = mailBusiness.SendMultiRecipientMessage(emailGroupName,
                                                                    recipientList,
                                                                    subjectValue,
                                                                    bodyValue,
                                                                    _zalveroSystem,
                                                                    _zalveroAgencyName);
                }
            }
            return result;
        }

        /// <summary>
        /// Adds one case-schedule entry per eligible recipient. It returns the result of the last
        /// insert only, and false when none were attempted.
        /// </summary>
        private bool SendCaseManagementMessage(string caseNumber, List<string> recipientList, string bodyValue)
        {
            bool result = false;
            // One timestamp is taken before the loop, so every entry in a batch has the same
            // assigned date and time.
            DateTime ourTime = DateTime.Now;
            using (CasSchedDALC casSchedDALC = new CasSchedDALC(_dbHelper.QuasaLin.DataFilePath("CASSCHED"), " ", true, BtrFileMode.Read, -1, " "))
            {
                // A single record and a single security buffer are reused for all recipients.
                CasSched casSchedValue = new CasSched();
                SecGobString securityGobValue = new SecGobString();
                foreach (string recipient in recipientList)
                {
                    // Loads the recipient's security rights. The "*" argument is passed to
                    // GetSecurityRights with every recipient ID.
                    securityGobValue.tRecBuffer = _dbHelper.GetSecurityRights(recipient, "*");
                    // Only an explicit "N" skips a recipient. Blank or any other value still gets
                    // an entry.
                    if (securityGobValue.UtilizeCaseManagementYN != "N")
                    {
                        // Clears the reused record so fields from the previous recipient, such as
                        // the creator ID, do not carry over.
                        casSchedValue.tClearRec();
                        casSchedValue.ActionRequested = "AUDIT";
                        casSchedValue.AutoCaseSchedID = "0";
                        casSchedValue.AssignedDate = DateTimeHelper.ConvertToZalveroDate(ourTime);
                        casSchedValue.AssignedTime = DateTimeHelper.ConvertToZalveroTime(ourTime);
                        casSchedValue.CaseNumber = caseNumber;
                        casSchedValue.CaseSchedIDReal = "0";
                        casSchedValue.CurrentStatus = "U";
                        casSchedValue.Priority = "5";
                        casSchedValue.ToPersonnelID = recipient;
                        casSchedValue.VarPortion = bodyValue;
                        // The creating user's ID is stored only when department security is "Y";
                        // otherwise that field stays cleared.
                        if (_dbHelper.QuasaLin.Depart.SecurityYN == "Y")
                        {
                            casSchedValue.CreatedByPersonnelIDDiv = _dbHelper.QuasaLin.LoggedInID;
                        }

                        // Each insert overwrites result, so an earlier failure is hidden if a
                        // later insert succeeds.
                        result = casSchedDALC.InsertOrUpdate(casSchedValue, 0);
                    }
                }
                if (casSchedValue != null)
                {
                    casSchedValue.Dispose();
                    casSchedValue = null;
                }
            }
            // The notification senders ignore this value, so the outcome is visible only through
            // this return.
            return result;
        }
	}
}
