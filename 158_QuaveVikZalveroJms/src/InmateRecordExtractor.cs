/*
 * Builds an inmate record for one jail case. It reads the jail control entry, then the suspect
 * rows that share its SSN, then the cell history rows for that SSN, and filters each back to the
 * case number. The constructor opens a DBHelper and reads the assembly title and product, and
 * Dispose releases both. GetInmateData fills and returns the same _inmateRecord instance on every
 * call and reports missing data through its ref status argument.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.DataObjects;
using QuaveVik.Zalvero.Jms.Objects;

namespace QuaveVik.Zalvero.Jms
{
	public class InmateRecordExtractor : IDisposable
	{
		#region Protected & Private Data

		/// <summary>
		/// Guarded by _disposed, so only the first call does any work. The DBHelper and
		/// AssemblyInfo built in the constructor are disposed, while the QuasaLin passed in by the
		/// caller is only dropped.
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
		private InmateRecord _inmateRecord = new InmateRecord();

		private string _title = string.Empty;
		private string _product = string.Empty;

		private SubmissionType _submissionType = SubmissionType.Unknown;
		#endregion

		public InmateRecordExtractor(QuasaLin quasaLin, SubmissionType submissionType)
		{
			Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
			_thisApp = new AssemblyInfo(thisExe);
			_title = _thisApp.Title;
			_product = _thisApp.Product;
			_quasaLin = quasaLin;
			_dbHelper = new DBHelper(_quasaLin);
			_submissionType = submissionType;
		}

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion

		/// <summary>
		/// Throws when the jail case is not found. submissionStatus is written only on the
		/// no-contact, no-SSN and no-record paths; otherwise it keeps the caller's value.
		/// </summary>
		public InmateRecord GetInmateData(string caseNumber, ref SubmissionStatus submissionStatus)
		{
			_inmateRecord.IncidentNumber = caseNumber;

			// AgencyName changes only when the department and its name are present; otherwise the
			// shared record keeps its earlier value.
			if (_quasaLin.JDepart != null)
				if (!string.IsNullOrEmpty(_quasaLin.JDepart.DeptName))
					_inmateRecord.AgencyName = _quasaLin.JDepart.DeptName;

			using (JailctrlDALC jailctrlDALC = new JailctrlDALC(_quasaLin.DataFilePath("JAILCTRL")))
			{
				Jailctrl jailcontrol = new Jailctrl();
				jailcontrol.JailNum = caseNumber;

				using (Suspect1DALC suspect1DALC = new Suspect1DALC(_quasaLin.DataFilePath("SUSPECT1", "JMS")))
				{
					Suspect1 suspect = new Suspect1();

					if (jailctrlDALC.Get(ref jailcontrol))
					{
						if (!string.IsNullOrEmpty(jailcontrol.SSN.Trim()))
						{
							Inmate inmate = new Inmate();
							inmate.InmateNumber = jailcontrol.InmateID.Trim();
							inmate.SSN = jailcontrol.SSN.Trim();

							suspect.SSN = inmate.SSN;

							List<Suspect1> suspects = suspect1DALC.GetList(suspect, 2);
							if (suspects != null && suspects.Count > 0)
							{
								foreach (Suspect1 item in suspects)
								{
									// Suspect rows are found by SSN and may belong to other
									// incidents, so only rows whose trimmed incident number equals
									// the case are used. If several rows match, the last one's
									// name and address win.
									if (item.IncidentNum.Trim() != caseNumber)
										continue;

									inmate.LastName = item.LastName.Trim();
									inmate.FirstName = item.FirstName.Trim();
									inmate.MiddleName = item.MiddleName.Trim();
									inmate.DOB = item.DOB.Trim();
									inmate.Sex = item.Sex.Trim();
									inmate.Race = item.Race.Trim();

									using (Location personAddress = new Location())
									{
										personAddress.City = item.City.Trim();
										personAddress.State = item.State.Trim();
										personAddress.Zip = item.Zip.Trim();
										personAddress.StreetNum = item.StreetNum.Trim();
										personAddress.StreetPreDir = item.StreetPreDir.Trim();
										personAddress.StreetName = item.StreetName.Trim();
										personAddress.StreetSuf = item.StreetSuf.Trim();
										personAddress.StreetPostDir = item.StreetPostDir.Trim();
										personAddress.StreetApt = item.StreetApt.Trim();

										inmate.PersonAddress = personAddress;
									}

									using (CellHistDALC cellHistDALC = new CellHistDALC(_quasaLin.DataFilePath("CELLHIST")))
									{
										CellHist cellHist = new CellHist();
										cellHist.SSN = inmate.SSN;

										// Cell history is also keyed by SSN. The cell list and an
										// empty restriction list are set only when some history
										// rows exist, and a cell is kept only for this jail number
										// with a current-location flag that reads as true. For
										// example, rows for "J1" and "J2" with case "J1" keep at
										// most the J1 row.
										List<CellHist> cellHists = cellHistDALC.GetList(cellHist, 1);
										if (cellHists != null && cellHists.Count > 0)
										{
											List<CellInfo> cells = new List<CellInfo>();
											foreach (CellHist item2 in cellHists)
											{
												if (item2.JailNum.Trim() != caseNumber)
													continue;

												if (!string.IsNullOrEmpty(item2.CurrentLocationY.Trim()))
												{
													if (StringHelper.GetBooleanValue(item2.CurrentLocationY.Trim()))
													{
														CellInfo cell = new CellInfo();
														cell.CellNumber = item2.CellNum.Trim();
														cell.AssignmentStatus = item2.AssignmentStatus.Trim();
														cell.CurrentLocation = true;
														cells.Add(cell);
													}
												}
											}
											inmate.CellInformationList = cells;
											inmate.RestrictionList = new List<InmateRestriction>();
										}

									}
								}
							}
							else
							{
								// A jail entry with an SSN but no suspect rows leaves the record
								// with no inmate.
								inmate = null;
								submissionStatus = SubmissionStatus.NoContactWithSsn;
							}
							_inmateRecord.Inmate = inmate;
						}
						else
						{
							// Clears the probe record, then searches the suspect file by incident
							// number with sequence "1". A hit means a suspect exists but the jail
							// entry lacks its SSN.
							suspect.tClearRec();

							suspect.IncidentNum = caseNumber;
							suspect.Seq = "1";

							if (suspect1DALC.Get(ref suspect))
							{
								_inmateRecord.Inmate = null;
								submissionStatus = SubmissionStatus.NoInmateSsn;
							}
							else
							{
								_inmateRecord.Inmate = null;
								submissionStatus = SubmissionStatus.NoInmateRecord;
							}

						}
					}
					else
					{
						throw new Exception("Jail case " + caseNumber + " does not exist.");
					}
				}
			}
			return _inmateRecord;
		}
	}
}
