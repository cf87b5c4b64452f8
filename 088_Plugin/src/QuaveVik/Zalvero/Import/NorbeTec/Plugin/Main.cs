using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ImportExport.Objects;
using System.Xml;
using System.Text.RegularExpressions;
using System.Text;
using System.Linq;
using System.Threading;

namespace QuaveVik.Zalvero.Import.NorbeTec.Plugin
{
	public class Main : IImport, IPlugin
	{
		public event SendNotificationEventHandler SendNotification;
		public event ImportResultEventHandler ImportResults;

		#region Member Fields

		private string _systemId = string.Empty;
		private string _errorMessage = string.Empty;
		private string _debugFolder = string.Empty;
		private string _importFolder = string.Empty;
		private string _workFolder = string.Empty;
		private string _retryFolder = string.Empty;
		private string _completedFolder = string.Empty;
		private string _errorsFolder = string.Empty;
		private string _username = string.Empty;

		#endregion

		#region Private Fields

		private DBHelper _dbHelper;
		private object _objLock = new object();
		private FileSystemWatcher _fsw;
		private bool _debugMode;
		private bool _useVB6Logging;
		private ImportDeliveryMethod _importDeliveryMethod;
		private List<ImportDeliveryMethod> _importDeliveryMethodList;
		private SortedDictionary<string, ImportExportSetting> _settings;
		private List<string> _editableSettings;
		private QuasaLin _quasaLin;
		private InterfacePoller _interfacePoller;
		private const string _ImportPluginId = "NYECITIMP";
		private const string _PluginDescription = "TRACS eCitation Import";
		/// <summary>
		/// The same pattern drives the startup scan, the watcher filter and ResetWorkingFiles.
		/// </summary>
		private const string _ImportFileSearchPattern = "ticket*.xml";
		private const int _cleanupIntervalDays = -1;
		private DataDirectionType _dataDirection;
		private SubmissionManager _submissionManager;

		#endregion

		#region PluginSettings

		public string PluginId
		{
			get { return _ImportPluginId; }
		}

		public string Description
		{
			get { return _PluginDescription; }
		}

		public DataDirectionType DataDirection
		{
			get { return _dataDirection; }
		}

		#endregion

		#region Properties

		public string ZalveroSystem
		{
			get
			{
				return _systemId;
			}
			set
			{
				_systemId = value;
			}
		}

		public string ErrorMessage
		{
			get { return _errorMessage; }
		}

		public DBHelper DatabaseHelper
		{
			get
			{
				return _dbHelper;
			}
			set
			{
				_dbHelper = value;
			}
		}

		#endregion

		#region public methods

		public void Initialize(QuasaLin quasaLin)
		{
			Initialize(quasaLin, false);
		}

		/// <summary>
		/// The interface poller is created only on request; Run starts it only if it exists.
		/// CustomInitialization runs last and throws when the license is rejected.
		/// </summary>
		public void Initialize(QuasaLin quasaLin, bool startInterfacePoller)
		{
			_quasaLin = quasaLin;

			if(startInterfacePoller)
			{
				_interfacePoller = new InterfacePoller(_quasaLin);
				_interfacePoller.InterfaceType = enInterfaceType.enitCad2Cad;

				using(AssemblyInfo ai = new AssemblyInfo(Assembly.GetExecutingAssembly()))
				{
					_interfacePoller.InterfaceVersion = ai.FileVersion;
				}
			}

			CustomInitialization();
		}

		#region Property get/set methods

		public bool DebugMode
		{
			set
			{
				_debugMode = value;
			}
		}

		public string DebugFolder
		{
			get
			{
				return _debugFolder;
			}
			set
			{
				_debugFolder = value;

				// Keeps the folder ending in a backslash so a file name can be appended directly.
				if(!_debugFolder.EndsWith("\\"))
				{
					_debugFolder += "\\";
				}
			}
		}

		public bool UseVB6Logging
		{
			get
			{
				return _useVB6Logging;
			}
			set
			{
				_useVB6Logging = value;
			}
		}

		public string ImportFolder
		{
			get
			{
				return _importFolder;
			}
			set
			{
				_importFolder = value;
			}
		}

		public string WorkFolder
		{
			get
			{
				return _workFolder;
			}
			set
			{
				_workFolder = value;
			}
		}

		public string RetryFolder
		{
			get
			{
				return _retryFolder;
			}
			set
			{
				_retryFolder = value;
			}
		}

		public string CompletedFolder
		{
			get
			{
				return _completedFolder;
			}
			set
			{
				_completedFolder = value;
			}
		}

		public string ErrorsFolder
		{
			get
			{
				return _errorsFolder;
			}
			set
			{
				_errorsFolder = value;
			}
		}

		public string Username
		{
			set
			{
				_username = value;
			}
		}

		public ImportDeliveryMethod ImportDeliveryMethod
		{
			get
			{
				return _importDeliveryMethod;
			}
			set
			{
				_importDeliveryMethod = value;
			}
		}

		public List<ImportDeliveryMethod> ImportDeliveryMethodsAvailable
		{
			get
			{
				return _importDeliveryMethodList;
			}
			set
			{
				_importDeliveryMethodList = value;
			}
		}

		public SortedDictionary<String, ImportExportSetting> Settings
		{
			get
			{
				return _settings;
			}
			set
			{
				_settings = value;
			}
		}

		public List<String> EditableSettings
		{
			get
			{
				return _editableSettings;
			}
			set
			{
				_editableSettings = value;
			}
		}

		/// <summary>
		/// The stored string is converted to the type recorded with the setting, so T must match
		/// that type.
		/// </summary>
		public T GetSetting<T>(String name)
		{
			object output = null;

			if(String.IsNullOrEmpty(name))
			{
				return (T)output;
			}

			ImportExportSetting ies = new ImportExportSetting();
			_settings.TryGetValue(name, out ies);
			output = StringHelper.GetValueByType(ies.Value, ies.Type);
			return (T)output;
		}

		/// <summary>
		/// Only existing keys are updated; unknown names are ignored. A null converted value is
		/// stored as an empty string.
		/// </summary>
		public void SetSetting(String name, object input)
		{
			String strValue = ConvertHelper.Convert2String(input);

			if(strValue == null)
			{
				strValue = String.Empty;
			}

			if(_settings.ContainsKey(name))
			{
				ImportExportSetting ies;

				//The next two statements could be combined: if(_settings.TryGetValue(name, out ies)), but this makes it more readable.
				_settings.TryGetValue(name, out ies);
				ies.Value = strValue;
				_settings.Remove(name);
				_settings.Add(name, ies);
			}
		}

		public void ProcessExistingFiles(string folderToWatch)
		{
			//If the folder doesn't exist, we'll get file exceptions when the FileSystem is initialized elsewhere.
			if(Directory.Exists(folderToWatch))
			{
				// Files present before the watcher starts are handled here one at a time, in the
				// order Directory.GetFiles returns them.
				string[] files = Directory.GetFiles(folderToWatch, _ImportFileSearchPattern);

				foreach(string s in files)
				{
					ProcessFile(s);
				}
			}
		}

		#endregion

		public void Run()
		{
			if (_interfacePoller != null)
			{
				_interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Running);
				_interfacePoller.StartTimer();
			}

			try
			{
				FileSystemWatcher fsw = new FileSystemWatcher(_importFolder);
				fsw.Filter = _ImportFileSearchPattern;
				fsw.Created += OnFileCreated;
				fsw.EnableRaisingEvents = true;
				_fsw = fsw;

				// Existing files are processed after the watcher is enabled.
				ProcessExistingFiles(_importFolder);
			}
			catch(Exception e)
			{
				_errorMessage = e.ToString();
				SendNotification(NotificationEventType.Error, _errorMessage, NotificationCaseType.None, string.Empty, string.Empty);
			}
		}

		/// <summary>
		/// Move all files found in the work folder back to the folder being watched.
		/// </summary>
		/// <param name="workFolder"></param>
		/// <param name="folderToWatch"></param>
		/// <remarks>This ensures any incomplete work will occur after the next restart.</remarks>
		public void ResetWorkingFiles(string workFolder, string folderToWatch)
		{
			//If either folder isn't available we'll get exceptions when accessing the filesystem.
			if (Directory.Exists(workFolder) && Directory.Exists(folderToWatch))
			{
				string[] files = Directory.GetFiles(workFolder, _ImportFileSearchPattern);

				foreach (string s in files)
				{
					string filename = Path.GetFileName(s);
					MoveFile(filename, workFolder, folderToWatch);
				}
			}
		}

		#endregion

		#region private methods

		/// <summary>
		/// Runs on a watcher thread. Exceptions are caught here so none escape that thread.
		/// </summary>
		private void OnFileCreated(object sender, FileSystemEventArgs e)
		{
			try
			{
				switch (e.ChangeType)
				{
					case WatcherChangeTypes.Created:
						ProcessFile(e.FullPath);
						break;
				}
			}
			catch(Exception ex)
			{
				_errorMessage = ex.ToString();
				SendNotification(NotificationEventType.Error, ex.ToString(), NotificationCaseType.None, string.Empty, string.Empty);
			}
		}

