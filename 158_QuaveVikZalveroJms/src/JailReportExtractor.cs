/*
 * Assembles a JailReport for one jail case from the jail control record. It then adds agency,
 * officer, billing, arrest, narrative, offender and offense data drawn from other data files and
 * from CommonExtractor and RmsExtractor. The constructor opens a DBHelper and records the
 * submission type and whether exclusions are ignored, and Dispose releases the helper and assembly
 * info. GetJailData is the entry point and calls the two private helpers, which look up the case
 * officers and the billing agency description.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.DataObjects;
using Officer = QuaveVik.Zalvero.DataObjects.Officer;
using Offense = QuaveVik.Zalvero.DataObjects.Offense;
using QuaveVik.Zalvero.Jms.Objects;
using QuaveVik.Zalvero.Rms;

namespace QuaveVik.Zalvero.Jms
{
	public class JailReportExtractor : IDisposable
	{
		#region Protected & Private Data

		/// <summary>
		/// Runs its work once; later calls see _disposed and return. The QuasaLin reference is
		/// dropped, not disposed.
		/// </summary>
		protected internal void Dispose(bool disposing)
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
					if (_quasaLin != null)
					{
						_quasaLin = null;
					}
					if (_thisApp != null)
					{
						_thisApp.Dispose();
						_thisApp = null;
					}
				}
				_disposed = true;
			}
		}

		private bool _disposed;

		private AssemblyInfo _thisApp;
		private QuasaLin _quasaLin;
		private DBHelper _dbHelper;
		private JailReport _report = new JailReport();

		private string _title = string.Empty;
		private string _product = string.Empty;

		/// <summary>
		/// Both constructors overwrite this initializer, and the two-argument one passes false.
		/// </summary>
		private bool _ignoreExclusions = true;

		private SubmissionType _submissionType = SubmissionType.Unknown;
		#endregion

		public JailReportExtractor(QuasaLin quasaLin, SubmissionType submissionType) : this(quasaLin, submissionType, false) {}

		public JailReportExtractor(QuasaLin quasaLin, SubmissionType submissionType, bool ignoreExclusions)
		{
			Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
			_thisApp = new AssemblyInfo(thisExe);
			_title = _thisApp.Title;
			_product = _thisApp.Product;
			_quasaLin = quasaLin;
			_dbHelper = new DBHelper(_quasaLin);
			_submissionType = submissionType;
			_ignoreExclusions = ignoreExclusions;
		}

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion

		/// <summary>
		/// Throws when the jail case does not exist. Each call fills a new _report, so no fields
		/// from a previous call remain.
		/// </summary>
		public JailReport GetJailData(string caseNumber)
		{
			_report = new JailReport();
			string article = string.Empty;
			using (JailctrlDALC jailctrlDALC = new JailctrlDALC(_quasaLin.DataFilePath("JAILCTRL")))
			{
				Jailctrl jailControl = new Jailctrl();
				jailControl.AutoTrimFields = true;
				jailControl.JailNum = caseNumber;

				if (jailctrlDALC.Get(ref jailControl))
				{
					_report.CaseNumber = jailControl.JailNum;
					_report.CaseType = CaseType.Jail;
					_report.CreatedDate = jailControl.CreatedDate;
					_report.CreatedTime = jailControl.CreatedTime;
					_report.CreatedID = jailControl.CreatedID;
					_report.ModifiedDate = jailControl.ModifiedDate;
					_report.ModifiedTime = jailControl.ModifiedTime;
					_report.ModifiedID = jailControl.ModifiedID;

					_report.Officers = GetCaseOfficers(jailControl);

					_report.Troop = jailControl.Troop;
					_report.Barracks = jailControl.Barracks;
					// City and state come from JDepart and are trimmed here, while the agency
					// lookup key below reads Depart.
					_report.AgencyCity = _quasaLin.JDepart.City.Trim();
					_report.AgencyState = _quasaLin.JDepart.State.Trim();

					using (CommonExtractor extractor = new CommonExtractor(_quasaLin))
					{
						string agencyORI = string.Empty;
						string agencyName = string.Empty;

						// The lookup key is Troop and Barracks joined when the department state is
						// "RI" and its state-police flag is "Y", and Troop alone otherwise. For
						// example, Troop "A " and Barracks "3" give "A3" in the first case and "A"
						// in the second.
						extractor.GetAgencyInformation((_quasaLin.Depart.State == "RI" && _quasaLin.Depart.StatePoliceYN == "Y" ? string.Format("{0}{1}", jailControl.Troop.Trim(), jailControl.Barracks.Trim()) : jailControl.Troop.Trim()), ref agencyORI, ref agencyName);
						_report.AgencyName = agencyName;
						_report.AgencyORI = agencyORI;

						if (jailControl.ArrestingAgency != null)
						{
							_report.DeliveringAgency.Code = jailControl.ArrestingAgency;
							// Cleared so the delivering agency lookup starts from empty values
							// instead of the case agency's ORI and name. Only the name is kept, as
							// the description.
							agencyORI = string.Empty;
							agencyName = string.Empty;
							extractor.GetAgencyInformation(jailControl.ArrestingAgency, ref agencyORI, ref agencyName);
							_report.DeliveringAgency.Description = agencyName;
						}
					}

					_report.CurrentComplex.Code = jailControl.CurrentComplex;
					// Descriptions come from the DBHelper code table, and the second argument
					// selects the category for each field.
					_report.CurrentComplex.Description = _dbHelper.GetDescriptionFromCode(LookupTableType.Code, "CM", jailControl.CurrentComplex);
					_report.CourtNumber = jailControl.CourtNum;
					_report.MansNumber = jailControl.MansNum;
					_report.BookedDate = jailControl.BookingDate;
					_report.BookedTime = jailControl.BookingTime;
					_report.BookingReason.Code = jailControl.BookingReason;
					_report.BookingReason.Description = _dbHelper.GetDescriptionFromCode(LookupTableType.Code, "BR", jailControl.BookingReason);
					_report.JuvenileOffender = StringHelper.GetBooleanValue(jailControl.JuvenileOffenderYN);
					_report.DeliveredByPersonName = jailControl.DropedOffByName;
					_report.BillToAgency.Code = jailControl.BillToID;
					// The billing description is read from its own file through
					// GetBillableAgencyDescription, not from the code table.
					_report.BillToAgency.Description = GetBillableAgencyDescription(jailControl.BillToID);
					_report.BillingDate = jailControl.BillStartDate;
					_report.Status.Code = jailControl.CurrentStatus;
					_report.Status.Description = _dbHelper.GetDescriptionFromCode(LookupTableType.Code, "CS", jailControl.CurrentStatus);
					_report.StatusDate = jailControl.CurrentStatusDate;
					_report.StatusTime = jailControl.CurrentStatusTime;
					_report.ReleaseDate = jailControl.ReleaseDate;
					_report.ReleasedToAgency.Code = jailControl.ReleasedToAgency;
					_report.ReleasedToAgency.Description = jailControl.ReleasedToAgencyDesc;
					_report.FootLockerNumber = jailControl.FootLocker;
					_report.FootLockerCombination = jailControl.FootLockerCombo;
					_report.PhonePinNumber = jailControl.PhonePIN;
					_report.ApprovalDate = jailControl.ApprovalDate;
					_report.ApprovalTime = jailControl.ApprovalTime;

					// ArrestType is set only when the jail entry names an arrest number and that
					// arrest record is found; otherwise it keeps the new report's value.
					if (!string.IsNullOrEmpty(jailControl.ArrestNum))
					{
						_report.ReferencedArrestNumber = jailControl.ArrestNum;

						using (ArrestDALC arrestDALC = new ArrestDALC(_quasaLin.DataFilePath("ARREST")))
						{
							Arrest arrest = new Arrest();
							arrest.AutoTrimFields = true;
							arrest.ArrestNum = jailControl.ArrestNum;

							if (arrestDALC.Get(ref arrest))
							{
								_report.ArrestType = arrest.TypeOfArrest;
							}
						}
					}

					using (CommonExtractor commonExtractor = new CommonExtractor(_quasaLin))
					{
						_report.Narratives = commonExtractor.GetNarratives(caseNumber, _ignoreExclusions);
					}

					// Transaction type, offenders and offenses all come from the RMS side for the
					// same case number, using the stored submission type and exclusion flag.
					using (RmsExtractor rmsExtractor = new RmsExtractor(_quasaLin))
					{
						_report.TransactionType = rmsExtractor.GetSubmissionTransactionType(caseNumber, _submissionType);
						_report.Offenders = rmsExtractor.GetOffenders(caseNumber, _ignoreExclusions);

						// The first offender's arresting offense is the key that picks
						// ArrestOffense. With no offenders, article stays empty and no offense is
						// chosen.
						if (_report.Offenders.Count > 0)
							article = _report.Offenders[0].ArrestingOffense;

						_report.Offenses = rmsExtractor.GetOffenses(caseNumber, false, _ignoreExclusions);

						// An offense is chosen when its sequence number, as a string, equals
						// article; for example, article "2" selects the offense with
						// SequenceNumber 2. The loop does not stop at a match, so a later match
						// replaces an earlier one.
						foreach (Offense offense in _report.Offenses)
						{
							if (!string.IsNullOrEmpty(article))
							{
								if (offense.SequenceNumber.ToString() == article)
								{
									_report.ArrestOffense = offense;
								}
							}
						}
					}
				}
				else
				{
					throw new Exception("Jail case " + caseNumber + " does not exist.");
				}
			}
			return _report;
		}

		/// <summary>
		/// Looks up six role officers in a fixed order (receiving, booking, assisting, printing,
		/// photographing, approving), each with sequence "1". Only officers returned with a
		/// non-empty OfficerId are kept. Each bare block scopes its own officer variable, so the
		/// name can repeat.
		/// </summary>
		private List<Officer> GetCaseOfficers(Jailctrl jailControl)
		{
			List<Officer> officers = new List<Officer>();

			using (CommonExtractor commonExtractor = new CommonExtractor(_quasaLin))
			{
				{
					Officer officer = commonExtractor.GetOfficer(jailControl.ReceivedById, OfficerType.Receiving, "1");
					if (!string.IsNullOrEmpty(officer.OfficerId))
						officers.Add(officer);
				}

				{
					Officer officer = commonExtractor.GetOfficer(jailControl.BookingId, OfficerType.Booking, "1");
					if (!string.IsNullOrEmpty(officer.OfficerId))
						officers.Add(officer);
				}

				{
					Officer officer = commonExtractor.GetOfficer(jailControl.AssitantBookingID, OfficerType.Assisting, "1");
					if (!string.IsNullOrEmpty(officer.OfficerId))
						officers.Add(officer);
				}

				{
					Officer officer = commonExtractor.GetOfficer(jailControl.PrintedByID, OfficerType.Printing, "1");
					if (!string.IsNullOrEmpty(officer.OfficerId))
						officers.Add(officer);
				}

				{
					Officer officer = commonExtractor.GetOfficer(jailControl.PhotoByID, OfficerType.Photographing, "1");
					if (!string.IsNullOrEmpty(officer.OfficerId))
						officers.Add(officer);
				}

				{
					Officer officer = commonExtractor.GetOfficer(jailControl.ApprovalID, OfficerType.Approving, "1");
					if (!string.IsNullOrEmpty(officer.OfficerId))
						officers.Add(officer);
				}
			}

			return officers;
		}

		/// <summary>
		/// Reads the billing agency file by ID and returns its description, or an empty string when
		/// no record matches the code.
		/// </summary>
		private string GetBillableAgencyDescription(string agencyCode)
		{
			string description = string.Empty;
			using (BilAgncyDALC bilAgncyDALC = new BilAgncyDALC(_quasaLin.DataFilePath("BILAGNCY")))
			{
				BilAgncy bilAgncy = new BilAgncy();
				bilAgncy.AutoTrimFields = true;
				bilAgncy.ID = agencyCode;

				if (bilAgncyDALC.Get(ref bilAgncy))
				{
					description = bilAgncy.Desc;
				}
			}

			return description;
		}
	}
}
