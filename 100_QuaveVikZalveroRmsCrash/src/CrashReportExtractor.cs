using System;
using System.IO;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.DataObjects;
using QuaveVik.Zalvero.Rms.Crash.Objects;

namespace QuaveVik.Zalvero.Rms.Crash
{
	/// <summary>
	///     Changed by: P1473-5 Multi Agency
	/// </summary>
	public class CrashReportExtractor : IDisposable
	{
	    private bool _disposed;
		private QuasaLin                _quasaLin;
		private LookupDataManager             _lookupDataManager;
		private CaseNumberManager             _caseNumberManager;
		private bool                          _debugMode;
		
		private   SubmissionType              _submissionType    = SubmissionType.None;

		/// <summary>
		/// Always set to True for now
		/// </summary>
		private   bool                        _ignoreExclusions  = true;

		/// <summary> ID of the state or agency the plugin is called from, for debugging purposes</summary>
		private string                        _debugPluginId     = string.Empty;

		/// <summary> Folder where debug info is stored </summary>
		private string                        _debugFolder       = string.Empty;



		/*********************************************************************************************
			Constructors
		*********************************************************************************************/
		/// <summary />
		public CrashReportExtractor(QuasaLin quasaLin, SubmissionType submissionType)
		{
			_quasaLin    = quasaLin;
			_submissionType    = submissionType;

			// Both managers belong to this object and are disposed in Dispose.
			_lookupDataManager = new LookupDataManager(_quasaLin);
			_caseNumberManager = new CaseNumberManager(_quasaLin);

		}

		/// <summary />
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		/// <summary/>
		protected internal void Dispose(bool disposing)
		{
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_lookupDataManager != null)
                    {
                        _lookupDataManager.Dispose();
                        _lookupDataManager = null;
                    }
                    if (_caseNumberManager != null)
                    {
                        _caseNumberManager.Dispose();
                        _caseNumberManager = null;
                    }