		private void ProcessFile(string filename)
		{
			// Serializes every import, whether from the startup scan or from watcher events.
			// MoveFile takes the same lock again on this thread, which C# locks allow.
			lock (_objLock)
			{
				// A file already taken by an earlier call is skipped.
				if (!File.Exists(filename))
				{
					return;
				}

				try
				{
					Troubleshoot.LogProgress(Path.Combine(_workFolder, "troubleshoot.log"), "");
					Troubleshoot.LogProgress("ProcessFile(\"" + filename + "\")...");

					// REM Retrieve just the name of the file from the incoming path.
					string sourceNameOnly = "";	// assigned by GetFileNameFromPath;
					string submissionId = "";	// assigned in ImportFile();
					using(FileHelper fh = new FileHelper())
					{
						sourceNameOnly = fh.GetFileNameFromPath(filename);
						// Used as the submission id only when the file can't be moved to the work
						// folder, e.g. "ticket123.xml" gives "ticket123".
						submissionId = Path.GetFileNameWithoutExtension(filename);
					}

					// REM Move File to Work Folder.
					// REM Construct new path/filename for the temporary file.
					var movedFilename = Path.Combine(_workFolder, sourceNameOnly);

					// Make up to 120 attempts to move the incoming file to the work folder where it can safely be worked.
					// In some cases, watchers like this are informed that the file exists before the file has been completely copied there.
					// This may be true on slower networks or when accessing a slower system (like VM's working through
					//		a virtual network adapter).
					bool fileMoved = false;
					// 120 attempts with 500 ms between them allows about 60 seconds before giving
					// up. Exceptions other than the three caught below leave the loop at once.
					for(int i=0; i<120; i++)
					{
						try
						{
							// File.Move on .NET Framework 4.0 throws if the target exists, so a
							// leftover copy in the work folder is deleted first.
							if(File.Exists(movedFilename))
							{
								File.Delete(movedFilename);
							}

							File.Move(filename, movedFilename);

							// From here on filename is the work-folder path that ImportFile
							// expects.
							filename = movedFilename;
							fileMoved = true;
							break;
						}
						catch(FileNotFoundException)
						{
							Thread.Sleep(500);
						}
						catch(IOException)
						{
							Thread.Sleep(500);
						}
						catch (UnauthorizedAccessException)
						{
							Thread.Sleep(500);
						}
					}
					Troubleshoot.LogProgress(" ...fileMoved == " + fileMoved.ToString() + "\n");

					if(fileMoved)
					{
						ImportFile(filename); // pass in the FULL name of where the file resides in the work folder.
					}
					else
					{
						string message = "Failed importing file " + sourceNameOnly + ": Could not move file to Working folder.";
						// REM Create a record of the submission, and link it to a blank case.
						_submissionManager.FailSubmission(submissionId, message, SubmissionError.General);
						MoveFile(Path.GetFileName(filename), Path.GetDirectoryName(filename), _errorsFolder);
						SendNotification(NotificationEventType.Error, message, NotificationCaseType.None, string.Empty, string.Empty);
					}
				}
				catch(Exception ex)
				{
					SendNotification(NotificationEventType.Error, ex.ToString(), NotificationCaseType.None, string.Empty, string.Empty);
				}
			}
		}

		/// <summary>
		/// Moves a file by name between folders, replacing any same-named file at the destination.
		/// The retry budget matches ProcessFile, about 60 seconds. Returns false and sends a
		/// notification on failure; it never throws.
		/// </summary>
		private bool MoveFile(string filename, string sourceFolder, string destinationFolder)
		{
			lock (_objLock)
			{
				try
				{
					string sourceName = Path.Combine(sourceFolder, filename);
					string destinationName = Path.Combine(destinationFolder, filename);

					// Make up to 120 attempts to move the file to the destination folder.
					// In some cases, watchers like this are informed that the file exists before the file has been completely copied there.
					// This may be true on slower networks or when accessing a slower system (like VM's working through
					//		a virtual network adapter).
					bool fileMoved = false;
					for(int i=0; i<120; i++)
					{
						try
						{
							if(File.Exists(destinationName))
							{
								File.Delete(destinationName);
							}

							File.Move(sourceName, destinationName);

							fileMoved = true;
							break;
						}
						catch(FileNotFoundException)
						{
							Thread.Sleep(500);
						}
						catch(IOException)
						{
							Thread.Sleep(500);
						}
						catch(UnauthorizedAccessException)
						{
							Thread.Sleep(500);
						}
					}

					if(fileMoved)
					{
						return true;
					}
					
					string message = "Failed moving file " + filename + ": Could not move file from " + sourceFolder + " to " + destinationFolder;
					SendNotification(NotificationEventType.Error, message, NotificationCaseType.None, string.Empty, string.Empty);
					return false;
				}
				catch(Exception ex)
				{
					SendNotification(NotificationEventType.Error, ex.ToString(), NotificationCaseType.None, string.Empty, string.Empty);
					return false;
				}
			}
		}

		#endregion

		public Main()
		{
			_systemId = "RMS";

			SortedDictionary<string, ImportExportSetting> settOutput = new SortedDictionary<string, ImportExportSetting>()
			{
				{ "CleanupIntervalDays", new ImportExportSetting(0.ToString(), typeof(int)) }
			};
			// The key must exist before SetSetting runs, because SetSetting only updates existing
			// keys. The default "0" is then replaced by _cleanupIntervalDays.
			_settings = new SortedDictionary<string, ImportExportSetting>(settOutput);
			SetSetting("CleanupIntervalDays", _cleanupIntervalDays);
		}

		public void TroubleshootLog(string s)
		{
			Troubleshoot.LogProgress(s);
		}

		private void CustomInitialization()
		{
			using(LicenseManager licenseManager = new LicenseManager(_quasaLin))
			{
				licenseManager.SystemCode = EnumExtensions.GetAttribute<ZalveroSystem>(PerformEnumerationAttributeField.Code, _quasaLin.CurrentSystem);

				using(ZALVERORegistration registration = new ZALVERORegistration(_quasaLin.Depart.ZALVERORegString))
				{
					licenseManager.SerialNumber = registration.RegistrationNumber;
				}

				if(!licenseManager.ProcessLicense(LicenseType.enECitationImport))
				{
					throw new Exception(licenseManager.ErrorMsg);
				}
			}

			// The submission manager exists only after the license check passes, and every import
			// path uses it, so Initialize must complete before Run.
			_submissionManager = new SubmissionManager(_quasaLin);
		}

		#region ECITATION import 
        /** 
        OVERVIEW:

        This most recent version adds a side-effect of automatically creating a case management record for the importe
        citation if the officer (badge-id from xml) is associated with an ffcodes record and the department UseCaseManagementYN and
         CitationsInCaseMgmt properties are both "Y" (enabled in the Case Management Configuration screen).
*/
		private string numericSubSection = string.Empty;
		/// <summary>
		/// numericSubSection, numericArticle, subSection, articleSection and originalSection are
		/// instance fields shared by GetLawFieldsFromDCJSCode and GetDCJSCode.
		/// </summary>
		private string numericArticle = string.Empty;
		private string subSection = string.Empty;
		private string articleSection = string.Empty;
		private string originalSection = string.Empty;

