/*
 * Wraps a state-specific crash export plugin behind a COM-visible class. Initialize builds a
 * QuasaLin environment from the executable path, reads its Depart.State code, creates the matching
 * plugin, and can point the plugin at an export folder named in a debug file before initializing
 * it with the environment. The public methods then trim the case number and pass it to that
 * plugin. Errors are flattened into strings, export data is split into lines, and delivery runs
 * over FTP only. Until Initialize has created a plugin, the lookups return empty arrays and
 * DeliverPackage returns false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Rms.Crash.Export.Me;
using QuaveVik.Zalvero.Rms.Crash.Export.Ct;
using QuaveVik.Zalvero.Rms.Crash.Export.Vt;
using QuaveVik.Zalvero.Rms.Crash.Export.Nh;


namespace QuaveVik.Zalvero.Rms.Crash.Exporter
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("A6A3A848-7B66-4665-AAAB-5A2B6233A352")]
	public class CrashExporter : _CrashExporter
	{
		//--------------------------------------------------------------------
		// PRIVATE:
        private QuasaLin _environment;
        /// <summary>
        /// Plugin chosen in Initialize; it stays null until then, and on a first call for any state
        /// other than ME, CT, VT or NH.
        /// </summary>
        private ICrashExport _stateCrashExport;
        /// <summary>
        /// True only when a plugin was created; it gates the export folder setup and the plugin's
        /// Initialize call.
        /// </summary>
        private bool _stateValidationImplemented = false;
        /// <summary>
        /// Set only for NH; it makes DeliverPackageForState throw when delivery fails.
        /// </summary>
        private bool _stateIdIsReturnedFromDelivery = false;

        //Constructor
        public CrashExporter(): base(){}

        //Destructor
        ~CrashExporter()
        {
            if (_stateCrashExport != null)
            {
                _stateCrashExport = null;
            }
            if (_environment != null)
            {
                _environment = null;
            }
        }

        //Returns the plugin from the dll
        public ICrashExport Plugin
        {
            get { return _stateCrashExport; }
        }

        //Specifies whether some validations are implemented for export data. To determine what can be validated in the unit test program
        [ComVisible(true)]
        public bool StateValidationImplemented
        {
            get { return _stateValidationImplemented; }
        }

		//--------------------------------------------------------------------
		// PUBLIC:

		[ComVisible(true)]
		public void Initialize(string exePath)
		{
            // The state code read from this environment selects the plugin, and the same
            // environment is later handed to that plugin's Initialize.
            _environment = new QuasaLin(exePath);

            // Matching is exact and case-sensitive, so for example "me" falls to default and no
            // plugin is created.
            switch (_environment.Depart.State)
            {
                case "ME":
                    _stateCrashExport = new Export.Me.Main();
                    _stateValidationImplemented = true;
                    break;
                case "CT":
                    _stateCrashExport = new Export.Ct.Main();
                    _stateValidationImplemented = true;
                    break;
                case "VT":
                    _stateCrashExport = new Export.Vt.Main();
                    _stateValidationImplemented = true;
                    break;
                case "NH":
                    _stateCrashExport = new Export.Nh.Main();
                    _stateValidationImplemented = true;
                    _stateIdIsReturnedFromDelivery = true;
                    break;
                default:
                    // Because this stays false, the folder setup and the plugin's Initialize call
                    // below are skipped.
                    _stateValidationImplemented = false;
                    break;
            }

            //Initilize and set export folder, only if validations are implemented for a state.
            if (_stateValidationImplemented)
            {
                //Read debug files to activate export folder location string.
                String strTemp = Path.Combine(_environment.Disk(1), "CrashExport.Debug.on");
                // The debug switch is the presence of CrashExport.Debug.on in the Disk(1) folder;
                // its trimmed contents name the export folder.
                if (File.Exists(strTemp))
                {
                    using (FileHelper cFile = new FileHelper())
                    {
                        //Read the file.
                        String strExportPath = cFile.ReadFile(strTemp).Trim();

                        //Does this directory exist?
                        if (Directory.Exists(strExportPath))
                        {
                            // Saving is turned on only when the named directory exists; a missing
                            // file or directory leaves the plugin's own settings as they were.
                            _stateCrashExport.SaveExportFiles = true;
                            _stateCrashExport.ExportFolder = strExportPath;
                        }
                    }
                }

                //Initialize the plugin for the state
                _stateCrashExport.Initialize(_environment);
            }
        }

        //Gets the list of export errors from the plugin in a string[]
        [ComVisible(true)]
        public string[] GetCaseExportErrors(string caseNumber)
        {
            // Starts as an empty array, so a COM caller gets an empty array rather than null when
            // no plugin is loaded.
            string[] caseErrors = new string[0];

            if (_stateCrashExport != null)
            {
                caseErrors = GetCaseExportErrorsForState(caseNumber.Trim(), _stateCrashExport);
            }

            return caseErrors;
        }

        //Helper method to get case export errors in a string[]
        private String[] GetCaseExportErrorsForState(string caseNumber, ICrashExport export)
        {
            string[] returnErrors = new string[0];

            //Retrieves the list generic error class based on the case number for the given state plugin.
            List<ImportExportError> zalveroErrors = export.GetErrors(caseNumber);
            // With no errors, the empty array created above is returned.
            if (zalveroErrors.Count > 0)
            {
                returnErrors = new string[zalveroErrors.Count];

                //Iterate the list ...
                for (int i = 0; i < zalveroErrors.Count; i++)
                {
                    //Collapse the error location and description into a single string for ZALVERO VB6.
                    if (zalveroErrors[i].ErrorLocation != string.Empty)
                    {
                        //Collapse the errors into the string array.
                        if (zalveroErrors[i].ErrorIsWarning)
                        {
                            // The prefix is written back into the plugin's error object, so the
                            // list entry itself is changed as well as the returned string.
                            zalveroErrors[i].ErrorLocation = "Warning: " + zalveroErrors[i].ErrorLocation;
                        }
                        // For example, a warning with location "Vehicle 1" and description
                        // "Missing VIN" becomes "Warning: Vehicle 1 - Missing VIN".
                        returnErrors[i] = zalveroErrors[i].ErrorLocation + " - " + zalveroErrors[i].ErrorDescription;
                    }
                    else
                    {
                        if (zalveroErrors[i].ErrorIsWarning)
                        {
                            zalveroErrors[i].ErrorDescription = "Warning: " + zalveroErrors[i].ErrorDescription;
                        }
                        // Without a location only the description is used; the same warning gives
                        // "Warning: Missing VIN".
                        returnErrors[i] = zalveroErrors[i].ErrorDescription;
                    }
                }
            }

            return returnErrors;
        }

        //Gets the list of exported data in a string[]
        [ComVisible(true)]
        public string[] GetCaseExportData(string caseNumber)
        {
            string[] caseData = new string[0];

            if (_stateCrashExport != null)
            {
                caseData = GetCaseExportDataForState(caseNumber.Trim(), _stateCrashExport);
            }

            return caseData;
        }

        //Helper method to get case export data in a string[]
        private String[] GetCaseExportDataForState(string caseNumber, ICrashExport export)
        {
            string[] returnData = new string[0];
            System.Collections.ArrayList dataLines = new System.Collections.ArrayList();
            // Export is run afresh on each call. Its Data stream is read line by line until Peek
            // reports the end, and disposing the reader closes the stream.
            using (StreamReader reader = new StreamReader(export.Export(caseNumber).Data))
            {
                while (reader.Peek() >= 0)
                {
                    dataLines.Add(reader.ReadLine());
                }
            }

            // An empty stream gives an empty array.
            returnData = (String[])dataLines.ToArray(typeof(string));
            return returnData;
        }

        //Delivers the package for the specified state using the plugin.
        public bool DeliverPackage(string caseNumber)
        {
            bool isSuccessful = false;
            // This method is not declared on _CrashExporter; without a loaded plugin it returns
            // false.
            if (_stateCrashExport != null)
            {
                isSuccessful = DeliverPackageForState(caseNumber.Trim(), _stateCrashExport);
            }

            return isSuccessful;
        }

        //Helper method for DeliverPackage(...)
        private bool DeliverPackageForState(string caseNumber, ICrashExport export)
        {
            bool isSuccessful = false;

            string resultInformation = string.Empty;
            string stateID = string.Empty;
            
            // The package is built before the delivery type is checked, so the export runs even
            // when the type turns out not to be FTP.
            DeliveryPackage package = export.Export(caseNumber);
            
            // Only FTP delivery is handled; any other type throws NotSupportedException instead of
            // returning false.
            if (export.DeliveryMethod.Type == ExportDeliveryType.FTP)
            {
                //Deliver...
                isSuccessful = export.DeliverPackage(package, export.DeliveryMethod, ref resultInformation, ref stateID);
                // For NH, a failed delivery throws with the plugin's resultInformation in the
                // message; other states simply return false.
                if (_stateIdIsReturnedFromDelivery)
                {
                    string logMessage;
                    if (isSuccessful)
                    {
                        logMessage = "Delivery succeeded. State ID = '" + stateID;
                    }
                    else
                    {
                        logMessage = "Delivery failed. Errors: " + resultInformation;
                    }
                    if (!isSuccessful)
                    {
                        throw (new Exception(logMessage));
                    }
                }
            }
            else
            {
                throw (new NotSupportedException());
            }

            // True only when the plugin's DeliverPackage reported success.
            return isSuccessful;
        }
    }
}
