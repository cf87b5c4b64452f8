/*
 * Turns an eCitation case into an XML package for a state submission interface and reports whether
 * it may be sent yet. A host constructs Main, sets folders and flags, then calls Initialize, which
 * loads and compiles the XSLT and checks the schema, and, when the poller is started, reads stored
 * plugin settings and the debug flag. Export looks up the case's SUBMIT record and hands it to
 * ExportWithSubmit, which applies the hold rules (retention hours, manual readiness, approval) and
 * then calls ExportCase to extract, serialize, transform and validate the citation. Errors collect
 * in one list that becomes the package's Errors, and the shared _errorMessage field holds the
 * latest failure text for the host to read.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Xsl;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.DataObjects;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Rms.Citation;
using QuaveVik.Zalvero.Rms.Citation.Objects;
using QuaveVik.Zalvero.Xslt;


namespace QuaveVik.Zalvero.Export.PeldevexCitation.Plugin
{
   
    #region  IExportplugIn
    /// <summary>
    /// Implements both the export and plugin contracts. Most public members are configuration that
    /// the host sets or reads, and the work runs through Export, ExportWithSubmit and GetErrors.
    /// Initialize must run first, because the environment, the database helper and the compiled
    /// transform that every export uses are created there.
    /// </summary>
    public class Main : IExport, IPlugin
    {

        /// <summary>
        /// Built in CustomInitialization from the stored settings string, then bound to the
        /// _settings dictionary, so GetDictionarySetting reads the values copied in from the
        /// dynamic settings collection.
        /// </summary>
        private ExportServicePluginSettings _pluginSettings;
        public event ExportResultEventHandler ExportResults;
        public SubmissionType ExportSubmissionType
        { get { return _submissionType; } }

        public SubmissionStatus SuccessStatus
        { get { return _submissionSuccessStatus; } }

        public ExportServicePluginSettings PluginSettings
        {
            get
            {
                return _pluginSettings;
            }
            set
            {
                _pluginSettings = value;
            }
        }

        /// <summary>
        /// Replaced in CustomInitialization with a File method whose ServerFolder comes from the
        /// DestinationPath setting.
        /// </summary>
        private ExportDeliveryMethod _deliveryMethod;
        public ExportDeliveryMethod DeliveryMethod
        {
            get
            {
                return _deliveryMethod;
            }
            set
            {
                _deliveryMethod = value;
            }
        }

        /// <summary>
        /// Filled in the constructor with a single File delivery method that carries empty
        /// FileSettings.
        /// </summary>
        private List<ExportDeliveryMethod> _deliveryMethodList;
        public List<ExportDeliveryMethod> DeliveryMethodsAvailable
        {
            get
            {
                return _deliveryMethodList;
            }
        }

        private  int _submissionThrottleValue = -1;
        public int SubmissionThrottleValue { get { return _submissionThrottleValue; } }

        /// <summary>
        /// Starts as a copy of the empty static dict. The constructor then replaces it with the
        /// four default settings, so readers see the defaults from construction on.
        /// </summary>
        private  SortedDictionary<string, ImportExportSetting> _settings = new SortedDictionary<string, ImportExportSetting>(dict);
        public SortedDictionary<string, ImportExportSetting> Settings { get { return _settings; } }

        /// <summary>
        /// Settings that can be edited in Prefs View
        /// </summary>
        private List<string> _editableSettings;
        /// <summary>
        /// The host edits only the keys in this list. Each name must match a key in _settings,
        /// because CustomInitialization copies stored values into the dictionary under the same
        /// four names.
        /// </summary>
        public List<string> EditableSettings
        {
            get { return _editableSettings; }
            set { _editableSettings = value; }
        }

        private bool _deliverPackageInternally;
        public bool DeliverPackageInternally
        {
            get { return _deliverPackageInternally; }
        }

        /// <summary>
        /// Set to true either through the property or by CustomInitialization when the debug flag
        /// file names an existing folder. While it is true, the debug log, the serialized input,
        /// the transformed XML and an errors file are all written under _exportFolder.
        /// </summary>
        private bool _saveExportFiles;
        /// <summary>
        /// Save Export Files, set with the PeldevexCitation.Debug.On flag file
        /// </summary>
        public bool SaveExportFiles
        {
            get { return _saveExportFiles; }
            set { _saveExportFiles = value; }
        }

        /// <summary>
        /// Location to save export files
        /// </summary>
        private string _exportFolder = string.Empty;
        /// <summary>
        /// The setter guarantees a trailing backslash, because the folder is joined to file names
        /// by plain string concatenation. For example, "D:\Work" becomes "D:\Work\", which then
        /// gives "D:\Work\123_errors.txt". Assigning null throws from EndsWith.
        /// </summary>
        public string ExportFolder
        {
            get { return _exportFolder; }
            set 
            { 
                _exportFolder = value;
                if (!_exportFolder.EndsWith(@"\"))
                    _exportFolder += @"\";
            }
        }

        /// <summary>
        /// Root location of system XSLT and transformation files
        /// </summary>
        private string _xsltFolder = string.Empty;
        /// <summary>
        /// Unlike ExportFolder, this setter adds no trailing separator. The value is concatenated
        /// directly with J1eCitation.xslt and J1Message.xsd, so it must already end with one. It
        /// must be set before Initialize to take effect; when left empty, LoadXmlFiles falls back
        /// to the common files path plus the fixed exporter subfolder.
        /// </summary>
        public string XsltFolder { set { _xsltFolder = value; } }

        private bool _debugMode;
        public bool DebugMode { set { _debugMode = value; } }

        /// <summary>
        /// &quot;NHJ1CITEXP&quot;
        /// </summary>
        private string _ExportPluginId = "NHJ1CITEXP";


        /// <summary>
        /// Reads the case's SUBMIT record and delegates to ExportWithSubmit. The search key holds
        /// the case number plus the eCitation case type, the eCitation submission type and the
        /// Submission transaction type, each written as its integer value in text. On a missing
        /// record or any exception it returns null and leaves the reason in _errorMessage; the
        /// prefixes "1&gt;" and "2&gt;" tell the two catch sites apart. The status the delegate
        /// sets is kept in a local and is not returned.
        /// </summary>
        public DeliveryPackage Export(string caseNumber)
        {
            try
            {
                /// Get the submission data
                QuaveVik.Zalvero.Common.Enumerations.Submissions.SubmissionStatus submissionStatus = QuaveVik.Zalvero.Common.Enumerations.Submissions.SubmissionStatus.Pending;


                // The file is opened read-only through the environment's SUBMIT data path and
                // released by the using block once the lookup ends.
                using (SubmitDALC submitDALC = new SubmitDALC(_quasaLin.DataFilePath("SUBMIT"), " ", true, BtrFileMode.ReadOnly, -1, " "))
                {
                    Submit submission = new Submit();
                    submission.AutoTrimFields = true ;
                    submission.Casenumber = caseNumber;
                    submission.CaseType = ((int)CaseType.ECitation).ToString();
                    submission.SubmissionType = ((int)SubmissionType.ECitation).ToString();
                    submission.TransactionType = ((int)TransactionType.Submission).ToString();

                    // Any status other than Success, including a record that does not exist, takes
                    // the else branch.
                    if (submitDALC.GetEqual(ref submission, (short)Submit.Keys.Submit_Casenumber_CaseType_SubmissionType_TransactionType_AgencyID) == BtrStatus.Success)
                    {
                        return ExportWithSubmit(submission, ref submissionStatus);
                    }
                    else
                    {
                        _errorMessage="Unable to read Submission record for " + caseNumber;
                        return null;
                    }

                }
            }
            catch (FileNotFoundException fne)
            {
                _errorMessage = "1> " + fne.Message + " " + fne.FileName + "(PeldevexCitation.Plugin Export)";
                return null;
            }
            catch (Exception ex)
            {
                _errorMessage = "2> " + ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Builds the delivery package for one submission. It first checks the hold rules in order:
        /// retention hours, manual readiness, then approval. A failing rule sets submissionStatus
        /// to Pending and returns a package with no Data and no Errors. Otherwise it runs
        /// ExportCase, stores the XML in Data, adds activation errors, marks ETRACK as exported
        /// when there are no errors, and writes the debug errors file. Exceptions are caught here,
        /// notified and logged, so the caller always gets a package back.
        /// </summary>
        public DeliveryPackage ExportWithSubmit(Submit submission, ref SubmissionStatus submissionStatus)
        {
            DeliveryPackage package = new DeliveryPackage();
            string resultData = string.Empty;
            List<ImportExportError> errorList = null;
            string errorXML = string.Empty;


            WriteDebugFilesToDisk(PluginId, submission.Casenumber, MethodBase.GetCurrentMethod().Name, "begin",
                        NotificationEventType.Information);

            try
            {
             
                // Check to see if the case is ready...
                //2.  Is it a case type (49) ?
                CaseType caseType = CaseType.None;
                // The case type is read here and used later only to decide whether the ETRACK
                // record is updated.
                using (QuaveVik.Zalvero.Business.Common.CaseNumberManager caseNumberManager = new QuaveVik.Zalvero.Business.Common.CaseNumberManager(_quasaLin))
                {
                    caseType = caseNumberManager.GetCaseType(submission.Casenumber);
                }

                //3.  Is it ready based on retention hours?
                if (_RequiredRetentionHours > 0)
                {

                    // The citation is held back while its ready date and time plus the
                    // retention hours is still in the future.
                    if (!SubmissionRetentionHoursHavePassed(submission.ReadyDate, submission.ReadyTime))
                    {
                        WriteDebugFilesToDisk(PluginId, submission.Casenumber, MethodBase.GetCurrentMethod().Name, "reset to Pending "
                            , NotificationEventType.Information);

                        // Pending tells the caller to try this submission again later. The package
                        // returned with it is empty.
                        submissionStatus = SubmissionStatus.Pending;
                        return package;

                    }
                }

                //5.  Check to see if citation is manually approved
                if (_RequireManualCitationReadiness)
                {
                    // Only the exact value "Y" passes. Blank, "N" and lower-case "y" all keep the
                    // citation Pending.
                    if (submission.ManuallyApproved != "Y")
                    {
                        WriteDebugFilesToDisk(PluginId, submission.Casenumber, MethodBase.GetCurrentMethod().Name, "reset to Pending "
                            , NotificationEventType.Information);

                        submissionStatus = SubmissionStatus.Pending;
                        return package;

                    }
                }

                //6. Check to see if Approved
                if (_SendOnlyApprovedCitations)
                {
                    // Uses the same CITHDEXT lookup that ExportCase repeats later. Here a failed
                    // check holds the citation back, whereas in ExportCase it only adds a warning.
                    if (!CitationIsApproved(submission.Casenumber))
                    {
                        WriteDebugFilesToDisk(PluginId, submission.Casenumber, MethodBase.GetCurrentMethod().Name, "reset to Pending "
                            , NotificationEventType.Information);
                        submissionStatus = SubmissionStatus.Pending;
                        return package;

                    }
                }

                // From here on the citation is exported. The package name becomes the case number
                // plus ".xml", so case C12345 gives "C12345.xml". If ExportCase throws, control
                // jumps to the catch blocks below, and the package is returned with only its Name
                // set.
                WriteDebugFilesToDisk(PluginId, submission.Casenumber, MethodBase.GetCurrentMethod().Name, "setup the package "
                        , NotificationEventType.Information);


                package.Name = submission.Casenumber + _ExportFileExtension;
                // Run the export
                ExportCase(submission.Casenumber, out resultData, out errorList);


                WriteDebugFilesToDisk(PluginId, submission.Casenumber, MethodBase.GetCurrentMethod().Name, "set package data "
                        , NotificationEventType.Information);
                // Data stays null when the transform produced nothing, for instance when the
                // extracted report had no case number. That null later selects the "Unable to
                // stream out" message.
                if (!string.IsNullOrEmpty(resultData))
                {
                    using (FileHelper f = new FileHelper())
                    {
                        package.Data = f.WriteStringToStream(resultData);
                    }
                }

                // Set the package contenttype


                package.ContentType = _ExportContentType;
                // Checks that the interface is active for citations for the submission's Troop.
                // When it is, the case date must also fall within the activation period. Both
                // failures are added to the list ExportCase returned, so they block the export
                // just like validation errors do.
                using (QuaveVik.Zalvero.Business.Common.Utilities utilities = new QuaveVik.Zalvero.Business.Common.Utilities(_quasaLin))
                {
                    WriteDebugFilesToDisk(PluginId, submission.Casenumber, MethodBase.GetCurrentMethod().Name, "Utilities.IsPELDEVEXActive",
                       NotificationEventType.Information);
                    if (!utilities.IsPELDEVEXActive(CaseType.Citation
                                                          , submission.Troop
                                                          ))
                    {
                        // The " for agency " phrase appears only when Troop is non-blank, and Trim
                        // drops the trailing spaces when ErrorMessage is empty. For example, Troop
                        // "07" with no utility message gives "PELDEVEX has not been activated for
                        // Citations for agency 07.".
                        errorList.Add(new ImportExportError(string.Format(
                                    "PELDEVEX has not been activated for Citations{0}{1}.  {2}",
                                    string.IsNullOrWhiteSpace(submission.Troop) ? "" : " for agency ",
                                    submission.Troop,
                                    utilities.ErrorMessage).Trim()));
                    }
                    else
                    {
                        WriteDebugFilesToDisk(PluginId, submission.Casenumber, MethodBase.GetCurrentMethod().Name, "Utilities.GetCaseDate and Utilities.IsPELDEVEXActiveForThisCaseDate",
                      NotificationEventType.Information);
                        string caseDate = utilities.GetCaseDate(submission.Casenumber, CaseType.Citation);
                        if (!utilities.IsPELDEVEXActiveForThisCaseDate(CaseType.Citation, caseDate, submission.Troop))
                        {
                            // The case date is converted with the yyyyMMdd format only for the
                            // message text. The activation check itself uses the raw value from
                            // GetCaseDate.
                            string date = QuaveVik.Zalvero.Common.DateTimeHelper.ConvertToANSIDate(caseDate, "yyyyMMdd");
                            errorList.Add(new ImportExportError(string.Format(
                                        "Case {0} dated {1} is not valid for submission based on when PELDEVEX citations were activated{2}{3}.  {4}",
                                        submission.Casenumber,
                                        date,
                                        string.IsNullOrWhiteSpace(submission.Troop) ? "" : " for agency ",
                                        submission.Troop,
                                        utilities.ErrorMessage).Trim()));
                        }

                    }
                }


                package.Errors = errorList;

                // ETRACK is marked exported only when the error list is fully empty, warnings
                // included, and the case number resolves to the ECitation type. Other case types
                // skip the update.
                if (errorList.Count == 0)
                {
                    if (caseType == CaseType.ECitation)
                    {
                        WriteDebugFilesToDisk(PluginId, submission.Casenumber, MethodBase.GetCurrentMethod().Name, "write errors to tracking "
                            , NotificationEventType.Information);


                        // set ETRACK fields since Files.NHIB.Plugin does it for RMS
                        using (QuaveVik.Zalvero.Common.DataAccess.ETRACKDALC dalc = new QuaveVik.Zalvero.Common.DataAccess.ETRACKDALC(_quasaLin.DataFilePath("ETRACK"),
                                                        " ", true, BtrFileMode.ReadWrite, -1, " "))
                        {
                            // The record is keyed by citation number and the department agency. If
                            // no record exists, Get returns false and nothing is written, so this
                            // block never creates a new tracking row.
                            QuaveVik.Zalvero.Common.Objects.ETRACK eTrack = new QuaveVik.Zalvero.Common.Objects.ETRACK();
                            eTrack.CitationNum = submission.Casenumber;
                            eTrack.AgencyCode = _dbHelper.GetDepartmentAgency();
                            if (dalc.Get(ref eTrack, (short)QuaveVik.Zalvero.Common.Objects.ETRACK.Keys.ETRACK_CitationNum_AgencyCode))
                            {
                                // The date and the time come from one DateTime.Now reading in
                                // local time, so ExportedDate and ExportedTime always agree. Both
                                // are stored in the Zalvero date and time formats.
                                DateTime utc = DateTime.Now;
                                eTrack.ExportedYN = "Y";
                                eTrack.ExportedDate = QuaveVik.Zalvero.Common.DateTimeHelper.ConvertToZalveroDate(utc);
                                eTrack.ExportedTime = QuaveVik.Zalvero.Common.DateTimeHelper.ConvertToZalveroTime(utc);
                                dalc.InsertOrUpdate(eTrack, (short)QuaveVik.Zalvero.Common.Objects.ETRACK.Keys.ETRACK_CitationNum_AgencyCode);
                            }
                        }
                    }
                }


                // The errors file lives beside the other debug output and is rebuilt on every run.
                // Any old copy is removed first, so a clean rerun leaves no stale errors behind. A
                // failed deletion is ignored.
                if (_saveExportFiles)
                {
                    if (!string.IsNullOrEmpty(_exportFolder))
                    {
                        string errorlogFile = _exportFolder + submission.Casenumber + "_errors.txt";
                        if (File.Exists(errorlogFile))
                        {
                            try
                            {
                                File.Delete(errorlogFile);
                            }
                            catch
                            {
                            }
                        }


                        // The whole error list, warnings included, is serialized to XML with the
                        // same serializer used for the citation report.
                        if (package.Errors.Count > 0)
                        {

                            using (QuaveVik.Zalvero.Xslt.ObjectSerializer serializer = new QuaveVik.Zalvero.Xslt.ObjectSerializer())
                                errorXML = serializer.SerializeObjectToXML(package.Errors);


                            using (FileHelper f = new FileHelper())
                            {
                                f.OverwriteFile(errorlogFile, errorXML);
                            }

                        }
                    }
                }





                // Missing data or any error marks the export as failed. When both hold, the
                // validation message overwrites the stream message, so _errorMessage names only
                // the errors. The notification carries the case number and submission type so the
                // host can relate it to the case.
                if (package.Data == null || package.Errors.Count > 0)
                {
                    if (package.Data == null)
                    {
                        this._errorMessage ="Unable to stream out the data for " + submission.Casenumber;
                    }

                    if (package.Errors.Count > 0)
                    {
                        this._errorMessage ="Validation errors exist for " + submission.Casenumber;
                    }
                    SendNotification(NotificationEventType.Error, "Export of case " + submission.Casenumber +
                                                                        " failed.  " + _errorMessage, NotificationCaseType.Citation,
                                                                        submission.Casenumber, submission.SubmissionType);
                    WriteDebugFilesToDisk(PluginId, submission.Casenumber, MethodBase.GetCurrentMethod().Name,
                           "errors=" + _errorMessage, NotificationEventType.Error);

                }
            }
            catch (FileNotFoundException fne)
            {
                // The prefixes "3>" and "4>" identify this method's catch sites. The full
                // exception text goes to the notification, while _errorMessage keeps only the
                // short message.
                _errorMessage = "3> " + fne.Message + " " + fne.FileName + "(PeldevexCitation.Plugin"
                    + " ExportWithSubmit)";

                SendNotification(NotificationEventType.Error, "Export of case " + submission.Casenumber +
                                                                    " failed.  " + fne.ToString()+ " " + fne.FileName, NotificationCaseType.Citation,
                                                                    submission.Casenumber, submission.SubmissionType);
                WriteDebugFilesToDisk(PluginId, submission.Casenumber, MethodBase.GetCurrentMethod().Name,
                                 _errorMessage, NotificationEventType.Error);

            }
            catch (Exception ex)
            {
                _errorMessage = "4> " + ex.Message;


                SendNotification(NotificationEventType.Error, "Export of case " + submission.Casenumber +
                                                                    " failed.  " + ex.ToString(), NotificationCaseType.Citation,
                                                                    submission.Casenumber, submission.SubmissionType);
                WriteDebugFilesToDisk(PluginId, submission.Casenumber, MethodBase.GetCurrentMethod().Name,
                                 _errorMessage, NotificationEventType.Error);
            }
            return package;
        }


        /// <summary>
        /// Adds _RequiredRetentionHours to the submission's stored ready date and time and compares
        /// the result with the local clock. For example, a citation ready at 08:00 with 7 retention
        /// hours is due at 15:00. At 14:59 this returns false and the citation stays Pending; from
        /// 15:00 on it returns true.
        /// </summary>
        private bool SubmissionRetentionHoursHavePassed(string ReadyDate, string ReadyTime)
        {
            bool pass = false;

            if (IncrementBy(DateTimeHelper.ConvertZalveroDate(ReadyDate, ReadyTime), 0, _RequiredRetentionHours, 0) <= DateTime.Now)
                pass = true;
            else
                pass = false;
             
           
            return pass;
        }

        /// <summary>
        /// Looks the citation up in CITHDEXT by number. It counts as approved only when the record
        /// is found and both the approval date and the approval ID are non-blank. A missing record,
        /// or either field blank, returns false.
        /// </summary>
        private bool CitationIsApproved(string caseNumber)
        {
            bool approved = false;

            using (QuaveVik.Zalvero.Common.DataAccess.CitHdExtDALC dalc = new QuaveVik.Zalvero.Common.DataAccess.CitHdExtDALC(_quasaLin.DataFilePath("CITHDEXT"),
                        " ", true, BtrFileMode.ReadWrite, -1, " "))
            {
                QuaveVik.Zalvero.Common.Objects.CitHdExt citationExtras = new QuaveVik.Zalvero.Common.Objects.CitHdExt();
                citationExtras.CitationNum = caseNumber;
                dalc.GetEqual(ref citationExtras);
                if (dalc.LastStatus == BtrStatus.Success)
                {
                    // See if the citation has been approved
                    if (citationExtras.ApprovalDate.ToString().Trim() != "" && citationExtras.ApprovalID.Trim() != "")
                    {
                        approved = true;
                    }
                }
        }

            return approved;
        }

        /// <summary>
        /// Returns null without reading anything. Exports go through Export(string) or
        /// ExportWithSubmit instead.
        /// </summary>
        public DeliveryPackage Export(string caseNumber, string submissionId, ref SubmissionStatus submissionStatus)
        {
            return null;
        }

        /// <summary>
        /// Runs the complete ExportCase pipeline (extraction, transform, offense checks and XSD
        /// validation) and keeps only the error list, discarding the XML. Any failure is rethrown
        /// wrapped with the case number in the message, so callers see which case failed.
        /// </summary>
        public List<ImportExportError> GetErrors(string caseNumber)
        {
            string resultData = string.Empty;
            List<ImportExportError> errorList = null;
            
            try
            {
                ExportCase(caseNumber, out resultData, out errorList);
            }catch(Exception ex)
            {
                throw new Exception("ExportCase(" + caseNumber + ")! " + ex.Message,ex);
            }

            return errorList;

        }

        /// <summary>
        /// This plugin does not deliver packages. The method always throws NotSupportedException,
        /// so the host must deliver packages itself.
        /// </summary>
        public bool DeliverPackage(DeliveryPackage package, ExportDeliveryMethod method, ref string errorMessage)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Raised for export failures and configuration problems.
        /// </summary>
        public event SendNotificationEventHandler SendNotification;

        /// <summary>
        /// &quot;NHJ1CITEXP&quot;
        /// </summary>
        public string PluginId { get { return _ExportPluginId; } }

        /// <summary>
        /// Description of plugin
        /// </summary>
        private string _PluginDescription = "Export of eCitations to PELDEVEX";
        public string Description { get { return _PluginDescription; } }


        private DataDirectionType _dataDirection = DataDirectionType.Outbound;

        /// <summary>
        /// Outbound Only
        /// </summary>
        public DataDirectionType DataDirection { get { return _dataDirection; } }

        /// <summary>
        /// Set to "RMS" in the constructor and passed to GetSetting as the system when the plugin's
        /// stored settings are read.
        /// </summary>
        private string _systemId = string.Empty;

        public string ZalveroSystem
        {
            get { return _systemId; }
            set { _systemId = value; }
        }

        /// <summary>
        /// Every method shares this field. Each failure overwrites it, so it holds only the latest
        /// message, and a later success does not clear it.
        /// </summary>
        private string _errorMessage = string.Empty;
        public string ErrorMessage { get { return _errorMessage; } }



        /// <summary>
        /// Created in Initialize. It supplies the stored settings and the department agency code
        /// used for ETRACK.
        /// </summary>
        private DBHelper _dbHelper;
        public DBHelper DatabaseHelper { get { return _dbHelper; } set { _dbHelper = value; } }

        private string _debugFolder = string.Empty;
        /// <summary>
        /// Like ExportFolder, this setter appends a trailing backslash.
        /// </summary>
        public string DebugFolder { get { return _debugFolder; }
            set { _debugFolder = value;
        if (!_debugFolder.EndsWith(@"\"))
                                    _debugFolder += @"\";
            }
      }

        private bool _useVB6Logging;
        public bool UseVB6Logging
        {
            get { return _useVB6Logging; }
            set { _useVB6Logging = value; }
        }

        /// <summary>
        /// The host environment passed to Initialize. It provides the data file paths, the common
        /// files path and the disk locations that every DALC and utility here needs, so nothing
        /// works before Initialize.
        /// </summary>
        private QuasaLin _quasaLin;

        /// <summary>
        /// Hard Coding this to the DotNet Exporter for the time being
        /// </summary>
        private const string _XsltFolderPath = @"DotNet\Exporter\NH\ECitation\";

        /// <summary>
        /// Placeholder in the XSLT text. LoadXmlFiles replaces it with the XSLT folder, so the
        /// stylesheet can reference files that sit next to it.
        /// </summary>
        private const string _XsltWorkFolderToken = "[WORK_FOLDER_PATH]";
        private string _xslTransform = string.Empty;

        /// <summary>
        /// Compiled once in Initialize and reused for every case, so each export avoids reparsing
        /// the stylesheet.
        /// </summary>
        private XslCompiledTransform _zalveroToStateXslTransform;

        private string _xslBusinessRules = string.Empty;

        /// <summary>
        /// Compiled only when _xslBusinessRules has text, which in turn requires a non-empty
        /// _ValidationXslFile.
        /// </summary>
        private XslCompiledTransform _stateValidationXslTransform;


        private string _xsdDataSchema = string.Empty;


        /// <summary>
        /// Created only when Initialize is asked to start it. It reports the interface type, the
        /// assembly file version and the Running status.
        /// </summary>
        private InterfacePoller _interfacePoller;

        private const string _StateAbbrev = "NH";
        private const string _XsltFile = "J1eCitation.xslt";
        private const string _XsdFile = "J1Message.xsd";
        private const string _XsdNamespace = "http://www.justice.example/rms/1.0";
        /// <summary>
        /// As declared it is empty, so LoadXmlFiles reads no validation stylesheet and ExportCase
        /// skips the XSL validation step.
        /// </summary>
        private const string _ValidationXslFile = "";
        private const string _ExportContentType = "text/xml";
        private const string _ExportFileExtension = ".xml";
        private const string _XsltSubFolder = "ECitation\\";
        //Default to an outbound submission type
        private SubmissionType _submissionType = SubmissionType.ECitation;
        /// <summary>
        /// The status the host records after a successful export.
        /// </summary>
        private SubmissionStatus _submissionSuccessStatus = SubmissionStatus.Submitted;

        /// <summary>
        /// Sets the system to "RMS" and defines the four default settings with their types:
        /// retention hours default to "7" as Int16, and the two flags start empty as Boolean. It
        /// also builds the matching editable list and one File delivery method. Nothing touches the
        /// database here; that waits for Initialize.
        /// </summary>
        public Main()
        {
            _systemId = "RMS";

           // Make sure to set these to _editableSettings
            Dictionary<string, ImportExportSetting> defaultSettings = new Dictionary<string, ImportExportSetting>()
                                {
                                    {"DestinationPath",new ImportExportSetting("",typeof(string))},
                                    {"RequiredRetentionHours",new ImportExportSetting("7",typeof(Int16))},
                                    {"RequireManualCitationReadiness",new ImportExportSetting(string.Empty,typeof(Boolean))},
                                    {"SendOnlyApprovedCitations",new ImportExportSetting(string.Empty,typeof(Boolean))},
                                };

            _editableSettings = new List<string>();
            _editableSettings.Add("DestinationPath");
            _editableSettings.Add("RequiredRetentionHours");
            _editableSettings.Add("RequireManualCitationReadiness");
            _editableSettings.Add("SendOnlyApprovedCitations");

            _deliveryMethodList = new List<ExportDeliveryMethod>();
            ExportDeliveryMethod deliveryMethod = new ExportDeliveryMethod();
            deliveryMethod.Type = ExportDeliveryType.File;
            deliveryMethod.Settings = new FileSettings();
            _deliveryMethodList.Add(deliveryMethod);
            deliveryMethod = null;

            _settings = new SortedDictionary<string, ImportExportSetting>(defaultSettings);

        }

        /// <summary>
        /// Initializes the plugin without starting the interface poller.
        /// </summary>
        public void Initialize(QuasaLin environment)
        {
            // Same as the two-argument overload with startInterfacePoller false. In that mode
            // CustomInitialization returns before reading stored settings, so retention hours stay
            // 0 and both flags stay false, which turns all three hold rules off.
            Initialize(environment, false);
        }

        /// <summary>
        /// Initializes the plugin, loads the transformation files and optionally starts the interface poller.
        /// </summary>
        public void Initialize(QuasaLin environment, bool startInterfacePoller)
        {
            // Order matters here. The environment and DBHelper must exist before
            // CustomInitialization reads settings, and LoadXmlFiles must fill _xslTransform before
            // it is compiled below. The poller is set to Running and started only after everything
            // else has succeeded, so a failing load throws before the interface is reported as
            // running.
            _quasaLin = environment;

            if (startInterfacePoller)
            {
                _interfacePoller = new InterfacePoller(_quasaLin);
                _interfacePoller.InterfaceType = enInterfaceType.enitPELDEVEXCitation;
                using (AssemblyInfo assemblyInfo = new AssemblyInfo(Assembly.GetExecutingAssembly()))
                {
                    _interfacePoller.InterfaceVersion = assemblyInfo.FileVersion;
                }
            }

            _dbHelper = new DBHelper(_quasaLin);

            CustomInitialization(startInterfacePoller);
            LoadXmlFiles();

            // The stylesheet is read from the loaded string with no resolver on the reader, while
            // the XmlUrlResolver passed to Load handles xsl:import and xsl:include.
            // XsltSettings(false, true) turns off the document() function and allows embedded
            // script blocks.
            XmlTextReader transformReader = new XmlTextReader(new StringReader(_xslTransform));
            transformReader.XmlResolver = null;
            _zalveroToStateXslTransform = new XslCompiledTransform();
            _zalveroToStateXslTransform.Load(transformReader, new XsltSettings(false, true), new XmlUrlResolver());

            if (!string.IsNullOrEmpty(_xslBusinessRules))
            {
                // The business-rules stylesheet is compiled with default XsltSettings, so neither
                // document() nor script is enabled for it.
                XmlTextReader validationReader = new XmlTextReader(new StringReader(_xslBusinessRules));
                validationReader.XmlResolver = null;
                _stateValidationXslTransform = new XslCompiledTransform();
                _stateValidationXslTransform.Load(validationReader, new XsltSettings(), new XmlUrlResolver());
            }

            if (startInterfacePoller)
            {
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Running);
                _interfacePoller.StartTimer();
            }
        }

        /// <summary>
        /// Performs custom initialization actions.
        /// </summary>
        private void CustomInitialization(bool startInterfacePoller)
        {
            // Initialization fails outright when the interface is not active for citations at all;
            // this check passes an empty agency argument. Only after it passes does the poller
            // case go on to read settings.
            using (QuaveVik.Zalvero.Business.Common.Utilities utilities = new QuaveVik.Zalvero.Business.Common.Utilities(_quasaLin))
            {
                if (!utilities.IsPELDEVEXActive(CaseType.Citation, ""))
                {
                    throw new Exception(string.Format(
                    "PELDEVEX has not been activated for Citations.  {0}",
                    utilities.ErrorMessage).Trim());
                }
            }
            if (!startInterfacePoller)
                return;

            // An empty result means no plugin settings are stored. A separate EXPDELIVRY setting
            // is then examined: if it names a server folder, the message asks for the extra
            // settings; otherwise it says the plugin is not configured. If that setting is also
            // empty, neither exception is thrown and setup continues with the empty string.
            string settings = _dbHelper.GetSetting(PluginId, ZalveroSystem, "#AGENCY", "#CURRENT AGENCY#");

            if (!string.IsNullOrEmpty(settings))
            {
                try
                {
                    // Parsing here doubles as validation. A malformed stored string becomes a
                    // message asking the user to reconfigure, with the parser's exception kept as
                    // InnerException.
                    PluginSettings = new ExportServicePluginSettings(this, settings);
                }
                catch (Exception ex)
                {
                    throw new Exception(PluginId + " plugin settings are invalid.  Please reconfigure the plugin.", ex);
                }
            }
            else
            {
                string settingsDocx = _dbHelper.GetSetting("EXPDELIVRY", ZalveroSystem, "#AGENCY", "#CURRENT AGENCY#", PluginId);
                if (!string.IsNullOrEmpty(settingsDocx))
                {
                    // The delivery setting is parsed as XML, and its ExportDelivery/FileSettings
                    // element is handed to FileSettings. Invalid XML or a missing element throws
                    // from here instead of reaching the messages below.
                    if (!string.IsNullOrEmpty(new FileSettings(System.Xml.Linq.XDocument.Parse(settingsDocx.Trim()).Element("ExportDelivery")
                        .Element("FileSettings").ToString()).ServerFolder))
                    {
                        throw new Exception(PluginId + " plugin needs additional configuration settings (Required Retention Hours, Require Manual Readiness, Send Only Approved).  Please revisit the plugin's configuration.");
                    }
                    else
                    {
                        throw new Exception(PluginId + " plugin is not configured.");
                    }
                }
            }

            // The settings are parsed again and linked to _settings. Each of the four dynamic
            // values is then copied into the dictionary under the same key, so
            // GetDictionarySetting and the Settings property both reflect the stored
            // configuration.
            PluginSettings = new ExportServicePluginSettings(this, settings);

            PluginSettings.SettingsDictionary = _settings;
            PluginSettings.SetDictionarySetting("DestinationPath", PluginSettings.DynamicSettings.PluginSettingsCollection["DestinationPath"].Value);
            PluginSettings.SetDictionarySetting("RequiredRetentionHours", PluginSettings.DynamicSettings.PluginSettingsCollection["RequiredRetentionHours"].Value);
            PluginSettings.SetDictionarySetting("RequireManualCitationReadiness", PluginSettings.DynamicSettings.PluginSettingsCollection["RequireManualCitationReadiness"].Value);
            PluginSettings.SetDictionarySetting("SendOnlyApprovedCitations", PluginSettings.DynamicSettings.PluginSettingsCollection["SendOnlyApprovedCitations"].Value);

            // TryParse leaves 0 or false when a value does not parse. For example, "7" gives 7
            // hours, while "" or "seven" gives 0 and disables the retention hold. Boolean.TryParse
            // accepts "True" or "false" in any case, but not "Y" or "1".
            Int32.TryParse(PluginSettings.DynamicSettings.PluginSettingsCollection["RequiredRetentionHours"].Value, out _RequiredRetentionHours);
            Boolean.TryParse(PluginSettings.DynamicSettings.PluginSettingsCollection["RequireManualCitationReadiness"].Value, out _RequireManualCitationReadiness);
            Boolean.TryParse(PluginSettings.DynamicSettings.PluginSettingsCollection["SendOnlyApprovedCitations"].Value, out _SendOnlyApprovedCitations);


            // The delivery method is rebuilt here with the File type, and DestinationPath becomes
            // its server folder.
            _deliveryMethod = new ExportDeliveryMethod();
            _deliveryMethod.Type = ExportDeliveryType.File;

            switch (_deliveryMethod.Type)
            {
                case ExportDeliveryType.File:
                    FileSettings fileSettings = new FileSettings();
                    fileSettings.ServerFolder = PluginSettings.GetDictionarySetting<string>("DestinationPath");
                    _deliveryMethod.Settings = fileSettings;
                    break;
                case ExportDeliveryType.Ftp:
                    FtpSettings ftpSettings = new FtpSettings();
                    ftpSettings.ServerIP = PluginSettings.GetDictionarySetting<string>("FtpServerAddress");
                    ftpSettings.User = PluginSettings.GetDictionarySetting<string>("FtpUsername");
                    ftpSettings.Password = PluginSettings.GetDictionarySetting<string>("FtpPassword");
                    _deliveryMethod.Settings = ftpSettings;
                    break;

                default:
                    throw new NotImplementedException("Plugin Delivery Method not set.");

            }

            try
            {
                // A file named PeldevexCitation.Debug.on in the folder returned by Disk(1)
                // switches debug output on, and its trimmed content names the folder to write to.
                // That folder must exist; otherwise an event log entry and a notification are
                // raised and debug output stays off.
                string fileName = Path.Combine(_quasaLin.Disk(1), "PeldevexCitation.Debug.on");
                if (File.Exists(fileName))
                {
                    try
                    {
                        using (FileHelper f = new FileHelper())
                        {
                            string DownloadFolder = f.ReadFile(fileName).Trim();

                            if (Directory.Exists(DownloadFolder))
                            {
                                // The trailing backslash is added here because _exportFolder is
                                // assigned directly, which bypasses the ExportFolder setter that
                                // would otherwise add it.
                                if (!DownloadFolder.EndsWith("\\"))
                                    DownloadFolder += "\\";
                                _saveExportFiles = true;
                                _exportFolder = DownloadFolder;
                            }
                            else
                            {
                                WriteMessageToEventLog("PeldevexCitation PlugIn", "PeldevexCitation Debug file contains non-existant folder-" + DownloadFolder);
                                SendNotification(NotificationEventType.Error, "PeldevexCitation Debug file contains non-existant folder-" + DownloadFolder
                                                                        , NotificationCaseType.System, string.Empty, string.Empty);
                            }
                        }

        }

                    catch (Exception ex)
                    {
                        WriteMessageToEventLog("PeldevexCitation PlugIn", "Error reading debug file-" + ex.ToString());
                        SendNotification(NotificationEventType.Error, "Error reading debug file-" + ex.ToString()
                                                                , NotificationCaseType.System, string.Empty, string.Empty);
                    }
                }

                // These lines reach the debug log only when _saveExportFiles was just turned on;
                // otherwise WriteDebugFilesToDisk does nothing. Any exception in this outer block
                // is only written to the event log and does not stop initialization.
                WriteDebugFilesToDisk(PluginId, "", MethodBase.GetCurrentMethod().Name, "DEBUG LOGGING ON "
                        , NotificationEventType.Information);

                WriteDebugFilesToDisk(PluginId, "", MethodBase.GetCurrentMethod().Name, "from " + 
                    AppDomain.CurrentDomain.ApplicationIdentity.FullName
                        , NotificationEventType.Information);
            }
            catch (Exception ex)
            {
                WriteMessageToEventLog("PeldevexCitation PlugIn", "Error looking for debug file-" + ex.ToString());
            }
    }

        /// <summary>
        /// Gets a citation eport
        /// </summary>
        /// <returns></returns>
        private CitationExportReport GetExport(string caseNumber)
        {
            // Wraps the extracted citation report in the export object that is then serialized and
            // transformed.
            return new CitationExportReport(GetCitationReport(caseNumber));
        }

        /// <summary>
        /// Get the Citation Report
        /// </summary>
        /// <returns></returns>
        private CitationReport GetCitationReport(string caseNumber)
        {
            // The extractor is built for the plugin's submission type, eCitation. The flag and
            // filter arguments are passed to GetCitationData exactly as given.
            CitationReportExtractor extractor = new CitationReportExtractor(_quasaLin, _submissionType);
            return extractor.GetCitationData(caseNumber, false, string.Empty, "|MASTERNAMES|", false);
        }

        /// <summary>
        /// Serializes the export object to XML, runs the compiled state transform over it and
        /// prefixes an XML declaration to the result. It returns null when the report has no case
        /// number, which leaves the package without data. In debug mode both the input and the
        /// output are saved under the case number.
        /// </summary>
        private string GetTransformedCase(CitationExportReport export)
        {
            string transformedData = string.Empty;
            string citationData = string.Empty;

            if (string.IsNullOrEmpty(export.CitationReport.CaseNumber))
                return null;

            using (FileHelper f = new FileHelper())
            {

                using (ObjectSerializer serializer = new ObjectSerializer())
                    citationData = serializer.SerializeObjectToXML(export);

                // In debug mode, the serialized input is saved as <case>_Zalvero.xml next to the
                // transformed <case>.xml, so both sides of the transform can be compared.
                if (_saveExportFiles)
                {
                    if (!string.IsNullOrEmpty(_exportFolder))
                    {
                            f.OverwriteFile(_exportFolder + export.CitationReport.CaseNumber + "_Zalvero.xml", citationData);
                    }
                }

                // Transform
                using (Transform transform = new Transform())
                    transformedData = transform.Execute(citationData, _zalveroToStateXslTransform,null);

                // The UTF-8 XML declaration is prefixed to the transform output, so the returned
                // text starts with a declaration.
                string splitit = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";


                transformedData =splitit + transformedData;

                // Write Export
                if (_saveExportFiles)
                {
                    if (!string.IsNullOrEmpty(_exportFolder))
                    {
                            f.OverwriteFile(_exportFolder + export.CitationReport.CaseNumber + _ExportFileExtension, transformedData);
                    }
                }

            }

            return transformedData;

        }




        /// <summary>
        /// Produces the transformed XML and the validation errors for one case. The steps are:
        /// extract, transform, check the first offense against the state law table, then validate
        /// against the XSD and, when configured, the validation stylesheet. locationFlags is
        /// updated before each step, so an error message names the last step reached, for example
        /// "(3. GetTransformedCase)". Failures are notified, logged and rethrown, and the outer
        /// catch wraps them again with a shortened message.
        /// </summary>
        private void ExportCase(string caseNumber, out string resultData, out List<ImportExportError> errorList)
        {
            try
            {
                string transformationResult = string.Empty;
                CitationExportReport exportReport = null;
                ImportExportError importExportError;
                List<ImportExportError> errors = null;
                string locationFlags = "(0. top)";

                try
                {
                    try
                    {
                        locationFlags = "(0. instantiate ImportExportError)";
                        importExportError = new ImportExportError();
                        errors = new List<ImportExportError>();

                        locationFlags = "(1. WriteDebugFilesToDisk)";
                        WriteDebugFilesToDisk(PluginId, caseNumber, MethodBase.GetCurrentMethod().Name, "begin "
                            , NotificationEventType.Information);

                        WriteDebugFilesToDisk(PluginId, caseNumber, MethodBase.GetCurrentMethod().Name, "GetExport"
                            , NotificationEventType.Information);

                        locationFlags = "(2. GetExport)";
                        exportReport = GetExport(caseNumber);

                        locationFlags = "(3. GetTransformedCase)";
                        WriteDebugFilesToDisk(PluginId, caseNumber, MethodBase.GetCurrentMethod().Name, "GetTransformedCase"
                            , NotificationEventType.Information);
                        transformationResult = GetTransformedCase(exportReport);

                        // The list is recreated after the transform, so every check below starts
                        // from an empty list.
                        errors = new List<ImportExportError>();

                        locationFlags = "(4. export.CitationReport.Offenses.Count > 0)";
                        // Only the first offense is examined; a citation with three offenses is
                        // checked on Offenses[0] alone.
                        if (exportReport.CitationReport.Offenses.Count > 0)
                        {
                            locationFlags = "(5. using (ChapSecDALC ...)";
                            WriteDebugFilesToDisk(PluginId, caseNumber, MethodBase.GetCurrentMethod().Name, "process offenses"
                                , NotificationEventType.Information);

                            using (ChapSecDALC dalc = new ChapSecDALC(_quasaLin.DataFilePath("CHAPSEC"),
                                                            " ", true, BtrFileMode.ReadOnly, -1, " "))
                            {

                                bool notvisible = false;
                                List<ChapSec> chapsec;

                                QuaveVik.Zalvero.DataObjects.Offense offense = exportReport.CitationReport.Offenses[0];

                                locationFlags = "(6. using (ChapSec ...)";
                                // All ChapSec rows with the offense's SmartCode are read. If any
                                // one of them has Visibility "X", the code is flagged as not
                                // visible, even when other rows with the same code are visible.
                                using (QuaveVik.Zalvero.Common.Objects.ChapSec cs = new ChapSec())
                                {
                                    cs.SmartCode = offense.SmartCode;
                                    chapsec = dalc.GetList(cs, (short)ChapSec.Keys.ChapSec_SmartCode);

                                    foreach (ChapSec x in chapsec)
                                    {
                                        if (x.Visibility == "X")
                                        {
                                            notvisible = true;
                                        }
                                    }
                                }
                                
                                locationFlags = "(7. Law check 1 ...)";
                                // Four independent law checks follow, and each adds its own error,
                                // so one offense can yield several. For example, a blank SmartCode
                                // that also finds no ChapSec rows adds both the first and the
                                // third message.
                                if (offense.SmartCode.Trim().Length == 0)
                                {
                                    importExportError = new ImportExportError("No SmartCode in offense " + offense.SequenceNumber + " of case " + caseNumber);
                                    errors.Add(importExportError);
                                }

                                locationFlags = "(7. Law check 2 ...)";
                                // For an eCitation, the trimmed charge class must be "V". Any
                                // other class, including blank, is an error.
                                if (exportReport.CitationReport.ECitation && offense.OffenseCharge.FelonyMisdemeanor.Trim() != "V")
                                {
                                    importExportError = new ImportExportError("ECitation charge must be a state violation charge.  " + caseNumber);
                                    errors.Add(importExportError);
                                }

                                locationFlags = "(7. Law check 3 ...)";
                                if (chapsec.Count == 0)
                                {
                                    importExportError = new ImportExportError("SmartCode " + offense.SmartCode + " not found in state laws.");
                                    errors.Add(importExportError);
                                }

                                locationFlags = "(7. Law check 4 ...)";
                                if (notvisible == true)
                                {
                                    importExportError = new ImportExportError("SmartCode " + offense.SmartCode + " is flagged as 'Not Visible'");
                                    errors.Add(importExportError);
                                }

                                locationFlags = "(8. Approval check ...)";
                                if (_SendOnlyApprovedCitations)
                                {
                                    if (!CitationIsApproved(caseNumber))
                                    {
                                        // This is flagged as a warning, yet it still goes into the
                                        // list, so ExportWithSubmit counts it and the export
                                        // fails. Because ExportWithSubmit holds unapproved
                                        // citations as Pending before it calls ExportCase, this
                                        // warning shows up mainly through GetErrors.
                                        importExportError = new ImportExportError(caseNumber + " Has not been approved. Only approved citations will be exported.");
                                        importExportError.ErrorIsWarning = true;
                                        errors.Add(importExportError);
                                    }
                                }
                            }
                        }

                        locationFlags = "(9. XSD validation ...)";
                        WriteDebugFilesToDisk(PluginId, caseNumber, MethodBase.GetCurrentMethod().Name, "validate against XSD"
                            , NotificationEventType.Information);
                        // Validation uses the schema file from the XSLT folder and the message
                        // namespace. The validator returns all problems as one text report, which
                        // GetXsdErrorList splits into individual errors. The step is skipped when
                        // the transform returned nothing.
                        if (!string.IsNullOrEmpty(_XsdFile) && !string.IsNullOrEmpty(transformationResult))
                        {
                            XsdValidator validator = new XsdValidator();
                            string validationReportFromXsd = validator.ValidateXmlToXsd(transformationResult, _xsltFolder + _XsdFile, _XsdNamespace);
                            errors.AddRange(GetXsdErrorList(validationReportFromXsd));
                        }

                        locationFlags = "(10. XSL validation ...)";
                        WriteDebugFilesToDisk(PluginId, caseNumber, MethodBase.GetCurrentMethod().Name, "validate against XSL"
                            , NotificationEventType.Information);

                        // Runs only when a validation stylesheet name is set. Its output is passed
                        // to GetExportErrors.
                        if (!string.IsNullOrEmpty(_ValidationXslFile) && !string.IsNullOrEmpty(transformationResult))
                        {
                            using (Transform transform = new Transform())
                            {
                                string errorsFromXslValidation = transform.Execute(transformationResult, _stateValidationXslTransform,null);
                                errors.AddRange(GetExportErrors(errorsFromXslValidation));
                            }
                        }

                        WriteDebugFilesToDisk(PluginId, caseNumber, MethodBase.GetCurrentMethod().Name, "end "
                            , NotificationEventType.Information);

                    }
                    catch (FileNotFoundException fne)
                    {
                        // Both inner catch sites set _errorMessage with the step label, notify,
                        // log and then rethrow, so the finally block still assigns the outputs.
                        _errorMessage = "5> " + fne.Message + " " + fne.FileName + "(PeldevexCitation.Plugin ExportCase)" + locationFlags;

                        SendNotification(NotificationEventType.Error, "PeldeVex ECitation Export - Unable to read Submission record for "
                            + caseNumber + " " + fne.ToString() + " " + fne.FileName, NotificationCaseType.Citation,
                                                                        caseNumber, "1");
                        WriteDebugFilesToDisk(PluginId, caseNumber, MethodBase.GetCurrentMethod().Name,
                                      _errorMessage, NotificationEventType.Error);
                        throw;
                    }
                    catch (Exception ex)
                    {
                        _errorMessage = "6> " + ex.Message + locationFlags;

                        SendNotification(NotificationEventType.Error, "PeldeVex ECitation Export - Unable to extra data for " + caseNumber + " " +
                            ex.ToString(), NotificationCaseType.Citation, caseNumber, "1");
                        _errorMessage = "6a> " + ex.Message + locationFlags;

                        WriteDebugFilesToDisk(PluginId, caseNumber, MethodBase.GetCurrentMethod().Name,
                                      _errorMessage, NotificationEventType.Error);
                        throw;
                    }
                }
                finally
                {
                    // The out parameters are assigned in finally, so they are set on every
                    // path, including when a step fails and the exception is rethrown.
                    resultData = transformationResult;
                    errorList = errors;
                }
            }
            catch (Exception ex)
            {
                // The outer wrap keeps at most the first 20 characters of the inner message,
                // padding shorter ones with spaces, and then appends _errorMessage. For "Object
                // reference not set to an instance", the text becomes "(in catch) Object reference
                // not" followed by the step-labelled message.
                throw new Exception("(in catch) " + ex.Message.PadRight(20).Substring(0, 20) + _errorMessage,ex);
            }
        }

        /// <summary>
        /// Right now NH is not doing any extra plugin error checking. PELDEVEX Submission will validate against the schema and the transforms
        /// have been done in the prior step. Only thing that can be done is XSLT matching.
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        private List<ImportExportError> GetExportErrors(string xml)
        {
            // Returns an empty list for any input, so the XSL validation step adds no errors.
            List<ImportExportError> errors = new List<ImportExportError>();

            return errors;
        }

        /// <summary>
        /// Adds days, hours and minutes as one TimeSpan, with seconds always zero. For example,
        /// 22:00 plus 7 hours rolls over to 05:00 the next day.
        /// </summary>
        private DateTime IncrementBy(DateTime inTime, int days, int hrs, int mins)
        {
            DateTime outTime = inTime;
            TimeSpan increase = new TimeSpan(days, hrs, mins, 0);
            return outTime.Add(increase);
        }



        /// <summary>
        /// Writes an entry to the Windows event log under the given source. A blank source or
        /// message is skipped, and any exception is swallowed, so logging never interrupts the
        /// caller.
        /// </summary>
        private void WriteMessageToEventLog(string source, string message)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(source))
                    return;

                if (string.IsNullOrWhiteSpace(message))
                    return;

                using (EventLog eventLog = new EventLog())
                {
                    eventLog.Source = source;
                    eventLog.WriteEntry(message);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Empty; it serves only as the initial contents of _settings before the constructor
        /// replaces them.
        /// </summary>
        private static readonly Dictionary<string, ImportExportSetting> dict = new Dictionary<string, ImportExportSetting>();
        /// <summary>
        /// Set only in CustomInitialization from the stored settings. Zero disables the retention
        /// hold in ExportWithSubmit.
        /// </summary>
        private int _RequiredRetentionHours;
        /// <summary>
        /// When true, ExportWithSubmit holds unapproved citations as Pending and ExportCase adds an
        /// approval warning.
        /// </summary>
        private bool _SendOnlyApprovedCitations;
        /// <summary>
        /// When true, only submissions whose ManuallyApproved value is "Y" are exported.
        /// </summary>
        private bool _RequireManualCitationReadiness;

        /// <summary>
        /// Load the transform, validation, and datadictionary xml from the configured xslt folder.
        /// </summary>
        private void LoadXmlFiles()
        {
            // An empty folder defaults to the common files path plus
            // DotNet\Exporter\NH\ECitation\. A folder set earlier through XsltFolder is kept as it
            // is.
            if (_xsltFolder == string.Empty)
            {
                _xsltFolder = _quasaLin.CmnFilesPath + _XsltFolderPath;
            }

            using (FileHelper f = new FileHelper())
            {
                // An empty read result stops initialization with a message naming the folder where
                // the stylesheet was expected.
                _xslTransform = f.ReadFile(_xsltFolder + _XsltFile);
                if (_xslTransform == string.Empty)
                {
                    throw new Exception(_ExportPluginId + " transformation file (J1eCitation.xslt) must be in folder " + _xsltFolder);
                }
                // Every occurrence of [WORK_FOLDER_PATH] in the stylesheet text becomes the XSLT
                // folder before compilation, so paths inside the stylesheet point to the folder
                // the files were loaded from.
                _xslTransform = _xslTransform.Replace(_XsltWorkFolderToken, _xsltFolder);

                if (!string.IsNullOrEmpty(_XsdFile))
                {
                    // The schema text is read only to confirm the file is present and non-empty.
                    // Validation later opens the schema by its path.
                    _xsdDataSchema = f.ReadFile(_xsltFolder + _XsdFile);
                    if (_xsdDataSchema == string.Empty)
                    {
                        throw new Exception(_ExportPluginId + " schema file (J1Message.xsd) must be in folder " + _xsltFolder);
                    }
                }

                if (!string.IsNullOrEmpty(_ValidationXslFile))
                {
                    _xslBusinessRules = f.ReadFile(_xsltFolder + _ValidationXslFile);
                    if (_xslBusinessRules == string.Empty)
                    {
                        throw new Exception(_ExportPluginId + " validation file (" + _ValidationXslFile + ") must be in folder " + _xsltFolder);
                    }
                }
            }
        }

        /// <summary>
        /// Splits the validator's report into one error per non-blank piece, each with ErrorId "-1"
        /// and ErrorField "(XSD)". The split uses "\r" only, so with CRLF line ends the later
        /// pieces begin with "\n". The Trim test skips only blank pieces, and the stored
        /// description keeps that leading newline. An empty report yields an empty list.
        /// </summary>
        private List<ImportExportError> GetXsdErrorList(string validationReportFromXsd)
        {
            List<ImportExportError> errors = new List<ImportExportError>();
            if (validationReportFromXsd != "")
            {
                string[] xsdErrors = validationReportFromXsd.Split(new[] { "\r" }, StringSplitOptions.None);
                foreach (string xsdError in xsdErrors)
                {
                    if (xsdError.Trim().Length > 0)
                    {
                        ImportExportError importExportError = new ImportExportError();
                        importExportError.ErrorId = "-1";
                        importExportError.ErrorDescription = xsdError;
                        importExportError.ErrorField = "(XSD)";
                        importExportError.ErrorLocation = "";
                        errors.Add(importExportError);
                    }
                }
            }
            return errors;
        }

        /// <summary>
        /// write a debug file to the debug path with method and submission information
        /// </summary>
        /// <param name="pluginID">The PluginID ex. (NHB4DOREXP)</param>
        /// <param name="caseNumber">The Casenumber</param>
        /// <param name="methodName">The method being debugged</param>
        /// <param name="errorMessage">The debug message or error message</param>
        private void WriteDebugFilesToDisk(string pluginID, string caseNumber, string methodName, string errorMessage, NotificationEventType messageType)
        {
            // Does nothing unless debug output is on and the export folder is set. Each call
            // appends one line to <PluginId>_debug.txt: the short date and time, the case number
            // left-aligned in 20 columns, the message type in 17 columns, then "method: message".
            // Write failures are ignored, so debug logging cannot break an export.
            if (_saveExportFiles)
            {
                try
                {
                    if (!string.IsNullOrWhiteSpace(_exportFolder))
                    {
                        // store log file in work/debug folder - always save latest
                        using (FileHelper f = new FileHelper())
                        {
                            f.AppendToFile(System.IO.Path.Combine(_exportFolder,
                                pluginID + "_debug.txt"),
                                string.Format("{0:d} {0:t}", DateTime.Now) + "  " + string.Format("{0,-20}", caseNumber) + " "
                                + string.Format("{0,-17}", messageType.ToString()) + " " + methodName + ": " + errorMessage);
                        }
                    }
                }
                catch
                {
                }
            }
        }

    }
    #endregion
}