		/// <summary>
		/// Imports all tickets contained in the given file.
		/// </summary>
		/// <param name="fullFileName">the file to import <path><filename></param>
		private void ImportFile(string fullFileName)
		{
			string message = string.Empty;
			string fileName = string.Empty;
			string submissionId = string.Empty;
			StringBuilder citationNumbers = new StringBuilder();
			try
			{
				Troubleshoot.LogProgress("ImportFile(\"" + fullFileName + "\")\n");

				// REM Load the file as XML.
				XmlDocument doc = LoadXMLDocument(fullFileName, ref fileName, submissionId);
			
				// REM Scan XML for 1-or-many tickets
				Troubleshoot.LogProgress(" extracting ticket(s)");
				XmlNodeList ticketNodes = doc.SelectNodes("./FILE/Contents/Ticket");
				Troubleshoot.LogProgress(((ticketNodes == null) ? 0 : ticketNodes.Count).ToString() + " tickets\n");

				// REM Foreach ticket, create a Submission table row.
				//	 (this table is used in the importer reports and for transaction batching)
				foreach(XmlNode ticket in ticketNodes)
				{
					Troubleshoot.LogProgress("...creating submission for ticket:\n");
					// Each ticket gets its own submission and outcome, and a failed ticket doesn't
					// stop the rest. The file still goes to the completed folder even when every
					// ticket failed; only exceptions outside the per-ticket handling send it to
					// the errors folder.
					submissionId = _submissionManager.CreateSubmission(SubmissionStatus.Submitted, SubmissionType.TRACSECitationImport, QuaveVik.Zalvero.Common.Enumerations.Submissions.TransactionType.Import, string.Empty, CaseType.Citation);
					string caseNumber = "";

					// REM Translate xml ticket to ZALVERO Cithead, Docket and Citdet structures.
                    bool success = ImportTracsXml(ticket, submissionId, ref caseNumber, out message);


					if(success)
					{
						Troubleshoot.LogProgress("   marking submission successful = " + caseNumber + "\n");
						_submissionManager.SucceedSubmission(submissionId);
						var notification = "Successfully imported TRACS file " + fileName + " citation '" + caseNumber + "'.";
						SendNotification(NotificationEventType.Information, notification, NotificationCaseType.None, "", "");
						citationNumbers.AppendFormat("'{0}'(Imported) ", caseNumber);
					}
					else if (message.EndsWith(" already on file."))
					{
						Troubleshoot.LogProgress(" Skipping Import of " + message + "\n");
						_submissionManager.FailSubmission(submissionId, message, SubmissionError.General);
						SendNotification(NotificationEventType.Information, " Skipping Import of " + message, NotificationCaseType.None, "", "");
						citationNumbers.AppendFormat("'{0}'(Pre-existing) ", caseNumber);
					}
					else
					{
						Troubleshoot.LogProgress("   marking submission failed = " + caseNumber + "\n");
						_submissionManager.FailSubmission(submissionId, message, SubmissionError.InvalidFieldValue);
						SendNotification(NotificationEventType.Information, message, NotificationCaseType.None, "", "");
						citationNumbers.AppendFormat("'{0}'(Failed) ", caseNumber);
					}
					Troubleshoot.LogProgress(" DONE processing ticket = " + caseNumber + "\n");
				}

				// REM Move ECitation file from the work folder to the completed folder.
				MoveFile(fileName, _workFolder, _completedFolder);
				string notification2 = "Done processing TRACS file " + fileName + " citation(s): " + citationNumbers + ".";
				Troubleshoot.LogProgress(notification2 + "\n");
				SendNotification(NotificationEventType.Information, notification2, NotificationCaseType.None, "", "");
			}
			catch (Exception ex)
			{
				Troubleshoot.LogProgress(" ImportFile() EXCEPTION!  " + ex.Message + "\n");
				// submissionId is the last one created, or still its initial value when loading
				// failed before any ticket.
				_submissionManager.FailSubmission(submissionId, ex.Message, SubmissionError.General);
				MoveFile(Path.GetFileName(fullFileName), _workFolder, _errorsFolder);
				SendNotification(NotificationEventType.Error, ex.ToString(), NotificationCaseType.None, string.Empty, string.Empty);
			}
			Troubleshoot.LogProgress(" DONE ImportFile()\n");
		}
	
		private static XmlDocument LoadXMLDocument(string fullFileName, ref string fileName, string submissionId)
		{
			string fileContent = string.Empty;

			// REM Read File content.
			Troubleshoot.LogProgress(" reading file");
			using (FileHelper fh = new FileHelper())
			{
				fileName = fh.GetFileNameFromPath(fullFileName);
				fileContent = fh.ReadFile(fullFileName);
			}

			// REM Some CT Samples contained the <Content> element as the root.
			// REM Wrap the file content together with a <FILE name= ID= > element.
			Troubleshoot.LogProgress(" wrapping xml (Some CT Samples contained the <Content> element as the root)");
			// A plain substring test: any "<FILE" text in the content suppresses the wrapper.
			if(!fileContent.Contains("<FILE"))
			{
				fileContent = "<FILE name=\"" + fileName + "\" ID=\"" + submissionId + "\">" + fileContent + "</FILE>";
			}

			// REM Load the file content into XML.
			Troubleshoot.LogProgress(" loading xml into XmlDocument");
			XmlDocument xmlDocument = new XmlDocument();
			// With no resolver, external DTDs and entities are not fetched while loading.
			xmlDocument.XmlResolver = null;
			xmlDocument.LoadXml(fileContent);
			return xmlDocument;
		}

		private bool ImportTracsXml(XmlNode ticket, string submissionId, ref string caseNumber, out string message)
		{
			Troubleshoot.LogProgress("ImportTracsXml()\n");
			bool success = false;
			message = "";
			caseNumber = "";
			try
			{
				// REM Translate xml ticket to ZALVERO Cithead, Docket and Citdet structures.
				Cithead citHead;			// assigned by TracsTicketXmlToPerformTables();
				CitHdExt citHdExt;		// assigned by TracsTicketXmlToPerformTables();
				List<CitDet> citDetList;			// assigned by TracsTicketXmlToPerformTables();
				List<Docket> docketList;			// assigned by TracsTicketXmlToPerformTables();
				success = TracsTicketXmlToPerformTables(ticket, out citHead, out citHdExt, out citDetList, out docketList, out message);
				if(success)
				{
					// caseNumber is set only after mapping succeeds, so a mapping failure is
					// reported under an empty number.
					caseNumber = citHead.CitationNum.Trim();;		// for returning the case number to ImportFile();

					// REM Use the ZALVERO Cithead, CitHdExt, Citdet and Docket structures to 
					//	 add the citation.
					success = ImportECitation(submissionId, citHead, citHdExt, citDetList, docketList, out message);
				}

				// REM It failed somewhere in all this tomfoolery,
				//	so log it in the importer log and send an email notification.
				if(!success)
				{
					Troubleshoot.LogProgress("XXXXX ImportTracsXml() FAILED: " + message + "\n");
					SendNotification(NotificationEventType.Information, ">>>ImportTracsXml()>>>: " + message, NotificationCaseType.None, "", "");
				}
			}
			catch(Exception ex)
			{
				Troubleshoot.LogProgress("XXXXX ImportTracsXml() EXCEPTION!\n");
				SendNotification(NotificationEventType.Information, ">>>ImportTracsXml()>>>: " + ex.Message, NotificationCaseType.None, "", "");
			}
			return success;
		}

