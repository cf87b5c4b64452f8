using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Rms.Crash.Objects;
	
namespace QuaveVik.Zalvero.Rms.Crash
{
	/// <summary>
	/// Builds a CrashReport for one accident case from the ACTRL, ACVEH, ACLINK, ACENTITY and
	/// RMSCONT data files. Departments whose state is "MA" are handed to FormBasedExtractorMA
	/// instead.
	/// </summary>
	public class FormBasedExtractor : IDisposable
	{
		#region Private Variables

		private bool _disposed; // Dispose Flag
		private QuasaLin _quasaLin; // Environment Object
		/// <summary>
		/// This is only set here, to false, so GetCaseOfficers always looks the officers up.
		/// </summary>
		private bool _excludeOfficerInformation = false;
		private SubmissionType _submissionType; // The type of submission to complete
		private CrashReport _report;

		#endregion

		#region Constructor(s)/Destructor(s)

		/// <summary>
		/// The environment and submission type are kept as given. Every GetCrashData call fills
		/// and returns a new report object.
		/// </summary>
		public FormBasedExtractor(QuasaLin quasaLin, SubmissionType submissionType)
		{
			// Get passed objects
			_quasaLin = quasaLin;
			_submissionType = submissionType;

			// Create new objects
			_report = new CrashReport();
		}

