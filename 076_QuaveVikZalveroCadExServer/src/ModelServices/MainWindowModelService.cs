/*
 * Persists the main window's settings through AppConfigIO as XML setting entries, one entry per
 * MainWindowModel property. Each Save method reads one property from the model and writes it under
 * a fixed key. Each Get method reads back whatever is stored under the key its caller passes, so a
 * round trip works only when the caller supplies the same key string the matching Save uses. Four
 * of the settings are booleans stored as text and parsed back. Every method wraps its work in
 * try/catch, logs failures through the one shared TraceSource and never lets an exception reach
 * the caller; getters fall back to string.Empty or false instead.
 */
using System;
using System.Diagnostics;

using QuaveVik.Zalvero.CadEx.Server.Common.Helpers;
using QuaveVik.Zalvero.CadEx.Server.ModelServices.Interfaces;
using QuaveVik.Zalvero.CadEx.Server.Models;

namespace QuaveVik.Zalvero.CadEx.Server.ModelServices
{
    /// <summary>
    /// Provides behavior for the MainWindow Form
    /// </summary>
    public class MainWindowModelService : IMainWindowModelService
    {
        #region Fields

        /// <summary>
        /// Shared by every method as the single sink for error events; created once in the
        /// constructor and never reassigned.
        /// </summary>
        private TraceSource _traceLogSource;

        #endregion

        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public MainWindowModelService()
        {
            // SourceLevels.All lets events of every severity pass the source's switch; where the
            // output ends up depends on the listeners configured for the name "TraceLogSource",
            // not on this class.
            _traceLogSource = new TraceSource("TraceLogSource", SourceLevels.All);
        }

        #endregion

        #region Action Methods