		/// <summary>
		/// Imports eCitation via case open process
		/// </summary>
		/// <returns>Successful vs. message (empty or error message)</returns>
		private bool ImportECitation(string submissionId, Cithead cithead, CitHdExt citHdExt, List<CitDet> citDetList, List<Docket> docketList, out string errorMessage)
		{
			bool success = false;
			errorMessage = string.Empty;
			try
			{
				Troubleshoot.LogProgress("ImportECitation()\n");
				string caseNum = cithead.CitationNum.Trim();
				string operatorSSN = string.Empty;

				if((cithead == null) || String.IsNullOrEmpty(cithead.CitationNum))
				{
					throw new ImportECitationException("Case number is missing.");
				}

				// The case number is stored on the submission before the duplicate checks, so
				// rejected duplicates are still recorded under their number.
				_submissionManager.UpdateSubmissionCaseNumber(submissionId, caseNum);
				using (CaseNumberManager formats = new CaseNumberManager(_quasaLin))
				{
					if (formats.CaseExists(CaseType.Citation, caseNum, "", "", ""))
					{
						throw new ImportECitationException("Citation " + caseNum + " already on file.");
					}
				}
				using (LookupDataManager ldm = new LookupDataManager(_quasaLin))
				{
					using (CitheadDALC citheadDALC = new CitheadDALC(_quasaLin.DataFilePath("CITHEAD"), " ", true))
					{
						using(CitHdExtDALC citHdExtDALC = new CitHdExtDALC(_quasaLin.DataFilePath("CITHDEXT"), " ", true))
						{
							Cithead citheadFromDataFile = new Cithead();
							CitHdExt citHdExtFromDataFile = new CitHdExt();
							// REM check if there is conflicting citation.
							if(String.IsNullOrEmpty(cithead.ViolationDate.Trim()))
							{
								throw new ImportECitationException("Violation Date is missing.");
							}
							if(String.IsNullOrEmpty(cithead.CitationDate.Trim()))
							{
								throw new ImportECitationException("Issued Date is missing.");
							}
							if(String.IsNullOrEmpty(cithead.CitationTime.Trim()))
							{
								throw new ImportECitationException("Issued Time is missing.");
							}

							// Officer and assisting IDs not found in FFCODES are blanked rather
							// than rejected. A blank OfficerID also skips case management creation
							// below.
							if(!String.IsNullOrEmpty(cithead.OfficerID) && !FFCodesIDExists(cithead.OfficerID))
							{
								cithead.OfficerID = "";
							}
							if(!String.IsNullOrEmpty(cithead.AssistingID) && !FFCodesIDExists(cithead.AssistingID))
							{
								cithead.AssistingID = "";
							}

							// REM Assign SSN if SSN not on file.
							if(!StringHelper.IsValidSSN(cithead.OperatorSSN.Trim(), ref errorMessage))
							{
								Troubleshoot.LogProgress("SSN '" + cithead.OperatorSSN.Trim() + "' is invalid - a system assigned # will be generated.");
								if(errorMessage != "")
								{
									Troubleshoot.LogProgress("\n Operator " + errorMessage + "\n");
								}
								cithead.OperatorSSN = string.Empty;
							}

							operatorSSN = cithead.OperatorSSN.Trim();
							// When no number remains, one is taken from DBHelper.GetNewSSN,
							// creating DBHelper here if DatabaseHelper was never set. An empty
							// result aborts the ticket.
							if(String.IsNullOrEmpty(operatorSSN))
							{
								Troubleshoot.LogProgress("Assigning SSN...");
								if(_dbHelper == null)
								{
									_dbHelper = new DBHelper(_quasaLin, "ZALVERO");
								}
								operatorSSN = _dbHelper.GetNewSSN();
								if(operatorSSN == string.Empty)
								{
									Troubleshoot.LogProgress("..Operator SSN could not be assigned - " + _dbHelper.ErrorMessage + "\n\n");
									throw new ImportECitationException("Operator SSN could not be assigned - " + _dbHelper.ErrorMessage);
								}
							}
							cithead.OperatorSSN = operatorSSN;
							Troubleshoot.LogProgress(">>>>>SSN=" + cithead.OperatorSSN.Trim());

							// REM Add/Update Cithead and CitHdExt
							citheadFromDataFile.tRecBuffer = cithead.tRecBuffer;
							citHdExtFromDataFile.tRecBuffer = citHdExt.tRecBuffer;
							// Each insert below stands on its own. If a later insert fails, the
							// rows written before it stay, and importing the same citation again
							// stops at this check as already on file.
							if (citheadDALC.Exists(ref citheadFromDataFile, 0))
							{
								throw new ImportECitationException("Citation '" + caseNum + "' is already on file.");
							}

							// Exists takes the record by reference and may fill it from the data
							// file, so the imported buffer is copied in again before the insert.
							citheadFromDataFile.tRecBuffer = cithead.tRecBuffer;
							if (citheadDALC.Insert(ref citheadFromDataFile) != BtrStatus.OK)
							{
								throw new ImportECitationException("Failed to save the Cithead record for '" + caseNum + "'");
							}

							if (citHdExtDALC.Insert(ref citHdExtFromDataFile) != BtrStatus.OK)
							{
								throw new ImportECitationException("Failed to save the Cithdext record for '" + caseNum + "'");
							}

							// REM Save CitDet and Offenses, + Save Docket(s)
							using (CitDetDALC citDetDALC = new CitDetDALC(_quasaLin.DataFilePath("CITDET"), " ", true))
							{
								using (OffensExDALC offensExDALC = new OffensExDALC(_quasaLin.DataFilePath("OFFENSEX"), " ", true))
								{
									using (DocketDALC docketDALC = new DocketDALC(_quasaLin.DataFilePath("DOCKET"), " ", true))
									{
										CitDet citDetFromDataFile = new CitDet();
										citDetFromDataFile.AutoTrimFields = true;

										OffensEx offensExFromDataFile = new OffensEx();
										offensExFromDataFile.AutoTrimFields = true;

										Docket docketFromDataFile = new Docket();
										docketFromDataFile.AutoTrimFields = true;

										// seq is 1-based and ties one charge's rows together: the
										// first charge is written as CitDet.Seq "1", OffensEx.Seq
										// "1" and Docket.OffenseNum "1".
										int seq = 0;
										foreach (CitDet citDet in citDetList)
										{
											seq++;
											// The same record objects are reused on every pass, so
											// they are cleared first to keep one charge's values
											// from carrying into the next.
											citDetFromDataFile.tClearRec();
											citDetFromDataFile.tRecBuffer = citDet.tRecBuffer;

											citDetFromDataFile.CitationNum = caseNum;
											citDetFromDataFile.Seq = seq.ToString();
											// A new GUID per charge, copied into the OffensEx row
											// below, is what links that row to its CitDet row.
											citDetFromDataFile.OffenseGUID = StringHelper.GetGUID();

											offensExFromDataFile.tClearRec();
											offensExFromDataFile.CaseNum = caseNum;
											offensExFromDataFile.Seq = seq.ToString();
											offensExFromDataFile.CaseType = ((int)CaseType.Citation).ToString();
											offensExFromDataFile.OffenseGUID = citDetFromDataFile.OffenseGUID;

											if (citDetDALC.Insert(ref citDetFromDataFile) != BtrStatus.OK)
											{
												throw new ImportECitationException("Failed to save a Citdet record for '" + caseNum + "'");
											}
										
											if (offensExDALC.Insert(ref offensExFromDataFile) != BtrStatus.OK)
											{
												throw new ImportECitationException("Failed to save an Offensex record for '" + caseNum + "'");
											}

											// Dockets pair with charges by position, so charge n
											// takes docketList[n-1]. Charges past the end of
											// docketList are written without a docket, and extra
											// dockets are never written.
											if (docketList.Count >= seq)
											{
												Docket currDocket = docketList[seq - 1];
												docketFromDataFile.tClearRec();
												docketFromDataFile.tRecBuffer = currDocket.tRecBuffer;
												docketFromDataFile.Casenum = caseNum;
												docketFromDataFile.TypeOfCase_AROC = "C";
												docketFromDataFile.OffenseNum = seq.ToString();
												if (docketDALC.Insert(ref docketFromDataFile) != BtrStatus.OK)
												{
													throw new ImportECitationException("Failed to save an Docket record for '" + caseNum + "'");
												}
											}

										}
									}
								}
							}
							
							//if department configuration is set to create Case Management records, create one for the citation's officer
							if (_quasaLin.Depart.UseCaseManagementYN == "Y" && _quasaLin.Depart.CitationsInCaseMgmt == "Y" && !String.IsNullOrEmpty(citheadFromDataFile.OfficerID))
							{
								// Reached only when both department flags are "Y" and OfficerID
								// survived the FFCODES check. Key 3 is searched by case number so
								// this import does not add a second case management record for the
								// same citation.
								using(CasSchedDALC casSchedDALC = new CasSchedDALC(_quasaLin.DataFilePath("CASSCHED"),
										" ", true))
								{
									CasSched casSched = new CasSched();
									casSched.AutoTrimFields = true;
									casSched.CaseNumber = caseNum;

									//validate none exist, otherwise auto create one
									if(casSchedDALC.GetEqual(ref casSched, 3) == BtrStatus.NotFound)
									{
										_dbHelper.AutoCreateCaseManagementRecord(citheadFromDataFile.CitationNum, citheadFromDataFile.OfficerID, citheadFromDataFile.CallNum, "", "RMS", "");
									}
								}
							}

							// REM Update the Case Person table (Master Names).
							using(MasterNamesUtils mnu = new MasterNamesUtils(_quasaLin))
							{
								// This assignment is made on the shared environment, so later
								// tickets also run as "ZALVERO" once it is set.
								if(String.IsNullOrEmpty(_quasaLin.LoggedInID))
								{
									_quasaLin.LoggedInID = "ZALVERO";
								}

								mnu.UpdateCitheadNMS(citheadFromDataFile, true, _quasaLin.LoggedInID);
								mnu.UpdateCitationCharges(citheadFromDataFile, _quasaLin.LoggedInID);
								// LastError is only logged; Master Names problems don't fail the
								// ticket.
								Troubleshoot.LogProgress("Master Names Activity Update Details:\n" + mnu.LastError);
							}
						}
					}
				}

				success = true;

			}
			catch(ImportECitationException ie)
			{
				Troubleshoot.LogProgress("! ImportECitationException\n" + ie.Message + ".\n" + ie.StackTrace);
				errorMessage = ie.Message;
				success = false;
			}
			catch(Exception e)
			{
				// Any other exception gets a prefix and stack trace, so it can never match the "
				// already on file." test in ImportFile.
				errorMessage = "! Exception (validating/saving error)\n" + e.Message + "\n" + e.StackTrace;
				Troubleshoot.LogProgress(errorMessage);
				success = false;
			}
			Troubleshoot.LogProgress(" DONE ImportECitation()\n");
			return success;
		}

		/// <summary>
		/// load all data from XML to vars and data structures supporting one <Ticket> signed by the officer
		/// members of this class populate appropriate fields in Cithead, Docket, and Jrail_Charges structures of Perform.
		/// </summary>

