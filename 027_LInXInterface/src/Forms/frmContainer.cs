using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;
using SelsaNia;
using DranoRo;
using ZalveroRecordObjectsCmn;
using ZalveroRecordObjectsRms;
using EllaVio;
using LInX_Interface.CustomControls;
using Coplink_Interface.Enums;
using LInX_Interface.Properties;
using LInX_Interface.Utility;
using ZalveroTraceWriter = Coplink_Interface.Utility.ZalveroTraceWriter;
using ZalveroXmlConversion = Coplink_Interface.Utility.ZalveroXmlConversion;
using ZalveroDepartmentFile = Coplink_Interface.Utility.ZalveroDepartmentFile;
using CaseType = Coplink_Interface.Enums.CaseType;
using Login = Coplink_Interface.Forms.Login;
using LicenseManager = QuaveVik.Zalvero.Business.Common.LicenseManager;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;

namespace LInX_Interface.Forms
{
	/// <summary>
	/// Main form that repositions depending on the functionality being displayed.
	/// </summary>
	/// <remarks></remarks>
	public partial class frmContainer : Form
	{
		#region "Private Variables"

		/// <summary>
		/// Written on the UI thread and read by the worker loop and Wait. Clearing it is the only
		/// stop signal.
		/// </summary>
		private bool m_pollingEnabled;
		/// <summary>
		/// While true, the form refuses to close.
		/// </summary>
		private bool m_startedOn;
		private ZalveroTraceWriter m_localTraceWriter;
		private BackgroundWorker m_exportManagerBackgroundThread;
		/// <summary>
		/// Set by StartService from the parsed HistoricalEndDate.
		/// </summary>
		private int HistoricalEndDateValue;

		private XslCompiledTransform m_compiledXslt = null;
		private const string m_xsltFolderToken = "[XSLT_FOLDER]";
		private ZalveroXmlConversion m_xmlConversion;
		private static ZalveroSettings m_zalveroSettings = new ZalveroSettings();
		/// <summary>
		/// Parsed to a short and passed to the export call for every case.
		/// </summary>
		private string m_submissionType = "14";
		private string m_logFilePath = string.Empty;
		private string m_logFileName = string.Empty;
		private string m_localLogFilePath = string.Empty;
		private string m_userName = string.Empty;
		private string m_caseNumber = string.Empty;
		private string m_zipFileName = string.Empty;

		/// <summary>
		/// Contains a list of cases included in the zipfile currently being processed.
		/// </summary>
		/// <remarks>The list contains serialized data of the caseNumber + "|" + submissionID (in case both the CAD and RMS exports
		/// have been activated, it is possible to have duplicate case numbers in the same zipfile
		/// </remarks>
		private ArrayList m_zipFileContents = new ArrayList();

		/// <summary>
		/// External folder where the .xslt files are located.
		/// </summary>
		/// <remarks></remarks>
		private string m_xsltFolder = string.Empty;

		/// <summary>
		/// List of licensed agencies for this vendor if multi agency xlinx is activated.
		/// </summary>
		/// <remarks></remarks>
		private Dictionary<string, bool> m_licensedAgencies = new Dictionary<string, bool>();

		/// <summary>
		/// Poller to interact with Interface Monitor
		/// </summary>
		/// <remarks></remarks>
		private InterfacePoller _interfacePoller = null;
		/// <summary>
		/// Null when RECORDS.EXE was not found under the RMS path.
		/// </summary>
		private QuasaLin _quasaLin = null;

		/// <summary>
		/// If the department file has CENTRALPOLICEDB = Y or CENTRALDISPDB = Y, then get the list of
		/// licensed agencies from agency.btr so the error warning message can be configured.
		/// </summary>
		/// <remarks></remarks>
		private bool m_multiAgencyIsActivated = false;
		#endregion

		#region "Events"

		private event ForceStopServiceEventHandler ForceStopService;

		private delegate void ForceStopServiceEventHandler();
		protected void OnForceStopService()
		{
			StopService(string.Empty);
		}

		private delegate void WriteToLogFileEventHandler(TraceEventType messageType, string messageText, string logFilePath, string m_logFileName);

		private event ExportManagerDoneEventHandler ExportManagerDone;

		private delegate void ExportManagerDoneEventHandler();
		/// <summary>
		/// A polling run leaves m_caseNumber empty, so its worker ending does not reset the
		/// buttons. Only a single-case run stops itself here.
		/// </summary>
		protected void OnExportManagerDone()
		{
			if (!string.IsNullOrEmpty(m_caseNumber)) {
				// when single case, fire it off
				StopService(m_caseNumber);
			}
		}

		private delegate void ClearListEventHandler(ListView listView);

		private delegate void ClearTextBoxEventHandler(TextBox textBox);

		private delegate void WriteToListEventHandler(ListView listView, TraceEventType messageType, string messageText);

		private event EnableDisableAnimationEventHandler EnableDisableAnimation;

		private delegate void EnableDisableAnimationEventHandler(PictureBox pictureBox, bool enable);
		/// <summary>
		/// Must run on the UI thread, so callers reach it through Invoke.
		/// </summary>
		private void OnEnableDisableAnimation(PictureBox pictureBox, bool enable)
		{
			pictureBox.Enabled = enable;
			pictureBox.Visible = enable;
			pictureBox.Refresh();
		}

		#endregion

		#region "Private Methods"

		private void ClearList(ListView listView)
		{
			listView.Items.Clear();
		}

		private void ClearMessages()
		{
			// Called from the worker thread, so the list is cleared through Invoke.
			object[] orgArguments = {
				this.usrActivityMessages1.lvwActivityMessages
			};

			// Invoke method to clear the form's activity messages.
			this.Invoke(new ClearListEventHandler(ClearList), orgArguments);
		}

		private void ClearTextBox(TextBox textBox)
		{
			textBox.Text = string.Empty;
		}

		private void ClearSingleCaseTextBox()
		{
			// Called from the worker thread, so the text box is cleared through Invoke.
			object[] orgArguments = {
				this.usrSecureFTPUpload1.CaseNumberTextBox
			};

			// Invoke method to clear the single case text box.
			this.Invoke(new ClearTextBoxEventHandler(ClearTextBox), orgArguments);
		}
		#endregion

		#region "Constructors / Destructors"
		#endregion

		[DllImport("User32.dll")]
		private static extern short GetAsyncKeyState(Keys vKey);
		#region New

		/// <summary>
		/// Initializes a new class.
		/// </summary>
		/// <remarks></remarks>
		public frmContainer()
		{
			// Without a department record the process ends before any control is built.
			if (m_zalveroSettings.Depart == null) {
				Environment.Exit(0);
			}
			//  This call is required by the Windows Form Designer.
			InitializeComponent();

			string rmsPath = Settings.Default.RMSPath;
			if (!rmsPath.EndsWith("\\")) {
				rmsPath += "\\";
			}
			// The interface poller exists only when RECORDS.EXE is found under the RMS path.
			// Otherwise _interfacePoller stays null, and every status report checks for that.
			if (!string.IsNullOrEmpty(rmsPath) && File.Exists(rmsPath + "RECORDS.EXE")) {
				_quasaLin = new QuasaLin(rmsPath);
				_interfacePoller = new InterfacePoller(_quasaLin);
				_interfacePoller.InterfaceType = enInterfaceType.enitLinx;

				using (var assemblyInfo = new AssemblyInfo(Assembly.GetExecutingAssembly())) {
					_interfacePoller.InterfaceVersion = assemblyInfo.FileVersion;
				}

				// Stopped is reported before the timer starts, so the monitor never sees a running
				// state before the service starts.
				_interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Stopped);
				_interfacePoller.StartTimer();
			}

			// activate error warning message
			if (m_zalveroSettings.Depart.CentralDispDBYN.Trim() == "Y" || m_zalveroSettings.Depart.CentralPoliceDBYN == "Y") {
				m_multiAgencyIsActivated = true;
				LoadLicensedAgencies();
			} else {
				m_multiAgencyIsActivated = false;
			}

			EnableDisableAnimation += OnEnableDisableAnimation;
			ExportManagerDone += OnExportManagerDone;
			ForceStopService += OnForceStopService;
			this.usrSecureFTPUpload1.UploadSingleCase += OnSecureFTPUploadSingleCase;
			this.usrSecureFTPUpload1.SecureFTPXMLUploadProgress += OnSecureFTPXMLUploadProgress;
			this.usrSecureFTPUpload1.SecureFTPZipUploadProgress += OnSecureFTPZipUploadProgress;
		}

		~frmContainer()
		{
			// The finalizer runs on the finalizer thread. It only reports Shutdown and releases
			// the converter.
			if (_interfacePoller != null)
				_interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Shutdown);