		/// <summary>
		/// Called when we are releasing for garbage collection. 
		/// </summary>
		public void Dispose()
		{
			// Do not change this code. Put clean up code in Dispose(bool disposing) below.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Called when we are releasing for garbage collection.
		/// </summary>
		/// <param name="disposing">The disposing flag.</param>
		protected internal void Dispose(bool disposing)
		{
			// Only called once
			if (!_disposed)
			{
				if (disposing)
				{
					// Dispose operation
					if (_quasaLin != null)
					{
						// Only the reference is dropped; the environment object itself is not
						// disposed here. Once this is cleared, a later GetCrashData call reaches a
						// null environment on its first line.
						_quasaLin = null;
					}
				}
			}
			// The flag is set on every call, whether disposing is true or false. A second Dispose
			// therefore does nothing.
			_disposed = true;
		}

		#endregion // Constructor(s)/Destructor(s)

		#region Public Methods

		/// <summary>
		/// Gets the specified crash record to be submitted.
		/// </summary>
		/// <param name="caseNumber">The case number to retrieve.</param>
		public CrashReport GetCrashData(string caseNumber)
		{
			// This is an exact, case-sensitive match on the department state. For "MA" the
			// dedicated extractor reads the case on its own and is disposed once its report is
			// returned, so _report and everything below are never touched for that state.
			if (_quasaLin.Depart.State == "MA")
			{
				using (FormBasedExtractorMA formBasedExtractorMA = new FormBasedExtractorMA(_quasaLin))
				{
					return formBasedExtractorMA.GetCrashData(caseNumber);
				}
			}

			using (ACtrlDALC acCtrlDalc = new ACtrlDALC(_quasaLin.DataFilePath("ACTRL")))
			{
				ACtrl acRec = new ACtrl();
				acRec.AutoTrimFields = true;
				acRec.AccidentNum = caseNumber;

				// Get fills acRec by reference from the case number set above. On false the case
				// is treated as missing, and a plain Exception carrying the case number is thrown.
				if (acCtrlDalc.Get(ref acRec))
				{
					// Every call fills and returns a new CrashReport, so no fields from an earlier
					// call remain.
					_report = new CrashReport();
					_report.CaseNumber = acRec.AccidentNum;
					_report.CaseType = CaseType.AccidentReport;
					_report.Version = _quasaLin.GetVersionNumber();
					_report.CreatedDate = acRec.CreatedDate;
					_report.CreatedTime = acRec.CreatedTime;
					_report.CreatedID = acRec.CreatedID;
					_report.ModifiedDate = acRec.ModifiedDate;
					_report.ModifiedTime = acRec.ModifiedTime;
					_report.ModifiedID = acRec.ModifiedID;

					_report.Officers = GetCaseOfficers(acRec);
					_report.Troop = acRec.Troop;
					_report.Barracks = acRec.Barracks;
					// The department's city and state are trimmed before going into the report.
					_report.AgencyCity = _quasaLin.Depart.City.Trim();
					_report.AgencyState = _quasaLin.Depart.State.Trim();

					_report.CrashDate = acRec.AccidentDate;
					_report.CrashTime = acRec.AccidentTime;
					_report.ReportedDate = acRec.ReportDate;
					_report.ApprovalDate = acRec.ApprovalDate;
					_report.OUIinvolved = StringHelper.GetBooleanValue(acRec.OUIinvolved);
					_report.Measurements = StringHelper.GetBooleanValue(acRec.Measurements);
					_report.PhotosTaken = StringHelper.GetBooleanValue(acRec.Photos);
					_report.Investigation = StringHelper.GetBooleanValue(acRec.Investigation);
					_report.StateReport = StringHelper.GetBooleanValue(acRec.StateReportYN);
					_report.StateFormVersion = acRec.FormVersion;
					_report.Location = GetCrashLocation(acRec);
					// Units and witnesses are each read again by case number, independently of the
					// control record.
					_report.Units = GetCrashUnits(caseNumber);
					_report.Witnesses = GetCrashWitnesses(caseNumber);

					return _report;
				}
				else
				{
					throw new Exception("Accident case " + caseNumber + " does not exist.");
				}
			}
		}

		#endregion // Public Methods

		#region Private Methods

		/// <summary>
		/// Gets the list of officers involved in the crash.
		/// </summary>
		/// <param name="controlRecord">The accident control record to use.</param>
		/// <returns>List of officers involved in the crash.</returns>
		private List<QuaveVik.Zalvero.DataObjects.Officer> GetCaseOfficers(ACtrl controlRecord)
		{
			// Officers are added in a fixed order: principal, assisting, any additional backup
			// officers, then approving. An officer whose lookup comes back with a blank OfficerId
			// is left out.
			List<QuaveVik.Zalvero.DataObjects.Officer> m_principalOfficer = new List<DataObjects.Officer>();

			if (_excludeOfficerInformation == false)
			{
				using (CommonExtractor commonExtractor = new CommonExtractor(_quasaLin))
				{
					{
						QuaveVik.Zalvero.DataObjects.Officer officer = commonExtractor.GetOfficer(controlRecord.OfficerID, OfficerType.Principal, "1");
						if (!string.IsNullOrEmpty(officer.OfficerId)) { m_principalOfficer.Add(officer); }
					}

					{
						QuaveVik.Zalvero.DataObjects.Officer officer = commonExtractor.GetOfficer(controlRecord.AssistingID, OfficerType.Assisting, "1");
						if (!string.IsNullOrEmpty(officer.OfficerId))
						{
							m_principalOfficer.Add(officer);
							// Additional backup officers are only fetched when an assisting
							// officer was found. They are appended to the same list by reference,
							// ahead of the approving officer.
							commonExtractor.GetAdditionalOfficers(controlRecord.AccidentNum, OfficerType.Assisting, ref m_principalOfficer);
						}
					}

					{
						QuaveVik.Zalvero.DataObjects.Officer officer = commonExtractor.GetOfficer(controlRecord.ApprovingID, OfficerType.Approving, "1");
						if (!string.IsNullOrEmpty(officer.OfficerId)) { m_principalOfficer.Add(officer); }
					}
				}
			}

			return m_principalOfficer;
		}

		/// <summary>
		/// Gets a populated CrashLocation object with data from the AcCtrl record.
		/// </summary>
		/// <param name="controlRecord">The accident control record to use.</param>
		/// <returns>CrashLocation object.</returns>
		private CrashLocation GetCrashLocation(ACtrl controlRecord)
		{
			// Several names differ between the record and the report. OnRampFromTo feeds OnRampYN,
			// the intersecting route number and direction feed HighwayID and HighwayDirectionCode,
			// NumofLanes feeds StreetTotalLanesQuantity, Distance feeds RelLocDistance, and ToNode
			// feeds NearestNode.
			CrashLocation crashLocation = new CrashLocation
											  {
												  Jur = controlRecord.Jur,
												  City = controlRecord.City,
												  State = controlRecord.State,
												  Zip = controlRecord.Zip,
												  SiteNum = controlRecord.SiteNum,
												  LocationName = controlRecord.Location,
												  OnRampYN = controlRecord.OnRampFromTo,
												  StreetNum = controlRecord.StreetNum,
												  StreetPreDir = controlRecord.StreetPreDir,
												  StreetName = controlRecord.StreetName,
												  StreetPostDir = controlRecord.StreetPostDir,
												  StreetSuf = controlRecord.StreetSuf,
												  StreetApt = controlRecord.StreetApt,
												  StreetNumIntersecting = controlRecord.IntersectStreetNum,
												  StreetPreDirIntersecting = controlRecord.IntersectStreetPreDir,
												  StreetNameIntersecting = controlRecord.IntersectStreetName,
												  StreetPostDirIntersecting = controlRecord.IntersectStreetPostDir,
												  StreetSufIntersecting = controlRecord.IntersectStreetSuf,
												  StreetAptIntersecting = controlRecord.IntersectStreetApt,
												  HighwayID = controlRecord.IntersectRouteNum,
												  HighwayDirectionCode = controlRecord.IntersectRouteDir,
												  StreetTotalLanesQuantity = controlRecord.NumofLanes,
												  Zone = controlRecord.Zone,
												  Latitude = controlRecord.Latitude,
												  Longitude = controlRecord.Longitude,
												  RelLocDistance = controlRecord.Distance,
												  NearestLandmarkName = controlRecord.FromNearestLandmark,
												  NearestMileMarker = controlRecord.FromNearestMileMarker,
												  NearestNode = controlRecord.ToNode,
												  BetweenNode1 = controlRecord.BetweenNode1,
												  BetweenNode2 = controlRecord.BetweenNode2
											  };

			return crashLocation;
		}

		/// <summary>
		/// Gets a list of populated CrashUnit objects with data from the AcVeh records.
		/// </summary> 
		/// <param name="caseNumber">The case number to search for.</param>
		/// <returns>List of Crash Unit objects.</returns>
		private List<CrashUnit> GetCrashUnits(string caseNumber)
		{
			List<CrashUnit> crashUnitCollection = new List<CrashUnit>();

			using (AcVehDALC acVehDalc = new AcVehDALC(_quasaLin.DataFilePath("ACVEH")))
			{
				AcVeh acVehRec = new AcVeh();
				acVehRec.AutoTrimFields = true;
				acVehRec.AccidentNum = caseNumber;

				List<AcVeh> acVehRecs = acVehDalc.GetList(acVehRec, 0);
				acVehRec.Dispose();
				acVehRec = null;

				foreach (AcVeh acVehLoopRec in acVehRecs)
				{
					acVehLoopRec.AutoTrimFields = true;

					// Exclude witnesses
					if (string.IsNullOrEmpty(acVehLoopRec.Make) && acVehLoopRec.Model == "WITNESS") { continue; }

					// Every row that reaches here becomes a vehicle unit, whatever the row holds,
					// and its people and owners are then looked up by case number and this row's
					// UnitNum.
					CrashUnit crashUnit = new CrashUnit();
					// A fresh GUID is made on every call, so the same vehicle gets a different
					// CrUnitGUID each time the report is built.
					crashUnit.CrUnitGUID = Guid.NewGuid();
					crashUnit.CreatedDate = acVehLoopRec.CreatedDate;
					crashUnit.CreatedTime = acVehLoopRec.CreatedTime;
					crashUnit.CreatedID = acVehLoopRec.CreatedID;
					crashUnit.ModifiedDate = acVehLoopRec.ModifiedDate;
					crashUnit.ModifiedTime = acVehLoopRec.ModifiedTime;
					crashUnit.ModifiedID = acVehLoopRec.ModifiedID;
					crashUnit.UnitType = enCrashUnitType.MotorVehicle;
					crashUnit.StateFormUnitNumber = acVehLoopRec.UnitNum;

					CrashVehicle crashVehicle = new CrashVehicle();
					crashVehicle.VehYr = acVehLoopRec.Year;
					crashVehicle.Make = acVehLoopRec.Make;
					crashVehicle.Model = acVehLoopRec.Model;
					crashVehicle.Style = acVehLoopRec.Style;
					crashVehicle.Color1 = acVehLoopRec.Color1;
					crashVehicle.Color2 = acVehLoopRec.Color2;
					crashVehicle.VIN = acVehLoopRec.VIN;
					crashVehicle.RegState = acVehLoopRec.RegState;
					crashVehicle.RegNum = acVehLoopRec.RegNum;

					if (!string.IsNullOrEmpty(acVehLoopRec.RegExpDate))
					{
						// The stored expiration date is converted and rewritten as yyyyMMdd.
						// RegStatusDate below is instead copied exactly as stored.
						crashVehicle.RegExpDate = DateTimeHelper.ConvertZalveroDate(acVehLoopRec.RegExpDate).ToString("yyyyMMdd");
					}

					if (!string.IsNullOrEmpty(acVehLoopRec.RegRevokedDate))
					{
						// RegStatus is only set when a revoked date exists. Otherwise it keeps
						// whatever value CrashVehicle starts with.
						crashVehicle.RegStatus = "Revoked";
						crashVehicle.RegStatusDate = acVehLoopRec.RegRevokedDate;
					}

					crashVehicle.PlateType = acVehLoopRec.PlateType;
					crashVehicle.InsuranceCompanyName = acVehLoopRec.OperatorInsCo;
					crashVehicle.InsurancePolicyID = acVehLoopRec.OperatorPolicyNum;

					// Populate CrashPersonInvolved
					crashVehicle.Persons = GetCrashPersonsInvolved(caseNumber, acVehLoopRec.UnitNum);

					// Populate Owner Person and Organizations
					crashVehicle.Owners = GetVehicleOwners(caseNumber, acVehLoopRec.UnitNum);

					crashUnit.Vehicle = crashVehicle;
					crashUnitCollection.Add(crashUnit);
				}
			}

			return crashUnitCollection;
		}

		/// <summary>
		/// Gets a list of populated CrashPersonInvolved objects with data from the AcLink and AcEntity records.
		/// This is for Persons Involved with vehicles.
		/// </summary>
		/// <param name="unitNumber">The unit number (UnitID) to use when searching for persons involved.</param>
		/// <param name="caseNumber">Case Number of the Accident.</param>
		/// <returns>List of Crash PersonInvolved objects.</returns>
		private List<CrashPersonInvolved> GetCrashPersonsInvolved(string caseNumber, string unitNumber)
		{
			List<CrashPersonInvolved> crashPersonInvolvedCollection = new List<CrashPersonInvolved>();

			using (AcLinkDALC acLinkDalc = new AcLinkDALC(_quasaLin.DataFilePath("ACLINK")))
			{
				AcLink acLinkRec = new AcLink();
				acLinkRec.AutoTrimFields = true;
				acLinkRec.AccidentNum = caseNumber;
				acLinkRec.UnitNum = unitNumber;

				List<AcLink> acLinkRecs = acLinkDalc.GetList(acLinkRec, 3);
				acLinkRec.Dispose();
				acLinkRec = null;

				foreach (AcLink acLinkLoopRec in acLinkRecs)
				{
					acLinkLoopRec.AutoTrimFields = true;
					// Link types not listed in the switch leave this false, so such rows are
					// dropped without any error.
					bool isPersonInvolved = false;

					// Excludes owners (N), roadway (R) and witnesses (W) linked to a specific vehicle
					if (!string.IsNullOrEmpty(acLinkLoopRec.EntityNum)
						&& acLinkLoopRec.EntityType != "N"
						&& acLinkLoopRec.EntityType != "R"
						&& acLinkLoopRec.EntityType != "W")
					{
						// The default is only a starting value. Any row that keeps it is dropped by
						// the flag check below.
						CrashPersonInvolvementType involvementType = default(CrashPersonInvolvementType);

						switch (acLinkLoopRec.EntityType)
						{
							case "O": // driver
								involvementType = CrashPersonInvolvementType.Driver;
								isPersonInvolved = true;
								break;
							case "L": // passenger
								involvementType = CrashPersonInvolvementType.Passenger;
								isPersonInvolved = true;
								break;
							case "P": // pedestrian
								involvementType = CrashPersonInvolvementType.Pedestrian;
								isPersonInvolved = true;
								break;
							case "E": // operator equipment
								involvementType = CrashPersonInvolvementType.OtherNonMotoristSuchAsWheelchair;
								isPersonInvolved = true;
								break;
							case "B": // bicyclist
								involvementType = CrashPersonInvolvementType.Bicyclist;
								isPersonInvolved = true;
								break;
						}

						if (isPersonInvolved)
						{
							// Each accepted link triggers its own entity read, so two links to the
							// same entity produce two persons in the list.
							crashPersonInvolvedCollection.Add(GetCrashPersonInvolved(caseNumber, acLinkLoopRec.EntityNum, involvementType));
						}
					}
				}
			}

			return crashPersonInvolvedCollection;
		}

		/// <summary>
		/// Gets a list populated CrashPerson and CrashOrganization objects (both CrashEntities) with data from the AcLink and AcEntity records.
		/// This is for owners of vehicles.
		/// </summary>
		/// <param name="caseNumber">The case number of the collision to search for.</param>
		/// <param name="unitNumber">The unit number (UnitMumber) to search for in the AcLink table.</param>
		/// <returns>List of CrashEntity objects.</returns>
		private List<CrashEntity> GetVehicleOwners(string caseNumber, string unitNumber)
		{
			List<CrashEntity> crashOwnerCollection = new List<CrashEntity>();

			using (AcLinkDALC acLinkDalc = new AcLinkDALC(_quasaLin.DataFilePath("ACLINK")))
			{
				AcLink acLinkRec = new AcLink();
				acLinkRec.AutoTrimFields = true;
				acLinkRec.AccidentNum = caseNumber;
				acLinkRec.UnitNum = unitNumber;
				acLinkRec.EntityType = "N";

				List<AcLink> acLinkRecs = acLinkDalc.GetList(acLinkRec, 3);
				acLinkRec.Dispose();
				acLinkRec = null;

				foreach (AcLink acLinkLoopRec in acLinkRecs)
				{
					acLinkLoopRec.AutoTrimFields = true;

					// Get the AcEntity Record also to retrieve the Personal Information
					using (AcEntityDALC acEntityDalc = new AcEntityDALC(_quasaLin.DataFilePath("ACENTITY")))
					{
						// A new entity reader is opened for each owner link, inside the loop.
						AcEntity acEntityRec = new AcEntity();
						acEntityRec.AutoTrimFields = true;
						acEntityRec.AccidentNum = caseNumber;
						acEntityRec.EntityNum = acLinkLoopRec.EntityNum;

						// A link with no matching entity row is skipped, so the owner list can be
						// shorter than the link list.
						if (acEntityDalc.Get(ref acEntityRec))
						{
							// Only an exact "Y" marks an organization. A blank or any other value
							// is read as a person.
							if (acEntityRec.BusinessYN == "Y") // Organization
							{
								CrashOrganization owner = GetCrashOrganization(acEntityRec);
								crashOwnerCollection.Add(owner);
							}
							else // Person
							{
								CrashPerson owner = GetCrashPerson(acEntityRec);
								crashOwnerCollection.Add(owner);
							}
						}
					}
				}
			}

			return crashOwnerCollection;
		}

		/// <summary>
		/// Gets a list of populated CrashPersonInvolved objects with data from the AcLink and AcEntity records.
		/// This is for witnesses
		/// </summary>
		/// <param name="caseNumber">Case Number of the Accident.</param>
		/// <returns>List of CrashPersonInvolved objects.</returns>
		private List<CrashPersonInvolved> GetCrashWitnesses(string caseNumber)
		{
			List<CrashPersonInvolved> crashPersonInvolvedCollection = new List<CrashPersonInvolved>();

			using (AcLinkDALC acLinkDalc = new AcLinkDALC(_quasaLin.DataFilePath("ACLINK")))
			{
				AcLink acLinkRec = new AcLink();
				acLinkRec.AutoTrimFields = true;
				acLinkRec.AccidentNum = caseNumber;
				// Witnesses are taken for the whole case, not per vehicle. The vehicle person
				// lookup excludes "W" links, so a witness appears only in this list.
				acLinkRec.EntityType = "W";

				List<AcLink> acLinkRecs = acLinkDalc.GetList(acLinkRec, 2); // Search by sequence just to be safe. Index not unique!
				acLinkRec.Dispose();
				acLinkRec = null;

				foreach (AcLink acLinkLoopRec in acLinkRecs)
				{
					acLinkLoopRec.AutoTrimFields = true;

					// Links with no entity number are skipped rather than producing an empty
					// witness.
					if (!string.IsNullOrEmpty(acLinkLoopRec.EntityNum))
					{
						crashPersonInvolvedCollection.Add(GetCrashPersonInvolved(caseNumber, acLinkLoopRec.EntityNum, CrashPersonInvolvementType.Witness));
					}
				}
			}

			return crashPersonInvolvedCollection;
		}

		/// <summary>
		/// Gets a populated CrashPersonInvolved for the specified person. The CrashPerson is also populated with data from the AcEntity record.
		/// </summary>
		/// <param name="entityNumber">The entity number to lookup.</param>
		/// <param name="caseNumber">The case number of accident.</param>
		/// <param name="involvementType">The type of involvement the person had in the collision.</param>
		/// <returns>Populated CrashPersonInvolved object.</returns>
		private CrashPersonInvolved GetCrashPersonInvolved(string caseNumber, string entityNumber,
														   CrashPersonInvolvementType involvementType)
		{
			// When no entity row matches, this default object is returned with no involvement
			// code, name or SSN set. The callers still add it to their lists.
			CrashPersonInvolved crashPersonInvolved = new CrashPersonInvolved();

			using (AcEntityDALC acEntityDalc = new AcEntityDALC(_quasaLin.DataFilePath("ACENTITY")))
			{
				AcEntity acEntityRec = new AcEntity();
				acEntityRec.AutoTrimFields = true;
				acEntityRec.AccidentNum = caseNumber;
				acEntityRec.EntityNum = entityNumber;

				if (acEntityDalc.Get(ref acEntityRec))
				{
					// Cache SSN
					string cachedSsn = acEntityRec.SSN;

					// Filters out Unknown entities flagged as an SSN (000-00-000x) because of the database constraint of needing a unique entity number
					if (acEntityRec.SSN.StartsWith(@"000")) { acEntityRec.SSN = string.Empty; }

					// The SSN may have been blanked just above because it starts with "000", but
					// cachedSsn still holds the stored value. The contact lookup further down
					// therefore still runs with that value, even though the report carries an
					// empty SSN.
					crashPersonInvolved.SSN = acEntityRec.SSN;
					// The code sent is the enum's integer value as text. Renumbering
					// CrashPersonInvolvementType changes what goes out for every role.
					crashPersonInvolved.PersonInvolvementTypeCode = ((int)involvementType).ToString();
					crashPersonInvolved.PersonNumber = entityNumber;
					crashPersonInvolved.LastName = acEntityRec.LastNameOrBusiness;
					crashPersonInvolved.FirstName = acEntityRec.FirstName;
					crashPersonInvolved.MiddleName = acEntityRec.MiddleName;
					crashPersonInvolved.NameQual = acEntityRec.NameQual;

					// Zero out DOB for unknown date of birth
					if (acEntityRec.DOB == "00000000") { acEntityRec.DOB = string.Empty; }
					// Only the all-zero placeholder "00000000" is treated as unknown; any other
					// value is passed through unchanged.
					crashPersonInvolved.DOB = acEntityRec.DOB;

					if (!string.IsNullOrEmpty(acEntityRec.DOB) && acEntityRec.DOB.Length >= 4)
					{
						// The birth year is simply the first four characters of the DOB. Nothing
						// checks that they are digits.
						crashPersonInvolved.BirthYearText = acEntityRec.DOB.Substring(0, 4);
					}

					crashPersonInvolved.Age = acEntityRec.Age;

					string sex = acEntityRec.Sex;

					// The comparison is exact and case-sensitive. Any other value, including blank
					// or lowercase letters, is sent as "U".
					if (sex == "M" || sex == "F")
					{
						crashPersonInvolved.Sex = acEntityRec.Sex;
					}
					else
					{
						crashPersonInvolved.Sex = @"U"; // Post this back to the State Submission WS as an unknown string when no value is specified in the Form Base. The base now provides a blank entry box.
					}

					crashPersonInvolved.Race = acEntityRec.Race;
					crashPersonInvolved.Ethnicity = acEntityRec.Ethnicity;
					crashPersonInvolved.ResidenceStatus = acEntityRec.ResidentStatus;
					crashPersonInvolved.LicenseNum = acEntityRec.LicNum;
					crashPersonInvolved.LicenseState = acEntityRec.LicState;
					crashPersonInvolved.CreatedDate = acEntityRec.CreatedDate;
					crashPersonInvolved.CreatedTime = acEntityRec.CreatedTime;
					crashPersonInvolved.CreatedID = acEntityRec.CreatedID;
					crashPersonInvolved.ModifiedDate = acEntityRec.ModifiedDate;
					crashPersonInvolved.ModifiedTime = acEntityRec.ModifiedTime;
					crashPersonInvolved.ModifiedID = acEntityRec.ModifiedID;

					// Get the address information of the involved party
					crashPersonInvolved.PersonAddress.Jurisdiction = acEntityRec.Jur;
					crashPersonInvolved.PersonAddress.City = acEntityRec.City;
					crashPersonInvolved.PersonAddress.State = acEntityRec.State;
					crashPersonInvolved.PersonAddress.Zip = acEntityRec.Zip;
					crashPersonInvolved.PersonAddress.StreetNum = acEntityRec.StreetNum;
					crashPersonInvolved.PersonAddress.StreetPreDir = acEntityRec.StreetPreDir;
					crashPersonInvolved.PersonAddress.StreetName = acEntityRec.StreetName;
					crashPersonInvolved.PersonAddress.StreetSuf = acEntityRec.StreetSuf;
					crashPersonInvolved.PersonAddress.StreetPostDir = acEntityRec.StreetPostDir;
					crashPersonInvolved.PersonAddress.StreetApt = acEntityRec.StreetApt;

					// Get Contact Information
					if (!string.IsNullOrWhiteSpace(cachedSsn))
					{
						// Contact rows are keyed by case number, case type "8" and the stored SSN.
						// No lookup is made when the stored SSN is blank or whitespace.
						using (RMSContDALC rmsContDalc = new RMSContDALC(_quasaLin.DataFilePath("RMSCONT")))
						{
							RMSCont rmsContRec = new RMSCont();
							rmsContRec.AutoTrimFields = true;
							rmsContRec.CaseNumber = caseNumber;
							rmsContRec.CaseType = @"8";
							rmsContRec.SSN = cachedSsn;

							List<RMSCont> rmsContRecs = rmsContDalc.GetList(rmsContRec, 0);

							foreach (RMSCont rmsContLoopRec in rmsContRecs)
							{
								rmsContLoopRec.AutoTrimFields = true;

								CrashContactInformation crashContactInformation = new CrashContactInformation();
								crashContactInformation.InfoType = rmsContLoopRec.InfoType;
								crashContactInformation.ContactInfo = rmsContLoopRec.ContactInfo;
								crashContactInformation.PhoneExt = rmsContLoopRec.PhoneExt;
								crashContactInformation.ContactInformationGUID = rmsContLoopRec.ContactID;
								crashPersonInvolved.ContactInformationList.Add(crashContactInformation);
								crashContactInformation = null;
							}
						}
					}

					// Stored contact rows are added first, and the three phone fields are then
					// checked against them. This order is what lets a phone already held as a
					// contact row, with the same type and exactly the same text, be skipped.
					// Matching is plain string equality, so two numbers that differ only in
					// spacing or punctuation are both kept.
					if (!string.IsNullOrEmpty(acEntityRec.HomePhone))
					{
						CrashContactInformation crashContactInformation = new CrashContactInformation();
						crashContactInformation.InfoType = ContactInfoType.Phone.GetAttribute<ContactInfoType>();
						crashContactInformation.ContactInfo = acEntityRec.HomePhone;

						bool isDuplicate = false;
						foreach (CrashContactInformation loopCrashContactInformation in crashPersonInvolved.ContactInformationList)
						{
							if (loopCrashContactInformation.InfoType == ContactInfoType.Phone.GetAttribute<ContactInfoType>() &&
								loopCrashContactInformation.ContactInfo == acEntityRec.HomePhone)
							{
								isDuplicate = true;
								break;
							}
						}

						if (!isDuplicate)
						{
							crashPersonInvolved.ContactInformationList.Add(crashContactInformation);
						}
					}

					if (!string.IsNullOrEmpty(acEntityRec.WorkPhone))
					{
						CrashContactInformation crashContactInformation = new CrashContactInformation();
						crashContactInformation.InfoType = ContactInfoType.WorkPhone.GetAttribute<ContactInfoType>();
						crashContactInformation.ContactInfo = acEntityRec.WorkPhone;

						bool isDuplicate = false;
						foreach (CrashContactInformation loopCrashContactInformation in crashPersonInvolved.ContactInformationList)
						{
							if (loopCrashContactInformation.InfoType == ContactInfoType.WorkPhone.GetAttribute<ContactInfoType>() &&
								loopCrashContactInformation.ContactInfo == acEntityRec.WorkPhone)
							{
								isDuplicate = true;
								break;
							}
						}

						if (!isDuplicate)
						{
							crashPersonInvolved.ContactInformationList.Add(crashContactInformation);
						}
					}

					if (!string.IsNullOrEmpty(acEntityRec.CellPhone))
					{
						CrashContactInformation crashContactInformation = new CrashContactInformation();
						crashContactInformation.InfoType = ContactInfoType.Mobile.GetAttribute<ContactInfoType>();
						crashContactInformation.ContactInfo = acEntityRec.CellPhone;

						bool isDuplicate = false;
						foreach (CrashContactInformation loopCrashContactInformation in crashPersonInvolved.ContactInformationList)
						{
							if (loopCrashContactInformation.InfoType == ContactInfoType.Mobile.GetAttribute<ContactInfoType>() &&
								loopCrashContactInformation.ContactInfo == acEntityRec.CellPhone)
							{
								isDuplicate = true;
								break;
							}
						}

						if (!isDuplicate)
						{
							crashPersonInvolved.ContactInformationList.Add(crashContactInformation);
						}
					}
				}
			}

			return crashPersonInvolved;
		}

		/// <summary>
		/// Gets a populated CrashPerson for the specified person. The CrashPerson is also populated with data from the AcEntity record.
		/// </summary>
		/// <param name="entityNumber">The entity number to lookup.</param>
		/// <param name="caseNumber">The case number of accident.</param>
		/// <returns>Populated CrashPerson object.</returns>
		private CrashPerson GetCrashPerson(string caseNumber, string entityNumber)
		{
			CrashPerson crashPerson = new CrashPerson();

			using (AcEntityDALC acEntDalc = new AcEntityDALC(_quasaLin.DataFilePath("ACENTITY")))
			{
				AcEntity acEntityRec = new AcEntity();
				acEntityRec.AutoTrimFields = true;
				acEntityRec.AccidentNum = caseNumber;
				acEntityRec.EntityNum = entityNumber;

				if (acEntDalc.Get(ref acEntityRec))
				{
					// When no entity row matches, the empty CrashPerson created above is returned.
					crashPerson = GetCrashPerson(acEntityRec);
				}
			}

			return crashPerson;
		}

		/// <summary>
		/// Gets a populated CrashPerson for the specified AcEntity record. The CrashPerson is also populated with data from the AcEntity record.
		/// </summary>
		/// <param name="entityRecord">The AcEntity record to use.</param>
		/// <returns>Populated CrashPerson object.</returns>
		private CrashPerson GetCrashPerson(AcEntity entityRecord)
		{
			CrashPerson crashPerson = new CrashPerson();

			// Cache SSN
			string cachedSsn = entityRecord.SSN;

			// Filters out Unknown entities flagged as an SSN (000-00-000x) because of the database constraint of needing a unique entity number
			if (entityRecord.SSN.StartsWith(@"000")) { entityRecord.SSN = string.Empty; }

			// The same rule applies as for involved persons. The report gets a blank SSN for any
			// value starting with "000", while cachedSsn keeps the stored value for the contact
			// lookup below.
			crashPerson.SSN = entityRecord.SSN;
			crashPerson.PersonNumber = entityRecord.EntityNum;
			crashPerson.LastName = entityRecord.LastNameOrBusiness;
			crashPerson.FirstName = entityRecord.FirstName;
			crashPerson.MiddleName = entityRecord.MiddleName;
			crashPerson.NameQual = entityRecord.NameQual;

			// Zero out DOB for unknown date of birth
			if (entityRecord.DOB == "00000000") { entityRecord.DOB = string.Empty; }
			crashPerson.DOB = entityRecord.DOB;

			if (!string.IsNullOrEmpty(entityRecord.DOB) && entityRecord.DOB.Length >= 4)
			{
				crashPerson.BirthYearText = entityRecord.DOB.Substring(0, 4);
			}

			crashPerson.Age = entityRecord.Age;

			string sex = entityRecord.Sex;

			if (sex == "M" || sex == "F")
			{
				crashPerson.Sex = entityRecord.Sex;
			}
			else
			{
				crashPerson.Sex = @"U"; // Post this back to the State Submission WS as an unknown string when no value is specified in the Form Base. The base now provides a blank entry box.
			}

			crashPerson.Race = entityRecord.Race;
			crashPerson.Ethnicity = entityRecord.Ethnicity;
			crashPerson.ResidenceStatus = entityRecord.ResidentStatus;
			crashPerson.LicenseNum = entityRecord.LicNum;
			crashPerson.LicenseState = entityRecord.LicState;
			// OrderIndex is the entity number, the same value used for PersonNumber.
			crashPerson.OrderIndex = entityRecord.EntityNum;
			crashPerson.CreatedDate = entityRecord.CreatedDate;
			crashPerson.CreatedTime = entityRecord.CreatedTime;
			crashPerson.CreatedID = entityRecord.CreatedID;
			crashPerson.ModifiedDate = entityRecord.ModifiedDate;
			crashPerson.ModifiedTime = entityRecord.ModifiedTime;
			crashPerson.ModifiedID = entityRecord.ModifiedID;

			// Populate Crash Location 
			if (!string.IsNullOrEmpty(entityRecord.StreetName))
			{
				// Persons Residence Location.
				CrashLocation crashLocation = new CrashLocation();
				crashLocation.Jurisdiction = entityRecord.Jur;
				crashLocation.City = entityRecord.City;
				crashLocation.State = entityRecord.State;
				crashLocation.Zip = entityRecord.Zip;
				crashLocation.StreetNum = entityRecord.StreetNum;
				crashLocation.StreetPreDir = entityRecord.StreetPreDir;
				crashLocation.StreetName = entityRecord.StreetName;
				crashLocation.StreetSuf = entityRecord.StreetSuf;
				crashLocation.StreetPostDir = entityRecord.StreetPostDir;
				crashLocation.StreetApt = entityRecord.StreetApt;

				// The address is only set when a street name is present. Without one,
				// PersonAddress keeps whatever CrashPerson starts with, even if city or zip are
				// filled on the record.
				crashPerson.PersonAddress = crashLocation;
			}

			// Get Contact Information
			if (!string.IsNullOrEmpty(cachedSsn))
			{
				// This lookup is skipped only when the stored SSN is null or empty, so the
				// placeholder SSNs that were blanked above still reach it.
				using (RMSContDALC rmsContDalc = new RMSContDALC(_quasaLin.DataFilePath("RMSCONT")))
				{
					RMSCont rmsContRec = new RMSCont();
					rmsContRec.AutoTrimFields = true;
					rmsContRec.CaseNumber = entityRecord.AccidentNum;
					rmsContRec.CaseType = @"8";
					rmsContRec.SSN = cachedSsn;

					List<RMSCont> rmsContRecs = rmsContDalc.GetList(rmsContRec, 0);

					foreach (RMSCont rmsContLoopRec in rmsContRecs)
					{
						rmsContLoopRec.AutoTrimFields = true;

						CrashContactInformation crashContactInformation = new CrashContactInformation();
						crashContactInformation.InfoType = rmsContLoopRec.InfoType;
						crashContactInformation.ContactInfo = rmsContLoopRec.ContactInfo;
						crashContactInformation.PhoneExt = rmsContLoopRec.PhoneExt;
						crashContactInformation.ContactInformationGUID = rmsContLoopRec.ContactID;
						crashPerson.ContactInformationList.Add(crashContactInformation);
						crashContactInformation = null;
					}
				}
			}

			// The order is the same as for involved persons. Stored contact rows come first, then
			// home, work and cell phone are appended unless an entry of that type with identical
			// text is already in the list.
			if (!string.IsNullOrEmpty(entityRecord.HomePhone))
			{
				CrashContactInformation crashContactInformation = new CrashContactInformation();
				crashContactInformation.InfoType = ContactInfoType.Phone.GetAttribute<ContactInfoType>();
				crashContactInformation.ContactInfo = entityRecord.HomePhone;

				bool isDuplicate = false;
				foreach (CrashContactInformation loopCrashContactInformation in crashPerson.ContactInformationList)
				{
					if (loopCrashContactInformation.InfoType == ContactInfoType.Phone.GetAttribute<ContactInfoType>() &&
						loopCrashContactInformation.ContactInfo == entityRecord.HomePhone)
					{
						isDuplicate = true;
						break;
					}
				}

				if (!isDuplicate)
				{
					crashPerson.ContactInformationList.Add(crashContactInformation);
				}
			}

			if (!string.IsNullOrEmpty(entityRecord.WorkPhone))
			{
				CrashContactInformation crashContactInformation = new CrashContactInformation();
				crashContactInformation.InfoType = ContactInfoType.WorkPhone.GetAttribute<ContactInfoType>();
				crashContactInformation.ContactInfo = entityRecord.WorkPhone;

				bool isDuplicate = false;
				foreach (CrashContactInformation loopCrashContactInformation in crashPerson.ContactInformationList)
				{
					if (loopCrashContactInformation.InfoType == ContactInfoType.WorkPhone.GetAttribute<ContactInfoType>() &&
						loopCrashContactInformation.ContactInfo == entityRecord.WorkPhone)
					{
						isDuplicate = true;
						break;
					}
				}

				if (!isDuplicate)
				{
					crashPerson.ContactInformationList.Add(crashContactInformation);
				}
			}

			if (!string.IsNullOrEmpty(entityRecord.CellPhone))
			{
				CrashContactInformation crashContactInformation = new CrashContactInformation();
				crashContactInformation.InfoType = ContactInfoType.Mobile.GetAttribute<ContactInfoType>();
				crashContactInformation.ContactInfo = entityRecord.CellPhone;

				bool isDuplicate = false;
				foreach (CrashContactInformation loopCrashContactInformation in crashPerson.ContactInformationList)
				{
					if (loopCrashContactInformation.InfoType == ContactInfoType.Mobile.GetAttribute<ContactInfoType>() &&
						loopCrashContactInformation.ContactInfo == entityRecord.CellPhone)
					{
						isDuplicate = true;
						break;
					}
				}

				if (!isDuplicate)
				{
					crashPerson.ContactInformationList.Add(crashContactInformation);
				}
			}

			return crashPerson;
		}

		/// <summary>
		/// Gets a populated CrashOrganization for the specified organization/business.
		/// </summary>
		/// <param name="entityNumber">The entity number to lookup.</param>
		/// <param name="caseNumber">The case number of accident.</param>
		/// <returns>Populated CrashOrganization object.</returns>
		private CrashOrganization GetCrashOrganization(string caseNumber, string entityNumber)
		{
			CrashOrganization crashOrganization = new CrashOrganization();

			using (AcEntityDALC acEntityDalc = new AcEntityDALC(_quasaLin.DataFilePath("ACENTITY")))
			{
				AcEntity acEntityRec = new AcEntity();
				acEntityRec.AutoTrimFields = true;
				acEntityRec.AccidentNum = caseNumber;
				acEntityRec.EntityNum = entityNumber;

				if (acEntityDalc.Get(ref acEntityRec))
				{
					// When no entity row matches, the empty CrashOrganization created above is
					// returned.
					crashOrganization = GetCrashOrganization(acEntityRec);
				}
			}

			return crashOrganization;
		}

		/// <summary>
		/// Gets a populated CrashOrganization for the specified AcEntity record. The CrashOrganization is also populated with data from the AcEntity record.
		/// </summary>
		/// <param name="entityRecord">The AcEntity record to use.</param>
		/// <returns>Populated CrashOrganization object.</returns>
		private CrashOrganization GetCrashOrganization(AcEntity entityRecord)
		{
			CrashOrganization crashOrganization = new CrashOrganization();

			// Cache SSN
			string cachedSsn = entityRecord.SSN;

			// OrderIndex is the entity number, matching how persons are ordered.
			crashOrganization.OrderIndex = entityRecord.EntityNum;
			crashOrganization.OrganizationName = entityRecord.LastNameOrBusiness;
			crashOrganization.CreatedDate = entityRecord.CreatedDate;
			crashOrganization.CreatedTime = entityRecord.CreatedTime;
			crashOrganization.CreatedID = entityRecord.CreatedID;
			crashOrganization.ModifiedDate = entityRecord.ModifiedDate;
			crashOrganization.ModifiedTime = entityRecord.ModifiedTime;
			crashOrganization.ModifiedID = entityRecord.ModifiedID;

			// Populate Crash Location 
			if (!string.IsNullOrEmpty(entityRecord.StreetName))
			{
				// Organization Location.
				CrashLocation crashLocation = new CrashLocation();
				crashLocation.Jurisdiction = entityRecord.Jur;
				crashLocation.City = entityRecord.City;
				crashLocation.State = entityRecord.State;
				crashLocation.Zip = entityRecord.Zip;
				crashLocation.StreetNum = entityRecord.StreetNum;
				crashLocation.StreetPreDir = entityRecord.StreetPreDir;
				crashLocation.StreetName = entityRecord.StreetName;
				crashLocation.StreetSuf = entityRecord.StreetSuf;
				crashLocation.StreetPostDir = entityRecord.StreetPostDir;
				crashLocation.StreetApt = entityRecord.StreetApt;

				// As for persons, the address is only set when a street name is present. City,
				// state or zip alone are not carried over.
				crashOrganization.Address = crashLocation;
			}

			// Get Contact Information
			if (!string.IsNullOrEmpty(cachedSsn))
			{
				using (RMSContDALC rmsContDalc = new RMSContDALC(_quasaLin.DataFilePath("RMSCONT")))
				{
					RMSCont rmsContRec = new RMSCont();
					rmsContRec.AutoTrimFields = true;
					rmsContRec.CaseNumber = entityRecord.AccidentNum;
					// The case type key here is built from CaseType.AccidentReport's integer
					// value.
					rmsContRec.CaseType = ((int)CaseType.AccidentReport).ToString();
					rmsContRec.SSN = cachedSsn;

					List<RMSCont> rmsContRecs = rmsContDalc.GetList(rmsContRec, 0);

					foreach (RMSCont rmsContLoopRec in rmsContRecs)
					{
						rmsContLoopRec.AutoTrimFields = true;

						CrashContactInformation crashContactInformation = new CrashContactInformation();
						crashContactInformation.InfoType = rmsContLoopRec.InfoType;
						crashContactInformation.ContactInfo = rmsContLoopRec.ContactInfo;
						crashContactInformation.PhoneExt = rmsContLoopRec.PhoneExt;
						crashContactInformation.ContactInformationGUID = rmsContLoopRec.ContactID;
						crashOrganization.ContactInformationList.Add(crashContactInformation);
						crashContactInformation = null;
					}
				}
			}

			// Look for a Work Phone
			if (!string.IsNullOrEmpty(entityRecord.WorkPhone))
			{
				// Only the work phone is taken for an organization. The home and cell phone fields
				// on the record are not read here.
				CrashContactInformation crashContactInformation = new CrashContactInformation();
				crashContactInformation.InfoType = ContactInfoType.WorkPhone.GetAttribute<ContactInfoType>();
				crashContactInformation.ContactInfo = entityRecord.WorkPhone;

				bool isDuplicate = false;
				foreach (CrashContactInformation loopCrashContactInformation in crashOrganization.ContactInformationList)
				{
					if (loopCrashContactInformation.InfoType == ContactInfoType.WorkPhone.GetAttribute<ContactInfoType>() &&
						loopCrashContactInformation.ContactInfo == entityRecord.WorkPhone)
					{
						isDuplicate = true;
						break;
					}
				}

				if (!isDuplicate)
				{
					crashOrganization.ContactInformationList.Add(crashContactInformation);
				}
			}

			return crashOrganization;
		}

		/// <summary>
		/// Gets the list of state specific items for the department's state.
		/// No state currently supplies any items, so the list is always empty.
		/// </summary>
		/// <param name="caseNumber">Case Number of the Accident.</param>
		/// <param name="objectType">The type of CrashObject to process.</param>
		/// <param name="objectSequence">The object's index to associate with.</param>
		/// <returns>List of state specific items.</returns>
		private List<CrashStateSpecificItem> GetCrashStateSpecificItems(string caseNumber,
																		CrashObjectGuidType objectType,
																		string objectSequence)
		{
			List<CrashStateSpecificItem> crashStateSpecificItemCollection = new List<CrashStateSpecificItem>();
			string state = _quasaLin.Depart.State;

			switch (state)
			{
				case "MA":
					break;
				case "NJ":
					break;
				case "NY":
					break;
				case "FL":
					break;
				case "OK":
					break;
				case "RI":
					break;
				case "VT":
					break;
			}

			return crashStateSpecificItemCollection;
		}

		#endregion // Private Methods
	}
}