        private bool TracsTicketXmlToPerformTables(XmlNode ticket, out Cithead citHead, out CitHdExt citHdExt, out List<CitDet> citDetList, out List<Docket> docketList, out string errorMessage)
		{
			Troubleshoot.LogProgress("TracsTicketXmlToPerformTables()\n");
			bool success = false;
			errorMessage = "";
			citHead = new Cithead();
			citHdExt = new CitHdExt();
			CitDet citDet = new CitDet();
			Docket docket = new Docket();
			citDetList = new List<CitDet>();
			docketList = new List<Docket>();
			// A ticket always maps to one charge and one docket; the lists let ImportECitation
			// write several. They are filled before the try so the out values are never null, even
			// when mapping fails.
			citDetList.Add(citDet);
			docketList.Add(docket);
			try
			{
				StreetAddressOrIntersectionParser iaop = new StreetAddressOrIntersectionParser(_quasaLin);
				ParsedStreetName[] addrOrIntersectionArray;
				using (LookupDataManager lkpMgr = new LookupDataManager(_quasaLin))
				{
					citHead.CitationNum = ticket.SelectSingleNodeValue("./PrdHeader/TicketNumber");
					citHdExt.CitationNum = citHead.CitationNum;

					citHead.ECitationYN = "Y";
					citHead.IssuedTo_Oper_oWner = "O";
					citHead.OwnerNotCaptured = "Y";
					citHead.CDL = "N";
					citHead.Cleary = "N";
					citHead.CitationAction = "A";
					citHead.OperatorRace = "U";
					citHead.OperatorEthnicity = "U";

					string officerBadgeId = ticket.SelectSingleNodeValue("./PrdHeader/BadgeNumber");
					citHead.OfficerID = lkpMgr.LookupOfficerByBadge(officerBadgeId);

					// REM Motorist
					Troubleshoot.LogProgress(" extracting motorist\n");
					XmlNode motoristNode = ticket.SelectSingleNode("./Motorist");
					if(motoristNode != null)
					{

						/* 
						format of <FirstName>,<MI>,<LastName>,<Suffix>,<StreetAddress>,<City>,<State>,<ZipCode>

						First Name Data Element.
							 
						FirstName must be present for every Motorist (Driver) for the case.  Whenever the Motorist is a business a Description is relied upon as the name of the business and if that field is empty, the Description may be relied on as the name of the business.  When the Motorist Refuses to provide any information or cannot provide required information the RefusedInfo field in the Motorist section must be set and therefore, the rendering software should not disclose any inaccurate data.  If the Motorist is completely unknown, the field should be populated with the text "Unknown"
							 
						Size: 20 character(s)
						Type: Character"
						 
			         */
						citHead.OperatorFirstName = motoristNode.SelectSingleNodeValue("FirstName");

						/*
						Middle Name [Initial(s)] Data Element.
							 
						Size: 20
						Type: Character
						Formatting: The Middle Initial(s) must be the first name of the Motorist. The Middle Initial(s) must not contain Nicknames.
						 	
						 * 
						 */
						citHead.OperatorMiddleName = motoristNode.SelectSingleNodeValue("MI");
						citHead.OperatorLastName = motoristNode.SelectSingleNodeValue("LastName");
						citHead.OperatorNameQual = motoristNode.SelectSingleNodeValue("Suffix");

						Troubleshoot.LogProgress(" extracting motorist street address\n");
                        string motoristStreet = motoristNode.SelectSingleNodeValue("StreetAddress");

						addrOrIntersectionArray = iaop.Parse(motoristStreet);
						// Only the first parsed street is used for the operator's address; an
						// unparsable street leaves those fields unset.
						if(addrOrIntersectionArray.Length != 0)
						{
							citHead.OperatorStreetNum = addrOrIntersectionArray[0].StreetNum;
							citHead.OperatorStreetName = addrOrIntersectionArray[0].StreetName;
							citHead.OperatorStreetSuf = addrOrIntersectionArray[0].StreetSuf;
                            citHdExt.OperatorStreetPreDir = addrOrIntersectionArray[0].StreetPreDir;
                            citHdExt.OperatorStreetPostDir = addrOrIntersectionArray[0].StreetPostDir;
						}

						Troubleshoot.LogProgress(" extracting motorist city+\n");
						citHead.OperatorCity = motoristNode.SelectSingleNodeValue("City");
						citHead.OperatorState = motoristNode.SelectSingleNodeValue("State");
						citHead.OperatorZip = motoristNode.SelectSingleNodeValue("ZipCode");
						// _dbHelper is dereferenced here and in the location lookups below, so
						// DatabaseHelper must be assigned before a ticket is mapped. Any exception
						// in this method is reported as invalid file content.
						citHead.OperatorJur = _dbHelper.GetJurisdictionFromCityStateZip(citHead.OperatorCity, citHead.OperatorState, string.Empty);
						citHead.OperatorDOB = ConvertToZalveroDate(motoristNode.SelectSingleNodeValue("DateOfBirth"));
						citHead.OperatorLicenseExpDate = ConvertToZalveroDate(motoristNode.SelectSingleNodeValue("DateExpires"));
						citHead.OperatorSex = motoristNode.SelectSingleNodeValue("Gender");

						// REM License
						XmlNode licenseNode = motoristNode.SelectSingleNode("License");
						if(licenseNode != null)
						{
							citHead.OperatorLicenseNum = licenseNode.SelectSingleNodeValue("Number");
							citHead.OperatorLicenseState = licenseNode.SelectSingleNodeValue("State");
							citHead.LicenseClass = licenseNode.SelectSingleNodeValue("Class");
						}
					}

					// REM Vehicle
					Troubleshoot.LogProgress(" extracting vehicle\n");
					XmlNode vehicle = ticket.SelectSingleNode("Vehicle");
					if (vehicle != null)
					{
						citHead.RegNum = vehicle.SelectSingleNodeValue("PlateNumber");
						citHead.RegState = vehicle.SelectSingleNodeValue("PlateState");
						citHead.PlateType = vehicle.SelectSingleNodeValue("RegistrationType");
						citHead.VehicleType = vehicle.SelectSingleNodeValue("VehicleType");
						citHead.Make = vehicle.SelectSingleNodeValue("Make");
						citHead.Year = vehicle.SelectSingleNodeValue("Year");
						citHead.Model = vehicle.SelectSingleNodeValue("Model");
						citHead.RegExpDate = ConvertToZalveroDate(vehicle.SelectSingleNodeValue("RegExpires"));
						citHead.Color1 = vehicle.SelectSingleNodeValue("VehColor");
						citHead.VIN = vehicle.SelectSingleNodeValue("VIN");
						citHead.RegisteredWeight = vehicle.SelectSingleNodeValue("RegisteredWeight");
						citHead.ActualWeight = vehicle.SelectSingleNodeValue("ActualWeight");
						// Only the code "C" marks the vehicle commercial; any other value,
						// including a missing one, gives "N".
						citHead.ComercialVeh = (vehicle.SelectSingleNodeValue("Commercial") == "C") ? "Y" : "N";   
						citHead.HazMat = vehicle.SelectSingleNodeValue("HazardousMaterial");
						citHead.ICCDOT = vehicle.SelectSingleNodeValue("DOTNumber");
					/* 
					Commercial Data Element.
							 
						Size: 1
						Type: Character
						Codes:
						P – Passenger
						C – Commercial
					*/

					/* 
					Regarding Owner FirstName, MI, LastName and StreetAddress:
					Element cannot be NULL or contain improper types.  Returnable if Element is empty and required by State Syntax.    Size: 20 character(s)    Type: Character
					Regarding OwnerNameSuffix and OwnerStreetNumber:
					Element cannot contain improper type.    Size: 5 character(s)    Type: Character



					 */
						citHead.OwnerFirstName = vehicle.SelectSingleNodeValue("FirstName");
					    citHead.OwnerMiddleName = vehicle.SelectSingleNodeValue("MI");
						citHead.OwnerLastName = vehicle.SelectSingleNodeValue("LastName");
						citHead.OwnerNameQual = vehicle.SelectSingleNodeValue("Suffix");
					}

					// REM Court
					Troubleshoot.LogProgress(" extracting court\n");
					XmlNode court = ticket.SelectSingleNode("Court");
					if (court != null)
					{
						string courtCode = court.SelectSingleNodeValue("Code");		// ORI from Tracs files.
					
						Troubleshoot.LogProgress("   (court.Code(ORI in xml)='" + courtCode + "' ");
						// A court found by ORI wins; otherwise the department's court is used. A
						// ticket with no Court element gets no court code, date or time.
						if (!String.IsNullOrEmpty(courtCode.Trim()))
						{
							docket.CourtCode = lkpMgr.LookupCourtByORI(courtCode, string.Empty);
						}
						// default from department config by ORI is not found

						if (String.IsNullOrEmpty(docket.CourtCode.Trim()))
						{
							docket.CourtCode = _quasaLin.Depart.Court;
						}

						Troubleshoot.LogProgress("   (docket.CourtCode='" + docket.CourtCode + "' ");

						docket.CourtDate = ConvertToZalveroDate(court.SelectSingleNodeValue("CourtDate"));
						docket.CourtTime = ConvertToZalveroTime(court.SelectSingleNodeValue("CourtTime"));
					
						Troubleshoot.LogProgress("   (docket.CourtDate='" + docket.CourtDate + "' ");
						Troubleshoot.LogProgress("   (docket.CourtTime='" + docket.CourtTime + "' ");

						// ZALVERO C43 does not have a Return By Mail in Citation for TX (#A1836)
						// receives & imports "ReturnByMail" and "PlaceOfHearing", which are not documented as valid XML elements 
						// in the latest TRACS XSD (current ver 1.2.3 - 1/16/2014)
						citHead.PayOption = (court.SelectSingleNodeValue("ReturnByMail") == "1") ? "M" : "";
					}

					// REM Violation
					Troubleshoot.LogProgress(" extracting violation\n");
					XmlNode violationNode = ticket.SelectSingleNode("Violation");
					if(violationNode != null)
					{
						// ViolationDate supplies both date and time. An unparsable or missing
						// value becomes an empty string, which ImportECitation then rejects as a
						// missing violation or issued date.
						citHead.ViolationDate = ConvertToZalveroDate(violationNode.SelectSingleNodeValue("ViolationDate"));
						citHead.ViolationTime = ConvertToZalveroTime(violationNode.SelectSingleNodeValue("ViolationDate"));

						// REM NY requirement: citation date == violation date.
						citHead.CitationDate = ConvertToZalveroDate(violationNode.SelectSingleNodeValue("ViolationDate"));
						citHead.CitationTime = ConvertToZalveroTime(violationNode.SelectSingleNodeValue("ViolationDate"));
						citDet.Chapter = violationNode.SelectSingleNodeValue("TypeOfLaw");

						string dcjsCodeString = violationNode.SelectSingleNodeValue("ViolationCharged");
						Troubleshoot.LogProgress(" extracting violation text to law fields\n");

						string chapter = string.Empty;
						string section = string.Empty;
						string lawClass = string.Empty;
						string category = string.Empty;
						string degree = string.Empty;
						GetLawFieldsFromDCJSCode(dcjsCodeString, out chapter, out section, out lawClass, out category, out degree);
						citDet.Chapter = chapter;
						citDet.Section = section;
						citDet.OffenseClass = lawClass;
						// When the law code gives no category or degree, "V" and "0" are stored.
						citDet.FelonyMisdomenor = (!String.IsNullOrEmpty(category))? category : "V";		// +
						citDet.OffenseDegree = (!String.IsNullOrEmpty(degree)) ? degree : "0";				// +
						citDet.CriminalCivil = "C";
						citDet.CdlYN = "N";

						// REM NY Javascript default (client can change this in the importer config).
						citDet.IBRcode = "99";

						Troubleshoot.LogProgress(" extracting violation DriverLicShown...\n");

						citHead.PhotoLicenseShown = (violationNode.SelectSingleNodeValue("DriverLicShown") == "1") ? "Y" : "N";

						/* 
						Description Data Element.
							   
							Size: 255 character(s)    
							Type: Any
                    		TRACS requirement:  
							*For Speed violations,  Speed Violation shall be the first words of the Description. 
							*For Accident violations,  Accident Violation shall be the first words of the Description.
							*For Violations with INJURY, INJURY shall be the second but last word of the Description. 
							*For Violations with FATALITY, FATALITY shall be the second but last word of the Description. 
					
						State Code: If left empty, the Description will be used by the rendering software to identify the violation. 
					                Note:  If an Eft Code is associated, the Eft Descriptio may be used instead of the Description provided. 
								
								If State Code is empty and L-DCJS is populated, the Description field should be used to lookup the information before sending.
					
					
						*/
						citDet.Desc = violationNode.SelectSingleNodeValue("ViolationDescription");
						// This replaces the section built from ViolationCharged above. Class,
						// category and degree still come from that code.
						citDet.Section = violationNode.SelectSingleNodeValue("LawSection");
	
						citHead.ActualSpeed = violationNode.SelectSingleNodeValue("ActualSpeed");
						citHead.SpeedingMPH = violationNode.SelectSingleNodeValue("ActualSpeed");
						citHead.InMPHZone = violationNode.SelectSingleNodeValue("ZoneSpeed");
						citHead.RoadType = violationNode.SelectSingleNodeValue("HighwayTypeCode");
						Troubleshoot.LogProgress("   (violation.ArrestTypeCode='" + violationNode.SelectSingleNodeValue("ArrestTypeCode") + "' ");
						citHead.ArrestTypeCode = violationNode.SelectSingleNodeValue("ArrestTypeCode");

						Troubleshoot.LogProgress(" extracting PlaceOfOccurance\n");
						string addrIntersStr = violationNode.SelectSingleNodeValue("PlaceOfOccurance");
						bool exactGeoMatch = false;
						citHead.Jur = _quasaLin.Depart.Jur;

						/*
						 * LocationOfOffense Data Element. 

						 NOTE:  If LocationOfOffense is an Intersection, the data element should be populated in format < Intersection A > and < Intersection B >.  If LocationOfOffense is a Street Segment , the data element should be populated in format < Start Street > and < End Street >.  The software should first look for " and " (space and space) in the Element, and only if not found look for "&amp;".  If this is an Intersection of two streets with a service road, the format should still be in format <Intersection A> and <Intersection B>.

						 */

						// REM Parse out street number, street name, and street suffix
						//	 where street suffix is a valid suffix.
						//	 Example: 3432 North MacArthur Blvd
						addrOrIntersectionArray = iaop.Parse(addrIntersStr);
						// The address counts as an exact match only when its first street resolves
						// to a jurisdiction within the department's Jur.
						if(addrOrIntersectionArray.Length != 0 && !string.IsNullOrEmpty(_dbHelper.GetGEOField(citHead.Jur, addrOrIntersectionArray[0].StreetPreDir, addrOrIntersectionArray[0].StreetName, addrOrIntersectionArray[0].StreetSuf, addrOrIntersectionArray[0].StreetPostDir, string.Empty, "Jurisdiction")))
						{
							exactGeoMatch = true;
							citHead.StreetNum = addrOrIntersectionArray[0].StreetNum;
							citHead.StreetName = addrOrIntersectionArray[0].StreetName;

							//Examples:  
							//node named '<StreetSuffix>' --> content = levelOrHwy = RESD
							//node named '<StreetSuffix>' --> content = multipleSuffixes[0] = LN
							//node named '<StreetSufix>' --> content = multipleSuffixes[1] = RD
							citHead.StreetSuf = addrOrIntersectionArray[0].StreetSuf;
							citHdExt.StreetPreDir = addrOrIntersectionArray[0].StreetPreDir;
							citHdExt.StreetPostDir = addrOrIntersectionArray[0].StreetPostDir;
							
							citHead.Zone = _dbHelper.GetGEOField(citHead.Jur, addrOrIntersectionArray[0].StreetPreDir, addrOrIntersectionArray[0].StreetName, addrOrIntersectionArray[0].StreetSuf, addrOrIntersectionArray[0].StreetPostDir, "P", "ZoneorDistrict", addrOrIntersectionArray[0].StreetNum);
						}

						// REM Intersection semantics: intersectArray[1] contains more street info that we'd like to use.
						//	 exactMatch is if intersectArray[0] is a street and a sufix.
						if(addrOrIntersectionArray.Length > 1)
						{
							if (exactGeoMatch)
							{
								// If the subsequent clauses are not made conditional, startRoad will be overwritten by subsequent calls.
								//  Ex: Oak St and <cross street besides Oak St> and 3rd Ave
								//      In the above case, Oak will be put into start road, but 3rd Ave will overwrite it and be saved
								//      into start road field, although it looks like a typo, upstream application is relying on this.
								// Thus, I added all conditional and citHeadData.Zone clauses

								if (string.IsNullOrEmpty(_dbHelper.GetGEOField(citHead.Jur, addrOrIntersectionArray[1].StreetPreDir, addrOrIntersectionArray[1].StreetName, addrOrIntersectionArray[1].StreetSuf, addrOrIntersectionArray[1].StreetPostDir, string.Empty, "Jurisdiction")))
								{
									exactGeoMatch = false;
								}
								else
								{
									//Example:  Marshall Ave and Ahbe Dr
									//node named '<StreetNumber>' --> content = ""
									//node named '<StreetName>' --> content = Ahbe
									//node named '<StreetSuffix>' --> content = levelOrHwy = DR
									citHead.IntersectStreetNum = addrOrIntersectionArray[1].StreetNum;
									citHead.IntersectStreetName = addrOrIntersectionArray[1].StreetName;
									citHead.IntersectStreetSuf = addrOrIntersectionArray[1].StreetSuf;
									citHdExt.IntersectStreetPreDir = addrOrIntersectionArray[1].StreetPreDir;
									citHdExt.IntersectStreetPostDir = addrOrIntersectionArray[1].StreetPostDir;
									if (citHead.Zone.Trim() == "")
									{
										citHead.Zone = _dbHelper.GetGEOField(citHead.Jur, addrOrIntersectionArray[1].StreetPreDir, addrOrIntersectionArray[1].StreetName, addrOrIntersectionArray[1].StreetSuf, addrOrIntersectionArray[1].StreetPostDir, "P", "ZoneorDistrict", addrOrIntersectionArray[1].StreetNum);
									}
								}
								if (citHead.Zone.Trim() == "")
								{
									citHead.Zone = _dbHelper.GetGEOIntersectionField(citHead.Jur, 
										addrOrIntersectionArray[0].StreetPreDir, addrOrIntersectionArray[0].StreetName, addrOrIntersectionArray[0].StreetSuf, addrOrIntersectionArray[0].StreetPostDir,
										"P", "ZoneorDistrict", addrOrIntersectionArray[1].StreetPreDir, addrOrIntersectionArray[1].StreetName, addrOrIntersectionArray[1].StreetSuf, addrOrIntersectionArray[1].StreetPostDir);
								}
							}
						}

						// Locations without an exact geo match keep the raw text with a "* "
						// prefix, e.g. "* Main St and Oak Ave".
						citHead.Location = ((exactGeoMatch == true) ? "" : "* ") + addrIntersStr;

						Troubleshoot.LogProgress(" extracting city...\n");
						// City, State and Zip for the location are never read from the ticket XML;
						// a blank value takes the department's value.
						if (citHead.City.Trim() == "")
						{
							citHead.City = _quasaLin.Depart.City;
						}
						if (citHead.State.Trim() == "")
						{
							citHead.State = _quasaLin.Depart.State;
						}
						if (citHead.Zip.Trim() == "")
						{
							citHead.Zip = _quasaLin.Depart.Zip;
						}
					}
				}
				success = true;
			}
			catch(Exception e)
			{
				Troubleshoot.LogProgress(" data extraction error!\n" + e.Message + "\n" + e.StackTrace);
				errorMessage = "Invalid import file data content.   Details: (" + e.Message + ")";
				success = false;
			}
			Troubleshoot.LogProgress(" DONE TracsTicketXmlToPerformTables()\n");
			return success; 
		}