                    if (_quasaLin != null)
                    {
                        // The environment is only dropped, not disposed. It is passed in by the
                        // caller.
                        _quasaLin = null;
                    }

                }
            }
            // This is set even when nothing was released, so later calls do nothing.
            _disposed = true;

        }

		/// <summary>
		/// This method gets crash report data to show the user just enough info to delete a crash report from the receiving agency.
		/// When not deleting, the full crash data including the diagram is returned.
		/// </summary>
		/// <param name="caseNumber"></param>
		/// <param name="isDelete"></param>
		/// <param name="agencyCode">(P1473) The agencycode for the current department</param>
		/// <returns></returns>
		/// <remarks/>
		public CrashReport GetCrashData(string caseNumber, bool isDelete = false, string agencyCode = "")
		{
			if (isDelete)
			{
				// A delete record carries only the case number, the crash case type, the delete
				// transaction tag and the agency ORI and name.
				var crashReport = new CrashReport();
				crashReport.CaseNumber = caseNumber;
				crashReport.CaseType = CaseType.Crash;
				crashReport.TransactionType = EnumExtensions.GetAttribute<TransactionType>(PerformEnumerationAttributeField.Description, TransactionType.Delete);
				// get agency ORI
				using (CommonExtractor commonExtractor = new CommonExtractor(_quasaLin))
				{
					string agencyORI = string.Empty;
					string agencyName = string.Empty;
					commonExtractor.GetAgencyInformation(agencyCode, ref agencyORI, ref agencyName);
					crashReport.AgencyName = agencyName;
					crashReport.AgencyORI = agencyORI;
				}

				return crashReport;
			}
			// When not deleting, agencyCode is ignored and the full report is built with the
			// diagram included but without other images.
			return GetCrashData(caseNumber, true);
		}


		/// <summary>
		/// Populate the fields in the CrashData object given the caseNumber and plugin type.
		/// </summary>
		/// <param name="caseNumber">Case Number</param>
		/// <param name="includeDiagram">Whether to include a .png diagram image in the data</param>
		/// <returns></returns>
		public CrashReport GetCrashData(string caseNumber, bool includeDiagram)
		{
			return GetCrashData(caseNumber, includeDiagram, false);
		}


		/// <summary>
		/// Populate the fields in the CrashData object given the caseNumber and plugin type.
		/// </summary>
		/// <param name="caseNumber">Case Number</param>
		/// <param name="includeDiagram">Whether to include a .png diagram image in the data</param>
		/// <param name="includeNonDiagramImages">Whether to include other images in the data, which aren't usually sent.  For potential future features</param>
		/// <returns></returns>
		public CrashReport GetCrashData(string caseNumber, bool includeDiagram, bool includeNonDiagramImages)
		{

			// A trace line is written before each step, so the last line in the file shows which
			// step was running when a failure occurred.
			WriteDebugFilesToDisk(_debugPluginId, caseNumber, "CrashReportExtractor.GetCrashData", "top: new CrashReport");
			var crashReport = new CrashReport();
			WriteDebugFilesToDisk(_debugPluginId, caseNumber, "CrashReportExtractor.GetCrashData", "new Business(_quasaLin)");
			using (var business = new Business(_quasaLin))
			{
				WriteDebugFilesToDisk(_debugPluginId, caseNumber, "CrashReportExtractor.GetCrashData",
									  "GetAccidentEntryType(caseNumber)");
				AccidentEntryType accidentEntryType = business.GetAccidentEntryType(caseNumber);
                WriteDebugFilesToDisk(_debugPluginId, caseNumber, "CrashReportExtractor.GetCrashData", "accident entry type = " + accidentEntryType.ToDescription());
				// An entry type that matches no case leaves the empty report from above, and only
				// the common fields are then added to it.
				switch (accidentEntryType)
				{
					case AccidentEntryType.Crash:
						WriteDebugFilesToDisk(_debugPluginId, caseNumber, "CrashReportExtractor.GetCrashData", "new CrashBasedExtractor");
						using (CrashBasedExtractor crashBasedExtractor = new CrashBasedExtractor(_quasaLin, _submissionType))
						{
							WriteDebugFilesToDisk(_debugPluginId, caseNumber, "CrashReportExtractor.GetCrashData", "GetCrashData");
							crashReport = crashBasedExtractor.GetCrashData(caseNumber);
							WriteDebugFilesToDisk(_debugPluginId, caseNumber, "CrashReportExtractor.GetCrashData", "after GetCrashData");
						}
						break;
					case AccidentEntryType.Interfaced:
						using (FormBasedExtractor formBasedExtractor = new FormBasedExtractor(_quasaLin, _submissionType))
						{
							crashReport = formBasedExtractor.GetCrashData(caseNumber);
						}
						break;
					case AccidentEntryType.Traditional:
						using (TraditionalExtractor traditionalExtractor = new TraditionalExtractor(_quasaLin, _submissionType))
						{
							crashReport = traditionalExtractor.GetCrashData(caseNumber);
						}
						break;
				}
			}

			// extract common fields into an extractor object, and use them to merge common fields from the form into crashReport.
			GetCommonCrashData(caseNumber, includeDiagram, includeNonDiagramImages, ref crashReport);

			return crashReport;
		}


		/// <summary>
		/// Extract the data that is shared between the different types of crash entry, e.g. Accident entry, Interface form or Diagram entry.
		/// </summary>
		/// <param name="caseNumber"></param>
		/// <param name="includeDiagram"></param>
		/// <param name="includeNonDiagramImages"></param>
		/// <param name="cr"></param>
		public void GetCommonCrashData(string caseNumber, bool includeDiagram, bool includeNonDiagramImages, ref CrashReport cr)
		{
			using (var commonExtractor = new CommonExtractor(_quasaLin))
			{
				// The common extractor gets the same debug settings, so its trace lines can go to
				// the same file.
				commonExtractor.DebugMode = _debugMode;
				commonExtractor.DebugFolder = _debugFolder;
				commonExtractor.DebugPluginId = _debugPluginId;
				// For RI state police the agency is looked up by troop and barracks together, otherwise by troop alone
				WriteDebugFilesToDisk(_debugPluginId, caseNumber, "CrashReportExtractor.GetCrashData", "GetAgencyInformation");
				string agencyORI = string.Empty;
				string agencyName = string.Empty;
				// Troop and Barracks are trimmed, so the report returned by the chosen source
				// extractor must have them set.
				commonExtractor.GetAgencyInformation(_quasaLin.Depart.State == "RI" && _quasaLin.Depart.StatePoliceYN == "Y" ? 
					string.Format("{0}{1}", cr.Troop.Trim(), cr.Barracks.Trim()) : 
					cr.Troop.Trim(), 
					ref agencyORI, ref agencyName);
				// The name from this lookup is kept only if no department record applies below.
				// Both branches can overwrite AgencyName, while AgencyORI always stays as looked
				// up here.
				cr.AgencyName = agencyName;
				cr.AgencyORI = agencyORI;

                #region Multi Agency
                if (_quasaLin.MultiAgencyIsActivated())
				{

					// In multi-agency mode the agency comes from the case number rather than the
					// logged-in department.
					string agencyCode = _caseNumberManager.GetAgencyCodeFromCaseNumber(caseNumber);
                    DepartString departAgency = _lookupDataManager.GetDepartAgencyDepartString(agencyCode, "P");

					// A blank record buffer means no department row was found for the agency. The
					// name from GetAgencyInformation then stands and the address fields are left
					// untouched.
					if (!string.IsNullOrWhiteSpace(departAgency.tRecBuffer.Trim()))
					{
						cr.StatePolice = departAgency.StatePoliceYN.Trim() == "Y";
						cr.AgencyName = departAgency.DeptName.Trim();
						cr.AgencyAddress1 = departAgency.Address1.Trim();
						cr.AgencyAddress2 = departAgency.Address2.Trim();
						cr.AgencyCity = departAgency.City.Trim();
						cr.AgencyState = departAgency.State.Trim();
						cr.AgencyZip = departAgency.Zip.Trim();
					}
				}
				else
				{
					// In single-agency mode the logged-in department always supplies the agency
					// details.
					cr.StatePolice = _quasaLin.Depart.StatePoliceYN.Trim() == "Y";
					cr.AgencyName = _quasaLin.Depart.DeptName.Trim();
					cr.AgencyAddress1 = _quasaLin.Depart.Address1.Trim();
					cr.AgencyAddress2 = _quasaLin.Depart.Address2.Trim();
					cr.AgencyCity = _quasaLin.Depart.City.Trim();
					cr.AgencyState = _quasaLin.Depart.State.Trim();
					cr.AgencyZip = _quasaLin.Depart.Zip.Trim();
				}
				#endregion

				WriteDebugFilesToDisk(_debugPluginId, caseNumber, "CrashReportExtractor.GetCrashData", "GetNarratives");
				// _ignoreExclusions is never changed from true, so narratives and property are
				// always read with exclusions ignored.
				cr.Narratives = commonExtractor.GetNarratives(caseNumber, _ignoreExclusions);
				WriteDebugFilesToDisk(_debugPluginId, caseNumber, "CrashReportExtractor.GetCrashData", "GetCaseImages");

				cr.ImageList = commonExtractor.GetCaseImages(caseNumber, includeDiagram, includeNonDiagramImages);
			}
			WriteDebugFilesToDisk(_debugPluginId, caseNumber, "CrashReportExtractor.GetCrashData", "new RmsExtractor");
			using (var rmsExtractor = new RmsExtractor(_quasaLin))
			{
				WriteDebugFilesToDisk(_debugPluginId, caseNumber, "CrashReportExtractor.GetCrashData", "GetPropertyVehicle"); 
				cr.VehiclePropertyList = rmsExtractor.GetPropertyVehicle(caseNumber, _ignoreExclusions);
				WriteDebugFilesToDisk(_debugPluginId, caseNumber, "CrashReportExtractor.GetCrashData", "GetPropertyDrug");
				cr.DrugPropertyList = rmsExtractor.GetPropertyDrug(caseNumber, _ignoreExclusions);
				WriteDebugFilesToDisk(_debugPluginId, caseNumber, "CrashReportExtractor.GetCrashData", "GetPropertyOther");
				cr.OtherPropertyList = rmsExtractor.GetPropertyOther(caseNumber, _ignoreExclusions);
			}
		}

		/// <summary />
		public bool DebugMode
		{
			set
			{
				_debugMode = value;
			}
		}

		/// <summary />
		public string DebugPluginId
		{
			set
			{
				_debugPluginId = value;
			}
		}
		
		/// <summary />
		public string DebugFolder
		{
			get
			{
				return _debugFolder;
			}
			set
			{
				_debugFolder = value;
				// This keeps a trailing backslash, so "C:\Logs" is stored as "C:\Logs\". A null
				// value throws here.
				if (!_debugFolder.EndsWith(@"\"))
				{
					_debugFolder += @"\";
				}
			}
		}


		/// <summary/>
		private void WriteDebugFilesToDisk(string pluginID, string caseNumber, string methodName, string errorMessage)
		{
			// Any failure while writing the trace is swallowed, so debug logging never stops an
			// extraction.
			try
			{
				// Nothing is written unless debug mode is on and a folder is set. With no plugin
				// ID the file is named "_debug.txt".
				if (_debugMode && !string.IsNullOrWhiteSpace(_debugFolder))
				{
					using (var fileHelper = new FileHelper())
					{
						// Each line holds the short date and time, then the case number
						// left-aligned in 20 characters, then the method and message.
						fileHelper.AppendToFile(Path.Combine(_debugFolder, pluginID + "_debug.txt"),
												String.Format("{0:d} {0:t}", DateTime.Now) + "  " + String.Format("{0,-20}", caseNumber) + " " + methodName + ": " +
												errorMessage);
					}
				}
			}
			catch (Exception) { }
		}
	}
}
