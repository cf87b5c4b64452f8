using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.ImportExport.Objects;
// ReSharper disable StringLiteralTypo

namespace QuaveVik.Zalvero.Exporter
{
    /// <summary>
    /// Wrapper class to call methods from the export DLLs.
    /// </summary>
    [Guid("62C8C20C-261F-4004-954B-209001436C07")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class Exporter : _Exporter, IDisposable
    {
        #region Constructors

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Exporter()
        {
        }

        #endregion //Constructors

        #region Fields

        private bool _disposed;
        /// <summary>
        /// Reports whether Initialize chose a state plug-in; the case methods check
        /// _exportInterface for null rather than this flag.
        /// </summary>
        private bool _stateValidationImplemented;
        private QuasaLin _quasaLin;
        private IExport _exportInterface;

        private bool _debugMode;
        private bool _useVB6Logging;
        private string _loggedInId = string.Empty;
        private string _debugFolder = string.Empty;

        #endregion //Fields

        #region Properties

        /// <summary>
        /// Sets the logged in user for USER_ID.
        /// </summary>
        [ComVisible(true)]
        public string LoggedInId
        {
            set => _loggedInId = value;
        }

        /// <summary>
        /// Gets or sets whether Debug mode is on.
        /// </summary>
        [ComVisible(true)]
        public bool DebugMode
        {
            get { return _debugMode; }
            set { _debugMode = value; }
        }

        /// <summary>
        /// Gets or sets the location to save the Debug export data.
        /// </summary>
        [ComVisible(true)]
        public string DebugFolder
        {
            get { return _debugFolder; }
            set { _debugFolder = value; }
        }

        /// <summary>
        /// Gets or sets whether to use VB6 Logging for Debug mode.
        /// </summary>
        [ComVisible(true)]
        public bool UseVB6Logging
        {
            get { return _useVB6Logging; }
            set { _useVB6Logging = value; }
        }

        #endregion //Properties

        /// <summary>
        /// Cleans up the objects created by the export.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only drops references to the plug-in and environment; neither is disposed here. Once
        /// disposed, the case methods return empty results or false until Initialize runs again.
        /// </summary>
        private void Dispose(bool disposing)
        {
            // Repeated calls do nothing once _disposed is set.
            if (_disposed == false)
            {
                if (disposing)
                {
                    if (null != _exportInterface)
                    {
                        _exportInterface = null;
                    }

                    if (null != _quasaLin)
                    {
                        _quasaLin = null;
                    }
                }
                _disposed = true;
            }
        }


        /// <summary>
        /// Gets whether the calling DLL supports State-Specific Case Information Validation.
        /// </summary>
        /// <returns>True if the DLL supports state specific case information validation; otherwise False.</returns>
        [ComVisible(true)]
        public bool StateValidationImplemented => _stateValidationImplemented;


        /// <summary>
        /// Initializes the export based on the submission type.
        /// </summary>
        /// <param name="executablePath"></param>
        /// <param name="submissionTypeValue"></param>
        [ComVisible(true)]
        public void Initialize(string executablePath, int submissionTypeValue)
        {
            SubmissionType submissionType = SubmissionType.Unknown;

            //check for defined enumeration
            if (Enum.IsDefined(typeof(SubmissionType), submissionTypeValue))
            {
                submissionType = (SubmissionType)submissionTypeValue;
            }
            else
            {
                throw new ArgumentException("Invalid submission type specified.");
            }

            // LoggedInId must be set before Initialize, because the environment takes the value
            // only here.
            _quasaLin = new QuasaLin(executablePath) { LoggedInID = _loggedInId };
            _exportInterface = null;
            _stateValidationImplemented = false;

            // The plug-in depends on both the agency state and the submission type. Any state
            // other than NH or OH leaves no plug-in, so the case methods return empty arrays or
            // false.
            switch (_quasaLin.Depart.State)
            {
                case "NH":
                    switch (submissionType)
                    {
                        case SubmissionType.ECitation:
                            _exportInterface = new Export.PeldevexCitation.Plugin.Main();
                            // The debug settings reach the plug-in only when DebugMode is on and
                            // DebugFolder is non-empty, and only if both are set before
                            // Initialize. The OH plug-in never receives them.
                            if ((DebugMode == true) && (!String.IsNullOrEmpty(DebugFolder)))
                            {
                                _exportInterface.DebugMode = DebugMode;
                                _exportInterface.UseVB6Logging = UseVB6Logging;
                                _exportInterface.DebugFolder = DebugFolder;
                            }
                            _stateValidationImplemented = true;
                            break;
                        case SubmissionType.PELDEVEXComplaint:
                            _exportInterface = new Export.PeldevexComplaint.Plugin.Main();
                            if ((DebugMode == true) && (!String.IsNullOrEmpty(DebugFolder)))
                            {
                                _exportInterface.DebugMode = DebugMode;
                                _exportInterface.UseVB6Logging = UseVB6Logging;
                                _exportInterface.DebugFolder = DebugFolder;
                            }
                            _stateValidationImplemented = true;
                            break;
                    }
                    break;
                case "OH":
                    switch (submissionType)
                    {
                        case SubmissionType.MatrixPointe:
                            _exportInterface = new Export.MatrixPointe.Plugin.Main();
                            _stateValidationImplemented = true;
                            break;
                    }
                    break;
                default:
                    _stateValidationImplemented = false;
                    break;
            }
            // The plug-in is initialized with the environment only when one was chosen above.
            if (_stateValidationImplemented)
            {
                // The plug-ins raise SendNotification (from Initialize too) with no check for a handler; the export
                // service joins it to its log before Initialize, and here it goes to the trace listeners.
                _exportInterface.SendNotification += (eventType, message, caseType, caseNumber, sequenceNumber) => System.Diagnostics.Trace.WriteLine(message, eventType.ToString());
                _exportInterface.Initialize(_quasaLin);
            }
        }

        /// <summary>
        /// Gets a list of errors by case number.
        /// </summary>
        /// <param name="CaseNum">Case number to evaluate</param>
        /// <returns>Array of strings containing errors.</returns>
        [ComVisible(true)]
        public string[] GetCaseExportErrors(string CaseNum)
        {
            string[] errors = new string[0];
            // With no plug-in this returns an empty array instead of throwing. A null CaseNum
            // throws at Trim.
            if (_exportInterface != null)
            {
                errors = GetCaseExportErrorsForState(CaseNum.Trim(), _exportInterface);
            }
            return errors;
        }

        /// <summary>
        /// Gets the Case Report Export data for a case number.
        /// </summary>
        /// <param name="caseNumber">Case number for case report to export.</param>
        /// <returns>Array of strings containing data.</returns>
        [ComVisible(true)]
        public string[] GetCaseExportData(string caseNumber)
        {
            string[] returnObj = new string[0];
            if (_exportInterface != null)
            {
                returnObj = GetCaseExportDataForState(caseNumber.Trim(), _exportInterface);
            }
            return returnObj;
        }

        #region Utility Methods
        /// <summary>
        /// Utility function to handle call to GetErrors for an exportInterface.
        /// </summary>
        /// <param name="caseNumber">Case number to evaluate</param>
        /// <param name="exportInterface">Export interface to use during call.</param>
        /// <returns>Array of strings containing errors.</returns>
        private string[] GetCaseExportErrorsForState(string caseNumber, IExport exportInterface)
        {
            string[] errors = new string[0];
            List<ImportExportError> returnList = exportInterface.GetErrors(caseNumber);
            if (returnList.Count > 0)
            {
                // There is one entry per plug-in error, in the plug-in's order.
                errors = new string[returnList.Count];
                for (int i = 0; i < returnList.Count; i++)
                {
                    // Example: location "Victim", description "Age missing", warning set gives
                    // "Warning: Victim - Age missing". With an empty location the result is
                    // "Warning: Age missing". The prefix is also written back into the plug-in's
                    // error objects.
                    if (returnList[i].ErrorLocation != string.Empty)
                    {
                        if (returnList[i].ErrorIsWarning)
                        {
                            returnList[i].ErrorLocation = "Warning: " + returnList[i].ErrorLocation;
                        }
                        errors[i] = returnList[i].ErrorLocation + " - " + returnList[i].ErrorDescription;
                    }
                    else
                    {
                        if (returnList[i].ErrorIsWarning)
                        {
                            returnList[i].ErrorDescription = "Warning: " + returnList[i].ErrorDescription;
                        }
                        errors[i] = returnList[i].ErrorDescription;
                    }
                }
            }
            return errors;
        }

        /// <summary>
        /// Utility function to handle call to Export for an exportInterface.
        /// </summary>
        /// <param name="caseNumber">Case number to export from</param>
        /// <param name="exportInterface">Export interface to call from.</param>
        /// <returns>Array of strings containing data.</returns>
        private string[] GetCaseExportDataForState(string caseNumber, IExport exportInterface)
        {
            string[] returnObj = new string[0];
            ArrayList exportList = new ArrayList();
            DeliveryPackage package = exportInterface.Export(caseNumber);
            // Disposing the reader also closes package.Data.
            using (StreamReader sr = new StreamReader(package.Data))
            {
                // Reads until the stream ends. Each line becomes one array entry without its line
                // terminator, and an empty stream gives an empty array.
                while (sr.Peek() >= 0)
                {
                    exportList.Add(sr.ReadLine());
                }
            }
            returnObj = (string[])exportList.ToArray(typeof(string));
            return returnObj;
        }
        #endregion //Utility Methods

        /// <summary>
        /// Delivers a package via direct upload to the server.
        /// </summary>
        /// <param name="caseNumber">Case number being sent in the package.</param>
        /// <returns>True if packaged uploaded correctly; otherwise false.</returns>
        public bool DeliverPackage(string caseNumber)
        {
            bool result = false;
            if (_exportInterface != null)
            {
                result = DeliverPackageForState(caseNumber.Trim(), _exportInterface);
            }
            return result;
        }

        #region Private Methods
        /// <summary>
        /// Utility function to handle call to DeliverPackage for an exportInterface.
        /// </summary>
        /// <param name="caseNumber">Case number being sent in the package.</param>
        /// <param name="exportInterface">Export interface to use during call.</param>
        /// <returns>True if upload was successful; otherwise false.</returns>
        private bool DeliverPackageForState(string caseNumber, IExport exportInterface)
        {
            bool result = false;
            string errorMessage = string.Empty;
            // The package is exported before the delivery type is checked, so the export runs even
            // when the delivery type then causes an exception.
            DeliveryPackage package = exportInterface.Export(caseNumber);
            // Only upload delivery is handled; any other delivery type throws
            // NotSupportedException.
            if (exportInterface.DeliveryMethod.Type == ExportDeliveryType.Upload)
            {
                result = exportInterface.DeliverPackage(package, exportInterface.DeliveryMethod, ref errorMessage);
            }
            else
            {
                //The Delivery type this exportInterface supports is not implemented.
                throw new NotSupportedException();
            }
            return result;
        }
        #endregion //Private Methods
    }
}