		#region NY-specific processing

		/// <summary>
		/// Splits a law code into its fields. The first three characters are the chapter. The rest
		/// is split on runs of whitespace into section, an optional subsection, and a
		/// class/category/degree string taken one character each. Example: "VTL0375 02 ABC" gives
		/// chapter "VTL", section "375.2", class "A", category "B", degree "C". Codes shorter than
		/// three characters, or with only one item after the chapter, throw.
		/// </summary>
		public void GetLawFieldsFromDCJSCode(string dcjsCode, out string chapter, out string section, out string lawClass, out string category, out string degree)
		{
			chapter = string.Empty;
			section = string.Empty;
			lawClass = string.Empty;
			category = string.Empty;
			degree = string.Empty;
			string[] splitCodes = null;
			string classCategoryDegree = string.Empty;
			int articleNumber = 0;
			// lastStep is a checkpoint label, not a source line. It is put in the exception
			// message to show how far parsing got.
			string lastStep = "0";	// for exception diagnostics.

			try
			{
				// modified to be more flexible with input format
				// REM The Perform code format is as follows:
				//	<chapter>	3 characters
				//	[+ 6 blanks ???]
				//	+ 1 space
				//	<law_byte_1_and_2> 7 chars
				//	[+ 1 blanks ???]
				//	<law_byte_3_4_6> 7 chars
				//	[+ 11 blanks ???]

				chapter = dcjsCode.Substring(0, 3);		// 3
				dcjsCode = dcjsCode.Substring(3);
				lastStep = "2";
				
				// REM Convert all consecutive whitespace sequences into single spaces,
				//	normalizing variable length sequences to be split by a single space.
				dcjsCode = Regex.Replace(dcjsCode, @"\s+", " ");	// makes it simple and flexible;
				
				splitCodes = dcjsCode.Split(' ');
				lastStep = "4";
				
				section = splitCodes[0];
				lastStep = "5";
				
				// REM For TX: if there are at least 3 items in the DCJSCode,
				//	use 1st item as section, second as subsection, and remainer as class+category+degree

				if(splitCodes.Length > 2)
				{
						subSection = splitCodes[1];
						classCategoryDegree = splitCodes[2];
				}
				else 
				{
					// With only two items, the second item is class/category/degree and no
					// subsection is read from the code.
					classCategoryDegree = splitCodes[1];
				}
				lastStep = "9";
				
				// REM If there are at least 5 items in the DCJSCode (before processing)
				//	separate the remaining items into class, category and degree.
				if(classCategoryDegree.Length > 0)
				{
					lawClass = classCategoryDegree.Substring(0, 1);
				}
				if(classCategoryDegree.Length > 1)
				{
					category = classCategoryDegree.Substring(1, 1);
				}
				if(classCategoryDegree.Length > 2)
				{
					degree = classCategoryDegree.Substring(2, 1);
				}
				lastStep = "15";
				
				switch (chapter)
				{
					case "PL ":
					case "REG":
					case "TAX":
						// Penal Law, Tax Law, Regulation 
						break;
					case "TL ":
						// Transportation Law
						// " 'TL','REG','PL ','TAX"   where rmsinst.ncicattr LIKE '%NYS%'", "TL" + section + cat + severity

						if(section == "014-F")
						{
							section = "14-F";
						}
						// TL subsections lose one leading zero, reversing the zero GetDCJSCode
						// adds.
						if(subSection.StartsWith("0"))
						{
							subSection = subSection.Substring(1);
						}
						break;
					case "VTL":
						// Vehicle and Traffic Law (VTL) - as well as VTl tree for law
						lastStep = "20";
						numericArticle = GetNumericPreceders(section.Substring(1));
						if(numericArticle.Trim() != "")
						{
							int.TryParse(numericArticle, out articleNumber);
						}
						lastStep = "22";
						// This undoes the leading "0" that GetDCJSCode adds to VTL articles:
						// "0375" becomes "375" and "03750" becomes "3750". Only digits after the
						// first character are counted, and a section with none there also loses
						// its first character.
						if(articleNumber < 1000 || (numericArticle == "3750"))
						{
							section = section.Substring(1);
						}
						lastStep = "24";
						if(subSection.Trim() != "")
						{
							// "2-AA" is the form GetDCJSCode writes for 1192.2-A, so it is read
							// back as "2-A".
							if(subSection.Trim() == "2-AA")
							{
								subSection = "2-A";
							}
							else if(subSection.Substring(0, 1) == "0")
							{
								// Special Case:
								// 1180.A 
								// 1230.A 
								// 1208.A
								// subsec is not supposed to be as they are; they are supposed to be '<article>.A'
								lastStep = "28";
								subSection = subSection.Substring(1);
							}
						}
						break;
				}
				lastStep = "30";
				// The subsection is joined to the section with a dot, e.g. "375" and "2" give
				// "375.2".
				if(subSection.Trim() != "")
				{
					section = section + "." + subSection;
				}
			}
			catch(Exception ex)
			{
				throw new Exception("Invalid import file law code format. (line " + lastStep + ")", ex);
			}
		}