        /// <summary>
        /// Save LoginID
        /// </summary>
        /// <param name="mainWindowModel">MainWindowModel instance</param>
        public void SaveLoginID(MainWindowModel mainWindowModel)
        {
            // The model is dereferenced inside the try, so a null mainWindowModel raises a
            // NullReferenceException that is caught and logged here rather than thrown to the
            // caller.
            try
            {
                // The key is fixed, so GetLoginID only finds this value if its caller passes
                // "LoginID" too.
                AppConfigIO.SetXMLSetting("LoginID", mainWindowModel.LoginID);
            }
            catch (Exception ex)
            {
                // Only the message text is logged, not the stack trace, and the method then
                // returns normally, so the caller cannot tell that the write failed. The line
                // reads, for example, "ClassName:MainWindowModelService  MethodName:SaveLoginID
                // Exception:" followed by the message, with event id 1.
                _traceLogSource.TraceEvent(TraceEventType.Error, 1,
                    "{0}:{1}  {2}:{3}  {4}:{5}",
                    "ClassName", "MainWindowModelService",
                    "MethodName", "SaveLoginID",
                    "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Get LoginID
        /// </summary>
        /// <param name="key">key that holds a value</param>
        /// <returns>LoginID Value</returns>
        public string GetLoginID(string key)
        {
            try
            {
                // No key check happens here: whatever string is passed goes straight to
                // AppConfigIO, so a null or misspelled key is handled entirely by that helper.
                return AppConfigIO.GetXMLSetting(key);
            }
            catch (Exception ex)
            {
                // Same six-slot format as the setters, with this method's name filled in so log
                // lines from paired getters and setters can be told apart.
                _traceLogSource.TraceEvent(TraceEventType.Error, 1,
                    "{0}:{1}  {2}:{3}  {4}:{5}",
                    "ClassName", "MainWindowModelService",
                    "MethodName", "GetLoginID",
                    "Exception", ex.Message);
                // An empty string is returned both for a failed read and for a stored empty value,
                // and the caller cannot distinguish the two from the result.
                return string.Empty;
            }
        }

        /// <summary>
        /// Save MpsDataDirectory
        /// </summary>
        /// <param name="mainWindowModel">MainWindowModel instance</param>
        public void SaveMpsDataDirectory(MainWindowModel mainWindowModel)
        {
            try
            {
                // Writes under "MpsDataDirectory"; the path is stored as given, with no check that
                // the directory exists.
                AppConfigIO.SetXMLSetting("MpsDataDirectory", mainWindowModel.MpsDataDirectory);
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1,
                    "{0}:{1}  {2}:{3}  {4}:{5}",
                    "ClassName", "MainWindowModelService",
                    "MethodName", "SaveMpsDataDirectory",
                    "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Get MpsDataDirectory
        /// </summary>
        /// <param name="key">key that holds a value</param>
        /// <returns>MpsDataDirectory Value</returns>
        public string GetMpsDataDirectory(string key)
        {
            try
            {
                // Returns the stored text unchanged, so callers needing a usable directory must
                // validate it themselves.
                return AppConfigIO.GetXMLSetting(key);
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1,
                    "{0}:{1}  {2}:{3}  {4}:{5}",
                    "ClassName", "MainWindowModelService",
                    "MethodName", "GetMpsDataDirectory",
                    "Exception", ex.Message);
                // Callers that build paths from the result get an empty string to handle instead
                // of an exception.
                return string.Empty;
            }
        }

        /// <summary>
        /// Save DepFileDirectory
        /// </summary>
        /// <param name="mainWindowModel">MainWindowModel instance</param>
        public void SaveDepFileDirectory(MainWindowModel mainWindowModel)
        {
            try
            {
                // Same fixed-key pattern as the other directory setters, here under
                // "DepFileDirectory".
                AppConfigIO.SetXMLSetting("DepFileDirectory", mainWindowModel.DepFileDirectory);
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1,
                    "{0}:{1}  {2}:{3}  {4}:{5}",
                    "ClassName", "MainWindowModelService",
                    "MethodName", "SaveDepFileDirectory",
                    "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Get DepFileDirectory
        /// </summary>
        /// <param name="key">key that holds a value</param>
        /// <returns>DepFileDirectory Value</returns>
        public string GetDepFileDirectory(string key)
        {
            try
            {
                // Read with the caller's key; passing "DepFileDirectory" pairs it with
                // SaveDepFileDirectory.
                return AppConfigIO.GetXMLSetting(key);
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1,
                    "{0}:{1}  {2}:{3}  {4}:{5}",
                    "ClassName", "MainWindowModelService",
                    "MethodName", "GetDepFileDirectory",
                    "Exception", ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Save ExeFileDirectory
        /// </summary>
        /// <param name="mainWindowModel">MainWindowModel instance</param>
        public void SaveExeFileDirectory(MainWindowModel mainWindowModel)
        {
            try
            {
                // Stored under "ExeFileDirectory"; as with the other setters, an error is logged
                // and then swallowed.
                AppConfigIO.SetXMLSetting("ExeFileDirectory", mainWindowModel.ExeFileDirectory);
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1,
                    "{0}:{1}  {2}:{3}  {4}:{5}",
                    "ClassName", "MainWindowModelService",
                    "MethodName", "SaveExeFileDirectory",
                    "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Get ExeFileDirectory
        /// </summary>
        /// <param name="key">key that holds a value</param>
        /// <returns>ExeFileDirectory Value</returns>
        public string GetExeFileDirectory(string key)
        {
            try
            {
                return AppConfigIO.GetXMLSetting(key);
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1,
                    "{0}:{1}  {2}:{3}  {4}:{5}",
                    "ClassName", "MainWindowModelService",
                    "MethodName", "GetExeFileDirectory",
                    "Exception", ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Save MelmeDorToZALVEROCloseActionCode
        /// </summary>
        /// <param name="mainWindowModel">MainWindowModel instance</param>
        public void SaveMelmeDorToZALVEROCloseActionCode(MainWindowModel mainWindowModel)
        {
            try
            {
                // The value is passed without a Convert.ToString call, unlike the boolean settings
                // below, and is stored under "MelmeDorToZALVEROCloseActionCode".
                AppConfigIO.SetXMLSetting("MelmeDorToZALVEROCloseActionCode",
                    mainWindowModel.MelmeDorToZALVEROCloseActionCode);
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1,
                    "{0}:{1}  {2}:{3}  {4}:{5}",
                    "ClassName", "MainWindowModelService",
                    "MethodName", "SaveMelmeDorToZALVEROCloseActionCode",
                    "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Get MelmeDorToZALVEROCloseActionCode
        /// </summary>
        /// <param name="key">key that holds a value</param>
        /// <returns>MelmeDorToZALVEROCloseActionCode Value</returns>
        public string GetMelmeDorToZALVEROCloseActionCode(string key)
        {
            try
            {
                // The key is caller-supplied here as well. SaveMelmeDorToZALVEROCloseActionCode
                // always writes to "MelmeDorToZALVEROCloseActionCode".
                return AppConfigIO.GetXMLSetting(key);
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1,
                    "{0}:{1}  {2}:{3}  {4}:{5}",
                    "ClassName", "MainWindowModelService",
                    "MethodName", "GetMelmeDorToZALVEROCloseActionCode",
                    "Exception", ex.Message);
                // As with the other string getters, a failed read yields string.Empty rather than
                // a code value.
                return string.Empty;
            }
        }

        /// <summary>
        /// Save IsDebugInbound
        /// </summary>
        /// <param name="mainWindowModel">MainWindowModel instance</param>
        public void SaveIsDebugInbound(MainWindowModel mainWindowModel)
        {
            try
            {
                // Convert.ToString on a bool produces "True" or "False", which is the text
                // GetIsDebugInbound later parses back.
                AppConfigIO.SetXMLSetting("IsDebugInbound",
                    Convert.ToString(mainWindowModel.IsDebugInbound));
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1,
                    "{0}:{1}  {2}:{3}  {4}:{5}",
                    "ClassName", "MainWindowModelService",
                    "MethodName", "SaveIsDebugInbound",
                    "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Get IsDebugInbound
        /// </summary>
        /// <param name="key">key that holds a value</param>
        /// <returns>IsDebugInbound Value</returns>
        public bool GetIsDebugInbound(string key)
        {
            try
            {
                // Convert.ToBoolean accepts "True" or "False" in any letter case and returns false
                // for a null string. Any other text, including an empty string or "1", throws
                // FormatException and ends in the catch below.
                return Convert.ToBoolean(AppConfigIO.GetXMLSetting(key));
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1,
                    "{0}:{1}  {2}:{3}  {4}:{5}",
                    "ClassName", "MainWindowModelService",
                    "MethodName", "GetIsDebugInbound",
                    "Exception", ex.Message);
                // A malformed or unreadable setting therefore reads the same as a stored "False",
                // so inbound debugging is reported as off.
                return false;
            }
        }

        /// <summary>
        /// Save IsDebugOutbound
        /// </summary>
        /// <param name="mainWindowModel">MainWindowModel instance</param>
        public void SaveIsDebugOutbound(MainWindowModel mainWindowModel)
        {
            try
            {
                // For example, IsDebugOutbound true is written as "True", and
                // GetIsDebugOutbound("IsDebugOutbound") then yields true.
                AppConfigIO.SetXMLSetting("IsDebugOutbound",
                    Convert.ToString(mainWindowModel.IsDebugOutbound));
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1,
                    "{0}:{1}  {2}:{3}  {4}:{5}",
                    "ClassName", "MainWindowModelService",
                    "MethodName", "SaveIsDebugOutbound",
                    "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Get IsDebugOutbound
        /// </summary>
        /// <param name="key">key that holds a value</param>
        /// <returns>IsDebugOutbound Value</returns>
        public bool GetIsDebugOutbound(string key)
        {
            try
            {
                // Parsing matches the inbound flag: a stored "yes" would throw FormatException and
                // be logged.
                return Convert.ToBoolean(AppConfigIO.GetXMLSetting(key));
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1,
                    "{0}:{1}  {2}:{3}  {4}:{5}",
                    "ClassName", "MainWindowModelService",
                    "MethodName", "GetIsDebugOutbound",
                    "Exception", ex.Message);
                // Outbound debugging is reported as off whenever the setting cannot be read or
                // parsed.
                return false;
            }
        }

        /// <summary>
        /// Save IsDebugMdb
        /// </summary>
        /// <param name="mainWindowModel">MainWindowModel instance</param>
        public void SaveIsDebugMdb(MainWindowModel mainWindowModel)
        {
            try
            {
                // Stored under "IsDebugMdb" in the same "True"/"False" text form as the other
                // flags.
                AppConfigIO.SetXMLSetting("IsDebugMdb",
                    Convert.ToString(mainWindowModel.IsDebugMdb));
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1,
                    "{0}:{1}  {2}:{3}  {4}:{5}",
                    "ClassName", "MainWindowModelService",
                    "MethodName", "SaveIsDebugMdb",
                    "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Get IsDebugMdb
        /// </summary>
        /// <param name="key">key that holds a value</param>
        /// <returns>IsDebugMdb Value</returns>
        public bool GetIsDebugMdb(string key)
        {
            try
            {
                return Convert.ToBoolean(AppConfigIO.GetXMLSetting(key));
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1,
                    "{0}:{1}  {2}:{3}  {4}:{5}",
                    "ClassName", "MainWindowModelService",
                    "MethodName", "GetIsDebugMdb",
                    "Exception", ex.Message);
                // Logged and reported as false, matching the other boolean getters.
                return false;
            }
        }

        /// <summary>
        /// Save IsDebugInternalChat
        /// </summary>
        /// <param name="mainWindowModel">MainWindowModel instance</param>
        public void SaveIsDebugInternalChat(MainWindowModel mainWindowModel)
        {
            try
            {
                // The last of the four boolean flags, using the same write-as-text, parse-on-read
                // round trip.
                AppConfigIO.SetXMLSetting("IsDebugInternalChat",
                    Convert.ToString(mainWindowModel.IsDebugInternalChat));
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1,
                    "{0}:{1}  {2}:{3}  {4}:{5}",
                    "ClassName", "MainWindowModelService",
                    "MethodName", "SaveIsDebugInternalChat",
                    "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Get IsDebugInternalChat
        /// </summary>
        /// <param name="key">key that holds a value</param>
        /// <returns>IsDebugInternalChat Value</returns>
        public bool GetIsDebugInternalChat(string key)
        {
            try
            {
                // For example, a stored "false" parses to false and a stored "TRUE" parses to
                // true, since parsing ignores letter case.
                return Convert.ToBoolean(AppConfigIO.GetXMLSetting(key));
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1,
                    "{0}:{1}  {2}:{3}  {4}:{5}",
                    "ClassName", "MainWindowModelService",
                    "MethodName", "GetIsDebugInternalChat",
                    "Exception", ex.Message);
                // As in every getter here, the fallback value is returned only after the error has
                // been traced.
                return false;
            }
        }

        #endregion
    }
}
