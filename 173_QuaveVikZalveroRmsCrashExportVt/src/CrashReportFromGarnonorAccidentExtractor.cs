/*
 * Builds a CrashReport for one case number. It loads a VtAccidentCase through the shared QuasaLin
 * handle, converts it to a CrashCase, and maps that case's flat row lists into nested report
 * objects: locations, units, vehicles, trailers, persons, involvements, owners, organizations,
 * violations, contacts and state-specific data. Rows are joined through GUID strings, with each
 * helper scanning the matching list in _crashCase for rows keyed to a unit, person, owner or
 * location GUID. The GetCrashData overloads reset the per-case fields and must build the
 * state-specific list before any object asks for its items. Narratives, images and property come
 * from CommonExtractor and RmsExtractor, and the intermediate objects can be dumped as XML.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Rms.Crash.Objects;
using QuaveVik.Zalvero.DataObjects;
using QuaveVik.Zalvero.Business.Common;
using System.IO;
using System.Xml.Serialization;
using QuaveVik.Zalvero.Rms;
using QuaveVik.Zalvero.Rms.Crash;

namespace QuaveVik.Zalvero.Rms.Crash.Export.Vt
{
	/// <summary>
	/// Per-case working state lives in instance fields, so an instance extracts one case at a time;
	/// each GetCrashData call replaces the case, report and state-specific lists before filling
	/// them.
	/// </summary>
	internal class CrashReportFromGarnonorAccidentExtractor
	{
		/// <summary>
		/// Source rows for the case being extracted; each GetCrashData call replaces it with the
		/// CrashCase converted from VtAccidentCase, and every lookup helper reads it.
		/// </summary>
		private QuaveVik.Zalvero.Common.Objects.CrashCase _crashCase = new QuaveVik.Zalvero.Common.Objects.CrashCase();
		/// <summary>
		/// State field definitions loaded from CrashStateFields.xml in the constructor;
		/// GetStateDefinitionName searches them to name each state-specific row.
		/// </summary>
		private QuaveVik.Zalvero.Rms.Crash.Objects.CrashStateFields _stateFields;
		/// <summary>
		/// The report under construction; GetCrashData and GetCrashRecordData write into it, and
		/// GetCrashData returns it.
		/// </summary>
		private QuaveVik.Zalvero.Rms.Crash.Objects.CrashReport _crashReport = new QuaveVik.Zalvero.Rms.Crash.Objects.CrashReport();

		/// <summary>
		/// Created in Initialize and passed to VtAccidentCase, CommonExtractor and RmsExtractor;
		/// GetCrashRecordData also reads the agency ORI from it.
		/// </summary>
		private QuaveVik.Zalvero.Common.QuasaLin _quasaLin;

		/// <summary>
		/// Replaced with an empty list at the start of each GetCrashData call.
		/// </summary>
		private List<QuaveVik.Zalvero.Rms.Crash.Objects.CrashProperty> _crashProperty = new List<QuaveVik.Zalvero.Rms.Crash.Objects.CrashProperty>();
		/// <summary>
		/// Flat list of every state-specific row of the current case, filled by GetCrashStateData;
		/// FindObjectStateSpecificItems filters it by object GUID for each report object.
		/// </summary>
		private List<QuaveVik.Zalvero.Rms.Crash.Objects.CrashStateSpecific> _crashStateSpecific = new List<QuaveVik.Zalvero.Rms.Crash.Objects.CrashStateSpecific>();
		/// <summary>
		/// Maps a person GUID to the sequential number handed out by GetPersonIDFromList;
		/// GetCrashData does not clear it, so numbers keep counting across cases extracted by the
		/// same instance.
		/// </summary>
		private Dictionary<System.Guid, int> _personList = new Dictionary<System.Guid, int>();

		/// <summary>
		/// Appended directly to _exeFolder, so the folder string must end with a directory
		/// separator for the file to resolve inside that folder.
		/// </summary>
		private const string _crashStateFieldsFile = "CrashStateFields.xml";
		private string _exeFolder = "";
		private string _state = "";
		/// <summary>
		/// Target folder for the XML files written by SaveIntermediateFormats; only the
		/// three-argument constructor sets it.
		/// </summary>
		private string _saveIntermediateFormatsToFolder = "";

		/// <summary>
		/// Node names passed as the crashTable argument of FindObjectStateSpecificItems, one per
		/// kind of report object.
		/// </summary>
		private const string crashNodeConstant = "crash";
		private const string unitNodeConstant = "crunit";
		private const string vehicleNodeConstant = "crveh";
		private const string vehicleCommercialNodeConstant = "crvehcom";
		private const string trailerNodeConstant =  "crtrailr";
		private const string ownerNodeConstant = "crowner";
		private const string orgNodeConstant = "crorg";
		private const string personInvolvedNodeConstant = "crperinv";
		private const string personNodeConstant = "crperson";
		private const string locationNodeConstant = "crloc";
		private const string propertyNodeConstant = "crprop";

		/// <summary>
		/// Initialize runs first, so a missing exe folder throws before any file is read and
		/// _quasaLin exists for later calls. The loop then takes the first VT entry whose
		/// StateVersionID is empty. It stores that entry's field definitions in a static field of
		/// VTAccidentCaseExtentionMethods, which all instances share; if no entry matches, that
		/// static field keeps whatever value it already had.
		/// </summary>
		public CrashReportFromGarnonorAccidentExtractor(string exeFolder, string state)
		{
			_exeFolder = exeFolder;
			_state = state;
			Initialize();
			_stateFields = new QuaveVik.Zalvero.Rms.Crash.Objects.CrashStateFields(_exeFolder + _crashStateFieldsFile);
			foreach (QuaveVik.Zalvero.Rms.Crash.Objects.StateCrashFields stateFields in _stateFields.StateFields)
			{
				if (stateFields.State.ToUpper() == "VT" && stateFields.StateVersionID.ToUpper() == "")
				{
					VTAccidentCaseExtentionMethods._stateFieldDefs = stateFields.StateFields;
					break;
				}
			}
		}

		/// <summary>
		/// Chains to the two-argument constructor, so folder validation and state-field loading
		/// finish before the dump folder is stored; the folder is joined to file names by plain
		/// concatenation and therefore needs a trailing separator.
		/// </summary>
		public CrashReportFromGarnonorAccidentExtractor(string exeFolder, string state, string saveIntermediateFormatsToFolder) : this(exeFolder, state)
		{
			_saveIntermediateFormatsToFolder = saveIntermediateFormatsToFolder;
		}

		/// <summary>
		/// Runs when the object is garbage collected and only drops the _quasaLin reference through
		/// DeInitialize.
		/// </summary>
		~CrashReportFromGarnonorAccidentExtractor()
		{
			DeInitialize();
		}


		/// <summary>
		/// Includes both the diagram and the non-diagram images by passing true down the overload
		/// chain.
		/// </summary>
		public QuaveVik.Zalvero.Rms.Crash.Objects.CrashReport GetCrashData(string caseNumber)
		{
			return GetCrashData(caseNumber, true);
		}

		/// <summary>
		/// Passes true for includeNonDiagramImages.
		/// </summary>
		public QuaveVik.Zalvero.Rms.Crash.Objects.CrashReport GetCrashData(string caseNumber, bool includeDiagram)
		{
			return GetCrashData(caseNumber, includeDiagram, true);
		}

		/// <summary>
		/// Steps run in a fixed order. The case rows are loaded and converted first, then
		/// GetCrashRecordData fills the top-level fields and builds _crashStateSpecific. Every
		/// later step reads that list through FindObjectStateSpecificItems, so moving one of them
		/// above GetCrashRecordData would give it empty state-specific item lists.
		/// </summary>
		public QuaveVik.Zalvero.Rms.Crash.Objects.CrashReport GetCrashData(string caseNumber, bool includeDiagram, bool includeNonDiagramImages)
		{
			//Initialize storage variables
			_crashCase = new QuaveVik.Zalvero.Common.Objects.CrashCase();
			// New objects replace the previous case's fields, so a report returned by an earlier
			// call is not altered when this call fills the new one.
			_crashReport = new Objects.CrashReport();
			_crashProperty = new List<QuaveVik.Zalvero.Rms.Crash.Objects.CrashProperty>();
			_crashStateSpecific = new List<QuaveVik.Zalvero.Rms.Crash.Objects.CrashStateSpecific>();

			// VtAccidentCase loads the case through _quasaLin, and ToCrashCase converts it into
			// the row lists the helpers scan; the VtAccidentCase object itself is kept for the XML
			// dump at the end.
			VtAccidentCase vtAccidentCase = new VtAccidentCase(caseNumber, _quasaLin);
			_crashCase = vtAccidentCase.ToCrashCase();

			//Set basic crash information
			GetCrashRecordData(_crashCase.Crash);

			//Get Crash Location
			_crashReport.Location = GetCrashLocation();

			//Get Crash Units
			_crashReport.Units = GetCrashUnits();

			//Get Crash Witnesses
			_crashReport.Witnesses = GetCrashWitnesses();

			//Get Case Officers
			_crashReport.Officers = GetCaseOfficers(caseNumber);

			//Get Case Narratives
			using (CommonExtractor commonExtractor = new CommonExtractor(_quasaLin))
			{
				// Both CommonExtractor calls share one extractor that is disposed when the using
				// block ends; the image flags from the caller are passed straight through.
				_crashReport.Narratives = commonExtractor.GetNarratives(caseNumber, true);

				//Get Case Images
				_crashReport.ImageList = commonExtractor.GetCaseImages(caseNumber, includeDiagram, includeNonDiagramImages);
			}

			//Get Case property
			using (RmsExtractor rmsExtractor = new RmsExtractor(_quasaLin))
			{
				// Vehicle, drug and other property lists come from RmsExtractor by case number,
				// separately from the crash rows held in _crashCase.
				_crashReport.VehiclePropertyList = rmsExtractor.GetPropertyVehicle(caseNumber, true);
				_crashReport.DrugPropertyList = rmsExtractor.GetPropertyDrug(caseNumber, true);
				_crashReport.OtherPropertyList = rmsExtractor.GetPropertyOther(caseNumber, true);
			}

			// The report reference is taken before the dump, which only reads _crashReport, so the
			// caller receives the same object that was serialized.
			Objects.CrashReport returnObject = _crashReport;
			// Writes nothing unless the configured folder exists; an exception from the file
			// writes reaches the caller after the report has been fully built.
			SaveIntermediateFormats(vtAccidentCase);

			return returnObject;
		}

		/// <summary>
		/// Resolves each officer row of the case through CommonExtractor, parsing OfficerType with
		/// int.Parse, so a blank or non-numeric type throws FormatException. Officers that come
		/// back without an OfficerId are disposed and dropped, so the list holds only resolved
		/// officers, in OfficerList order.
		/// </summary>
		private List<QuaveVik.Zalvero.DataObjects.Officer> GetCaseOfficers(string caseNumber)
		{
			List<QuaveVik.Zalvero.DataObjects.Officer> officers = new List<QuaveVik.Zalvero.DataObjects.Officer>();
			using (CommonExtractor commonExtractor = new CommonExtractor(_quasaLin))
			{
				foreach (QuaveVik.Zalvero.Common.Objects.Officer officer in _crashCase.OfficerList)
				{
					officer.AutoTrimFields = true;
					// The officer type string is cast to OfficerType after parsing, together with
					// the row's ranking number, to choose the officer record.
					QuaveVik.Zalvero.DataObjects.Officer crashOfficer = commonExtractor.GetOfficer(officer.OfficerID, (QuaveVik.Zalvero.Common.Enumerations.OfficerType)int.Parse(officer.OfficerType), officer.OfficerTypeRankingNumber);
					if (!string.IsNullOrEmpty(crashOfficer.OfficerId))
					{
						officers.Add(crashOfficer);
					}
					else
					{
						crashOfficer.Dispose();
					}
				}
			}
			return officers;
		}

		/// <summary>
		/// Converts every CrSteDat row into a CrashStateSpecific and appends it to
		/// _crashStateSpecific; GetCrashRecordData calls it once per case, before any
		/// FindObjectStateSpecificItems call. It returns true in every case.
		/// </summary>
		private bool GetCrashStateData()
		{
			string stateFormVersion = _crashCase.Crash.StateFormVersion;

			foreach (QuaveVik.Zalvero.Common.Objects.CrSteDat crSteDat in _crashCase.CrSteDatList)
			{
				_crashStateSpecific.Add(GetStateSpecific(crSteDat));
			}

			return true;
		}

		/// <summary>
		/// Copies one row, trimming its text fields, and then looks up the field name and table for
		/// it.
		/// </summary>
		private QuaveVik.Zalvero.Rms.Crash.Objects.CrashStateSpecific GetStateSpecific(QuaveVik.Zalvero.Common.Objects.CrSteDat crSteDat)
		{
			QuaveVik.Zalvero.Rms.Crash.Objects.CrashStateSpecific crashStateSpecific = new QuaveVik.Zalvero.Rms.Crash.Objects.CrashStateSpecific();
			crashStateSpecific.State = crSteDat.State;
			crashStateSpecific.ItemNumber = crSteDat.OccurranceItemNumber.Trim();
			crashStateSpecific.StateVersionID = crSteDat.StateVersionID.Trim();
			crashStateSpecific.StateFieldID = crSteDat.StateFieldID.Trim();
			// ObjectGUID is set only when the row's GUID string parses; this GUID is what
			// FindObjectStateSpecificItems matches on later.
			if (QuaveVik.Zalvero.Common.StringHelper.IsGuid(crSteDat.ObjectGUID))
			{
				crashStateSpecific.ObjectGUID = new Guid(crSteDat.ObjectGUID);
			}
			// When MoreDataInVarPortionYN is "Y", the untrimmed FieldData is joined to the trimmed
			// VarPortion; otherwise FieldData is trimmed alone. For example, FieldData "ABC  "
			// with VarPortion " DE " gives "ABC  DE" with "Y", and "ABC" otherwise.
			crashStateSpecific.FieldData = crSteDat.MoreDataInVarPortionYN == "Y" ? crSteDat.FieldData + crSteDat.VarPortion.Trim() : crSteDat.FieldData.Trim();

			crashStateSpecific.FieldDataLength = crSteDat.FieldDataLength.Trim();
			crashStateSpecific.CreatedID = crSteDat.CreatedID.Trim();
			crashStateSpecific.CreatedDate = crSteDat.CreatedDate;
			crashStateSpecific.CreatedTime = crSteDat.CreatedTime;
			crashStateSpecific.ModifiedID = crSteDat.ModifiedID.Trim();
			crashStateSpecific.ModifiedDate = crSteDat.ModifiedDate;
			crashStateSpecific.ModifiedTime = crSteDat.ModifiedTime;

			// Runs after State, StateVersionID, StateFieldID and ItemNumber are set, because the
			// lookup matches on all four.
			GetStateDefinitionName(crashStateSpecific);

			return crashStateSpecific;
		}

		/// <summary>
		/// Matches state and version without regard to case, then the field index exactly. It
		/// accepts a definition whose FieldOccurance equals the row's item number or is null. The
		/// break leaves only the inner loop, so every state block with a matching state and version
		/// is searched, and a later block can replace the name and table set by an earlier one. A
		/// row with no matching definition keeps its existing StateFieldName and Table, and the
		/// method returns true in every case.
		/// </summary>
		private bool GetStateDefinitionName(QuaveVik.Zalvero.Rms.Crash.Objects.CrashStateSpecific stateData)
		{
			foreach (QuaveVik.Zalvero.Rms.Crash.Objects.StateCrashFields stateFields in _stateFields.StateFields)
			{
				if (stateFields.State.ToUpper() == stateData.State.ToUpper() && stateFields.StateVersionID.ToUpper() == stateData.StateVersionID.ToUpper())
				{
					foreach (QuaveVik.Zalvero.Rms.Crash.Objects.StateFieldDef stateFieldDef in stateFields.StateFields)
					{
						if (stateFieldDef.FieldIndex == stateData.StateFieldID)
						{
							if (stateFieldDef.FieldOccurance == stateData.ItemNumber || stateFieldDef.FieldOccurance == null)
							{
								stateData.StateFieldName = stateFieldDef.FieldName;
                                stateData.Table = stateFieldDef.CrashTable;
								break;
							}
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Returns a new list built from every row in _crashStateSpecific whose ObjectGUID equals
		/// objectGuid, in list order, copying index, name, occurrence and data. It depends on
		/// _crashStateSpecific already holding the current case's rows, and an object with no rows
		/// gets an empty list rather than null.
		/// </summary>
		private List<QuaveVik.Zalvero.Rms.Crash.Objects.CrashStateSpecificItem> FindObjectStateSpecificItems(Guid objectGuid, string crashTable)
		{
			List<QuaveVik.Zalvero.Rms.Crash.Objects.CrashStateSpecificItem> stateSpecificItems = new List<QuaveVik.Zalvero.Rms.Crash.Objects.CrashStateSpecificItem>();
			foreach (QuaveVik.Zalvero.Rms.Crash.Objects.CrashStateSpecific csd in _crashStateSpecific)
			{
				if (csd.ObjectGUID == objectGuid)
				{
					QuaveVik.Zalvero.Rms.Crash.Objects.CrashStateSpecificItem item = new QuaveVik.Zalvero.Rms.Crash.Objects.CrashStateSpecificItem();

					item.FieldIndex = csd.StateFieldID;
					item.FieldName = csd.StateFieldName;
					item.FieldOccurance = csd.ItemNumber;
					item.FieldData = csd.FieldData;

					stateSpecificItems.Add(item);
				}
			}

			return stateSpecificItems;
		}

		/// <summary>
		/// Returns the CaseGUID of the first RmsLink whose case number equals the crash's and whose
		/// CaseType is "8", or an empty string when none matches; callers check the result with
		/// IsGuid before parsing it.
		/// </summary>
		private string GetCaseGuid()
		{
			string caseGuid = "";
			foreach (QuaveVik.Zalvero.Common.Objects.RmsLink link in _crashCase.RmsLinkList)
			{
				link.AutoTrimFields = true;
				if (link.CaseNum == _crashCase.Crash.CaseNum)
				{
					//link.CaseType = 8 is a Crash Case
					if (link.CaseType == 8.ToString())
					{
						caseGuid = link.CaseGUID;
						break;
					}
				}
			}
			return caseGuid;
		}

		/// <summary>
		/// Uses the case GUID as the owning object of the crash-type location rows; without a
		/// parseable case GUID, the report gets a new CrashLocation with nothing merged into it.
		/// </summary>
		private QuaveVik.Zalvero.Rms.Crash.Objects.CrashLocation GetCrashLocation()
		{
			string caseGuid = GetCaseGuid();
			if (QuaveVik.Zalvero.Common.StringHelper.IsGuid(caseGuid))
			{
				return GetLocation(new Guid(caseGuid), CrashLocationReferenceType.Crash);
			}
			return new Objects.CrashLocation();
		}

		/// <summary>
		/// Delegates to the three-argument overload.
		/// </summary>
		private QuaveVik.Zalvero.Rms.Crash.Objects.CrashLocation GetLocation(Guid LocationGuid, CrashLocationReferenceType locationType)
		{
			return GetLocation(LocationGuid, locationType, "");
		}

		/// <summary>
		/// Merges into one CrashLocation every CrLoc row that LocationGuid owns with the requested
		/// reference type, in three passes. Non-relative rows with OrderIndex "01" fill the main
		/// street fields first, then "02" rows fill the intersecting street fields. Shared fields
		/// are copied only while empty, so the "01" row wins them. Each relative row then becomes
		/// its own RelativeLocations entry. Every pass parses each row's ObjectGUID with new Guid,
		/// so a row whose ObjectGUID is not a GUID throws FormatException.
		/// </summary>
		private QuaveVik.Zalvero.Rms.Crash.Objects.CrashLocation GetLocation(Guid LocationGuid, CrashLocationReferenceType locationType, string RelLocRefPointCode)
		{
			QuaveVik.Zalvero.Rms.Crash.Objects.CrashLocation crashLocation = new QuaveVik.Zalvero.Rms.Crash.Objects.CrashLocation();

			//OrderIndex 1
			foreach (QuaveVik.Zalvero.Common.Objects.CrLoc crLoc in _crashCase.CrLocList)
			{
				crLoc.AutoTrimFields = true;

				if (new Guid(crLoc.ObjectGUID) == LocationGuid)
				{
					// The enum value is compared as its decimal string, and "1".PadLeft(2, '0') is
					// "01", so only an OrderIndex stored exactly as "01" matches this pass.
					if (crLoc.LocationReferenceType == ((int)locationType).ToString() && crLoc.RelativeLocationYN == "N" && crLoc.OrderIndex == "1".PadLeft(2, '0'))
					{
						FillLocationRecord(crashLocation, crLoc, 1);
					}
				}
			}
			//OrderIndex 2
			foreach (QuaveVik.Zalvero.Common.Objects.CrLoc crLoc in _crashCase.CrLocList)
			{
				crLoc.AutoTrimFields = true;

				if (new Guid(crLoc.ObjectGUID) == LocationGuid)
				{
					// Second pass: crossStreetNumber 2 takes the else branch of
					// FillLocationRecord, so "02" rows fill the Intersecting fields.
					if (crLoc.LocationReferenceType == ((int)locationType).ToString() && crLoc.RelativeLocationYN == "N" && crLoc.OrderIndex == "2".PadLeft(2, '0'))
					{
						FillLocationRecord(crashLocation, crLoc, 2);
					}
				}
			}

			// Relative rows match regardless of OrderIndex and are appended in CrLocList order.
			foreach (QuaveVik.Zalvero.Common.Objects.CrLoc crLoc in _crashCase.CrLocList)
			{
				crLoc.AutoTrimFields = true;

				if (new Guid(crLoc.ObjectGUID) == LocationGuid)
				{
					// Both flags are compared as exact strings, so a RelativeLocationYN value
					// other than "N" or "Y" puts the row in none of the three passes.
					if (crLoc.LocationReferenceType == ((int)locationType).ToString() && crLoc.RelativeLocationYN == "Y")
					{
						FillRelativeLocationRecord(crashLocation, crLoc);
					}
				}
			}

			return crashLocation;
		}

		/// <summary>
		/// With crossStreetNumber 0, the street and highway fields land in the Intersecting set,
		/// the same as with 2.
		/// </summary>
		private void FillLocationRecord(QuaveVik.Zalvero.Rms.Crash.Objects.CrashLocation crashLocation, QuaveVik.Zalvero.Common.Objects.CrLoc crLoc)
		{
			FillLocationRecord(crashLocation, crLoc, 0);
		}

		/// <summary>
		/// The identity fields are overwritten on every call, so they end with the last merged
		/// row's values: ObjectGUID and LocationID when they parse, plus LocationReferenceType and
		/// ObjectGuidType. Every other field is copied only while it is still an empty string, so
		/// the first row to supply it wins. A crossStreetNumber of 1 selects the main street and
		/// highway fields, and any other value selects the Intersecting ones.
		/// </summary>
		private void FillLocationRecord(QuaveVik.Zalvero.Rms.Crash.Objects.CrashLocation crashLocation, QuaveVik.Zalvero.Common.Objects.CrLoc crLoc, int crossStreetNumber)
		{
			if (QuaveVik.Zalvero.Common.StringHelper.IsGuid(crLoc.ObjectGUID))
			{
				crashLocation.ObjectGUID = new Guid(crLoc.ObjectGUID);
			}
			crashLocation.LocationReferenceType = crLoc.LocationReferenceType;
			crashLocation.ObjectGuidType = crLoc.ObjectGuidType;
			if (QuaveVik.Zalvero.Common.StringHelper.IsGuid(crLoc.LocationID))
			{
				crashLocation.LocationID = new Guid(crLoc.LocationID);
			}
			// First-row-wins example: a Jur set by the "01" row is kept even if the "02" row
			// carries a different Jur.
			if (crashLocation.Jur == "")
			{
				crashLocation.Jur = crLoc.Jur;
			}
			if (crashLocation.State == "")
			{
				crashLocation.State = crLoc.State;
			}
			if (crashLocation.Zip == "")
			{
				crashLocation.Zip = crLoc.Zip;
			}
			if (crashLocation.SiteNum == "")
			{
				crashLocation.SiteNum = crLoc.SiteNum;
			}
			if (crashLocation.LocationName == "")
			{
				crashLocation.LocationName = crLoc.LocationName;
			}

			if (crashLocation.OnRampYN == "")
			{
				crashLocation.OnRampYN = crLoc.OnRampYN;
			}

			// Only the value 1 reaches this branch; both 0 and 2 fall through to the Intersecting
			// fields.
			if (crossStreetNumber == 1)
			{
				if (crashLocation.StreetNum == "")
				{
					crashLocation.StreetNum = crLoc.StreetNum;
				}
				if (crashLocation.StreetPreDir == "")
				{
					crashLocation.StreetPreDir = crLoc.StreetPreDir;
				}
				if (crashLocation.StreetName == "")
				{
					crashLocation.StreetName = crLoc.StreetName;
				}
				if (crashLocation.StreetPostDir == "")
				{
					crashLocation.StreetPostDir = crLoc.StreetPostDir;
				}
				if (crashLocation.StreetSuf == "")
				{
					crashLocation.StreetSuf = crLoc.StreetSuf;
				}
				if (crashLocation.StreetExtension == "")
				{
					crashLocation.StreetExtension = crLoc.StreetExtension;
				}
				if (crashLocation.StreetApt == "")
				{
					crashLocation.StreetApt = crLoc.StreetApt;
				}
				if (crashLocation.HighwayID == "")
				{
					crashLocation.HighwayID = crLoc.HighwayID;
				}
				if (crashLocation.HighwayDirectionCode == "")
				{
					crashLocation.HighwayDirectionCode = crLoc.HighwayDirectionCode;
				}
				if (crashLocation.HighwayExitNumberID == "")
				{
					crashLocation.HighwayExitNumberID = crLoc.HighwayExitNumberID;
				}
			}
			else
			{
				if (crashLocation.StreetNumIntersecting == "")
				{
					crashLocation.StreetNumIntersecting = crLoc.StreetNum;
				}
				if (crashLocation.StreetPreDirIntersecting == "")
				{
					crashLocation.StreetPreDirIntersecting = crLoc.StreetPreDir;
				}
				if (crashLocation.StreetNameIntersecting == "")
				{
					crashLocation.StreetNameIntersecting = crLoc.StreetName;
				}
				if (crashLocation.StreetPostDirIntersecting == "")
				{
					crashLocation.StreetPostDirIntersecting = crLoc.StreetPostDir;
				}
				if (crashLocation.StreetSufIntersecting == "")
				{
					crashLocation.StreetSufIntersecting = crLoc.StreetSuf;
				}
				if (crashLocation.StreetExtensionIntersecting == "")
				{
					crashLocation.StreetExtensionIntersecting = crLoc.StreetExtension;
				}
				if (crashLocation.StreetAptIntersecting == "")
				{
					crashLocation.StreetAptIntersecting = crLoc.StreetApt;
				}
				if (crashLocation.HighwayIDIntersecting == "")
				{
					crashLocation.HighwayIDIntersecting = crLoc.HighwayID;
				}
				if (crashLocation.HighwayDirectionCodeIntersecting == "")
				{
					crashLocation.HighwayDirectionCodeIntersecting = crLoc.HighwayDirectionCode;
				}
				if (crashLocation.HighwayExitNumberIDIntersecting == "")
				{
					crashLocation.HighwayExitNumberIDIntersecting = crLoc.HighwayExitNumberID;
				}
			}
			
			// These fields are shared by both street roles and follow the same first-row-wins
			// rule.
			if (crashLocation.StreetTotalLanesQuantity == "")
			{
				crashLocation.StreetTotalLanesQuantity = crLoc.StreetTotalLanesQuantity;
			}
			if (crashLocation.StreetTrafficwayDescCode == "")
			{
				crashLocation.StreetTrafficwayDescCode = crLoc.StreetTrafficwayDescCode;
			}
			if (crashLocation.Zone == "")
			{
				crashLocation.Zone = crLoc.Zone;
			}
			if (crashLocation.LocationTypeCode == "")
			{
				crashLocation.LocationTypeCode = crLoc.LocationTypeCode;
			}
			if (crashLocation.CityVillageOrTownshipCode == "")
			{
				crashLocation.CityVillageOrTownshipCode = crLoc.CityVillageOrTownshipCode;
			}
			if (crashLocation.FIPSPlaceCode == "")
			{
				crashLocation.FIPSPlaceCode = crLoc.FIPSPlaceCode;
			}
			if (crashLocation.AreaBndCoordLstInVarPorYN == "")
			{
				crashLocation.AreaBndCoordLstInVarPorYN = crLoc.AreaBndCoordLstInVarPorYN;
			}
			if (crashLocation.WithinCityCode == "")
			{
				crashLocation.WithinCityCode = crLoc.WithinCityCode;
			}
			if (crashLocation.CountyCode == "")
			{
				crashLocation.CountyCode = crLoc.CountyCode;
			}
			if (crashLocation.CountyName == "")
			{
				crashLocation.CountyName = crLoc.CountyName;
			}
			if (crashLocation.City == "")
			{
				crashLocation.City = crLoc.City;
			}
			if (crashLocation.Latitude == "")
			{
				crashLocation.Latitude = crLoc.Latitude;
			}
			if (crashLocation.Longitude == "")
			{
				crashLocation.Longitude = crLoc.Longitude;
			}
			if (crashLocation.IntersectionTypeCode == "")
			{
				crashLocation.IntersectionTypeCode = crLoc.IntersectionTypeCode;
			}
			if (crashLocation.BridgeStructureID == "")
			{
				crashLocation.BridgeStructureID = crLoc.BridgeStructureID;
			}
			if (crashLocation.RuralOrUrbanCode == "")
			{
				crashLocation.RuralOrUrbanCode = crLoc.RuralOrUrbanCode;
			}
			if (crashLocation.RoadwayRailwayCrossingID == "")
			{
				crashLocation.RoadwayRailwayCrossingID = crLoc.RoadwayRailwayCrossingID;
			}

			// Reassigned on every merge and keyed by the current LocationID, so after several
			// merges the list reflects the last parsed location ID.
			crashLocation.CrashStateSpecificItems = FindObjectStateSpecificItems(crashLocation.LocationID, locationNodeConstant);

			// Relative-location fields are filled for ordinary rows too; for rows handled by
			// FillRelativeLocationRecord, they land on that row's separate entry.
			if (crashLocation.RelLocDistance == "")
			{
				crashLocation.RelLocDistance = crLoc.RelLocDistance;
			}
			if (crashLocation.RelLocDistanceMeasure == "")
			{
				crashLocation.RelLocDistanceMeasure = crLoc.RelLocDistanceMeasure;
			}
			if (crashLocation.RelLocDirection == "")
			{
				crashLocation.RelLocDirection = crLoc.RelLocDirection;
			}
			if (crashLocation.RelLocRefPointCode == "")
			{
				crashLocation.RelLocRefPointCode = crLoc.RelLocRefPointCode;
			}
			if (crashLocation.RelLocRefPointSupplCode == "")
			{
				crashLocation.RelLocRefPointSupplCode = crLoc.RelLocRefPointSupplCode;
			}
			if (crashLocation.NearestLandmarkName == "")
			{
				crashLocation.NearestLandmarkName = crLoc.NearestLandmarkName;
			}
			if (crashLocation.NearestMileMarker == "")
			{
				crashLocation.NearestMileMarker = crLoc.NearestMileMarker;
			}
			if (crashLocation.NearestNode == "")
			{
				crashLocation.NearestNode = crLoc.NearestNode;
			}
			if (crashLocation.BetweenNode1 == "")
			{
				crashLocation.BetweenNode1 = crLoc.BetweenNode1;
			}
			if (crashLocation.BetweenNode2 == "")
			{
				crashLocation.BetweenNode2 = crLoc.BetweenNode2;
			}
		}

		/// <summary>
		/// Each relative row is merged into its own fresh CrashLocation with crossStreetNumber 1,
		/// so its street goes into that entry's main street fields and none of its values reach the
		/// parent's fields. The list is created on first use, and one entry is appended per
		/// relative row.
		/// </summary>
		private void FillRelativeLocationRecord(QuaveVik.Zalvero.Rms.Crash.Objects.CrashLocation crashLocation, QuaveVik.Zalvero.Common.Objects.CrLoc crLoc)
		{
			QuaveVik.Zalvero.Rms.Crash.Objects.CrashLocation crashLocationTemp = new QuaveVik.Zalvero.Rms.Crash.Objects.CrashLocation();

			FillLocationRecord(crashLocationTemp, crLoc, 1);

			if (crashLocation.RelativeLocations == null)
			{
				crashLocation.RelativeLocations = new List<QuaveVik.Zalvero.Rms.Crash.Objects.CrashLocation>();
			}
			
			crashLocation.RelativeLocations.Add(crashLocationTemp);
		}

		/// <summary>
		/// Builds one entry per RMSCont row whose ContactID parses to personGUID. ContactID is
		/// parsed with new Guid, so a non-GUID value throws FormatException.
		/// </summary>
		private List<QuaveVik.Zalvero.Rms.Crash.Objects.CrashContactInformation> GetContactInformationList(Guid personGUID)
		{
			List<QuaveVik.Zalvero.Rms.Crash.Objects.CrashContactInformation> ContList = new List<QuaveVik.Zalvero.Rms.Crash.Objects.CrashContactInformation>();

			foreach (QuaveVik.Zalvero.Common.Objects.RMSCont rmsCont in _crashCase.RmsContList)
			{
				rmsCont.AutoTrimFields = true;
				if (new Guid(rmsCont.ContactID) == personGUID)
				{
					QuaveVik.Zalvero.Rms.Crash.Objects.CrashContactInformation contactInformation = new QuaveVik.Zalvero.Rms.Crash.Objects.CrashContactInformation();

					contactInformation.ContactInformationGUID = rmsCont.ContactID;

					int ContType = 0;
					bool TryContType = int.TryParse(rmsCont.InfoType, out ContType);
					// InfoType becomes the ContactInfoType name only when it is an integer defined
					// in that enum; otherwise InfoType is left unset and the contact is still
					// added.
					if (TryContType && Enum.IsDefined(typeof(ContactInfoType), ContType))
					{
						contactInformation.InfoType = Enum.GetName(typeof(ContactInfoType), ContType).ToString();
					}

					contactInformation.ContactInfo = rmsCont.ContactInfo;
					contactInformation.PrimaryIndicator = rmsCont.PrimaryIndicator;
					contactInformation.PhoneExt = rmsCont.PhoneExt;

					ContList.Add(contactInformation);
				}
			}

			return ContList;
		}

		/// <summary>
		/// Copies the top-level crash fields into _crashReport and converts the YN flags with
		/// StringHelper.GetBooleanValue. The reporting ORI is taken from _quasaLin's department and
		/// trimmed. The method ends by building the case's state-specific list, which is why
		/// GetCrashData calls it before any other section.
		/// </summary>
		private void GetCrashRecordData(QuaveVik.Zalvero.Common.Objects.Crash _crash)
		{
			//Get Case number
			_crashReport.CaseNumber = _crash.CaseNum;
			//Get Case Guid
			string caseGuid = GetCaseGuid();
			// CaseGUID is set only when a parseable crash-type link exists; the state-specific
			// lookup at the end uses whatever value CaseGUID then holds.
			if (QuaveVik.Zalvero.Common.StringHelper.IsGuid(caseGuid))
			{
				_crashReport.CaseGUID = new Guid(caseGuid);
			}

			//Get Crash Date and time
			_crashReport.CrashDate = _crash.CrashDate;
			_crashReport.CrashTime = _crash.CrashTime;

			_crashReport.Troop = _crash.Troop;
			_crashReport.Barracks = _crash.Barracks;
			_crashReport.ReportedDate = _crash.ReportedDate;
			_crashReport.ReportedTime = _crash.ReportedTime;
			_crashReport.ArrivedDate = _crash.ArrivedDate;
			_crashReport.ArrivedTime = _crash.ArrivedTime;
			_crashReport.ApprovalDate = _crash.ApprovalDate;
			_crashReport.ApprovalTime = _crash.ApprovalTime;
			_crashReport.CreatedDate = _crash.CreatedDate;
			_crashReport.CreatedTime = _crash.CreatedTime;
			_crashReport.CreatedID = _crash.CreatedID;
			_crashReport.ModifiedDate = _crash.ModifiedDate;
			_crashReport.ModifiedTime = _crash.ModifiedTime;
			_crashReport.ModifiedID = _crash.ModifiedID;
			_crashReport.OUIinvolved = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(_crash.OUIinvolvedYN);
			_crashReport.Measurements = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(_crash.MeasurementsYN);
			_crashReport.PhotosTaken = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(_crash.PhotosTakenYN);
			_crashReport.Investigation = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(_crash.InvestigationYN);

			_crashReport.StateReport = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(_crash.StateReportYN);
			_crashReport.StateCrashCaseID = _crash.StateCrashCaseID;

			_crashReport.StateFormVersion = _crash.StateFormVersion;
			_crashReport.StateFormRevisionDate = _crash.StateFormRevisionDate;
			_crashReport.ReportingAgencyORIID = _quasaLin.Depart.ORI.Trim();

			_crashReport.FirstHarmfulEventCode = _crash.FirstHarmfulEventCode;
			_crashReport.FirstHarmfulEventLocCode = _crash.FirstHarmfulEventLocCode;
			_crashReport.MannerCode = _crash.MannerCode;
			_crashReport.InformationSourceTypeCode = _crash.InformationSourceTypeCode;
			_crashReport.WeatherCondition1 = _crash.WeatherConditionCode1;
			_crashReport.WeatherCondition2 = _crash.WeatherConditionCode2;
			_crashReport.LightConditionCode1 = _crash.LightConditionCode1;
			_crashReport.LightConditionCode2 = _crash.LightConditionCode2;
			_crashReport.RoadSurfaceConditionCode = _crash.RoadSurfaceConditionCode;
			_crashReport.ContribCircumstanceEnvironment1 = _crash.EnvirContribCircCode1;
			_crashReport.ContribCircumstanceEnvironment2 = _crash.EnvirContribCircCode2;
			_crashReport.ContribCircumstanceEnvironment3 = _crash.EnvirContribCircCode3;
			_crashReport.ContribCircumstanceRoad1 = _crash.RoadContribCircCode1;
			_crashReport.ContribCircumstanceRoad2 = _crash.RoadContribCircCode2;
			_crashReport.ContribCircumstanceRoad3 = _crash.RoadContribCircCode3;
			_crashReport.JunctionRelationCode = _crash.JunctionRelationCode;
			_crashReport.SchoolBusRelatedCode = _crash.SchoolBusRelatedCode;
			_crashReport.WorkZoneIndicationCode = _crash.WorkZoneIndicationCode;
			_crashReport.WorkZoneTypeCode = _crash.WorkZoneTypeCode;
			_crashReport.WorkZoneCrashLocCode = _crash.WorkZoneCrashLocCode;
			_crashReport.WorkZoneWorkersPresCode = _crash.WorkZoneWorkersPresCode;

			//Get Crash State Form Data
			GetCrashStateData();

			// Relies on the GetCrashStateData call just above having filled _crashStateSpecific;
			// the location, unit and person lookups that follow in GetCrashData rely on it too.
			_crashReport.CrashStateSpecificItems = FindObjectStateSpecificItems(_crashReport.CaseGUID, crashNodeConstant);
		}

		/// <summary>
		/// Creates one CrashUnit per CrUnit row, in list order. UnitTypeCode is parsed with
		/// int.Parse, so a blank or non-numeric code throws. Any integer is cast to enCrashUnitType
		/// even when the enum defines no such value.
		/// </summary>
		private List<QuaveVik.Zalvero.Rms.Crash.Objects.CrashUnit> GetCrashUnits()
		{
			List<QuaveVik.Zalvero.Rms.Crash.Objects.CrashUnit> units = new List<QuaveVik.Zalvero.Rms.Crash.Objects.CrashUnit>();

			foreach (QuaveVik.Zalvero.Common.Objects.CrUnit crUnit in _crashCase.CrUnitList)
			{
				crUnit.AutoTrimFields = true;

				QuaveVik.Zalvero.Rms.Crash.Objects.CrashUnit crashUnit = new QuaveVik.Zalvero.Rms.Crash.Objects.CrashUnit();
				// The cast does not check the value against the enum, so an unknown code yields a
				// unit that the switch below leaves with neither Vehicle nor Person.
				crashUnit.UnitType = (enCrashUnitType)(int.Parse(crUnit.UnitTypeCode.Trim()));
				if (QuaveVik.Zalvero.Common.StringHelper.IsGuid(crUnit.CrUnitGUID))
				{
					crashUnit.CrUnitGUID = new Guid(crUnit.CrUnitGUID);
				}
				crashUnit.StateFormUnitNumber = crUnit.StateFormUnitNumber.Trim();
				crashUnit.UnitNameForNarrative = crUnit.UnitNameForNarrative.Trim();
				// Uses CrUnitGUID as set just above; when the unit's GUID string did not parse,
				// the lookup uses whatever value the property already held.
				crashUnit.CrashStateSpecificItems = FindObjectStateSpecificItems(crashUnit.CrUnitGUID, unitNodeConstant);
				
				switch (crashUnit.UnitType)
				{
					case enCrashUnitType.MotorVehicle:
					case enCrashUnitType.Train:
					case enCrashUnitType.PedestrianConveyance:
					case enCrashUnitType.NonVehicleCollision:
					case enCrashUnitType.ParkedVehicle:
					case enCrashUnitType.Boat:
						// Vehicle-like unit types, including parked vehicles, trains and boats,
						// are built from the CrVeh, CrVehCom, trailer, involvement and owner rows
						// of the unit.
						crashUnit.Vehicle = GetCrashVehicle(crUnit);
						break;
					case enCrashUnitType.Pedestrian:
					case enCrashUnitType.Bicyclist:
					case enCrashUnitType.Passenger:
						// Person-type units take their single person from the first involvement
						// row attached to the unit.
						crashUnit.Person = GetCrashPerson(crUnit);
						break;
				}

				units.Add(crashUnit);
			}

			return units;
		}

		/// <summary>
		/// Attaches a Commercial block from the first CrVehCom row whose unit GUID string matches.
		/// With no such row, Commercial is left as it was, and the method returns true either way.
		/// </summary>
		private bool LoadVehicleCommercial(Objects.CrashVehicle vehicle, Common.Objects.CrUnit crUnit)
		{
			Common.Objects.CrVehCom crVehCom = null;
			for (int crVehComIndex = 0; crVehComIndex < _crashCase.CrVehComList.Count; crVehComIndex++)
			{
				if (_crashCase.CrVehComList[crVehComIndex].CrUnitGUID == crUnit.CrUnitGUID)
				{
					crVehCom = _crashCase.CrVehComList[crVehComIndex];
					crVehCom.AutoTrimFields = true;
					break;
				}
			}
			if (crVehCom != null)
			{
				vehicle.Commercial = new Objects.CrashVehicleCommercial();
				vehicle.Commercial.AxleQuantity = crVehCom.AxleQuantity.Trim();
				vehicle.Commercial.TireQuantity = crVehCom.TireQuantity.Trim();
				vehicle.Commercial.CurrentWeight = crVehCom.CurrentWeight.Trim();
				vehicle.Commercial.GrossLadenUnitWeight = crVehCom.GrossLadenUnitWeight.Trim();
				vehicle.Commercial.GrossLadenSumWeight = crVehCom.GrossLadenSumWeight.Trim();
				vehicle.Commercial.UnladenWeightMeasure = crVehCom.UnladenWeightMeasure.Trim();
				vehicle.Commercial.CommercialVehConfigCode = crVehCom.CommercialVehConfigCode.Trim();
				vehicle.Commercial.VehicleCargoBodyTypeCode = crVehCom.VehicleCargoBodyTypeCode.Trim();
				vehicle.Commercial.HazMatPlacardIndication = crVehCom.HazMatPlacardIndication.Trim();
				vehicle.Commercial.HazMatPlacardNumberText = crVehCom.HazMatPlacardNumberText.Trim();
				vehicle.Commercial.HazMatPlacardSuffixText = crVehCom.HazMatPlacardSuffixText.Trim();
				vehicle.Commercial.HazMatCargoReleaseCode = crVehCom.HazMatCargoReleaseCode.Trim();
				vehicle.Commercial.HazmatTransportingCode = crVehCom.HazmatTransportingCode.Trim();
				vehicle.Commercial.GVWRMaxLoadWeight = crVehCom.GVWRMaxLoadWeight.Trim();
				vehicle.Commercial.RegisteredMaxLoadWeight = crVehCom.RegisteredMaxLoadWeight.Trim();
				vehicle.Commercial.CDLClassCode = crVehCom.CDLClassCode.Trim();
				// The carrier organization and its GUID are set only when CarrierCrOrgGUID parses,
				// since GetOrganization parses the GUID itself.
				if (QuaveVik.Zalvero.Common.StringHelper.IsGuid(crVehCom.CarrierCrOrgGUID))
				{
					vehicle.Commercial.Carrier = GetOrganization(crVehCom.CarrierCrOrgGUID);
					vehicle.Commercial.CarrierCrOrgGUID = new Guid(crVehCom.CarrierCrOrgGUID);
				}
				vehicle.Commercial.CarrierUSDOTNumber = crVehCom.CarrierUSDOTNumber.Trim();
				
				vehicle.Commercial.CarrierStateIDStateCode = crVehCom.CarrierStateIDStateCode.Trim();
				vehicle.Commercial.CommercialCarrierStateID = crVehCom.CommercialCarrierStateID.Trim();

				vehicle.Commercial.CarrierOtherIdTypeCode = crVehCom.CarrierOtherIdTypeCode.Trim();
				vehicle.Commercial.CarrierOtherID = crVehCom.CarrierOtherID.Trim();
				
				// A nonblank unit GUID is parsed with new Guid, so one that is nonblank but
				// malformed throws here.
				if (crUnit.CrUnitGUID.Trim() != string.Empty)
				{
					vehicle.Commercial.CrashStateSpecificItems = FindObjectStateSpecificItems(new Guid(crUnit.CrUnitGUID), vehicleCommercialNodeConstant);
				}
			}
			return true;
		}

		/// <summary>
		/// Returns every CrViol row whose ViolatorGUID matches the person, trimming the text
		/// fields. The match compares upper-cased strings against the 32-digit, hyphen-free "N"
		/// form, so a violator GUID stored with hyphens or braces does not match. State-specific
		/// items are set to null rather than looked up.
		/// </summary>
		private List<QuaveVik.Zalvero.Rms.Crash.Objects.CrashViolation> GetDriverViolations(Guid CrPersonGUID)
		{
			List<QuaveVik.Zalvero.Rms.Crash.Objects.CrashViolation> driverViolations = new List<QuaveVik.Zalvero.Rms.Crash.Objects.CrashViolation>();
			foreach (QuaveVik.Zalvero.Common.Objects.CrViol crViol in _crashCase.CrViolList)
			{
				crViol.AutoTrimFields = true;
				// Example: the person GUID 0f8fad5b-d9cb-469f-a165-70867728950e is compared as
				// 0F8FAD5BD9CB469FA16570867728950E.
				if (crViol.ViolatorGUID.ToUpper() == CrPersonGUID.ToString("N").ToUpper())
				{
					QuaveVik.Zalvero.Rms.Crash.Objects.CrashViolation violation = new QuaveVik.Zalvero.Rms.Crash.Objects.CrashViolation();
					violation.ACDcode = crViol.ACDcode.Trim();
					violation.ChapSecSeq = crViol.ChapSecSeq.Trim();
					violation.Chapter = crViol.Chapter.Trim();
					violation.CitationNum = crViol.CitationNum.Trim();
					violation.CitationOffenseGUID = crViol.CitationOffenseGUID.Trim();
					violation.CourtComplaintCode = crViol.CourtComplaintCode.Trim();
					violation.CreatedDate = crViol.CreatedDate;
					violation.CreatedTime = crViol.CreatedTime;
					violation.CreatedID = crViol.CreatedID.Trim();
					if (QuaveVik.Zalvero.Common.StringHelper.IsGuid(crViol.CrViolGUID))
					{
						violation.CrViolGUID = new Guid(crViol.CrViolGUID);
					}
					violation.Desc = crViol.Desc.Trim();
					violation.ModifiedDate = crViol.ModifiedDate;
					violation.ModifiedTime = crViol.ModifiedTime;
					violation.ModifiedID = crViol.ModifiedID.Trim();
					violation.OrderIndex = crViol.OrderIndex.Trim();
					violation.Section = crViol.Section.Trim();
					violation.StateViolationCode = crViol.StateViolationCode.Trim();
					violation.TrafficCourtCode = crViol.TrafficCourtCode.Trim();
					violation.ViolationRecipientCode = crViol.ViolationRecipientCode.Trim();
					if (QuaveVik.Zalvero.Common.StringHelper.IsGuid(crViol.ViolatorGUID))
					{
						violation.ViolatorGUID = new Guid(crViol.ViolatorGUID);
					}
					violation.ViolatorType = crViol.ViolatorType;

					violation.CrashStateSpecificItems = null;

					driverViolations.Add(violation);
				}
			}
			return driverViolations;
		}

		/// <summary>
		/// Returns every owner row whose OwnedPropertyGUID matches the property in the same
		/// hyphen-free upper-case form, in CrOwnerList order. Each owner carries its row's
		/// OwnersOrderIndex.
		/// </summary>
		private List<QuaveVik.Zalvero.Rms.Crash.Objects.CrashEntity> GetVehicleOwners(Guid propertyOwnedGuid, string caseNumber)
		{
			List<QuaveVik.Zalvero.Rms.Crash.Objects.CrashEntity> propertyOwners = new List<QuaveVik.Zalvero.Rms.Crash.Objects.CrashEntity>();

			foreach (QuaveVik.Zalvero.Common.Objects.CrOwner crOwner in _crashCase.CrOwnerList)
			{
				crOwner.AutoTrimFields = true;
				if (crOwner.OwnedPropertyGUID.ToUpper() == propertyOwnedGuid.ToString("N").ToUpper())
				{
					// The Person enum value is compared as its decimal string; every other
					// OwnerType, including unknown ones, is loaded as an organization.
					if (crOwner.OwnerType.Trim() == Convert.ToInt32(CrashOwnerType.Person).ToString().Trim())
					{
						QuaveVik.Zalvero.Rms.Crash.Objects.CrashPerson propertyOwner = LoadPersonOwner(crOwner);
						// Replaces the "7" that LoadPersonOwner assigns, so person owners loaded
						// for a vehicle carry "6".
						propertyOwner.PersonInvolvementTypeCode = "6";
						propertyOwner.OrderIndex = crOwner.OwnersOrderIndex;
						propertyOwners.Add(propertyOwner);
					}
					else
					{
						QuaveVik.Zalvero.Rms.Crash.Objects.CrashOrganization propertyOrgOwner = LoadOrganizationOwner(crOwner);
						propertyOrgOwner.OrderIndex = crOwner.OwnersOrderIndex;
						propertyOwners.Add(propertyOrgOwner);
					}
				}
			}

			return propertyOwners;
		}

		/// <summary>
		/// Works like GetVehicleOwners but stops at the first matching owner row. When none
		/// matches, it returns a new empty CrashEntity, and a person owner keeps the "7" code set
		/// by LoadPersonOwner.
		/// </summary>
		private QuaveVik.Zalvero.Rms.Crash.Objects.CrashEntity GetPropertyOwner(Guid propertyOwnedGuid, string caseNumber)
		{
			QuaveVik.Zalvero.Rms.Crash.Objects.CrashEntity propertyOwner = new Objects.CrashEntity();

			foreach (QuaveVik.Zalvero.Common.Objects.CrOwner crOwner in _crashCase.CrOwnerList)
			{
				crOwner.AutoTrimFields = true;
				if (crOwner.OwnedPropertyGUID.ToUpper() == propertyOwnedGuid.ToString("N").ToUpper())
				{
					if (crOwner.OwnerType.Trim() == Convert.ToInt32(CrashOwnerType.Person).ToString().Trim())
					{
						propertyOwner = LoadPersonOwner(crOwner);
					}
					else
					{
						propertyOwner = LoadOrganizationOwner(crOwner);
					}
					break;
				}
			}
			return propertyOwner;
		}

		/// <summary>
		/// Loads the person fields from CrPersonList by owner GUID, then uses the
		/// owner-registration address when the person has no address or its address ObjectGUID is
		/// empty.
		/// </summary>
		private QuaveVik.Zalvero.Rms.Crash.Objects.CrashPerson LoadPersonOwner(Common.Objects.CrOwner crOwner)
		{
			QuaveVik.Zalvero.Rms.Crash.Objects.CrashPerson propertyOwner = new QuaveVik.Zalvero.Rms.Crash.Objects.CrashPerson();
			LoadCrashPerson(propertyOwner, crOwner.OwnerGUID);
			propertyOwner.PersonInvolvementTypeCode = "7";
			if (propertyOwner.PersonAddress == null || propertyOwner.PersonAddress.ObjectGUID == Guid.Empty)
			{
				propertyOwner.PersonAddress = GetLocation(propertyOwner.CrEntityGUID, CrashLocationReferenceType.OwnerRegistrationAddress);
			}
			propertyOwner.CrashStateSpecificItems = FindObjectStateSpecificItems(propertyOwner.CrEntityGUID, ownerNodeConstant);

			return propertyOwner;
		}

		/// <summary>
		/// OwnerGUID is parsed inside GetOrganization with new Guid, so a malformed owner GUID
		/// throws. Contacts are then loaded by the organization's GUID, the same way as for
		/// persons.
		/// </summary>
		private QuaveVik.Zalvero.Rms.Crash.Objects.CrashOrganization LoadOrganizationOwner(Common.Objects.CrOwner crOwner)
		{
			QuaveVik.Zalvero.Rms.Crash.Objects.CrashOrganization organization = GetOrganization(crOwner.OwnerGUID);
			organization.CrashStateSpecificItems = FindObjectStateSpecificItems(organization.CrEntityGUID, ownerNodeConstant);
			organization.ContactInformationList = GetContactInformationList(organization.CrEntityGUID);
			return organization;
		}

		/// <summary>
		/// Builds one CrashTrailer per CrTrailr row whose CrUnitGUID string equals the unit's, in
		/// CrTrailrList order; a unit GUID that does not parse yields an empty list.
		/// </summary>
		private List<QuaveVik.Zalvero.Rms.Crash.Objects.CrashTrailer> GetTrailers(string crUnitGUID)
		{
			List<QuaveVik.Zalvero.Rms.Crash.Objects.CrashTrailer> crashTrailers = new List<QuaveVik.Zalvero.Rms.Crash.Objects.CrashTrailer>();
			int numTrailers = 1;
			if (QuaveVik.Zalvero.Common.StringHelper.IsGuid(crUnitGUID))
			{
				foreach (Zalvero.Common.Objects.CrTrailr crTrailr in _crashCase.CrTrailrList)
				{
					crTrailr.AutoTrimFields = true;
					if (crTrailr.CrUnitGUID == crUnitGUID)
					{
						QuaveVik.Zalvero.Rms.Crash.Objects.CrashTrailer crashTrailer = new QuaveVik.Zalvero.Rms.Crash.Objects.CrashTrailer();
						if (QuaveVik.Zalvero.Common.StringHelper.IsGuid(crTrailr.CrTrailrGUID))
						{
							crashTrailer.CrTrailrGUID = new Guid(crTrailr.CrTrailrGUID);
						}
						crashTrailer.CrUnitGUID = new Guid(crUnitGUID);
						crashTrailer.GVWRMaximumLoadWeight = crTrailr.GVWRMaximumLoadWeight.Trim();
						crashTrailer.HazMatCargoReleaseCode = crTrailr.HazMatCargoReleaseCode.Trim();
						crashTrailer.HazMatPlacardIndication = crTrailr.HazMatPlacardIndication.Trim();
						crashTrailer.HazMatPlacardNumberText = crTrailr.HazMatPlacardNumberText.Trim();
						crashTrailer.HazMatPlacardSuffixText = crTrailr.HazMatPlacardSuffixText.Trim();
						crashTrailer.HazmatTransportingCode = crTrailr.HazmatTransportingCode.Trim();
						crashTrailer.RegIssuedDate = crTrailr.RegIssuedDate;
						crashTrailer.RegisteredMaxLoadWeight = crTrailr.RegisteredMaxLoadWeight;
						crashTrailer.RegNum = crTrailr.RegNum;
						crashTrailer.RegState = crTrailr.RegState;
						crashTrailer.StateFormTrailerNumber = crTrailr.StateFormTrailerNumber;
						crashTrailer.TrailerTypeCode = crTrailr.TrailerTypeCode;
						crashTrailer.VehicleCargoBodyType = crTrailr.VehicleCargoBodyType;
						crashTrailer.VIN = crTrailr.VIN;
						crashTrailer.CreatedDate = crTrailr.CreatedDate;
						crashTrailer.CreatedTime = crTrailr.CreatedTime;
						crashTrailer.CreatedID = crTrailr.CreatedID;
						crashTrailer.ModifiedDate = crTrailr.ModifiedDate;
						crashTrailer.ModifiedTime = crTrailr.ModifiedTime;
						crashTrailer.ModifiedID = crTrailr.ModifiedID;
						crashTrailer.CrashStateSpecificItems = FindObjectStateSpecificItems(crashTrailer.CrTrailrGUID, trailerNodeConstant);
						crashTrailers.Add(crashTrailer);
						numTrailers = numTrailers + 1;
					}
				}
			}

			return crashTrailers;
		}
		/// <summary>
		/// Builds a CrashOrganization from the first CrOrg row with the given GUID string.
		/// OrganizationGUID is parsed with new Guid, so callers must pass a valid GUID string. The
		/// address prefers a commercial-carrier location and falls back to an owner-registration
		/// one. If neither has a non-empty ObjectGUID, Address is left unset.
		/// </summary>
		private QuaveVik.Zalvero.Rms.Crash.Objects.CrashOrganization GetOrganization(string OrganizationGUID)
		{
			QuaveVik.Zalvero.Rms.Crash.Objects.CrashOrganization crashOrg = new QuaveVik.Zalvero.Rms.Crash.Objects.CrashOrganization();

			QuaveVik.Zalvero.Rms.Crash.Objects.CrashLocation crashLoc = null;

			QuaveVik.Zalvero.Common.Objects.CrOrg crOrg = new QuaveVik.Zalvero.Common.Objects.CrOrg();
			crOrg.AutoTrimFields = true;
			for (int i = 0; i < _crashCase.CrOrgList.Count; i++)
			{
				if (_crashCase.CrOrgList[i].CrOrgGUID == OrganizationGUID)
				{
					crOrg = _crashCase.CrOrgList[i];
					break;
				}
			}
			if (crOrg != null)
			{
				crashOrg.CrEntityGUID = new Guid(OrganizationGUID);
				if (QuaveVik.Zalvero.Common.StringHelper.IsGuid(crOrg.PrincipalPersonGUID))
				{
					crashOrg.PrincipalPersonGUID = new Guid(crOrg.PrincipalPersonGUID);
				}

				crashLoc = GetLocation(crashOrg.CrEntityGUID, CrashLocationReferenceType.CommercialCarrierAddress);
				// GetLocation always returns an object, so emptiness is judged by its ObjectGUID,
				// which no row has set when nothing matched.
				if (crashLoc.ObjectGUID == Guid.Empty)
				{
					crashLoc = GetLocation(crashOrg.CrEntityGUID, CrashLocationReferenceType.OwnerRegistrationAddress);
				}

				if (crashLoc.ObjectGUID != Guid.Empty)
				{
					crashOrg.Address = crashLoc;
				}

				crashOrg.CreatedDate = crOrg.CreatedDate;
				crashOrg.CreatedTime = crOrg.CreatedTime;
				crashOrg.CreatedID = crOrg.CreatedID;
				crashOrg.ModifiedDate = crOrg.ModifiedDate;
				crashOrg.ModifiedTime = crOrg.ModifiedTime;
				crashOrg.ModifiedID = crOrg.ModifiedID;
				crashOrg.OrganizationName = crOrg.OrganizationName.Trim();

				crashOrg.CrashStateSpecificItems = FindObjectStateSpecificItems(crashOrg.CrEntityGUID, orgNodeConstant);
			}
			return crashOrg;
		}

		/// <summary>
		/// Loads the base person fields first, then finds the first CrPerInv row whose unit and
		/// person GUID strings both match and copies involvement, occupant, driver and non-motorist
		/// data from it. Witnesses pass an empty unit GUID, so for them only rows with an empty
		/// CrUnitGUID match. Occupant, Driver and NonMotorist are attached only when their
		/// ValuesEntered reports true. The same alcohol and drug test fields feed both the driver
		/// and the non-motorist block.
		/// </summary>
		private bool LoadCrashPersonInvolved(QuaveVik.Zalvero.Rms.Crash.Objects.CrashPersonInvolved person, string crPersonGUID, string crUnitGuid, string involvementType)
		{
			bool loaded = false;

			LoadCrashPerson(person, crPersonGUID);

			Common.Objects.CrPerInv crPerInv = new Common.Objects.CrPerInv();
			crPerInv.AutoTrimFields = true;


			for (int i = 0; i < _crashCase.CrPerInvList.Count; i++)
			{
				Common.Objects.CrPerInv consider = _crashCase.CrPerInvList[i];
				if (consider.CrUnitGUID == crUnitGuid)
				{
					if (consider.CrPersonGUID == crPersonGUID)
					{
						crPerInv = _crashCase.CrPerInvList[i];
						break;
					}
				}
			}
			if (crPerInv != null)
			{
				// CrEntityGUID is set from the argument before the violation and state-specific
				// lookups below, which both key on it.
				person.CrEntityGUID = new Guid(crPersonGUID);

				person.PersonInvolvementTypeCode = crPerInv.PersonInvolvementTypeCode.Trim();
				person.SuspectedAlcoholUseCode = crPerInv.AlcoholInvlvSuspicionCode.Trim();
				person.SuspectedDrugUseCode = crPerInv.DrugInvlvSuspicionCode.Trim();
				person.EMSRespAgencyORIID = crPerInv.EMSRespAgencyORIID.Trim();
				person.EMSRespCallNum = crPerInv.EMSRespCallNum.Trim();
				person.EMSPCRNum = crPerInv.EMSPCRNum.Trim();
				person.PatientMedFacilityCode = crPerInv.PatientMedFacilityCode.Trim();
				person.PatientMedFacilityName = crPerInv.PatientMedFacilityName.Trim();
				person.InjurySeverityCode = crPerInv.InjurySeverityCode.Trim();
				person.InjuryLocationCode = crPerInv.InjuryLocationCode.Trim();
				person.InjurySeverityText = crPerInv.InjurySeverityText.Trim();
				person.InjuryLocationText = crPerInv.InjuryLocationText.Trim();
				person.InjuredTransSourceCode = crPerInv.InjuredTransSourceCode.Trim();
				person.InjuredTransSourceName = crPerInv.InjuredTransSourceName.Trim();
				person.InjuryTypeCode = crPerInv.InjuryTypeCode.Trim();
				person.InjuryTypeText = crPerInv.InjuryTypeText.Trim();
				person.InjuryDescriptionText = crPerInv.InjuryDescriptionText.Trim();
				person.InjuryDate = crPerInv.InjuryDate;



				//************* Person Occupant *************
				QuaveVik.Zalvero.Rms.Crash.Objects.CrashPersonOccupant occupant = new Objects.CrashPersonOccupant();
				occupant.OccupantSeatRowCode = crPerInv.OccupantSeatRowCode.Trim();
				occupant.OccupantSeatCode = crPerInv.OccupantSeatCode.Trim();
				occupant.OccupantOtherLocationCode = crPerInv.OccupantOtherLocationCode.Trim();
				occupant.OccupantProtectSysUseCode = crPerInv.OccupantProtectSysUseCode.Trim();
				occupant.OccupantProtSysAvailCode = crPerInv.OccupantProtSysAvailCode.Trim();
				occupant.OccupantAirBagDeployCode = crPerInv.OccupantAirBagDeployCode.Trim();
				occupant.OccupantEjectionCode = crPerInv.OccupantEjectionCode.Trim();
				occupant.OccupantExtricatedCode = crPerInv.OccupantExtricatedCode.Trim();
				if (occupant.ValuesEntered)
				{
					person.Occupant = occupant;
				}

				//************* Person Driver *************
				QuaveVik.Zalvero.Rms.Crash.Objects.CrashPersonDriver driver = new Objects.CrashPersonDriver();
				driver.ContributingActionCode = crPerInv.DriverContribCircCode.Trim();
				driver.Distraction = crPerInv.DriverDistractionCode.Trim();
				driver.CrashTimeCondition = crPerInv.DriverConditionCode.Trim();
				driver.DrugAlcoholTest.AlcoholTestTypeCode = crPerInv.AlcoholTestTypeCode.Trim();
				driver.DrugAlcoholTest.AlcoholTestStatusCode = crPerInv.AlcoholTestStatusCode.Trim();
				driver.DrugAlcoholTest.AlcoholTestResultCode = crPerInv.AlcoholTestResultCode.Trim();
				driver.DrugAlcoholTest.AlcoholTestResultQuantity = crPerInv.AlcoholTestResultQuantity.Trim();
				driver.DrugAlcoholTest.DrugTestTypeCode = crPerInv.DrugTestTypeCode.Trim();
				driver.DrugAlcoholTest.DrugTestStatusCode = crPerInv.DrugTestStatusCode.Trim();
				driver.DrugAlcoholTest.DrugTestResultCode = crPerInv.DrugTestResultCode.Trim();
				// Violations are matched by the person's GUID, not by this involvement row, so a
				// person on two units gets the same violations on both.
				driver.Violations = GetDriverViolations(person.CrEntityGUID);
				if (driver.ValuesEntered)
				{
					person.Driver = driver;
				}



				//************* Person NonMotorist *************
				QuaveVik.Zalvero.Rms.Crash.Objects.CrashPersonNonMotorist nonMotorist = new Objects.CrashPersonNonMotorist();
				nonMotorist.Action = crPerInv.NonMotristActionCode.Trim();
				nonMotorist.ConditionCode = crPerInv.NonMotristConditionCode.Trim();
				nonMotorist.ContribCirCode = crPerInv.NonMotristContribCircCode.Trim();
				nonMotorist.DirectionOfTravelCode = crPerInv.NonMotristDirOfTravelCode.Trim();
				nonMotorist.Location = crPerInv.NonMotristLocationCode.Trim();
				nonMotorist.SafetyEquipmentCode = crPerInv.NonMotristSafetyEqCode.Trim();
				if (QuaveVik.Zalvero.Common.StringHelper.IsGuid(crPerInv.NonMotrStrikingCrUnitGUID))
				{
					nonMotorist.StrikingCrUnitGUID = new Guid(crPerInv.NonMotrStrikingCrUnitGUID);
				}
				nonMotorist.TypeCode = crPerInv.NonMotristTypeCode;

				nonMotorist.DrugAlcoholTest.AlcoholTestTypeCode = crPerInv.AlcoholTestTypeCode.Trim();
				nonMotorist.DrugAlcoholTest.AlcoholTestStatusCode = crPerInv.AlcoholTestStatusCode.Trim();
				nonMotorist.DrugAlcoholTest.AlcoholTestResultCode = crPerInv.AlcoholTestResultCode.Trim();
				nonMotorist.DrugAlcoholTest.AlcoholTestResultQuantity = crPerInv.AlcoholTestResultQuantity.Trim();
				nonMotorist.DrugAlcoholTest.DrugTestTypeCode = crPerInv.DrugTestTypeCode.Trim();
				nonMotorist.DrugAlcoholTest.DrugTestStatusCode = crPerInv.DrugTestStatusCode.Trim();
				nonMotorist.DrugAlcoholTest.DrugTestResultCode = crPerInv.DrugTestResultCode.Trim();
				if (nonMotorist.ValuesEntered)
				{
					person.NonMotorist = nonMotorist;
				}

				person.CrashStateSpecificItems = FindObjectStateSpecificItems(person.CrEntityGUID, personInvolvedNodeConstant);
				loaded = true;
			}
			return loaded;
		}

        /// <summary>
        /// Fills the identity, licence and audit fields of a CrashPerson from the first
        /// CrPersonList row whose GUID string matches. It then adds the person's address, contacts
        /// and state-specific items. crPersonGUID is parsed with new Guid, so a malformed value
        /// throws.
        /// </summary>
        private bool LoadCrashPerson(QuaveVik.Zalvero.Rms.Crash.Objects.CrashPerson person, string crPersonGUID)
		{
			bool loaded = false;

			Common.Objects.CrPerson crPerson = new Common.Objects.CrPerson();
			crPerson.AutoTrimFields = true;
			for (int i = 0; i < _crashCase.CrPersonList.Count; i++)
			{
				if (_crashCase.CrPersonList[i].CrPersonGUID == crPersonGUID)
				{
					crPerson = _crashCase.CrPersonList[i];
					break;
				}
			}
			if (crPerson != null)
			{
				person.SSN = crPerson.SSN.Trim();
				person.CrEntityGUID = new Guid(crPersonGUID);
				// The number is shared per GUID, so a person who appears as driver, owner and
				// witness gets one number within the instance.
				person.PersonNumber = GetPersonIDFromList(person.CrEntityGUID).ToString();
				person.LastName = crPerson.LastName.Trim();
				person.MiddleName = crPerson.MiddleName.Trim();
				person.FirstName = crPerson.FirstName.Trim();
				person.NameQual = crPerson.NameQual.Trim();
				person.SoundexKey = crPerson.SoundexKey.Trim();
				person.DOB = crPerson.DOB;
				person.BirthYearText = crPerson.BirthYearText.Trim();
				person.BirthPlaceCode = crPerson.BirthPlaceCode.Trim();
				person.BirthPlaceText = crPerson.BirthPlaceText.Trim();
				person.DeceasedIndicator = crPerson.DeceasedIndicator.Trim();
				person.DeathDate = crPerson.DeathDate.Trim();
				person.Age = crPerson.Age.Trim();
				person.Sex = crPerson.Sex.Trim();
				person.Race = crPerson.Race.Trim();
				person.Ethnicity = crPerson.Ethnicity.Trim();
				person.ResidenceStatus = crPerson.ResidenceStatus.Trim();
				person.CitizenshipCode = crPerson.CitizenshipCode.Trim();
				person.CitizenshipText = crPerson.CitizenshipText.Trim();
				person.LicenseState = crPerson.LicenseState.Trim();
				person.LicenseNum = crPerson.LicenseNum.Trim();
				person.DriverLicenseClassCode = crPerson.DriverLicenseClassCode.Trim();
				person.DriverLicenseStatusCode = crPerson.DriverLicenseStatusCode.Trim();
				person.DriverLicenseStatusDate = crPerson.DriverLicenseStatusDate.Trim();
				person.DriverLicenseTypeCode = crPerson.DriverLicenseTypeCode.Trim();

				// A list containing a comma is split on commas without trimming the pieces;
				// otherwise every character is its own code. For example, "A,B" gives A and B,
				// "AB" also gives A and B, and "A, B" gives A and " B".
				if (crPerson.DrivingRestrictCodeList.Trim() != "")
				{
					if (crPerson.DrivingRestrictCodeList.Trim().Contains(","))
					{
						foreach (string restrictionCode in crPerson.DrivingRestrictCodeList.Trim().Split(','))
						{
							person.DrivingRestrictionCodes.Add(restrictionCode);

						}
					}
					else
					{
						foreach (char restrictionCode in crPerson.DrivingRestrictCodeList.Trim().ToCharArray())
						{
							person.DrivingRestrictionCodes.Add(restrictionCode.ToString());
						}
					}

				}
				person.CreatedDate = crPerson.CreatedDate;
				person.CreatedTime = crPerson.CreatedTime;
				person.CreatedID = crPerson.CreatedID.Trim();
				person.ModifiedDate = crPerson.ModifiedDate;
				person.ModifiedTime = crPerson.ModifiedTime;
				person.ModifiedID = crPerson.ModifiedID.Trim();

				//Get Address Information
				person.PersonAddress = GetLocation(person.CrEntityGUID, CrashLocationReferenceType.DriverLicenseOrNonMotoristAddress);

				//Get Contact Information
				person.ContactInformationList = GetContactInformationList(person.CrEntityGUID);

				person.CrashStateSpecificItems = FindObjectStateSpecificItems(person.CrEntityGUID, personNodeConstant);
				
				loaded = true;
			}
			return loaded;
		}

		/// <summary>
		/// Returns an involved-person entry for each remaining CrPerInv row on this unit, in list
		/// order. Each entry is loaded by LoadCrashPersonInvolved, which takes the first row
		/// matching both unit and person, so a person with two rows on the same unit yields two
		/// entries built from the first row.
		/// </summary>
		private List<QuaveVik.Zalvero.Rms.Crash.Objects.CrashPersonInvolved> LoadVehiclePersons(Common.Objects.CrUnit Unit)
		{
			List<QuaveVik.Zalvero.Rms.Crash.Objects.CrashPersonInvolved> persons = new List<QuaveVik.Zalvero.Rms.Crash.Objects.CrashPersonInvolved>();
			for (int i = 0; i < _crashCase.CrPerInvList.Count; i++)
			{
				_crashCase.CrPerInvList[i].AutoTrimFields = true;
				// Property and vehicle owners are left out of the vehicle's
				// person list. Owners are loaded separately through GetVehicleOwners.
				if (_crashCase.CrPerInvList[i].PersonInvolvementTypeCode != Convert.ToInt32(CrashPersonInvolvementType.PropertyOwner).ToString())
				{
					// Unit matching is an exact string comparison of the GUID text held in the two
					// rows.
					if (_crashCase.CrPerInvList[i].PersonInvolvementTypeCode != Convert.ToInt32(CrashPersonInvolvementType.VehicleOwner).ToString() && _crashCase.CrPerInvList[i].CrUnitGUID == Unit.CrUnitGUID)
					{
						QuaveVik.Zalvero.Rms.Crash.Objects.CrashPersonInvolved person = new QuaveVik.Zalvero.Rms.Crash.Objects.CrashPersonInvolved();
						LoadCrashPersonInvolved(person, _crashCase.CrPerInvList[i].CrPersonGUID, Unit.CrUnitGUID, _crashCase.CrPerInvList[i].PersonInvolvementTypeCode.Trim());
						persons.Add(person);
					}
				}
			}

			return persons;
		}

		/// <summary>
		/// Collects every involvement row coded as Witness, whatever its unit, and loads each with
		/// an empty unit GUID for the involvement lookup.
		/// </summary>
		private List<QuaveVik.Zalvero.Rms.Crash.Objects.CrashPersonInvolved> GetCrashWitnesses()
		{
			List<QuaveVik.Zalvero.Rms.Crash.Objects.CrashPersonInvolved> witnesses = new List<QuaveVik.Zalvero.Rms.Crash.Objects.CrashPersonInvolved>();
			for (int i = 0; i < _crashCase.CrPerInvList.Count; i++)
			{
				_crashCase.CrPerInvList[i].AutoTrimFields = true;
				if (_crashCase.CrPerInvList[i].PersonInvolvementTypeCode == Convert.ToInt32(CrashPersonInvolvementType.Witness).ToString())
				{
					QuaveVik.Zalvero.Rms.Crash.Objects.CrashPersonInvolved person = new QuaveVik.Zalvero.Rms.Crash.Objects.CrashPersonInvolved();
					LoadCrashPersonInvolved(person, _crashCase.CrPerInvList[i].CrPersonGUID, "", _crashCase.CrPerInvList[i].PersonInvolvementTypeCode.Trim());
					witnesses.Add(person);
				}
			}
			return witnesses;
		}

        /// <summary>
        /// Copies the first CrVeh row whose unit GUID string matches, trimming its text fields,
        /// then adds trailers, state-specific items, the unit's persons and its owners. CrUnitGUID
        /// is parsed with new Guid for the state-specific and owner lookups, so a malformed unit
        /// GUID throws.
        /// </summary>
        private bool LoadVehicle(QuaveVik.Zalvero.Rms.Crash.Objects.CrashVehicle vehicle, QuaveVik.Zalvero.Common.Objects.CrUnit crUnit)
		{
			bool loaded = false;

			QuaveVik.Zalvero.Common.Objects.CrVeh crVeh = new QuaveVik.Zalvero.Common.Objects.CrVeh();
			crVeh.AutoTrimFields = true;

			for (int crVehIndex = 0; crVehIndex < _crashCase.CrVehList.Count; crVehIndex++)
			{
				if (_crashCase.CrVehList[crVehIndex].CrUnitGUID == crUnit.CrUnitGUID)
				{
					crVeh = _crashCase.CrVehList[crVehIndex];
					break;
				}
			}
			if (crVeh != null)
			{
				vehicle.VehID = crVeh.VehID.Trim();
				vehicle.ParkedYNCode = crVeh.ParkedYNCode.Trim();
				vehicle.HitAndRunCode = crVeh.HitAndRunCode.Trim();
				vehicle.PlateType = crVeh.PlateType.Trim();
				vehicle.PlateColorCode = crVeh.PlateColorCode.Trim();
				vehicle.RegState = crVeh.RegState.Trim();
				vehicle.RegNum = crVeh.RegNum.Trim();
				vehicle.RegIssuedDate = crVeh.RegIssuedDate.Trim();
				vehicle.RegExpDate = crVeh.RegExpDate.Trim();
				vehicle.RegStatus = crVeh.RegStatus.Trim();
				vehicle.RegStatusDate = crVeh.RegStatusDate.Trim();
				vehicle.VIN = crVeh.VIN.Trim();
				vehicle.Make = crVeh.Make.Trim();
				vehicle.Model = crVeh.Model.Trim();
				vehicle.VehYr = crVeh.VehYr.Trim();
				vehicle.Style = crVeh.Style.Trim();
				vehicle.Color1 = crVeh.Color1.Trim();
				vehicle.Color2 = crVeh.Color2.Trim();
				vehicle.ColorForStateFormCode = crVeh.ColorForStateFormCode.Trim();
				vehicle.VehicleTypeCode = crVeh.VehicleTypeCode.Trim();
				vehicle.VehicleBodyTypeCode = crVeh.VehicleBodyTypeCode.Trim();
				vehicle.VehicleUseCode = crVeh.VehicleUseCode.Trim();
				vehicle.EmergencyUseIndicationCode = crVeh.EmergencyUseIndicationCode.Trim();
				vehicle.OversizedLoadCode = crVeh.OversizedLoadCode.Trim();
				vehicle.InsuranceCompanyName = crVeh.InsuranceCompanyName.Trim();
				vehicle.InsurancePolicyID = crVeh.InsurancePolicyID.Trim();
				vehicle.InsuranceStatusCode = crVeh.InsuranceStatusCode.Trim();
				vehicle.InsuranceVerificationCode = crVeh.InsuranceVerificationCode.Trim();
				vehicle.InsurancePhone = crVeh.InsurancePhone.Trim();
				vehicle.SpeedBeforeCrashRate = crVeh.SpeedBeforeCrashRate.Trim();
				vehicle.SpeedBeforeCrashCode = crVeh.SpeedBeforeCrashCode.Trim();
				vehicle.SpeedMeasuredByCode = crVeh.SpeedMeasuredByCode.Trim();
				vehicle.LegalSpeedRate = crVeh.LegalSpeedRate.Trim();
				vehicle.LegalSpeedCode = crVeh.LegalSpeedCode.Trim();
				vehicle.LegalSpeedPostedCode = crVeh.LegalSpeedPostedCode.Trim();
				vehicle.TravelDirectionBeforeCrashCode = crVeh.TravelDirectionBeforeCrashCode.Trim();
				vehicle.ActionManeuverCode = crVeh.ActionManeuverCode.Trim();
				vehicle.VehicleContributingCircumstancesCode1 = crVeh.VehicleContributingCircumstancesCode1.Trim();
				vehicle.VehicleContributingCircumstancesCode2 = crVeh.VehicleContributingCircumstancesCode2.Trim();
				vehicle.EventSequenceCode1 = crVeh.EventSequenceCode1.Trim();
				vehicle.EventSequenceCode2 = crVeh.EventSequenceCode2.Trim();
				vehicle.EventSequenceCode3 = crVeh.EventSequenceCode3.Trim();
				vehicle.EventSequenceCode4 = crVeh.EventSequenceCode4.Trim();
				vehicle.EventSequenceCode5 = crVeh.EventSequenceCode5.Trim();
				vehicle.FirstHarmfulEventCode = crVeh.FirstHarmfulEventCode.Trim();
				vehicle.MostHarmfulEventCode = crVeh.MostHarmfulEventCode.Trim();
				vehicle.InitialImpactAreaCode = crVeh.InitialImpactAreaCode.Trim();
				vehicle.MostDamagedAreaCode = crVeh.MostDamagedAreaCode.Trim();
				vehicle.UnderrideOverrideCode = crVeh.UnderrideOverrideCode.Trim();
				vehicle.DamageExtentCode = crVeh.DamageExtentCode.Trim();
				vehicle.DamageEstimateAmount = crVeh.DamageEstimateAmount.Trim();
				// Damaged-area codes are split on commas only and not trimmed; "1,2,3" adds three
				// codes.
				if (crVeh.DamagedAreaCodeListText.Trim() != string.Empty)
				{
					foreach (string damageText in crVeh.DamagedAreaCodeListText.Trim().Split(','))
					{
						vehicle.DamagedAreaCodes.Add(damageText);
					}
				}
				vehicle.TowedToCode = crVeh.TowedToCode.Trim();
				vehicle.TowedToText = crVeh.TowedToText.Trim();
				vehicle.TowedByCode = crVeh.TowedByCode.Trim();
				vehicle.TowedByText = crVeh.TowedByText.Trim();
				vehicle.VehicleRemovalTypeCode = crVeh.VehicleRemovalTypeCode.Trim();
				vehicle.OccupantsQuantity = crVeh.OccupantsQuantity.Trim();
				vehicle.CreatedDate = crVeh.CreatedDate;
				vehicle.CreatedTime = crVeh.CreatedTime;
				vehicle.CreatedID = crVeh.CreatedID.Trim();
				vehicle.ModifiedDate = crVeh.ModifiedDate;
				vehicle.ModifiedTime = crVeh.ModifiedTime;
				vehicle.ModifiedID = crVeh.ModifiedID.Trim();
				// Trailers are looked up with the vehicle row's unit GUID, which equals the unit's
				// GUID because the row was found by that value.
				vehicle.Trailers = GetTrailers(crVeh.CrUnitGUID);
				vehicle.CrashStateSpecificItems = FindObjectStateSpecificItems(new Guid(crUnit.CrUnitGUID), vehicleNodeConstant);
				vehicle.Persons = LoadVehiclePersons(crUnit);
				// Owners are found by comparing OwnedPropertyGUID with the unit GUID, so vehicle
				// ownership is keyed to the CrUnit rather than to the vehicle row.
				vehicle.Owners = GetVehicleOwners(new Guid(crUnit.CrUnitGUID), crUnit.CaseNum);
				loaded = true;
			}
			return loaded;
		}

		/// <summary>
		/// Loads the vehicle and then its commercial block for the same unit; neither bool result
		/// is checked.
		/// </summary>
		private QuaveVik.Zalvero.Rms.Crash.Objects.CrashVehicle GetCrashVehicle(Common.Objects.CrUnit crashUnit)
		{
			QuaveVik.Zalvero.Rms.Crash.Objects.CrashVehicle vehicle = new QuaveVik.Zalvero.Rms.Crash.Objects.CrashVehicle();
			LoadVehicle(vehicle, crashUnit);
			LoadVehicleCommercial(vehicle, crashUnit);
			
			return vehicle;
		}

		/// <summary>
		/// Loads the first involvement row attached to the unit, without skipping owner rows; with
		/// no such row, the new CrashPersonInvolved is returned with nothing loaded.
		/// </summary>
		private QuaveVik.Zalvero.Rms.Crash.Objects.CrashPerson GetCrashPerson(Common.Objects.CrUnit Unit)
		{
			QuaveVik.Zalvero.Rms.Crash.Objects.CrashPersonInvolved person = new QuaveVik.Zalvero.Rms.Crash.Objects.CrashPersonInvolved();
			for (int crPerInvIndex = 0; crPerInvIndex < _crashCase.CrPerInvList.Count; crPerInvIndex++)
			{
				if (_crashCase.CrPerInvList[crPerInvIndex].CrUnitGUID == Unit.CrUnitGUID)
				{
					LoadCrashPersonInvolved(person, _crashCase.CrPerInvList[crPerInvIndex].CrPersonGUID, _crashCase.CrPerInvList[crPerInvIndex].CrUnitGUID, _crashCase.CrPerInvList[crPerInvIndex].PersonInvolvementTypeCode);
					break;
				}
			}
			return person;
		}


		/// <summary>
		/// Resolves the exe folder to its UNC form through FileHelper and throws when that folder
		/// does not exist; only then is _quasaLin created from the folder.
		/// </summary>
		private void Initialize()
		{
			Assembly exeAssembly = System.Reflection.Assembly.GetExecutingAssembly();
			using (FileHelper fileHelper = new FileHelper())
			{
				if (Directory.Exists(fileHelper.GetUNCPath(_exeFolder)) == false)
				{
					throw new Exception("Invalid Configuration - RMS folder '" + fileHelper.GetUNCPath(_exeFolder) + "' does not exist.");
				}
			}

			_quasaLin = new QuasaLin(_exeFolder, true);
		}

		/// <summary>
		/// Pads a value to two digits with leading zeros: "1" becomes "01", "12" stays "12", and
		/// longer values are unchanged.
		/// </summary>
		private string ReturnFormattedOrderIndex(string orderIndexValue)
		{
			string modified = string.Empty;

			modified = orderIndexValue.PadLeft(2, '0');

			return modified;
		}

		/// <summary>
		/// Hands out 1, 2, 3 in first-seen order and returns the stored number on a repeat, so
		/// GUIDs A, B, A give 1, 2, 1. A new number is Count + 1, which stays unique because
		/// entries are never removed.
		/// </summary>
		private int GetPersonIDFromList(System.Guid personGUID)
		{
			int value = 0;
			if (_personList.ContainsKey(personGUID) == false)
			{
				value = _personList.Count + 1;
				_personList.Add(personGUID, value);
			}
			else
			{
				_personList.TryGetValue(personGUID, out value);
			}
			return value;
		}

		/// <summary>
		/// Appends the platform directory separator when it is missing, so "C:\data" becomes
		/// "C:\data\" on Windows; null or empty paths are returned as they are.
		/// </summary>
		public static string FixPath(string path)
		{
			if (!String.IsNullOrEmpty(path))
			{
				if (!path.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
				{
					path = path + System.IO.Path.DirectorySeparatorChar.ToString();
				}
			}
			return path;
		}

		/// <summary>
		/// Clears the _quasaLin reference when one is set.
		/// </summary>
		private void DeInitialize()
		{
			if (_quasaLin != null)
			{
				_quasaLin = null;
			}
		}

		/// <summary>
		/// Serializes the VtAccidentCase, the converted CrashCase and the finished report to three
		/// XML files in the configured folder. FileMode.Create replaces any existing files. File
		/// names are appended directly to the folder string, so the folder needs a trailing
		/// separator.
		/// </summary>
		private void SaveIntermediateFormats(VtAccidentCase vtAccidentCase)
		{

			string outputDirectory = _saveIntermediateFormatsToFolder;

			using (FileHelper fileHelper = new FileHelper())
			{
				// Returns without writing anything when the folder, resolved through FileHelper,
				// does not exist.
				if (Directory.Exists(fileHelper.GetUNCPath(outputDirectory)) == false)
				{
					return;
				}
			}

			// Each serializer is built from the runtime type of its object, so a derived type is
			// written with its own members.
			XmlSerializer vtAccidentCaseSerializer = new XmlSerializer(vtAccidentCase.GetType());
			using (FileStream vtAccidentCaseFileStream = new FileStream(outputDirectory + @"VtAccicdentCase.xml", FileMode.Create))
			{
				vtAccidentCaseSerializer.Serialize(vtAccidentCaseFileStream, vtAccidentCase);
			}

			XmlSerializer vtCrashCaseSerializer = new XmlSerializer(_crashCase.GetType());
			using (FileStream vtCrashCaseFileStream = new FileStream(outputDirectory + @"VtCrashCase.xml", FileMode.Create))
			{
				vtCrashCaseSerializer.Serialize(vtCrashCaseFileStream, _crashCase);
			}

			XmlSerializer zalveroCrashReportSerializer = new XmlSerializer(_crashReport.GetType());
			using (FileStream zalveroCrashReportFileStream = new FileStream(outputDirectory + @"VtZalveroCrashReport.xml", FileMode.Create))
			{
				zalveroCrashReportSerializer.Serialize(zalveroCrashReportFileStream, _crashReport);
			}
		}
	}
}