		/// <summary>
		/// Builds a law code string in the shape GetLawFieldsFromDCJSCode reads back: chapter,
		/// article, subsection, then class, category and degree. Example: chapter "TAX", section
		/// "100.2", class "A", category "B", degree "C" gives "TAX100 2 ABC", which parses back to
		/// section "100.2".
		/// </summary>
		public string GetDCJSCode(string chapter, string section, string lawClass, string category, string degree)
		{
			string articleStr = string.Empty;
			string article = string.Empty;
			string[] parts = null;
			int articleNumber = 0;

			string output;
			try
			{
				// Padding makes "TL" and "PL" match the three-character cases "TL " and "PL "
				// below.
				articleStr = chapter.PadRight(3);

				// REM Pull the section field apart into section/subsection pieces.
				originalSection = section;
				parts = section.Split('.');
				section = "";
				// The section is split on dots into article, section and subsection, e.g. "375.2"
				// gives article "375" and section "2". A third piece, if present, becomes the
				// subsection.
				if(parts.GetUpperBound(0) > 1)
				{
					subSection = parts[2].Trim();
				}
				if(parts.GetUpperBound(0) > 0)
				{
					section = parts[1].Trim();
				}
				if(parts.GetUpperBound(0) >= 0)
				{
					article = parts[0].Trim();
				}

				// Apply the law code format for this particular state (NY).
				switch(articleStr)
				{
					case "PL ":
					case "REG":
						// Penal Law, Regulation 
						break;
					// For TAX, TL and VTL the second piece moves to the subsection, so the final
					// string carries only the article before the subsection.
					case "TAX":
						// Tax Law
						subSection = section;
						section = "";
						break;
					case "TL ":
						// Transportation Law
						if(article == "14-F")
						{
							// TL article "14-F" is written as "014-F", the form the parser turns
							// back into "14-F".
							article = "0" + article;
						}
						subSection = section;
						section = "";
						// These two TL sections keep their subsection without a leading zero.
						switch (originalSection)
						{
							case "140.2DII":
							case "140.2DVA":
								// special case - don't add leading zero to section (but add trailing zero).
								break;
							default:
								if(subSection != "")
								{   
									subSection = "0" + subSection;
								}
								break;
						}
						break;
					case "VTL":
						// Vehicle and Traffic Law (VTL) - as well as VTl tree for law
						numericArticle = GetNumericPreceders(article);
						if (numericArticle.Trim() != "")
						{
							Int32.TryParse(numericArticle, out articleNumber);
						}
						// VTL articles whose digits are under 1000, or exactly 3750, get a leading
						// "0": "375" becomes "0375".
						if(articleNumber < 1000 || (numericArticle == "3750"))
						{
							article = "0" + article;
						}

						subSection = section;
						section = "";
						switch (originalSection)
						{
							case "306.C":
							case "509-J.C":	
							case "605.B":	
							case "1110.A":	
							case "1111.E":	
							case "1113.A":	
							case "1113.B":	
							case "1114.A":	
							case "1114.B":	
							case "1115.A":	
							case "1120.A":	
							case "1120.B":	
							case "1120.C":	
							case "1122.A":	
							case "1122.B":	
							case "1123.B":	
							case "1126.A":	
							case "1127.A":	
							case "1127.B":	
							case "1128.A":	
							case "1128.B":	
							case "1128.C":	
							case "1129.A":	
							case "1129.B":	
							case "1129.C":	
							case "1140.A":	
							case "1140.B":	
							case "1142.A":	
							case "1142.B":	
							case "1144.A":	
							case "1151.A":	
							case "1151.B":
							case "1151.C":	
							case "1152.A":	
							case "1152.B":	
							case "1152.C":	
							case "1153.A":	
							case "1153.B":	
							case "1156.A":	
							case "1156.B":	
							case "1157.A":	
							case "1157.B":	
							case "1157.C":	
							case "1160.A":	
							case "1160.B":	
							case "1160.C":	
							case "1160.D":	
							case "1160.E":	
							case "1163.A":	
							case "1163.B":	
							case "1163.C":	
							case "1163.D":	
							case "1164.B":	
							case "1166.A":	
							case "1166.B":	
							case "1166.C":	
							case "1170.A":	
							case "1170.B":	
							case "1171.A":	
							case "1171.C":	
							case "1172.A":	
							case "1172.B":	
							case "1174.A":	
							case "1174.B":	
							case "1176.C":	
							case "1180.A":	
							case "1180.B":	
							case "1180.C":	
							case "1180.D":	
							case "1180.E":	
							case "1180.F":	
							case "1180.G":	
							case "1181.A":	
							case "1181.B":	
							case "1192.A":	
							case "1201.A":	
							case "1210.A":	
							case "1210.C":	
							case "1211.A":	
							case "1211.B":	
							case "1211.C":	
							case "1213.A":	
							case "1213.B":	
							case "1215.A":	
							case "1215.U":	
							case "1217.F":	
							case "1217.I":	
							case "1217.P":	
							case "1219.A":	
							case "1219.B":	
							case "1219.C":	
							case "1220.A":	
							case "1229A.A":
							case "1229-A.B":
							case "1230.A":	
							case "1232.A":	
							case "1232.B":	
							case "1234.A":	
							case "1234.B":	
							case "1234.C":	
							case "1236.A":	
							case "1236.B":	
							case "1236.C":	
							case "1236.D":	
							case "1236.E":	
							case "1251.A":	
							case "1251.B":	
							case "1251.C":	
							case "1251.D":	
							case "1252.A":	
							case "1252.B":	
							case "1252.C":	
							case "1252.D":	
							case "1262.A":	
							case "1262.B":	
							case "1262.C":	
							case "1680.D":	
							case "2112.B":	
							case "2114.B":	
							case "2119.A":	
							case "2125.C":	
							case "2129.A":	
							case "2129.B":	
							case "2129.C":
								subSection = "0" + subSection;
								break;
							// The parser maps "2-AA" back to "2-A".
							case "1192.2-A":
									subSection = "2-AA";
									break;
							case "301.C1A":
							case "375.2A1":
							case "375.2A3":
							case "375.2A4":
							case "3750.1E":
							case "3750.1T":
							case "377.1L":
							case "377.1S":
							case "381.1AB":
							case "381.1AE":
							case "401.7E2":
							case "401.7FB":
							case "403.1R":
							case "511.2AA":   
								break;
							// These labels share the default body, so they behave exactly like any
							// unlisted section.
							case "1192.2-AB":
							case "1192.4-A":
							case "1198.7B":
							case "1198.9A":
							case "1198.9B":
							case "1198.9C":
							case "1198.9D":
							case "2404.1A":
							case "2404.1B":
							case "2404.1C":
							case "2404.1D":
							case "2404.1E":
							case "2404.1F":
							case "2404.1G":
							case "2404.1H":
							case "2404.2A":
							case "2404.2B":
							case "2406.1A":
							case "2406.1B":
							case "2406.1C":
							case "2406.1D":
							case "2406.1E":
							case "2406.3A":
							case "2406.3B":
							case "2406.3C":
							default:
								// REM Add '0' to sub-section for sections starting with numbers.
								numericSubSection = GetNumericPreceders(subSection);
								if(numericSubSection != "")
								{
									Int32.TryParse(numericSubSection, out articleNumber);
									if((subSection[0] > 47) && (subSection[0] < 58))
									{
										subSection = "0" + subSection;
									}
								}
								break;
						}
						break;
				}

				// REM Build final law string.
				if(section != "")
				{
					articleSection = article + "." + section;
				}
				else
				{
					articleSection = article;
				}
				
				// REM Pad law string to 9 characters.
				articleSection = articleSection.PadRight(9);	// TX had section.PadRight(8);
				// REM Pad subsection string to 6 characters.
				subSection = subSection.PadRight(6);
				
				// REM Final law string.
				output = articleStr + articleSection + subSection + lawClass + category + degree;

				// Collapsing whitespace leaves only single spaces between the padded pieces, so
				// the 9- and 6-character widths do not survive in the result.
				output = Regex.Replace(output, @"\s+", " ");	// need to convert any long blocks of space into only 1 blank?
			}
			catch(Exception ex)
			{
				throw new Exception("Unable to build law code string.", ex);
			}
			
			return output;
		}