			if ((m_xmlConversion != null)) {
				m_xmlConversion.CompleteForFTP -= OnXmlConversionCompleteForFTP;
				m_xmlConversion.XmlConversionError -= OnXmlConversionError;
				m_xmlConversion.Dispose();
			}
		}
		#endregion

		#region "Create Import / Export Directories"

		/// <summary>
		/// Creates sub folders off the main directory to handle processing.
		/// </summary>
		/// <remarks></remarks>
		private void CreateSystemFolders()
		{
			try {
				//main log dir
				if (!Directory.Exists(Settings.Default.LogPath)) {
					Directory.CreateDirectory(Settings.Default.LogPath);
				}

				// export dir
				if (!Directory.Exists(usrConfiguration1.ExportPath)) {
					Directory.CreateDirectory(usrConfiguration1.ExportPath);
				}

				// imcgeneric
				if (!Directory.Exists(usrConfiguration1.ZALVEROGenericSourcePath)) {
					Directory.CreateDirectory(usrConfiguration1.ZALVEROGenericSourcePath);
				}

				// customer xml destination
				if (!Directory.Exists(usrConfiguration1.DestinationPath)) {
					Directory.CreateDirectory(usrConfiguration1.DestinationPath);
				}
			} catch (Exception ex) {
				LogMessages(TraceEventType.Error, ex.ToString());
			}
		}

		#endregion

		#region "Polling Related Methods"

		/// <summary>
		/// Determines if a given date falls between two other dates.
		/// </summary>
		/// <param name="startDate">The low end of the date comparison.</param>
		/// <param name="endDate">The high end of the date comparison.</param>
		/// <param name="checkDate">The date being evaluated.</param>
		/// <returns></returns>
		private static bool IsDateBetween(DateTime startDate, DateTime endDate, DateTime checkDate)
		{
			// Inclusive at both ends.
			return ((checkDate.CompareTo(startDate) >= 0) && (checkDate.CompareTo(endDate) <= 0));
		}

		/// <summary>
		/// Should this program pause for a specified amount of milliseconds, waiting for certain events to occur?
		/// </summary>
		/// <param name="milliSeconds">The polling milliseconds dependent for wait time based on the config value.</param>
		/// <remarks></remarks>
		private void Wait(double milliSeconds)
		{
			// Busy waits in 1 ms steps and ends early as soon as m_pollingEnabled goes false, so
			// Stop does not wait out a long interval.
			DateTime pollTime = DateTime.Now.AddMilliseconds(milliSeconds);
			LogMessages(TraceEventType.Verbose, "Next poll cycle will begin " + pollTime);
			long ctr = 0;
			while ((DateTime.Now < pollTime)) {
				ctr += 1;
				// Allow for the Stop Service button to be pressed by the user.
				if (!m_pollingEnabled) {
					break;
				}
				Thread.Sleep(1);
				Application.DoEvents();

				//'Every 10th iteration through this loop, slow it down.
				if (ctr%10 == 0) {
					ctr = 0;
					//'Allow a 1 millisecond window after every 10 loops.
					Thread.Sleep(1);
				}
			}
		}
		#endregion

		#region "File System Methods"

		/// <summary>
		/// Writes a single case busrecord XML file to the external source folder.
		/// </summary>
		/// <param name="fullFileName">The path and file location for the source xml file.</param>
		/// <param name="fileData">The contents of the source xml file.</param>
		/// <returns>True, if the method completed successfully. Otherwise, False.</returns>
		/// <remarks></remarks>
		private static bool CreateFile(string fullFileName, string fileData)
		{
			var returnCode = false;
			// FileMode.Create truncates an existing file. Write errors propagate to the caller,
			// and true is returned only after the write completes.
			using (StreamWriter w = new StreamWriter(new FileStream(fullFileName, FileMode.Create))) {
				// write current current cad busrecord file to import folder
				w.Write(fileData);
				returnCode = true;
			}
			return returnCode;
		}
		#endregion

		#region "Conversion Methods"

		/// <summary>
		/// Returns  a DateTime representation of a given date.
		/// </summary>
		/// <param name="zalveroDate"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		private static DateTime GetTimestamp(string zalveroDate)
		{
			return GetTimestamp(zalveroDate, "0000");
		}

		/// <summary>
		/// Returns  a DateTime representation of a given date and time.
		/// </summary>
		/// <param name="zalveroDate"></param>
		/// <param name="zalveroTime"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		private static DateTime GetTimestamp(string zalveroDate, string zalveroTime)
		{
			// The date is eight digits, year first. The time is HHmm or HHmmss, so "1430" gives
			// 14:30:00 and "143005" gives 14:30:05. A blank time means midnight, and a blank date
			// returns DateTime's default (year 1). A null argument throws at Trim.
			if (string.IsNullOrEmpty(zalveroTime.Trim())) {
				zalveroTime = "0000";
			}

			if (string.IsNullOrEmpty(zalveroDate.Trim())) {
				return new DateTime();
			}

			int year = int.Parse(zalveroDate.Substring(0, 4));
			int month = int.Parse(zalveroDate.Substring(4, 2));
			int day = int.Parse(zalveroDate.Substring(6, 2));

			int hour = int.Parse(zalveroTime.Substring(0, 2));
			int minute = int.Parse(zalveroTime.Substring(2, 2));
			int second = 0;
			if (zalveroTime.Length >= 6) {
				second = int.Parse(zalveroTime.Substring(4, 2));
			}
			return new DateTime(year, month, day, hour, minute, second);
		}

		/// <summary>
		/// Returns a TimeSpan representation based upon a string in the config file.
		/// </summary>
		/// <param name="caseTimeSpan">Date/Timespan string.</param>
		/// <returns></returns>
		/// <remarks></remarks>
		private static TimeSpan GetTimeSpan(string caseTimeSpan)
		{
			TimeSpan returnCode;
			// The spans are fixed lengths: MONTH is always 30 days and YEAR 365, whatever the
			// calendar says. Any other value, including null, gives one day.
			switch (caseTimeSpan) {
				case "DAY":
					returnCode = TimeSpan.FromDays(1);
					break;
				case "WEEK":
					returnCode = TimeSpan.FromDays(7);
					break;
				case "MONTH":
					returnCode = TimeSpan.FromDays(30);
					break;
				case "YEAR":
					returnCode = TimeSpan.FromDays(365);
					break;
				default:
					returnCode = TimeSpan.FromDays(1);
					break;
			}
			return returnCode;
		}
		#endregion

		#region "Zip Processing Methods"

		private void ZipFile(ArrayList zipFileContents, string zipFile, string directoryName)
		{
			//  Create the zip file using the amazing Chilkat API!
			using (var zip = new Chilkat.Zip()) {
				zip.UnlockComponent("CHILKAT_UNLOCK_CODE");
				zip.NewZip(zipFile);

				// DiscardPaths stores each entry under its file name only, at the root of the zip.
				zip.DiscardPaths = true;
				//  for each file to be included in the zip
				foreach (string contentItem in zipFileContents) {
					// The string should be of the form caseNumber + "|" + submissionID + ".xml", but there might be more than one "|" (pipe)
					// character in the caseNumber, so get the part after the last "|".
					int pipePosition = contentItem.LastIndexOf("|");
					// Example: "A|B|123" gives "123", and the file taken is directoryName\123.xml.
					string upCaseNumber = contentItem.Substring(pipePosition + 1);
					string fileToZip = directoryName + "\\" + upCaseNumber + ".xml";
					zip.AppendOneFileOrDir(fileToZip, false);
				}
				// set max compression level
				zip.SetCompressionLevel(9);
				// Source files are deleted only after the zip is written. If the write fails,
				// every XML file stays for the next attempt.
				if (zip.WriteZipAndClose()) {
					// if the zip file writes out successfully, delete the xml and import files
					foreach (string contentItem in zipFileContents) {
						// The string should be of the form caseNumber + "|" + submissionID, but there might be more than one "|" (pipe)
						// character in the caseNumber, so get the part after the last "|".
						int pipePosition = contentItem.LastIndexOf("|");
						string upCaseNumber = contentItem.Substring(pipePosition + 1);
						string xmlFile = directoryName + "\\" + upCaseNumber + ".xml";
						// Delete errors are ignored so one locked file does not stop the rest from
						// being removed.
						try {
							File.Delete(xmlFile);
						} catch {
						}

						// clean out xmlsource & export files as long as delete on 
						if (usrConfiguration1.DeleteFilesOnOff) {
							// clean out export files
							try {
								// Settings.Default.ExportPath and ZALVEROGenericSource are joined by
								// plain concatenation, so they need a trailing backslash.
								File.Delete(Settings.Default.ExportPath + upCaseNumber + ".ZALVERO");
							} catch {
							}

							// clean out zalvero generic xml files
							try {
								File.Delete(Settings.Default.ZALVEROGenericSource + upCaseNumber + ".xml");
							} catch {
							}
						}
					}
				}
			}
		}

		private static string GetGuidWithoutDashes()
		{
			// Gives 32 hexadecimal characters.
			return Guid.NewGuid().ToString().Replace("-", "");
		}
		#endregion

		#region "Processing Methods"

		/// <summary>
		/// Determines if a given number is between two other numbers.
		/// </summary>
		/// <param name="startValue"></param>
		/// <param name="endValue"></param>
		/// <param name="checkValue"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		private static bool IsNumberBetween(int startValue, int endValue, int checkValue)
		{
			// Inclusive at both ends.
			return ((checkValue.CompareTo(startValue) >= 0) && (checkValue.CompareTo(endValue) <= 0));
		}

		/// <summary>
		/// For display purposes only...Changes animation icon based upon a background process has started or finished.
		/// </summary>
		/// <param name="showAnimation">Determines if the animation icon is shown or hidden.</param>
		/// <remarks></remarks>
		private void SetProcessingAnimationDisplay(bool showAnimation)
		{
			object[] orgArguments = {
				PictureBox1,
				showAnimation
			};

			// Invoke blocks the worker until the UI thread has applied the change.
			this.Invoke(new EnableDisableAnimationEventHandler(EnableDisableAnimation.Invoke), orgArguments);
		}

		/// <summary>
		/// The method determines if the agency is is a Multi Agency or a single Agency and if it is in the licensed agencies dictionary which is
		/// loaded at the form load.
		/// </summary>
		/// <param name="troop"></param>
		/// <param name="barracks"></param>
		/// <returns>true or false</returns>
		/// <remarks></remarks>
		private bool AgencyLicensedForLinx(string troop, string barracks)
		{
			bool blnReturn = false;

			if (m_multiAgencyIsActivated) {
				// The key is troop followed by barracks with no separator, matching how
				// LoadLicensedAgencies builds it. For example, "01" and "A" give "01A".
				if (m_licensedAgencies.ContainsKey(troop + barracks)) {
					blnReturn = true;
				} else {
					blnReturn = false;
				}
			} else {
				// With multi-agency off, every agency counts as licensed.
				blnReturn = true;
			}

			return blnReturn;
		}

		/// <summary>
		/// This method will be called only if Multi Agency is activated, and it looks through the department files in the Agency File defined
		/// in LInx_Interface.exe.config file and creates a dictionary of the licensed agencies, it then maintains this list for the session.
		/// </summary>
		/// <remarks></remarks>
		private void LoadLicensedAgencies()
		{
			ENUM_FILE_MODE mode = default(ENUM_FILE_MODE);
			bool checkOpen = false;
			int clientID = 0;
			System.Int16 keyNumber = 1;
			string serialNumber = string.Empty;
			ZalveroDepartmentFile departFile;
			LicenseManager licenseManager = new LicenseManager(_quasaLin);

			try {
				Btrieve btrieveFile = new Btrieve();
				recAgency agencyRecord = new recAgency();
				object agencyObject = agencyRecord;
				btrieveFile.OpenFile(ref agencyObject, ref mode, ref checkOpen, ref clientID);

				if (btrieveFile.LastStatus == 0) {
					// Clearing the record and reading greater-or-equal on key 1 positions at the
					// first record. The loop ends on any non-zero status, including end of file.
					agencyRecord.tClearRec();
					btrieveFile.GetGreaterOrEqual(ref keyNumber);

					while ((btrieveFile.LastStatus == 0)) {
						// Only records marked "A" and "P" that have a department path are
						// examined.
						if (!string.IsNullOrWhiteSpace(agencyRecord.DepartFilePath) && agencyRecord.AorI.Trim() == "A"
							&& agencyRecord.PorF.Trim() == "P") {
							// A duplicate troop + barracks makes Dictionary.Add throw. The catch
							// skips it and moves on to the next agency.
							try {
								departFile = new ZalveroDepartmentFile(agencyRecord.DepartFilePath.Trim());
								// The eight characters at offset 47 are used as the serial number.
								// A shorter string throws and is caught, so that agency is
								// skipped.
								serialNumber = departFile.ZALVERORegString.Substring(47, 8);
								licenseManager.SerialNumber = serialNumber;
								licenseManager.SystemCode = "RMS";
								if (licenseManager.Licensed(LicenseType.enLinX))
									m_licensedAgencies.Add(departFile.Troop + departFile.Barracks, true);
							} catch {
							}
						}

						btrieveFile.GetNext();
					}
				}
			} finally {
				// The license manager is disposed even when the agency file fails to open.
				if (licenseManager != null)
					licenseManager.Dispose();
			}
		}

		/// <summary>
		/// Sends events to log file.
		/// </summary>
		/// <param name="traceType"></param>
		/// <param name="message"></param>
		/// <remarks></remarks>
		private void LogMessages(TraceEventType traceType, string message)
		{
			LogMessages(traceType, message, string.Empty);
		}

		/// <summary>
		/// Sends events to log file.
		/// </summary>
		/// <param name="traceType"></param>
		/// <param name="message"></param>
		/// <param name="submissionID"></param>
		/// <remarks></remarks>
		private void LogMessages(TraceEventType traceType, string message, string submissionID)
		{
			// If TraceEventType.Critical, TraceEventType.Error, or TraceEventType.Warning always log message to file
			try {
				// TraceEventType values are Critical 1, Error 2 and Warning 4, so this takes 1 to
				// 2 plus 4. Information (8), Verbose (16), Start, Stop and Transfer never reach
				// the daily error file. Any failure anywhere in this method is swallowed by the
				// outer catch. That includes Invoke before the window handle exists or after the
				// trace writer was released.
				if ((((int)traceType >= (int)TraceEventType.Critical) && ((int)traceType <= (int)TraceEventType.Error)) || traceType == TraceEventType.Warning) {
					string errorLogFileName = "LInX_ErrorLog_" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
					object[] orgArguments = {
						traceType,
						message,
						m_localLogFilePath,
						errorLogFileName
					};

					// LogMessages is called from the worker thread. Invoke runs the write on the
					// UI thread and blocks the caller until it finishes.
					this.Invoke(new WriteToLogFileEventHandler(m_localTraceWriter.WriteToLogFile), orgArguments);

					// Log error to database if submission ID is provided
					if (traceType == TraceEventType.Error && !string.IsNullOrEmpty(submissionID)) {
						// Only errors that carry a submission ID are also written to the database.
						LogErrorToDB(submissionID, 0, message);
					}
				}

				//Write to trace list
				if (usrConfiguration1.ActivityMessagesOnOff) {
					object[] orgArguments = {
						this.usrActivityMessages1.lvwActivityMessages,
						traceType,
						message
					};

					this.Invoke(new WriteToListEventHandler(m_localTraceWriter.WriteToList), orgArguments);
				}

				//Write to log file
				if (usrConfiguration1.LogToFileOnOff) {
					object[] orgArguments = {
						traceType,
						message,
						m_logFilePath,
						m_logFileName
					};

					this.Invoke(new WriteToLogFileEventHandler(m_localTraceWriter.WriteToLogFile), orgArguments);
				}

				// Write to local log file
				if (Settings.Default.EnableLocalLogging) {
					string logFileName = "LInX_Log_" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
					object[] orgArguments = {
						traceType,
						message,
						m_localLogFilePath,
						logFileName
					};

					this.Invoke(new WriteToLogFileEventHandler(m_localTraceWriter.WriteToLogFile), orgArguments);
				}
			} catch {
			}
		}

		/// <summary>
		/// Called when a complete xml file has been written out to facilitate forward 2 ftp.
		/// </summary>
		/// <param name="caseNumber"></param>
		/// <param name="fileName"></param>
		/// <remarks></remarks>
		private void OnXmlConversionCompleteForFTP(string caseNumber, string fileName)
		{
			// this fixes a "writing lock failure" that could happen if a caller had a file that needs to be written to during
			// forward 2 ftp processing.
			Thread.Sleep(1);
			Application.DoEvents();

			// post file to ftp
			if (usrConfiguration1.DeliveryMethod == DeliveryMethodType.Migration || usrConfiguration1.ZipIndividualFilesOnOff) {
				// m_zipFileName is only set by the polling loop. While it is still empty, each
				// file is uploaded on its own even in Migration or zip mode.
				if (!string.IsNullOrEmpty(m_zipFileName)) {
					// Entries take the form caseNumber + "|" + file base name. The part after the
					// last pipe is used as the XML file name when zipping and as the submission ID
					// when zip status is written back. The converted file's base name therefore
					// has to equal the submission ID for statuses to land on the right row.
					m_zipFileContents.Add(caseNumber + "|" + Path.GetFileNameWithoutExtension(fileName));
				} else {
					usrSecureFTPUpload1.UploadXMLFile(caseNumber, fileName);
				}
			} else {
				usrSecureFTPUpload1.UploadXMLFile(caseNumber, fileName);
			}
		}

		/// <summary>
		/// Called when an error occurs in the processing of a case.
		/// </summary>
		/// <param name="caseNumber"></param>
		/// <param name="submissionId"></param>
		/// <param name="errorMessage"></param>
		/// <remarks></remarks>
		private void OnXmlConversionError(string caseNumber, string submissionId, string errorMessage)
		{
			// this fixes a "writing lock failure" that could happen if a caller had a file that needs to be written to during
			// forward 2 ftp processing.
			Thread.Sleep(1);
			Application.DoEvents();
			// The status is set to Failed before the error is logged, and LogMessages also writes
			// the error against the submission.
			errorMessage = "Error in conversion of case " + caseNumber + ".  " + errorMessage;
			UpdateSubmissionStatus(submissionId, SubmissionStatus.Failed);
			LogMessages(TraceEventType.Error, errorMessage, submissionId);
		}

		/// <summary>
		/// Passes the delete temporary files setting on to the SecureFTP upload control.
		/// </summary>
		/// <remarks></remarks>
		private void SetXMLConversionProperties()
		{
			// This is refreshed before every conversion, so a configuration change applies to the
			// next case.
			this.usrSecureFTPUpload1.DeleteFiles = m_zalveroSettings.DeleteTempFiles;
		}

		private void exportManagerBackgroundThread_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// DoWork runs on a thread-pool thread. Everything it does to controls goes through
			// Invoke.
			ProcessSubmission(m_caseNumber);
		}

		/// <summary>
		/// RunWorkerCompleted is raised on the thread that started the worker, which is the UI
		/// thread here. That lets StopService touch the controls directly.
		/// </summary>
		private void exportManagerBackgroundThread_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// Report back we're done
			ExportManagerDone();
		}

		private void LoadConfigSettings()
		{
			//Load submission settings values
			this.usrConfiguration1.StartTime = m_zalveroSettings.StartTime;
			this.usrConfiguration1.EndTime = m_zalveroSettings.EndTime;
			this.usrConfiguration1.PollingInterval = m_zalveroSettings.PollingInterval;
			this.usrConfiguration1.SubmissionByTimePeriod = m_zalveroSettings.SubmissionByTimePeriod;
			this.usrConfiguration1.DurationDays = m_zalveroSettings.DurationDays;
			this.usrConfiguration1.SubmissionByApproval = m_zalveroSettings.SubmissionByApproval;
			this.usrConfiguration1.ExcludeSexCrimes = m_zalveroSettings.ExcludeSexCrimes;
			this.usrConfiguration1.ExcludeJuveniles = m_zalveroSettings.ExcludeJuveniles;

			//Load display settings
			this.usrConfiguration1.ActivityMessagesOnOff = m_zalveroSettings.DisplayActivityMessages;
			this.usrConfiguration1.LogToFileOnOff = m_zalveroSettings.SaveToLogFile;
			this.usrConfiguration1.DeleteFilesOnOff = m_zalveroSettings.DeleteTempFiles;
			this.usrConfiguration1.ZipIndividualFilesOnOff = m_zalveroSettings.ZipIndividualFiles;

			//Load path settings
			this.usrConfiguration1.ExportPath = Settings.Default.ExportPath;
			this.usrConfiguration1.ZALVEROGenericSourcePath = Settings.Default.ZALVEROGenericSource;
			this.usrConfiguration1.DestinationPath = Settings.Default.DestinationPath;

			// Load SecureFTP settings
			this.usrConfiguration1.HostName = m_zalveroSettings.HostName;
			this.usrConfiguration1.PortNumber = m_zalveroSettings.PortNumber;
			this.usrConfiguration1.Username = m_zalveroSettings.Username;
			this.usrConfiguration1.Password = m_zalveroSettings.Password;
			// AuthenticationType and PublicKeyType are stored as strings. A non-numeric value
			// throws here.
			this.usrConfiguration1.AuthenticationType = int.Parse(m_zalveroSettings.AuthenticationType);
			this.usrConfiguration1.PublicKey = m_zalveroSettings.PublicKeyName;
			this.usrConfiguration1.PrivateKey = m_zalveroSettings.PrivateKeyName;
			this.usrConfiguration1.PassPhrase = m_zalveroSettings.PassPhrase;
			this.usrConfiguration1.PublicKeyType = int.Parse(m_zalveroSettings.PublicKeyType);

			SetupSecureFTP();

			// Delivery Method
			this.usrConfiguration1.DeliveryMethod = m_zalveroSettings.DeliveryMethod;

			// Historical Times
			this.usrConfiguration1.HistoricalIncidentActivated = m_zalveroSettings.HistoricalIncidentActivated;

			// A blank from-date falls back to the department's IBRbegin, and a blank span falls
			// back to DAY.
			if (string.IsNullOrEmpty(m_zalveroSettings.IncidentFromDate)) {
				this.usrConfiguration1.HistoricalIncidentFromDate = m_zalveroSettings.Depart.IBRbegin;
			} else {
				this.usrConfiguration1.HistoricalIncidentFromDate = m_zalveroSettings.IncidentFromDate;
			}
			if (string.IsNullOrEmpty(m_zalveroSettings.IncidentTimeSpan)) {
				this.usrConfiguration1.HistoricalIncidentTimeSpan = "DAY";
			} else {
				this.usrConfiguration1.HistoricalIncidentTimeSpan = m_zalveroSettings.IncidentTimeSpan;
			}

			this.usrConfiguration1.HistoricalArrestActivated = m_zalveroSettings.HistoricalArrestActivated;

			if (string.IsNullOrEmpty(m_zalveroSettings.ArrestFromDate)) {
				this.usrConfiguration1.HistoricalArrestFromDate = m_zalveroSettings.Depart.IBRbegin;
			} else {
				this.usrConfiguration1.HistoricalArrestFromDate = m_zalveroSettings.ArrestFromDate;
			}
			if (string.IsNullOrEmpty(m_zalveroSettings.ArrestTimeSpan)) {
				this.usrConfiguration1.HistoricalArrestTimeSpan = "DAY";
			} else {
				this.usrConfiguration1.HistoricalArrestTimeSpan = m_zalveroSettings.ArrestTimeSpan;
			}

			this.usrConfiguration1.HistoricalWarrantActivated = m_zalveroSettings.HistoricalWarrantActivated;

			if (string.IsNullOrEmpty(m_zalveroSettings.WarrantFromDate)) {
				this.usrConfiguration1.HistoricalWarrantFromDate = m_zalveroSettings.Depart.IBRbegin;
			} else {
				this.usrConfiguration1.HistoricalWarrantFromDate = m_zalveroSettings.WarrantFromDate;
			}
			if (string.IsNullOrEmpty(m_zalveroSettings.WarrantTimeSpan)) {
				this.usrConfiguration1.HistoricalWarrantTimeSpan = "DAY";
			} else {
				this.usrConfiguration1.HistoricalWarrantTimeSpan = m_zalveroSettings.WarrantTimeSpan;
			}

			this.usrConfiguration1.HistoricalCitationActivated = m_zalveroSettings.HistoricalCitationActivated;

			if (string.IsNullOrEmpty(m_zalveroSettings.CitationFromDate)) {
				this.usrConfiguration1.HistoricalCitationFromDate = m_zalveroSettings.Depart.IBRbegin;
			} else {
				this.usrConfiguration1.HistoricalCitationFromDate = m_zalveroSettings.CitationFromDate;
			}
			if (string.IsNullOrEmpty(m_zalveroSettings.CitationTimeSpan)) {
				this.usrConfiguration1.HistoricalCitationTimeSpan = "DAY";
			} else {
				this.usrConfiguration1.HistoricalCitationTimeSpan = m_zalveroSettings.CitationTimeSpan;
			}

			this.usrConfiguration1.HistoricalFieldInterviewActivated = m_zalveroSettings.HistoricalFieldInterviewActivated;

			if (string.IsNullOrEmpty(m_zalveroSettings.FieldInterviewFromDate)) {
				this.usrConfiguration1.HistoricalFieldInterviewFromDate = m_zalveroSettings.Depart.IBRbegin;
			} else {
				this.usrConfiguration1.HistoricalFieldInterviewFromDate = m_zalveroSettings.FieldInterviewFromDate;
			}
			if (string.IsNullOrEmpty(m_zalveroSettings.FieldInterviewTimeSpan)) {
				this.usrConfiguration1.HistoricalFieldInterviewTimeSpan = "DAY";
			} else {
				this.usrConfiguration1.HistoricalFieldInterviewTimeSpan = m_zalveroSettings.FieldInterviewTimeSpan;
			}

			this.usrConfiguration1.HistoricalAccidentActivated = m_zalveroSettings.HistoricalAccidentActivated;

			if (string.IsNullOrEmpty(m_zalveroSettings.AccidentFromDate)) {
				this.usrConfiguration1.HistoricalAccidentFromDate = m_zalveroSettings.Depart.IBRbegin;
			} else {
				this.usrConfiguration1.HistoricalAccidentFromDate = m_zalveroSettings.AccidentFromDate;
			}

			if (string.IsNullOrEmpty(m_zalveroSettings.AccidentTimeSpan)) {
				this.usrConfiguration1.HistoricalAccidentTimeSpan = "DAY";
			} else {
				this.usrConfiguration1.HistoricalAccidentTimeSpan = m_zalveroSettings.AccidentTimeSpan;
			}

			if (string.IsNullOrEmpty(m_zalveroSettings.HistoricalStartDate)) {
				// With no stored value, the end date shown defaults to today.
				this.usrConfiguration1.HistoricalEndDate = DateTime.Today.ToShortDateString();
			} else {
				this.usrConfiguration1.HistoricalEndDate = m_zalveroSettings.HistoricalStartDate;
			}
		}

		private void SaveConfigSettings(object sender, EventArgs e)
		{
			try {
				m_zalveroSettings.StartTime = this.usrConfiguration1.StartTime;
				m_zalveroSettings.EndTime = this.usrConfiguration1.EndTime;
				m_zalveroSettings.PollingInterval = this.usrConfiguration1.PollingInterval;
				m_zalveroSettings.SubmissionByTimePeriod = this.usrConfiguration1.SubmissionByTimePeriod;
				m_zalveroSettings.DurationDays = this.usrConfiguration1.DurationDays;
				m_zalveroSettings.SubmissionByApproval = this.usrConfiguration1.SubmissionByApproval;
				m_zalveroSettings.ExcludeSexCrimes = this.usrConfiguration1.ExcludeSexCrimes;
				m_zalveroSettings.ExcludeJuveniles = this.usrConfiguration1.ExcludeJuveniles;

				m_zalveroSettings.DisplayActivityMessages = this.usrConfiguration1.ActivityMessagesOnOff;
				m_zalveroSettings.SaveToLogFile = this.usrConfiguration1.LogToFileOnOff;
				m_zalveroSettings.DeleteTempFiles = this.usrConfiguration1.DeleteFilesOnOff;
				m_zalveroSettings.ZipIndividualFiles = this.usrConfiguration1.ZipIndividualFilesOnOff;

				m_zalveroSettings.HostName = this.usrConfiguration1.HostName;
				m_zalveroSettings.PortNumber = this.usrConfiguration1.PortNumber;
				m_zalveroSettings.Username = this.usrConfiguration1.Username;
				m_zalveroSettings.Password = this.usrConfiguration1.Password;
				m_zalveroSettings.AuthenticationType = this.usrConfiguration1.AuthenticationType.ToString();
				m_zalveroSettings.PublicKeyName = this.usrConfiguration1.PublicKey;
				m_zalveroSettings.PrivateKeyName = this.usrConfiguration1.PrivateKey;
				m_zalveroSettings.PassPhrase = this.usrConfiguration1.PassPhrase;
				m_zalveroSettings.PublicKeyType = this.usrConfiguration1.PublicKeyType.ToString();

				m_zalveroSettings.DeliveryMethod = this.usrConfiguration1.DeliveryMethod;

				m_zalveroSettings.HistoricalIncidentActivated = this.usrConfiguration1.HistoricalIncidentActivated;
				// A blank from-date in the control does not overwrite the stored one. Time spans
				// are always overwritten.
				if (!string.IsNullOrEmpty(this.usrConfiguration1.HistoricalIncidentFromDate)) {
					m_zalveroSettings.IncidentFromDate = this.usrConfiguration1.HistoricalIncidentFromDate;
				}
				m_zalveroSettings.IncidentTimeSpan = this.usrConfiguration1.HistoricalIncidentTimeSpan;

				m_zalveroSettings.HistoricalArrestActivated = this.usrConfiguration1.HistoricalArrestActivated;
				if (!string.IsNullOrEmpty(this.usrConfiguration1.HistoricalArrestFromDate)) {
					m_zalveroSettings.ArrestFromDate = this.usrConfiguration1.HistoricalArrestFromDate;
				}
				m_zalveroSettings.ArrestTimeSpan = this.usrConfiguration1.HistoricalArrestTimeSpan;

				m_zalveroSettings.HistoricalWarrantActivated = this.usrConfiguration1.HistoricalWarrantActivated;
				if (!string.IsNullOrEmpty(this.usrConfiguration1.HistoricalWarrantFromDate)) {
					m_zalveroSettings.WarrantFromDate = this.usrConfiguration1.HistoricalWarrantFromDate;
				}
				m_zalveroSettings.WarrantTimeSpan = this.usrConfiguration1.HistoricalWarrantTimeSpan;

				m_zalveroSettings.HistoricalCitationActivated = this.usrConfiguration1.HistoricalCitationActivated;
				if (!string.IsNullOrEmpty(this.usrConfiguration1.HistoricalCitationFromDate)) {
					m_zalveroSettings.CitationFromDate = this.usrConfiguration1.HistoricalCitationFromDate;
				}
				m_zalveroSettings.CitationTimeSpan = this.usrConfiguration1.HistoricalCitationTimeSpan;

				m_zalveroSettings.HistoricalFieldInterviewActivated = this.usrConfiguration1.HistoricalFieldInterviewActivated;
				if (!string.IsNullOrEmpty(this.usrConfiguration1.HistoricalFieldInterviewFromDate)) {
					m_zalveroSettings.FieldInterviewFromDate = this.usrConfiguration1.HistoricalFieldInterviewFromDate;
				}
				m_zalveroSettings.FieldInterviewTimeSpan = this.usrConfiguration1.HistoricalFieldInterviewTimeSpan;

				m_zalveroSettings.HistoricalAccidentActivated = this.usrConfiguration1.HistoricalAccidentActivated;
				if (!string.IsNullOrEmpty(this.usrConfiguration1.HistoricalAccidentFromDate)) {
					m_zalveroSettings.AccidentFromDate = this.usrConfiguration1.HistoricalAccidentFromDate;
				}
				m_zalveroSettings.AccidentTimeSpan = this.usrConfiguration1.HistoricalAccidentTimeSpan;

				if (!string.IsNullOrEmpty(this.usrConfiguration1.HistoricalEndDate)) {
					// The control's HistoricalEndDate is stored as HistoricalStartDate, the value
					// the historical batches are compared against.
					m_zalveroSettings.HistoricalStartDate = this.usrConfiguration1.HistoricalEndDate;
				}

				m_zalveroSettings.Save();
				// The upload control is refreshed only after Save, so it always holds the saved
				// credentials.
				SetupSecureFTP();
			} catch (Exception ex) {
				LogMessages(TraceEventType.Error, ex.ToString());
			}
		}

		private void SetupSecureFTP()
		{
			usrSecureFTPUpload1.HostName = m_zalveroSettings.HostName;
			usrSecureFTPUpload1.PortNumber = m_zalveroSettings.PortNumber;
			usrSecureFTPUpload1.UserName = m_zalveroSettings.Username;
			usrSecureFTPUpload1.Password = m_zalveroSettings.Password;
			// The stored authentication number is cast straight onto SecureFTP.AuthenticationType.
			usrSecureFTPUpload1.AuthenticationMethod = (SecureFTP.AuthenticationType)int.Parse(m_zalveroSettings.AuthenticationType);
			usrSecureFTPUpload1.PrivateKeyPath = m_zalveroSettings.PrivateKeyName;
			usrSecureFTPUpload1.PassPhrase = m_zalveroSettings.PassPhrase;
		}

		/// <summary>
		/// For testing purposes only...have not completed the logic.
		/// </summary>
		/// <param name="submissionCreatedDate"></param>
		/// <param name="submissionCreatedTime"></param>
		/// <param name="maxPendingDays"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		private static bool IsSubmissionOverMaxPendingDays(string submissionCreatedDate, string submissionCreatedTime, int maxPendingDays)
		{
			DateTime submissionCreated = GetTimestamp(submissionCreatedDate, submissionCreatedTime);
			// Days counts whole days and the test is strict. With maxPendingDays 90, 91 full days
			// must pass. A blank created date becomes year 1 and always returns true.
			var timeSpan = DateTime.Now.Subtract(submissionCreated);
			if (timeSpan.Days > maxPendingDays) {
				return true;
			} else {
				return false;
			}
		}

		private bool CheckSubmissionRules(string caseNumber, string caseType, string transactionType)
		{
			bool returnCode = false;
			// "0" and "1" go through the submission rules, "2" is always allowed, and any other
			// value is never sent.
			if (transactionType == "0" || transactionType == "1") {
				// Check for submission by time period and time period has elapsed
				//OR: Check for submission by case approval and case has been approved
				if (usrConfiguration1.SubmissionByTimePeriod && usrConfiguration1.SubmissionByApproval) {
					// With both rules on, either one is enough. Approval is not looked up when the
					// time period has already elapsed.
					returnCode = HasTimePeriodElapsed(caseNumber, caseType) || IsCaseApproved(caseNumber, caseType);
				} else if (usrConfiguration1.SubmissionByTimePeriod && !usrConfiguration1.SubmissionByApproval) {
						returnCode = HasTimePeriodElapsed(caseNumber, caseType);
					} else if (!usrConfiguration1.SubmissionByTimePeriod && usrConfiguration1.SubmissionByApproval) {
						returnCode = IsCaseApproved(caseNumber, caseType);
					} else if (!usrConfiguration1.SubmissionByTimePeriod && !usrConfiguration1.SubmissionByApproval) {
						returnCode = true;
					}

				// one last check to ensure we do not upload any cases that were created after our approved initial submission date.
				if (returnCode && usrConfiguration1.DeliveryMethod == DeliveryMethodType.Migration) {
					// The Migration cutoff runs after the time and approval rules and before the
					// exclusion check.
					returnCode = IsCasePriorToHistoricalEndDate(caseNumber, caseType);
				}

				// Check to ensure case can be sent if marked private, sex crimes or juvenile.
				if (returnCode) {
					// Check Exclude
					returnCode = !IsCaseExcluded(caseNumber, caseType);
				}
			} else if (transactionType == "2") {
				// Check for delete
				returnCode = true;
			} else {
				// Unknown
				returnCode = false;
			}
			return returnCode;
		}
		/// <summary>
		/// Determines if a given case can be exported based on it's exclude flags.  ***Not applicable for CAD.***
		/// </summary>
		/// <param name="caseNumber"></param>
		/// <param name="caseType"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		private static bool IsCaseExcluded(string caseNumber, string caseType)
		{
			// caseType must be numeric or int.Parse throws. Only Incident and Arrest have
			// exclusion checks.
			switch ((CaseType)int.Parse(caseType)) {
				case CaseType.Incident:
					return IsIncidentExcluded(caseNumber);
				case CaseType.Arrest:
					return IsArrestExcluded(caseNumber);
				case CaseType.Warrant:
					return false;
				case CaseType.Restraint:
					return false;
				case CaseType.FieldInterview:
					return false;
				case CaseType.Accident:
					return false;
				case CaseType.Citation:
					return false;
				default:
					return false;
			}
		}

		private static bool IsIncidentRecordExcluded(recIncident recordObject)
		{
			// Any exception reading the flags counts as not excluded. ExcludeFromDataShare and
			// Private always exclude, while sex crimes and juveniles exclude only when their
			// setting is on.
			try {
				if (recordObject.ExcludeFromDataShare.Trim() == "Y")
					return true;
				if (recordObject.PrivateYN.Trim() == "Y")
					return true;
				if (recordObject.SexCrimesYN.Trim() == "Y" && m_zalveroSettings.ExcludeSexCrimes)
					return true;
				if (recordObject.JuvenilesYN.Trim() == "Y" && m_zalveroSettings.ExcludeJuveniles)
					return true;
			} catch {
				return false;
			}

			return false;
		}

		private static bool IsArrestRecordExcluded(recArrest recordObject)
		{
			try {
				if (recordObject.ExcludeFromDataShare.Trim() == "Y")
					return true;
				if (recordObject.PrivateYN.Trim() == "Y")
					return true;
				if (recordObject.SexCrimesYN.Trim() == "Y" && m_zalveroSettings.ExcludeSexCrimes)
					return true;
				if (recordObject.JuvenilesYN.Trim() == "Y" && m_zalveroSettings.ExcludeJuveniles)
					return true;
			} catch {
				return false;
			}

			return false;
		}

		/// <summary>
		/// Determines if a given case is approved and can be placed in the busrecord export file.  ***CAD only.***
		/// </summary>
		/// <param name="caseNumber"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		private static bool IsCaseApproved(string caseNumber, string caseType)
		{
			switch ((CaseType)int.Parse(caseType)) {
				case CaseType.Incident:
					return IsIncidentApproved(caseNumber);
				case CaseType.Arrest:
					return IsArrestApproved(caseNumber);
				case CaseType.Warrant:
					return true;
				case CaseType.Restraint:
					return true;
				case CaseType.FieldInterview:
					return true;
				case CaseType.Accident:
					// Needs to be able to skip crashes and submit actrls
					return IsAccidentApproved(caseNumber);
				case CaseType.Citation:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Differentiates between a crash and an actrl when submitting an accident and skips approved check for the crash.
		/// </summary>
		/// <param name="caseNumber"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		private static bool IsAccidentApproved(string caseNumber)
		{
			bool returnCode = false;
			// The crash record is checked first. If neither a crash nor an actrl record exists,
			// the case is not approved.
			if (CrashRecordExists(caseNumber)) {
				returnCode = IsCrashApproved(caseNumber);
			} else if (ActrlRecordExists(caseNumber)) {
				returnCode = IsActrlApproved(caseNumber);
			}
			return returnCode;
		}

		private bool HasTimePeriodElapsed(string caseNumber, string caseType)
		{
			switch ((CaseType)int.Parse(caseType)) {
				case CaseType.Incident:
					return HasIncidentTimePeriodElapsed(caseNumber);
				case CaseType.Arrest:
					return HasArrestTimePeriodElapsed(caseNumber);
				case CaseType.Warrant:
					return HasWarrantTimePeriodElapsed(caseNumber);
				case CaseType.Citation:
					return HasCitationTimePeriodElapsed(caseNumber);
				case CaseType.FieldInterview:
					return HasFieldInterviewTimePeriodElapsed(caseNumber);
				case CaseType.Restraint:
					return HasRestrainingOrderTimePeriodElapsed(caseNumber);
				case CaseType.Accident:
					return HasAccidentTimePeriodElapsed(caseNumber);
				default:
					return false;
			}
		}
		/// <summary>
		/// Differentiates between a crash and an actrl when submitting an accident and skips time period elapsed for the crash.
		/// </summary>
		/// <param name="caseNumber"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		private bool HasAccidentTimePeriodElapsed(string caseNumber)
		{
			bool returnCode = false;
			if (CrashRecordExists(caseNumber)) {
				returnCode = HasCrashTimePeriodElapsed(caseNumber);
			} else if (ActrlRecordExists(caseNumber)) {
				returnCode = HasActrlTimePeriodElapsed(caseNumber);
			}
			return returnCode;
		}

		/// <summary>
		/// Determines if a case has been created or modified on or before the historical end date of a case from which the upload started.
		/// </summary>
		/// <param name="caseNumber"></param>
		/// <param name="caseType"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		private bool IsCasePriorToHistoricalEndDate(string caseNumber, string caseType)
		{
			// Restraint has no branch here and takes the default false. In Migration mode,
			// restraint cases therefore fail this check.
			switch ((CaseType)int.Parse(caseType)) {
				case CaseType.Incident:
					return IsIncidentPriorToHistoricalEndDate(caseNumber);
				case CaseType.Arrest:
					return IsArrestPriorToHistoricalEndDate(caseNumber);
				case CaseType.Warrant:
					return IsWarrantPriorToHistoricalEndDate(caseNumber);
				case CaseType.Citation:
					return IsCitationPriorToHistoricalEndDate(caseNumber);
				case CaseType.FieldInterview:
					return IsFieldInterviewPriorToHistoricalEndDate(caseNumber);
				case CaseType.Accident:
					return IsAccidentPriorToHistoricalEndDate(caseNumber);
				default:
					return false;
			}
		}
		/// <summary>
		/// Differentiates between a crash and an actrl when submitting an accident and skips time period elapsed for the crash.
		/// </summary>
		/// <param name="caseNumber"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		private bool IsAccidentPriorToHistoricalEndDate(string caseNumber)
		{
			bool returnCode = false;
			if (CrashRecordExists(caseNumber)) {
				returnCode = IsCrashPriorToHistoricalEndDate(caseNumber);
			} else if (ActrlRecordExists(caseNumber)) {
				returnCode = IsActrlPriorToHistoricalEndDate(caseNumber);
			}
			return returnCode;
		}

		/// <summary>
		/// Check for required fields based upon one or more XML files.
		/// </summary>
		/// <param name="caseNumber">The uniquenes description of the case being processed.</param>
		/// <param name="submissionID">The integer value of the case being processed.</param>
		/// <returns>True, if all fields are fulfilled. Otherwise, False.</returns>
		/// <remarks></remarks>
		private bool CheckRequiredFields(string caseNumber, string submissionID)
		{
			var returnCode = true;
			string message = "";
			string returnMessage = "";

			message += CheckDepartFields();

			if (!string.IsNullOrEmpty(message)) {
				// get rid of the last occurrence of "; " so there is no trailing comma in the messafge
				if (message.EndsWith("; ")) {
					message = message.Substring(0, message.Length - 2);
				}
				// Example: a missing ORI gives "DEPART.ORI; ", which is trimmed to "DEPART.ORI"
				// before it is logged.
				returnMessage = "Case number " + caseNumber + " could not be processed due to the following missing/invalid fields:  " + message;
				UpdateSubmissionStatus(submissionID, SubmissionStatus.Failed);
				LogMessages(TraceEventType.Error, returnMessage, submissionID);
				returnCode = false;
			}
			return returnCode;
		}

		private string CheckDepartFields()
		{
			string returnMessage = "";
			string separator = "; ";

			// Check Local Agency Name
			if (string.IsNullOrEmpty(m_zalveroSettings.Depart.ORI.Trim())) {
				if (returnMessage.Length > 0) {
					returnMessage += separator;
				}
				returnMessage += "DEPART.ORI";
			}
			// The separator is always appended when anything is missing. The caller strips the
			// final one.
			if (returnMessage.Length > 0) {
				returnMessage += separator;
			}
			return returnMessage;
		}
		#endregion

		#region "User Control Methods"

		/// <summary>
		/// Shows the tooltip for buttons.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void SetTooltip(System.Object sender, System.EventArgs e)
		{
			Control control = (Control)sender;

			// Every control wired to this handler must carry a non-null Tag, or ToString throws.
			if (!string.IsNullOrEmpty(control.Tag.ToString().Trim())) {
				ToolTip.SetToolTip(control, control.Tag.ToString().Trim());
			}
		}

		private void MouseEnterLabel(object sender, EventArgs e)
		{
			SetLabelColor(sender, Color.WhiteSmoke);
		}

		private void MouseLeaveLabel(object sender, EventArgs e)
		{
			SetLabelColor(sender, Color.Blue);
		}

		private void SetLabelColor(object sender, Color colorValue)
		{
			Label label = (Label)sender;
			// Location 
			switch (label.Name) {
				case "StartServiceLabel":
					// Start and Stop are only recoloured while enabled, so hover does not change a
					// disabled link.
					if (label.Enabled)
						label.ForeColor = colorValue;
					break;
				case "StopServiceLabel":
					if (label.Enabled)
						label.ForeColor = colorValue;
					break;
				case "lblActivityMessages":
					label.ForeColor = colorValue;
					break;
				case "lblConfiguration":
					label.ForeColor = colorValue;
					break;
				case "lblSecureFTP":
					label.ForeColor = colorValue;
					break;
				case "lblHelp":
					label.ForeColor = colorValue;
					break;
			}
		}
		#endregion

		#region "Events"

		/// <summary>
		/// Starts the service for processing cases.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void StartServiceLabel_Click(System.Object sender, System.EventArgs e)
		{
			StartService(usrSecureFTPUpload1.CaseNumberTextBox.Text);
		}

		/// <summary>
		/// Stops the service for processing cases.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void StopServiceLabel_Click(System.Object sender, System.EventArgs e)
		{
			// StopService acts only while the Stop link is enabled.
			StopService(usrSecureFTPUpload1.CaseNumberTextBox.Text);
		}

		/// <summary>
		/// Shows the usrActivityMessages dialog.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void lblActivityMessages_Click(System.Object sender, System.EventArgs e)
		{
			this.usrActivityMessages1.Visible = true;
			this.usrConfiguration1.Visible = false;
			this.usrSecureFTPUpload1.Visible = false;
			this.pnlDescription.Visible = false;
		}

		/// <summary>
		/// Shows the usrConfiguration dialog.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void lblConfiguration_Click(System.Object sender, System.EventArgs e)
		{
			//Check if a vendor login is necessary
			if (string.IsNullOrEmpty(m_userName)) {
				Login login = new Login();
				login.ShowDialog();
				m_userName = login.UserID;
				login.Close();
				if (!(login == null)) {
					login = null;
				}
			}

			if (!string.IsNullOrEmpty(m_userName)) {
				// The designer sets the interval to 900000 ms, which is 15 minutes. Setting
				// Enabled to true while the timer is already running does not restart it, so the
				// countdown runs from the first login.
				loginTimer.Enabled = true;
				// Rights are reloaded on every open. Configuration needs StateDataShareSettings,
				// and the SecureFTP window needs InitiateDataShareSubmission.
				m_zalveroSettings.InitializeSecurity(m_userName, "S");
				if (!string.IsNullOrEmpty(m_userName) && m_zalveroSettings.StateDataShareSettings) {
					this.usrActivityMessages1.Visible = false;
					LoadConfigSettings();
					this.usrConfiguration1.Visible = true;
					this.usrSecureFTPUpload1.Visible = false;
					this.pnlDescription.Visible = false;
				} else {
					// Clearing the user name makes the next click prompt for a login again.
					m_userName = "";
					MessageBox.Show("You do not have security to configure the State Data Share Settings.", "Authentication Failed", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
			} else {
				MessageBox.Show("You must login to access the Configuration window.", "Authentication Failed", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}

			// Without a logged-in user, only the description panel is shown.
			if (string.IsNullOrEmpty(m_userName)) {
				this.usrActivityMessages1.Visible = false;
				this.usrConfiguration1.Visible = false;
				this.usrSecureFTPUpload1.Visible = false;
				this.pnlDescription.Visible = true;
			}
		}

		private void lblSecureFTP_Click(object sender, EventArgs e)
		{
			//Check if a vendor login is necessary
			if (string.IsNullOrEmpty(m_userName)) {
				Login login = new Login();
				login.ShowDialog();
				m_userName = login.UserID;
				login.Close();
				if (!(login == null)) {
					login = null;
				}
			}

			if (!string.IsNullOrEmpty(m_userName)) {
				// The same 15-minute login timer as the Configuration window, started only once.
				loginTimer.Enabled = true;
				m_zalveroSettings.InitializeSecurity(m_userName, "S");
				if (!string.IsNullOrEmpty(m_userName) && m_zalveroSettings.InitiateDataShareSubmission) {
					this.usrActivityMessages1.Visible = false;
					this.usrConfiguration1.Visible = false;
					this.usrSecureFTPUpload1.Visible = true;
					this.pnlDescription.Visible = false;
				} else {
					m_userName = "";
					MessageBox.Show("You do not have security to Initiate a DataShare Submission.", "Authentication Failed", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
			} else {
				MessageBox.Show("You must login to access the SecureFTP window.", "Authentication Failed", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}

			if (string.IsNullOrEmpty(m_userName)) {
				this.usrActivityMessages1.Visible = false;
				this.usrConfiguration1.Visible = false;
				this.usrSecureFTPUpload1.Visible = false;
				this.pnlDescription.Visible = true;
			}
		}

		/// <summary>
		/// Shows the descriptions on the opening and hides the other controls.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void lblHelp_Click(System.Object sender, System.EventArgs e)
		{
			//Hide all controls
			this.usrActivityMessages1.Visible = false;
			this.usrConfiguration1.Visible = false;
			this.usrSecureFTPUpload1.Visible = false;
			this.pnlDescription.Visible = true;
		}

		/// <summary>
		/// Dis/enables controls and starts/stops processing cases.
		/// </summary>
		/// <remarks></remarks>
		private void StartService(string caseNumber)
		{
			try {
				//Don't start processing if the historical end date isn't good
				if (!int.TryParse(usrConfiguration1.HistoricalEndDate.Trim(), out HistoricalEndDateValue)) {
					throw new InvalidHistoricalEnddate("Invalid Historical End Date");
				}

				// The guard keeps a second click, or a single-case request during a run, from
				// creating another BackgroundWorker.
				if (this.StartServiceLabel.Enabled) {
					// Reset the form
					this.usrConfiguration1.Enabled = false;
					this.StartServiceLabel.Enabled = false;
					this.StopServiceLabel.Enabled = true;
					// SetLabelColor skips disabled labels. A label disabled while hovered keeps
					// its hover colour, so it is reset to Blue when re-enabled.
					this.StopServiceLabel.ForeColor = Color.Blue;
					StartStop(true, caseNumber);
				}
			} catch (InvalidHistoricalEnddate ex) {
				LogMessages(TraceEventType.Error, "Error in frmContainer:StartService() - " + ex.ToString());
			} catch (Exception ex) {
				LogMessages(TraceEventType.Error, "Error in frmContainer:StartService() - " + ex.ToString());
			}
		}

		/// <summary>
		/// Dis/enables controls and starts/stops processing cases.
		/// </summary>
		/// <remarks></remarks>
		private void StopService(string caseNumber)
		{
			if (this.StopServiceLabel.Enabled) {
				// Reset the form
				this.usrConfiguration1.Enabled = true;
				this.StartServiceLabel.Enabled = true;
				this.StartServiceLabel.ForeColor = Color.Blue;
				this.StopServiceLabel.Enabled = false;
				StartStop(false, caseNumber);
			}
		}
		private void StartStop(bool managerStarted, string caseNumber)
		{
			if (managerStarted) {
				DoStart(caseNumber);
			} else {
				DoStop();
			}
		}

		private void DoStart(string caseNumber)
		{
			try {
				m_startedOn = true;
				m_pollingEnabled = true;
				m_caseNumber = caseNumber;
				usrSecureFTPUpload1.tabSecureFTPUpload.Enabled = false;
				m_exportManagerBackgroundThread = new BackgroundWorker();
				m_exportManagerBackgroundThread.DoWork += exportManagerBackgroundThread_DoWork;
				m_exportManagerBackgroundThread.RunWorkerCompleted += exportManagerBackgroundThread_RunWorkerCompleted;
				m_exportManagerBackgroundThread.WorkerSupportsCancellation = true;

				m_exportManagerBackgroundThread.WorkerReportsProgress = true;
				m_exportManagerBackgroundThread.RunWorkerAsync();
				LogMessages(TraceEventType.Information, "Service Enabled");
			} catch (Exception ex) {
				LogMessages(TraceEventType.Error, ex.ToString());
			}
		}

		/// <summary>
		/// Stop does not cancel the worker. The worker notices m_pollingEnabled is false in Wait
		/// and at the loop test, so the current cycle runs to its end first.
		/// </summary>
		private void DoStop()
		{
			m_startedOn = false;
			m_pollingEnabled = false;
			m_caseNumber = string.Empty;
			usrSecureFTPUpload1.tabSecureFTPUpload.Enabled = true;
			LogMessages(TraceEventType.Information, "Service Disabled");

			// Remove handlers associated with DoWork
			m_exportManagerBackgroundThread.DoWork -= exportManagerBackgroundThread_DoWork;
			m_exportManagerBackgroundThread.RunWorkerCompleted -= exportManagerBackgroundThread_RunWorkerCompleted;

			// Remove any instance of the thread from memory
			m_exportManagerBackgroundThread.Dispose();
		}
		#endregion

		#region "Form Events"

		private void frmContainer_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			DisposeLocalClasses();
		}

		private void frmContainer_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Closing is refused while the service runs. A minimized window is restored so the
			// message can be seen.
			if (m_startedOn) {
				MessageBox.Show(
				"You must shut down the service before exiting.",
				Application.ProductName,
				MessageBoxButtons.OK,
				MessageBoxIcon.Information);

				if (this.WindowState == FormWindowState.Minimized) {
					this.Show();
					this.WindowState = FormWindowState.Normal;
				}
				e.Cancel = true;
			} else {
				DialogResult dlgResult = MessageBox.Show(
				"Closing this application will disable the " + Application.ProductName + " service, do you want to continue?",
				Application.ProductName,
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question);

				// Answering No keeps the form open. Any other answer lets it close.
				if (dlgResult == DialogResult.No) {
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Frees local memory after use.
		/// </summary>
		/// <remarks></remarks>
		private void DisposeLocalClasses()
		{
			// After this, LogMessages calls fail inside its try block and are dropped.
			if (!(m_localTraceWriter == null)) {
				m_localTraceWriter = null;
			}
		}

		/// <summary>
		/// Initializes the variables.
		/// </summary>
		/// <remarks></remarks>
		private void frmContainer_Load(object sender, System.EventArgs e)
		{
			var tempString = string.Empty;
			// FormLoading stays true until the controls are filled and hidden below.
			this.usrConfiguration1.FormLoading = true;
			try {
				var zalveroExit = new SelsaNia.SelsaNia();

				InitializeLocalClasses();
				InitializePanels();
				InitializeUserControls();
				InitializeLocalVariables();
				LoadConfigSettings();
				CreateSystemFolders();

				m_startedOn = false;
				this.usrActivityMessages1.Visible = false;
				this.usrConfiguration1.Visible = false;
				this.usrSecureFTPUpload1.Visible = false;
				this.pnlDescription.Visible = true;
				this.PictureBox1.Enabled = false;
				this.PictureBox1.Visible = false;
				this.Visible = true;
				this.usrConfiguration1.FormLoading = false;


				//XSLT is the rules library that is applied to the D-scribe busrecord schema to make is fit a CAD db.
				if (string.IsNullOrEmpty(m_xsltFolder)) {
					// The rules folder defaults to the folder holding the XSLT file. A trailing
					// backslash is added because it is joined by plain concatenation.
					m_xsltFolder = Path.GetDirectoryName(Path.GetFullPath(Settings.Default.XSLTRulesSource));
				}
				if (!m_xsltFolder.EndsWith("\\")) {
					m_xsltFolder += "\\";
				}

				// Load the contents of the external .xsl file.
				using (var rulesXslt = new StreamReader(new FileStream(Settings.Default.XSLTRulesSource, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))) {
					// The file was opened with FileShare.ReadWrite, so it can be read while
					// another process holds it open for writing.
					tempString = rulesXslt.ReadToEnd();
				}

				// Replace the embedded folder names with the environment variables.
				tempString = tempString.Replace(m_xsltFolderToken, m_xsltFolder);
				// The stylesheet is compiled from a string, so it has no base URI. Relative
				// xsl:import or xsl:include paths could not resolve, which is why the folder token
				// was first swapped for an absolute folder. XsltSettings(false, true) turns
				// document() off and embedded script on. The reader's null XmlResolver blocks DTD
				// and entity resolution in the stylesheet text, while the XmlUrlResolver passed
				// here still serves imports and includes.
				m_compiledXslt = new System.Xml.Xsl.XslCompiledTransform();
				m_compiledXslt.Load(
					new System.Xml.XmlTextReader(new System.IO.StringReader(tempString)) { XmlResolver = null },
					new System.Xml.Xsl.XsltSettings(false, true),
					new XmlUrlResolver());

				//busrecord 2 cad XML converter
				m_xmlConversion = new ZalveroXmlConversion();
				m_xmlConversion.CompleteForFTP += OnXmlConversionCompleteForFTP;
				m_xmlConversion.XmlConversionError += OnXmlConversionError;
				m_xmlConversion.XMLRulesFile = Settings.Default.XMLRulesSource;
				m_xmlConversion.CompiledXslt = m_compiledXslt;
				m_xmlConversion.ZALVEROGenericFilePath = Settings.Default.ZALVEROGenericSource;
				m_xmlConversion.CustomerXMLFilePath = Settings.Default.DestinationPath;
				m_xmlConversion.DeleteFiles = m_zalveroSettings.DeleteTempFiles;
				// The ORI must have at least seven characters. A shorter one throws, and the catch
				// below shows the error and closes the form.
				m_xmlConversion.AgencyORI = m_zalveroSettings.Depart.ORI.Substring(0, 7);

				//Start the poller now.
				if (m_zalveroSettings.IsConfigured && (Control.ModifierKeys & Keys.Shift) == 0) {
					m_pollingEnabled = true;
					LogMessages(TraceEventType.Verbose, "Waiting 5 seconds to begin ...");
					// Wait runs on the UI thread here. Its DoEvents calls keep the window
					// responsive during the 5000 ms delay.
					Wait(5000);
					StartService(string.Empty);
				}
			} catch (Exception ex) {
				// Store Error Message
				LogMessages(TraceEventType.Error, ex.ToString());
				// Any failure while loading shows the error and closes the form.
				MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				Close();
			}
		}

		/// <summary>
		/// Instantiates local classes.
		/// </summary>
		/// <remarks></remarks>
		private void InitializeLocalClasses()
		{
			this.m_localTraceWriter = new ZalveroTraceWriter();
		}

		/// <summary>
		/// Initializes the panels.
		/// </summary>
		/// <remarks></remarks>
		private void InitializePanels()
		{
			//==========
			//=Options Panel
			//==========
			this.pnlOptions.Dock = DockStyle.Left;
			// These sizes replace the designer layout at load.
			this.pnlOptions.Height = 450;
			this.pnlOptions.Width = 210;

			//==========
			//=Description Panel
			//==========
			this.pnlDescription.Dock = DockStyle.Left;
			this.pnlDescription.Height = 450;
			this.pnlDescription.Width = 601;

			//==========
			//=PictureBox1
			//==========
			this.PictureBox1.Width = this.pnlOptions.Width;
		}

		/// <summary>
		/// Initializes the properties of the usercontrols.
		/// </summary>
		/// <remarks></remarks>
		private void InitializeUserControls()
		{
			//==========
			//=Activity Messages User Control
			//==========
			this.usrActivityMessages1.Dock = DockStyle.Left;
			this.usrActivityMessages1.Height = 449;
			this.usrActivityMessages1.Width = 598;

			//==========
			//=Configuration User Control
			//==========
			this.usrConfiguration1.Dock = DockStyle.Left;
			this.usrConfiguration1.Height = 449;
			this.usrConfiguration1.Width = 598;

			//==========
			//=SecureFTPUpload User Control
			//==========
			this.usrSecureFTPUpload1.Dock = DockStyle.Left;
			this.usrSecureFTPUpload1.Height = 449;
			this.usrSecureFTPUpload1.Width = 598;
		}

		/// <summary>
		/// Intitalizes the values of local variables.
		/// </summary>
		/// <remarks></remarks>
		private void InitializeLocalVariables()
		{
			m_localLogFilePath = Settings.Default.LogPath;
			m_logFileName = "ZalveroSys.log"; //Hard coded in the CAD Front end as well.

			//Get the file and path where ZALVERO actiivity logs are stored.
			string rmsPath = Settings.Default.RMSPath;
			if (!rmsPath.EndsWith("\\"))
				rmsPath += "\\";
			using (ZalveroDiskDat dat = new ZalveroDiskDat(rmsPath)) {
				System.Array dd = dat.Disk;
				// The folder for ZalveroSys.log is read from entry 15 of the disk array.
				m_logFilePath = Convert.ToString(dd.GetValue(15));
				if (!(dd == null))
					dd = null;
			}
		}
		#endregion

		#region New enhancements for LINX 1.0

		private void loginTimer_Tick(object sender, EventArgs e)
		{
			//Timer expired - user needs ID/Password again, reset the interface
			this.m_userName = "";
			// On expiry, the single-case fields are cleared so the next user does not inherit
			// them.
			this.usrSecureFTPUpload1.CaseNumberTextBox.Text = string.Empty;
			this.usrSecureFTPUpload1.AddCheckBox.Checked = false;
			this.usrSecureFTPUpload1.UpdateCheckBox.Checked = false;
			this.usrSecureFTPUpload1.DeleteCheckBox.Checked = false;
			this.usrActivityMessages1.Visible = false;
			this.usrConfiguration1.Visible = false;
			this.usrSecureFTPUpload1.Visible = false;
			this.pnlDescription.Visible = true;
			this.loginTimer.Enabled = false;
		}


		private void ProcessSubmission(string caseNumber)
		{
			// Defaults used when the settings are absent.
			int maxActivityMessages = 5000;
			int attempts = 0;
			int maxPendingDays = 90;

			// MinValue means no signal has been sent in this run.
			DateTime sendDate = DateTime.MinValue;

			try {
				int.TryParse(Settings.Default.MaxActivityLines, out maxActivityMessages);
				int.TryParse(Settings.Default.MaxPendingDays, out maxPendingDays);

				// An empty case number starts the polling loop. Anything else processes that one
				// case once.
				if (string.IsNullOrEmpty(caseNumber.Trim())) {
					//this wee loop runs for as long as we are polling [Number of Minutes]
					while ((m_pollingEnabled == true)) {
						try {
							//  Clear the activity messages if there are too many lines.
							if (this.usrActivityMessages1.lvwActivityMessages.Items.Count > maxActivityMessages) {
								this.ClearMessages();
							}

							// Check to see if application is within time period to run.
							if (IsDateBetween(Convert.ToDateTime(usrConfiguration1.StartTime), Convert.ToDateTime(usrConfiguration1.EndTime), DateTime.Now)) {
								// Turn on animation icon
								object[] orgArguments = {
									this.PictureBox1,
									true
								};

								this.Invoke(new EnableDisableAnimationEventHandler(EnableDisableAnimation.Invoke), orgArguments);

								//Initialize the historical cases so they can be polled
								if (m_pollingEnabled == true)
									FlagHistoricalCasesForSubmission();

								// A new list is made each cycle instead of clearing the old one,
								// because the previous list object was handed to UploadZipFile and
								// comes back in its progress events.
								m_zipFileContents = new ArrayList();
								var tmptime = DateTime.Now.ToUniversalTime();
								// The zip name is the ORI followed by the UTC date and time.
								// DestinationPath must end with a backslash.
								m_zipFileName = Settings.Default.DestinationPath + m_zalveroSettings.Depart.ORI.Trim() + "_" + tmptime.ToString("yyyyMMdd") + "_" + tmptime.ToString("hhmmss") + ".zip";
								PollForCases(maxPendingDays, Settings.Default.ZipFileMaxObjects, usrConfiguration1.DeliveryMethod);

								if (m_zipFileContents.Count > 0) {
									ZipFile(m_zipFileContents, m_zipFileName, Settings.Default.DestinationPath);
									usrSecureFTPUpload1.UploadZipFile(m_zipFileContents, m_zipFileName);
									attempts = 0; //some work has been done
									// A signal follows every zip in Refresh mode, and sendDate
									// records the day so idle cycles later that day send nothing
									// more.
									if (usrConfiguration1.DeliveryMethod == DeliveryMethodType.Refresh) {
										Thread.Sleep(3000); //give 3 of slack for any problem activity.
										UploadSignalFile();
										sendDate = DateTime.Today; //diable further signals until next day.
									}
								} else {
									//Check for historical to see if we need to do a Complete Signal File instead of "Signal.txt"
									if (usrConfiguration1.DeliveryMethod == DeliveryMethodType.Migration) {
										if (m_pollingEnabled && IsDateBetween(Convert.ToDateTime(usrConfiguration1.StartTime), Convert.ToDateTime(usrConfiguration1.EndTime), DateTime.Now))
										{
											if (IsAnyHistoricalCaseActivated() == false) {
												// attempts starts at 0 and grows by one per empty
												// Migration cycle, so the complete file goes out on
												// the twelfth consecutive cycle with nothing zipped
												// and no historical type still active. Any cycle
												// that produces a zip resets the count to 0.
												if (attempts > 10) {
													// Trying to wait to send a Complete and Stop in a multi-threaded environment. No other file can be pending.... 
													Thread.Sleep(3000); //give 3 of slack for any problem activity.
													UploadCompleteFile();
													LogMessages(TraceEventType.Information, "Historical Upload complete.  Enable 'Refresh' mode when ready.");
													// ForceStopService runs StopService on the UI
													// thread. DoStop clears m_pollingEnabled, so the
													// interval check below breaks out of the loop.
													this.Invoke(new ForceStopServiceEventHandler(ForceStopService.Invoke));
												} else {
													LogMessages(TraceEventType.Information, "Historical Upload complete triggered. Attempt number " + attempts.ToString() + ".");
													attempts += 1;
												}
											}
										}
									} else if (!sendDate.Date.Equals(DateTime.Today)) {
										Thread.Sleep(3000);
										UploadSignalFile();
										sendDate = DateTime.Today;
									}
								}
							}

							// Turn off animation icon
							object[] orgArgs = {
								this.PictureBox1,
								false
							};

							this.Invoke(new EnableDisableAnimationEventHandler(EnableDisableAnimation.Invoke), orgArgs);

							//Safety check to ensure we don't execute this code if the user presses Stop Service.
							if ((m_pollingEnabled == true && usrConfiguration1.PollingInterval > 0)) {
								LogMessages(TraceEventType.Verbose, "Waiting " + usrConfiguration1.PollingInterval.ToString() + " minutes ...");
								Wait(Convert.ToDouble(usrConfiguration1.PollingInterval) * 60000);
							} else {
								break;
							}
						} catch (Exception ex) {
							// A failing cycle is logged, and the loop moves to the next pass
							// without calling Wait.
							LogMessages(TraceEventType.Error, "Error in frmContainer:ProcessSubmission():" + ex.ToString());
						} finally {
							Thread.Sleep(1);
							Application.DoEvents();
						}
					}
				} else if (m_pollingEnabled == true) {
					//We're only run once here to test a case.
					ProcessSingleCase(caseNumber);

					// Turn off animation icon
					object[] orgArguments = {
						this.PictureBox1,
						false
					};
					this.Invoke(new EnableDisableAnimationEventHandler(EnableDisableAnimation.Invoke), orgArguments);
				}
			} catch (Exception ex) {
				LogMessages(TraceEventType.Error, "Error in frmContainer:ProcessSubmission() - " + ex.ToString());
			}

			Thread.Sleep(1);
			Application.DoEvents();
		}

		private void UploadSignalFile()
		{
			try {
				//Default to false.
				bool sendSignalFile = false;
				// SendSignalFile must parse as a bool; "true" and "false" are matched
				// case-insensitively. Anything else sends no signal.
				if (bool.TryParse(Settings.Default.SendSignalFile, out sendSignalFile)) {
					if (sendSignalFile) {
						//Write a signal file for the Facility's file system.
						var signalFileName = Settings.Default.DestinationPath + "signal.txt";
						LogMessages(TraceEventType.Information, "Uploading " + signalFileName + " file.");
						// A leftover signal file is removed so the new text replaces it.
						if (File.Exists(signalFileName)) {
							File.Delete(signalFileName);
						}
						CreateFile(signalFileName, m_zalveroSettings.Depart.ORI.Trim() + System.DateTime.Now + " latest upload completed.");
						var message = usrSecureFTPUpload1.UploadFinalFile(signalFileName);
						try {
							// The local file is removed whether or not the upload worked. A
							// non-empty message from UploadFinalFile means it failed.
							File.Delete(signalFileName);
						} catch { }
						if (!string.IsNullOrEmpty(message)) {
							LogMessages(TraceEventType.Error, "Error uploading " + signalFileName + ": " + message);
						} else {
							LogMessages(TraceEventType.Information, "File " + signalFileName + " uploaded successfully.");
						}
					}
				}
			} catch (Exception ex) {
				LogMessages(TraceEventType.Error, ex.ToString());
			}
		}

		private void ExportCase(string caseNumber, string submissionID, string agencyCode)
		{
			var exportFileData = string.Empty;
			System.Int16 lastStatus = 0;
			var returnMessage = string.Empty;
			var importFile = string.Empty;

			var rmsPath = Settings.Default.RMSPath;
			if (!rmsPath.EndsWith("\\")) {
				rmsPath += "\\";
			}

			if (usrConfiguration1.DeliveryMethod == DeliveryMethodType.Refresh) {
				LogMessages(TraceEventType.Start, "Processing case " + caseNumber);
			}
			Thread.Sleep(1);
			Application.DoEvents();

			RmsImportExportCase exportCase = new RmsImportExportCase();

			try {
				using (ZalveroDiskDat diskDat = new ZalveroDiskDat(rmsPath)) {
					System.Array dd = diskDat.Disk;
					// Need to save file with .ZALVERO extension
					importFile = submissionID + ".ZALVERO";

					// An old .ZALVERO file is removed first, so a failed export cannot leave a stale
					// file to be converted.
					if (File.Exists(usrConfiguration1.ExportPath + importFile)) {
						File.Delete(usrConfiguration1.ExportPath + importFile);
					}
					LogMessages(TraceEventType.Information, "Exporting case " + caseNumber);
					if (string.IsNullOrEmpty(agencyCode)) {
						// The agency code is derived from the case number only when the caller
						// passed none.
						agencyCode = GetAgencyCodeFromCaseNumber(caseNumber);
					}
					exportCase.InitilizeAppSettings(ref dd, "RMS", false, false, false, "", true);

					string lawNode = string.Empty;
					if (exportCase.ExportRMSCaseForDataShare(caseNumber, ref exportFileData, ref lastStatus, ref returnMessage, ref agencyCode, false, (short)int.Parse(m_submissionType), ref lawNode)) {
						Thread.Sleep(1);
						Application.DoEvents();
						if (CreateFile(usrConfiguration1.ExportPath + importFile, exportFileData)) {
							LogMessages(TraceEventType.Information, "Case number " + caseNumber + " has been successfully exported to " + usrConfiguration1.ExportPath + importFile);

							// Update status
							UpdateSubmissionStatus(submissionID, SubmissionStatus.Processing);

							Thread.Sleep(1);
							Application.DoEvents();

							LogMessages(TraceEventType.Information, "Converting file " + usrConfiguration1.ExportPath + importFile + " to " + usrConfiguration1.DestinationPath + Path.GetFileNameWithoutExtension(importFile) + ".xml");
							SetXMLConversionProperties();
							// Conversion results arrive through CompleteForFTP or
							// XmlConversionError, not through a return value.
							m_xmlConversion.DoConversion(caseNumber, usrConfiguration1.ExportPath + importFile, agencyCode);
							if (!(dd == null)) {
								dd = null;
							}
						} else {
							if (!(dd == null)) {
								dd = null;
							}
							throw new Exception("Could not export case " + caseNumber + " to " + usrConfiguration1.ExportPath + importFile);
						}
					} else {
						if (!(dd == null)) {
							dd = null;
						}
						throw new Exception(returnMessage);
					}
				}
			} catch (Exception ex) {
				LogMessages(TraceEventType.Error, ex.ToString(), submissionID);
				// Only access-denied messages mark the submission Failed. Other errors are logged
				// against the submission ID and leave its status unchanged.
				if (ex.Message.StartsWith("You do not have access")) {
					UpdateSubmissionStatus(submissionID, SubmissionStatus.Failed);
				}
			}

			Thread.Sleep(1);
			Application.DoEvents();

			if (!(exportCase == null)) {
				exportCase = null;
			}
		}

		private string GetAgencyCodeFromCaseNumber(string caseNumber)
		{
			int middlePos = 0;
			var agencyCode = string.Empty;
			if (m_zalveroSettings.Depart.CentralPoliceDBYN == "Y") {
				// Only used with a central police database. Example: "24AB-1234" has 'A' third and
				// its dash at index 4, so the code is "AB". "24-1234" gives an empty code. A case
				// number shorter than three characters throws.
				if (caseNumber.Substring(2, 1) != "-") {
					middlePos = caseNumber.IndexOf("-");
					if (middlePos > 3) {
						agencyCode = caseNumber.Substring(2, middlePos - 2);
					}
				}
			}
			return agencyCode;
		}

		/// <summary>
		///  We track if any historical upload is pending, towards a multi-step operation that will create signal file when
		///  all historical uploads done, and then this program will automatically shut down.
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		private bool IsAnyHistoricalCaseActivated()
		{
			// Any active historical type keeps Migration from sending the complete file.
			if ((m_zalveroSettings.HistoricalIncidentActivated == true)) {
				return true;
			}
			if ((m_zalveroSettings.HistoricalArrestActivated == true)) {
				return true;
			}
			if ((m_zalveroSettings.HistoricalWarrantActivated == true)) {
				return true;
			}
			if ((m_zalveroSettings.HistoricalCitationActivated == true)) {
				return true;
			}
			if ((m_zalveroSettings.HistoricalFieldInterviewActivated == true)) {
				return true;
			}
			if ((m_zalveroSettings.HistoricalAccidentActivated == true)) {
				return true;
			}
			return false;
		}

		private void UploadCompleteFile()
		{
			try {
				//Default to false.
				bool sendCompletedFile = false;

				if (bool.TryParse(Settings.Default.SendCompletedFile, out sendCompletedFile)) {
					if (sendCompletedFile) {
						var historicalCompleteFileName = Settings.Default.DestinationPath + m_zalveroSettings.Depart.ORI.Trim() + "_HistoricalComplete.txt";

						LogMessages(TraceEventType.Information, "Uploading " + historicalCompleteFileName + " file.");

						// An existing complete file is uploaded as it is, not rewritten.
						if (!File.Exists(historicalCompleteFileName)) {
							//add "Historical Complete" to empty text file.
							CreateFile(historicalCompleteFileName, m_zalveroSettings.Depart.ORI.Trim() + " Historical upload completed.");
						}

						var message = usrSecureFTPUpload1.UploadFinalFile(historicalCompleteFileName);
						try {
							File.Delete(historicalCompleteFileName);
						} catch { }
						if (!string.IsNullOrEmpty(message)) {
							LogMessages(TraceEventType.Error, "Error uploading " + historicalCompleteFileName + ": " + message);
						} else {
							LogMessages(TraceEventType.Information, "File " + historicalCompleteFileName + " uploaded successfully.");
						}
					}
				}
			} catch (Exception ex) {
				LogMessages(TraceEventType.Error, ex.ToString());
			}
		}

		private void FlagHistoricalCasesForSubmission()
		{
			if ((m_pollingEnabled && m_zalveroSettings.HistoricalIncidentActivated == true && !string.IsNullOrEmpty(m_zalveroSettings.IncidentFromDate))) {
				//Create each interation only on an "as-needed" basis

				var span = GetTimeSpan(m_zalveroSettings.IncidentTimeSpan);
				var historicalIncidentStart = Convert.ToDateTime(this.usrConfiguration1.SetYMD(m_zalveroSettings.IncidentFromDate));
				var historicalIncidentEnd = historicalIncidentStart.Add(span);
				if (CreatePendingIncidentSubmissions(historicalIncidentStart, historicalIncidentEnd)) {
					LogMessages(TraceEventType.Information, "Created pending submission records for Incidents from " + historicalIncidentStart.ToShortDateString() + " - " + historicalIncidentEnd.ToShortDateString());

					//Move up the timespan to create another batch to look for next time...
					m_zalveroSettings.IncidentFromDate = historicalIncidentEnd.ToString("yyyyMMdd");
					// Eight-digit year-month-day strings compare as integers in date order.
					// HistoricalStartDate must have that same form or Convert.ToInt32 throws.
					// Example: a FromDate D with WEEK creates the window D to D+7 and moves
					// FromDate to D+7. The type switches off once FromDate reaches or passes
					// HistoricalStartDate. If the create call returns false, the window does not
					// advance and the same batch is tried again next cycle.
					if (Convert.ToInt32(m_zalveroSettings.IncidentFromDate) >= Convert.ToInt32(m_zalveroSettings.HistoricalStartDate)) {
						m_zalveroSettings.HistoricalIncidentActivated = false;
					}
					m_zalveroSettings.Save();
				}
			}

			if ((m_pollingEnabled && m_zalveroSettings.HistoricalArrestActivated == true && !string.IsNullOrEmpty(m_zalveroSettings.ArrestFromDate))) {
				//Create each interation only on an "as-needed" basis
				var span = GetTimeSpan(m_zalveroSettings.ArrestTimeSpan);
				var historicalArrestStart = Convert.ToDateTime(this.usrConfiguration1.SetYMD(m_zalveroSettings.ArrestFromDate));
				var historicalArrestEnd = historicalArrestStart.Add(span);
				if (CreatePendingArrestSubmissions(historicalArrestStart, historicalArrestEnd)) {
					LogMessages(TraceEventType.Information, "Created pending submission records for Arrests from " + historicalArrestStart.ToShortDateString() + " - " + historicalArrestEnd.ToShortDateString());

					//Move up the timespan to create another batch to look for next time...
					m_zalveroSettings.ArrestFromDate = historicalArrestEnd.ToString("yyyyMMdd");
					if (Convert.ToInt32(m_zalveroSettings.ArrestFromDate) >= Convert.ToInt32(m_zalveroSettings.HistoricalStartDate)) {
						m_zalveroSettings.HistoricalArrestActivated = false;
					}
					m_zalveroSettings.Save();
				}
			}

			if ((m_pollingEnabled && m_zalveroSettings.HistoricalWarrantActivated == true && !string.IsNullOrEmpty(m_zalveroSettings.WarrantFromDate))) {
				//Create each interation only on an "as-needed" basis
				var span = GetTimeSpan(m_zalveroSettings.WarrantTimeSpan);
				var historicalWarrantStart = Convert.ToDateTime(this.usrConfiguration1.SetYMD(m_zalveroSettings.WarrantFromDate));
				var historicalWarrantEnd = historicalWarrantStart.Add(span);
				if (CreatePendingWarrantSubmissions(historicalWarrantStart, historicalWarrantEnd)) {
					LogMessages(TraceEventType.Information, "Created pending submission records for Warrants from " + historicalWarrantStart.ToShortDateString() + " - " + historicalWarrantEnd.ToShortDateString());
					//Move up the timespan to create another batch to look for next time...
					m_zalveroSettings.WarrantFromDate = historicalWarrantEnd.ToString("yyyyMMdd");
					if (Convert.ToInt32(m_zalveroSettings.WarrantFromDate) >= Convert.ToInt32(m_zalveroSettings.HistoricalStartDate)) {
						m_zalveroSettings.HistoricalWarrantActivated = false;
					}
					m_zalveroSettings.Save();
				}
			}

			if ((m_pollingEnabled && m_zalveroSettings.HistoricalCitationActivated == true && !string.IsNullOrEmpty(m_zalveroSettings.CitationFromDate))) {
				//Create each interation only on an "as-needed" basis
				var span = GetTimeSpan(m_zalveroSettings.CitationTimeSpan);
				var historicalCitationStart = Convert.ToDateTime(this.usrConfiguration1.SetYMD(m_zalveroSettings.CitationFromDate));
				var historicalCitationEnd = historicalCitationStart.Add(span);
				if (CreatePendingCitationSubmissions(historicalCitationStart, historicalCitationEnd)) {
					LogMessages(TraceEventType.Information, "Created pending submission records for Citations from " + historicalCitationStart.ToShortDateString() + " - " + historicalCitationEnd.ToShortDateString());
					//Move up the timespan to create another batch to look for next time...
					m_zalveroSettings.CitationFromDate = historicalCitationEnd.ToString("yyyyMMdd");
					if (Convert.ToInt32(m_zalveroSettings.CitationFromDate) >= Convert.ToInt32(m_zalveroSettings.HistoricalStartDate)) {
						m_zalveroSettings.HistoricalCitationActivated = false;
					}
					m_zalveroSettings.Save();
				}
			}

			if ((m_pollingEnabled && m_zalveroSettings.HistoricalFieldInterviewActivated == true && !string.IsNullOrEmpty(m_zalveroSettings.FieldInterviewFromDate))) {
				//Create each interation only on an "as-needed" basis
				var span = GetTimeSpan(m_zalveroSettings.FieldInterviewTimeSpan);
				var historicalFieldInterviewStart = Convert.ToDateTime(this.usrConfiguration1.SetYMD(m_zalveroSettings.FieldInterviewFromDate));
				var historicalFieldInterviewEnd = historicalFieldInterviewStart.Add(span);
				if (CreatePendingFieldInterviewSubmissions(historicalFieldInterviewStart, historicalFieldInterviewEnd)) {
					LogMessages(TraceEventType.Information, "Created pending submission records for Field Interviews from " + historicalFieldInterviewStart.ToShortDateString() + " - " + historicalFieldInterviewEnd.ToShortDateString());
					//Move up the timespan to create another batch to look for next time...
					m_zalveroSettings.FieldInterviewFromDate = historicalFieldInterviewEnd.ToString("yyyyMMdd");
					if (Convert.ToInt32(m_zalveroSettings.FieldInterviewFromDate) >= Convert.ToInt32(m_zalveroSettings.HistoricalStartDate)) {
						m_zalveroSettings.HistoricalFieldInterviewActivated = false;
					}
					m_zalveroSettings.Save();
				}
			}

			if ((m_pollingEnabled && m_zalveroSettings.HistoricalAccidentActivated == true && !string.IsNullOrEmpty(m_zalveroSettings.AccidentFromDate))) {
				//Create each interation only on an "as-needed" basis
				var span = GetTimeSpan(m_zalveroSettings.AccidentTimeSpan);
				var historicalAccidentStart = Convert.ToDateTime(this.usrConfiguration1.SetYMD(m_zalveroSettings.AccidentFromDate));
				var historicalAccidentEnd = historicalAccidentStart.Add(span);
				if (CreatePendingAccidentSubmissions(historicalAccidentStart, historicalAccidentEnd)) {
					LogMessages(TraceEventType.Information, "Created pending submission records for Accidents from " + historicalAccidentStart.ToShortDateString() + " - " + historicalAccidentEnd.ToShortDateString());
					//Move up the timespan to create another batch to look for next time...
					m_zalveroSettings.AccidentFromDate = historicalAccidentEnd.ToString("yyyyMMdd");
					if (Convert.ToInt32(m_zalveroSettings.AccidentFromDate) >= Convert.ToInt32(m_zalveroSettings.HistoricalStartDate)) {
						m_zalveroSettings.HistoricalAccidentActivated = false;
					}
					m_zalveroSettings.Save();
				}
			}
		}

		private void OnSecureFTPUploadSingleCase(string caseNumber)
		{
			// The tab is disabled before starting and re-enabled by DoStop.
			usrSecureFTPUpload1.tabSecureFTPUpload.Enabled = false;
			StartService(caseNumber);
		}

		private void OnSecureFTPXMLUploadProgress(string caseNumber, string submissionID, SubmissionStatus transactionStatus, string messageText)
		{
			switch (transactionStatus) {
				case SubmissionStatus.Processing:
					// The submission ID may arrive with the destination path attached. That path
					// is stripped for the message.
					var upFile = submissionID.Replace(usrConfiguration1.DestinationPath, "");
					LogMessages(TraceEventType.Information, "Uploading file " + usrConfiguration1.DestinationPath + m_zalveroSettings.Depart.ORI.Trim() + "_" + upFile + " for case number " + caseNumber + " to " + usrSecureFTPUpload1.HostName + ":" + usrSecureFTPUpload1.PortNumber + ".");
					break;
				case SubmissionStatus.Submitted:
					LogMessages(TraceEventType.Information, "Case number " + caseNumber + " (Submission ID " + submissionID + ") has been submitted.");
					break;
				case SubmissionStatus.Success:
					LogMessages(TraceEventType.Transfer, "Upload process succeeded for case number " + caseNumber);
					LogMessages(TraceEventType.Stop, "Processing complete for case number " + caseNumber);
					break;
				case SubmissionStatus.Failed:
					LogMessages(TraceEventType.Error, "Upload process failed for case number " + caseNumber + " (Submission ID " + submissionID + ").  Error Message = " + messageText, submissionID);
					LogMessages(TraceEventType.Stop, "Processing complete for case number " + caseNumber);
					break;
			}
			// Every status is stored, including ones with no log line above.
			UpdateSubmissionStatus(submissionID, transactionStatus);
		}

		private void OnSecureFTPZipUploadProgress(ArrayList zipFileContents, string zipFileName, SubmissionStatus transactionStatus, string messageText)
		{
			switch (transactionStatus) {
				case SubmissionStatus.Processing:
					LogMessages(TraceEventType.Information, "Uploading file " + zipFileName + " to " + usrSecureFTPUpload1.HostName + ":" + usrSecureFTPUpload1.PortNumber + ".");
					break;
				case SubmissionStatus.Submitted:
					LogMessages(TraceEventType.Information, "File " + zipFileName + " has been submitted.");
					break;
				case SubmissionStatus.Success:
					LogMessages(TraceEventType.Transfer, "Upload process succeeded for file " + zipFileName + ".");
					LogMessages(TraceEventType.Information, zipFileContents.Count.ToString() + " cases submitted to " + usrSecureFTPUpload1.HostName + ":" + usrSecureFTPUpload1.PortNumber + ".");
					break;
				case SubmissionStatus.Failed:
					LogMessages(TraceEventType.Error, "Upload process failed for file " + zipFileName + ".  Error Message = " + messageText);
					break;
			}

			//Update all case status that were in the zipfile.
			foreach (string contentItem in zipFileContents) {
				// The string should be of the form caseNumber + "|" + submissionID, but there might be more than one "|" (pipe)
				// character in the caseNumber, so get the part after the last "|".
				int pipePosition = contentItem.LastIndexOf("|");
				// The submission ID is the part after the last pipe, because case numbers may
				// contain pipes.
				string upSubmissionID = contentItem.Substring(pipePosition + 1);
				UpdateSubmissionStatus(upSubmissionID, transactionStatus);
			}
		}
		#endregion
	}
}