		#endregion

		#region Utilities

		/// <summary>
		/// Helper for law-case tree algorithm
		/// </summary>
		private string GetNumericPreceders(string inputValue)
		{
			string outputValue = string.Empty;
			try
			{
				if(inputValue.Trim() == "")
				{
					outputValue = "";
				}
				else
				{
					// Collects every ASCII digit wherever it appears, not only leading ones:
					// "1229-A" gives "1229" and "2A1" gives "21". Characters outside ASCII encode
					// as '?' and are dropped.
					byte[] ascii = ASCIIEncoding.ASCII.GetBytes(inputValue);
					foreach(byte s in ascii)
					{
						if(s >= 48 && s <= 57) //0-9 digits
						{
							outputValue += Convert.ToChar(s).ToString();
						}
					}
				}
				return outputValue;
			}
			catch(Exception ex)
			{
				throw new Exception("GetNumericPreceders", ex);
			}
		}

		private string ConvertToZalveroDate(string dateString)
		{
			string value;
			try
			{
				// DateTime.Parse uses the current culture. Any failure, including a null input,
				// yields an empty string instead of an exception.
				DateTime thisDateTime = DateTime.Parse(dateString.Trim());
				value = string.Format("{0:yyyyMMdd}", thisDateTime);
			}
			catch
			{
				value = string.Empty;
			}
			return value;
		}

		private string ConvertToZalveroTime(string timeString)
		{
			string value;
			try
			{
				// A value with no time part parses as midnight and yields "0000", not an empty
				// string.
				DateTime thisDateTime = DateTime.Parse(timeString.Trim());
				value = string.Format("{0:HHmm}", thisDateTime);
			}
			catch
			{
				value = string.Empty;
			}
			return value;
		}

		/// <summary>
		/// Determines existence of officer user id
		/// </summary>
		/// <param name="userId">ID to check</param>
		/// <returns></returns>
		private bool FFCodesIDExists(string userId)
		{
			bool success = false;
			// Opens the FFCODES file on every call and looks the ID up on key 0.
			using (FFCodesDALC ffCodesDALC = new FFCodesDALC(_quasaLin.DataFilePath("FFCODES"),
					" ", true))
			{
				var tmp = new FFCodes();
				tmp.ID = userId;
				success = ffCodesDALC.Exists(ref tmp, 0);
			}
			return success;
		}

		#endregion
		#endregion // ECITATION import

		/// <summary>
		/// Thrown for expected rejections of a ticket. ImportECitation passes its Message through
		/// as is, without the prefix and stack trace it adds to other exceptions, which keeps the
		/// duplicate wording intact for ImportFile.
		/// </summary>
		public class ImportECitationException : Exception
		{
			public ImportECitationException(string message) : base(message)
			{

			}
		}
	}

}
