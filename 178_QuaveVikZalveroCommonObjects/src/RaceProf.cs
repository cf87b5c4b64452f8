namespace QuaveVik.Zalvero.Common.Objects
{
	using System;
	using System.Data;
	using System.Reflection;
	using QuaveVik.Zalvero.Common.Enumerations;
	
	/// <summary>
	/// This class represents a single record of data from the file: RaceProf.
	/// Requires QuaveVik.ZALVERO.Common.Enumerations, QuaveVik.ZALVERO.Common.Objects
	/// </summary>
	[Serializable]
	public class RaceProf : IDisposable, IZalveroCommonObject
	{
		private bool _disposed;
		/// <summary>
		/// Defaults to false, so values assigned to a new record are padded to full width unless
		/// this is turned on first.
		/// </summary>
		private bool _autoTrimFields;
		/// <summary>
		/// Some fields may contain too much information causing them
		/// to overflow into the next field. Selecting this option will
		/// automatically trim all fields as their values are set to 
		/// prevent overflow. If this field is set to true all trailing
		/// white spaces will be trimmed and not padded to the full length
		/// of the field. If this value is set to false, then whitespaces 
		/// are not trimmed and the full length of the field is always 
		/// enforced.
		/// </summary>
		public bool AutoTrimFields
		{
			get { return this._autoTrimFields; }
			set 
			{  
				// The flag must change before the round trip below, because each property setter
				// reads it while the line is parsed back. Turning it off pads every value to its
				// width, and turning it on trims values that were padded.
				this._autoTrimFields = value; 
				// Rebuild the record buffer so that the fields get re-evaluated
				this.tRecBuffer = this.tRecBuffer;
			}
		}

		/// <summary>
		/// Number of fields in this class.
		/// </summary>
		private const int _fieldCount = 71;

		/// <summary>
		/// Number of fields in this class.
		/// </summary>
		public int tFieldCount { get { return _fieldCount; } }

		/// <summary>
		/// Fixed length of entire record.
		/// </summary>
		private const short _fixedRecordLength = 497;

		/// <summary>
		/// Fixed length of entire record.
		/// </summary>
		public short tFixedRecLen { get { return _fixedRecordLength; } }

		/// <summary>
		/// Scratch state for a single pack or parse: the line being split, the 1-based read cursor,
		/// and the line being built. Each use of tRecBuffer overwrites them, so two packs or parses
		/// on one instance at the same time would mix their cursors.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;

		/// <summary>
		/// This property contains the buffer that represents the entire record itself.
		/// </summary>
		public string tRecBuffer 
		{ 
			get
			{
				// Starts an empty line on every read, so repeated reads do not pile up text.
				this.PrepAddToRecord();
				// Fields are written and read in number order, 0 to 70. Their offsets come only
				// from this order and the widths in tFieldLength, not from tFieldStartPosition.
				for (short i = 0; i <= (this.tFieldCount - 1); i++)
				{ 
					if (this.tFieldName(i) != "VarPortion") 
					{ 
						// Padding each value to its width keeps every later field at its fixed
						// offset, which the parse depends on because it reads by width alone. With
						// AutoTrimFields on, stored values may be shorter than their width, and
						// this padding restores it. Sex "M" fills offset 100, so Race starts at
						// 101.
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					}
					else if (this.tFieldName(i) == "VarPortion") 
					{ 
						this.AddToRecord(this.tGetFieldValue(i), -1);
					}
				}
				// The widths add up to 497, so the packed line is normally exactly tFixedRecLen
				// characters.
				return this.GetRecord(tFixedRecLen);
			} 
			set
			{
				// Resets the cursor to the first character. GetField advances it on each call, so
				// fields must be read in exactly the order they were written.
				this.PrepGetField(value);
				
				for (short i = 0; i <= (this.tFieldCount - 1); i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						// VehCreateDate, field 3, is read from characters 56 to 63, because the
						// three fields before it take 20, 20 and 15.
						this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						this.tSetFieldValue(i, this.GetField(-1));
					}
				}
			} 
		}

		/// <summary>
		/// Every field starts as an empty string, not padded, even with AutoTrimFields false. A new
		/// record's getters return empty until a value is set or tClearRec runs.
		/// </summary>
		private string _caseNum = string.Empty;
		/// <summary>
		/// The case number assigned by the Narcotics Bureau (9-30-96) COBRA works off of this field.
		/// </summary>		
		public string CaseNum 
		{ 
			get { return _caseNum; } 
			set 
			{ 
				// A value longer than 20 characters keeps only its first 20. This path skips
				// GetAutoTrimmedField, so trailing spaces inside those 20 survive even when
				// AutoTrimFields is true. A null value throws on Length. Every property setter
				// below follows this pattern with its own width, which must equal tFieldLength for
				// the same field number.
				if (value.Length > 20)
				{
				_caseNum = value.Substring(0, 20);
				}
				else
				{
				_caseNum = this.GetAutoTrimmedField(value, 20);
				}
			} 
		}

		private string _citationNum = string.Empty;
		/// <summary>
		/// 9/19/96: This field is only to be used if a ticket has been issued.
		/// 06/17/97: Filled in only when a citation has been issued.
		/// If this is an arrest, and there was no citation issued, based upon
		/// department policy, this space will be filled with the incident 
		/// number or if there was a CAD ticket created, with the CAD ticket number. etc..
		/// </summary>		
		public string CitationNum 
		{ 
			get { return _citationNum; } 
			set 
			{ 
				if (value.Length > 20)
				{
				_citationNum = value.Substring(0, 20);
				}
				else
				{
				_citationNum = this.GetAutoTrimmedField(value, 20);
				}
			} 
		}

		private string _callNum = string.Empty;
		/// <summary>
		/// This number established by CAD system ie cad ticket number.
		/// COBRA reads the ticket.  
		/// </summary>		
		public string CallNum 
		{ 
			get { return _callNum; } 
			set 
			{ 
				if (value.Length > 15)
				{
				_callNum = value.Substring(0, 15);
				}
				else
				{
				_callNum = this.GetAutoTrimmedField(value, 15);
				}
			} 
		}

		private string _vehCreateDate = string.Empty;
		/// <summary>
		/// This is the date that the vehicle was created. 
		/// This is date is read by COBRA, to determine when the traffic stop 
		/// is created. 
		/// The format of this field is CCYYMMDD
		/// </summary>		
		public string VehCreateDate 
		{ 
			get { return _vehCreateDate; } 
			set 
			{ 
				if (value.Length > 8)
				{
				_vehCreateDate = value.Substring(0, 8);
				}
				else
				{
				_vehCreateDate = this.GetAutoTrimmedField(value, 8);
				}
			} 
		}

		private string _vehCreateTime = string.Empty;
		/// <summary>
		/// This is the time that the vehicle was created. 
		/// This is time is read by COBRA, to determine what time the traffic 
		/// stop was created. 
		/// The format of this field is HHMM, in 24 hour format. 
		/// </summary>		
		public string VehCreateTime 
		{ 
			get { return _vehCreateTime; } 
			set 
			{ 
				if (value.Length > 4)
				{
				_vehCreateTime = value.Substring(0, 4);
				}
				else
				{
				_vehCreateTime = this.GetAutoTrimmedField(value, 4);
				}
			} 
		}

		private string _vehCreateSec = string.Empty;
		/// <summary>
		/// This is the second that the vehicle was created. 
		/// This is second is read by COBRA, to determine. he second the 
		/// traffic stop was created. 
		/// The following hash query to RACEPROF will be executed based upon the 
		/// FilePos table: 
		/// SELECT RACEPROF.VehCreateDate + RACEPROF.VehCreateTime + 
		/// RACEPROF.VehCreateSec + RACEPROF.VehCreateID
		/// FROM RACEPROF;
		/// The format of this field is SS.
		/// </summary>		
		public string VehCreateSec 
		{ 
			get { return _vehCreateSec; } 
			set 
			{ 
				if (value.Length > 2)
				{
				_vehCreateSec = value.Substring(0, 2);
				}
				else
				{
				_vehCreateSec = this.GetAutoTrimmedField(value, 2);
				}
			} 
		}

		private string _vehCreateID = string.Empty;
		/// <summary>
		/// Workstation ID that created record.  This is read by COBRA 
		/// for tansfer, along with the VehCreateDate, VehCreateTime, and 
		/// VehCreateSec as the Hashed (unique) view on the FilePos table.
		/// The format of this field is LWWSWWW.
		/// </summary>		
		public string VehCreateID 
		{ 
			get { return _vehCreateID; } 
			set 
			{ 
				if (value.Length > 7)
				{
				_vehCreateID = value.Substring(0, 7);
				}
				else
				{
				_vehCreateID = this.GetAutoTrimmedField(value, 7);
				}
			} 
		}

		private string _stopDate = string.Empty;
		/// <summary>
		/// This is the date that the trafifc stop occured. 
		/// </summary>		
		public string StopDate 
		{ 
			get { return _stopDate; } 
			set 
			{ 
				if (value.Length > 8)
				{
				_stopDate = value.Substring(0, 8);
				}
				else
				{
				_stopDate = this.GetAutoTrimmedField(value, 8);
				}
			} 
		}

		private string _stopTime = string.Empty;
		/// <summary>
		/// This the time that the traffic stop occured. 
		/// </summary>		
		public string StopTime 
		{ 
			get { return _stopTime; } 
			set 
			{ 
				if (value.Length > 4)
				{
				_stopTime = value.Substring(0, 4);
				}
				else
				{
				_stopTime = this.GetAutoTrimmedField(value, 4);
				}
			} 
		}

		private string _dOB = string.Empty;
		/// <summary>
		/// The date of the subjects birth.
		/// </summary>		
		public string DOB 
		{ 
			get { return _dOB; } 
			set 
			{ 
				if (value.Length > 8)
				{
				_dOB = value.Substring(0, 8);
				}
				else
				{
				_dOB = this.GetAutoTrimmedField(value, 8);
				}
			} 
		}

		private string _age = string.Empty;
		/// <summary>
		/// The subjects age. This would only be filled in if the subjects 
		/// DOB is not known. 
		/// </summary>		
		public string Age 
		{ 
			get { return _age; } 
			set 
			{ 
				if (value.Length > 4)
				{
				_age = value.Substring(0, 4);
				}
				else
				{
				_age = this.GetAutoTrimmedField(value, 4);
				}
			} 
		}

		private string _sex = string.Empty;
		/// <summary>
		/// The subjects gender.
		/// *(1) M = Male
		/// F = Female
		/// U = Unknown
		/// </summary>		
		public string Sex 
		{ 
			get { return _sex; } 
			set 
			{ 
				if (value.Length > 1)
				{
				_sex = value.Substring(0, 1);
				}
				else
				{
				_sex = this.GetAutoTrimmedField(value, 1);
				}
			} 
		}

		private string _race = string.Empty;
		/// <summary>
		/// The subjects race.
		/// W = White
		/// B = Balck
		/// U = Unknown
		/// *Note:  Race W & B combined with the ethnicity will reveal the complete subject race.
		/// </summary>		
		public string Race 
		{ 
			get { return _race; } 
			set 
			{ 
				if (value.Length > 1)
				{
				_race = value.Substring(0, 1);
				}
				else
				{
				_race = this.GetAutoTrimmedField(value, 1);
				}
			} 
		}

		private string _ethnicity = string.Empty;
		/// <summary>
		/// The subjects ethnicity. If the race is white, and the subject is Hispanic, 
		/// the race should include Hispanic.
		/// U = Unknown
		/// </summary>		
		public string Ethnicity 
		{ 
			get { return _ethnicity; } 
			set 
			{ 
				if (value.Length > 1)
				{
				_ethnicity = value.Substring(0, 1);
				}
				else
				{
				_ethnicity = this.GetAutoTrimmedField(value, 1);
				}
			} 
		}

		private string _modifiedDate = string.Empty;
		/// <summary>
		/// This is the date the record was modified.  
		/// The format of this field is CCYYMMDD
		/// </summary>		
		public string ModifiedDate 
		{ 
			get { return _modifiedDate; } 
			set 
			{ 
				if (value.Length > 8)
				{
				_modifiedDate = value.Substring(0, 8);
				}
				else
				{
				_modifiedDate = this.GetAutoTrimmedField(value, 8);
				}
			} 
		}

		private string _modifiedTime = string.Empty;
		/// <summary>
		/// This is the time, the record was modified. 
		/// The format of this field is HHMM, in 24 hour format. 
		/// </summary>		
		public string ModifiedTime 
		{ 
			get { return _modifiedTime; } 
			set 
			{ 
				if (value.Length > 4)
				{
				_modifiedTime = value.Substring(0, 4);
				}
				else
				{
				_modifiedTime = this.GetAutoTrimmedField(value, 4);
				}
			} 
		}

		private string _modifiedID = string.Empty;
		/// <summary>
		/// Workstation ID that modified the record.
		/// The format of this field is LWWSWWW.
		/// </summary>		
		public string ModifiedID 
		{ 
			get { return _modifiedID; } 
			set 
			{ 
				if (value.Length > 7)
				{
				_modifiedID = value.Substring(0, 7);
				}
				else
				{
				_modifiedID = this.GetAutoTrimmedField(value, 7);
				}
			} 
		}

		private string _createdDate = string.Empty;
		/// <summary>
		/// This is the date the record was Created.  
		/// The format of this field is CCYYMMDD
		/// </summary>		
		public string CreatedDate 
		{ 
			get { return _createdDate; } 
			set 
			{ 
				if (value.Length > 8)
				{
				_createdDate = value.Substring(0, 8);
				}
				else
				{
				_createdDate = this.GetAutoTrimmedField(value, 8);
				}
			} 
		}

		private string _createdTime = string.Empty;
		/// <summary>
		/// This is the time, the record was Created. 
		/// The format of this field is HHMM, in 24 hour format. 
		/// </summary>		
		public string CreatedTime 
		{ 
			get { return _createdTime; } 
			set 
			{ 
				if (value.Length > 4)
				{
				_createdTime = value.Substring(0, 4);
				}
				else
				{
				_createdTime = this.GetAutoTrimmedField(value, 4);
				}
			} 
		}

		private string _createdID = string.Empty;
		/// <summary>
		/// Workstation ID that created record.
		/// The format of this field is LWWSWWW.
		/// </summary>		
		public string CreatedID 
		{ 
			get { return _createdID; } 
			set 
			{ 
				if (value.Length > 7)
				{
				_createdID = value.Substring(0, 7);
				}
				else
				{
				_createdID = this.GetAutoTrimmedField(value, 7);
				}
			} 
		}

		private string _chapter = string.Empty;
		/// <summary>
		/// The chapter of law, that the subject was stopped under.
		/// </summary>		
		public string Chapter 
		{ 
			get { return _chapter; } 
			set 
			{ 
				if (value.Length > 10)
				{
				_chapter = value.Substring(0, 10);
				}
				else
				{
				_chapter = this.GetAutoTrimmedField(value, 10);
				}
			} 
		}

		private string _section = string.Empty;
		/// <summary>
		/// The section of law, that the subject was stopped under.
		/// </summary>		
		public string Section 
		{ 
			get { return _section; } 
			set 
			{ 
				if (value.Length > 20)
				{
				_section = value.Substring(0, 20);
				}
				else
				{
				_section = this.GetAutoTrimmedField(value, 20);
				}
			} 
		}

		private string _stateRaceCode = string.Empty;
		/// <summary>
		/// This is a state required race code.
		/// </summary>		
		public string StateRaceCode 
		{ 
			get { return _stateRaceCode; } 
			set 
			{ 
				if (value.Length > 1)
				{
				_stateRaceCode = value.Substring(0, 1);
				}
				else
				{
				_stateRaceCode = this.GetAutoTrimmedField(value, 1);
				}
			} 
		}

		private string _stateAddtlRaceDesc = string.Empty;
		/// <summary>
		/// This is a state required race description or additional race description.
		/// Each state seems to have a differnet name for this field.
		/// </summary>		
		public string StateAddtlRaceDesc 
		{ 
			get { return _stateAddtlRaceDesc; } 
			set 
			{ 
				if (value.Length > 40)
				{
				_stateAddtlRaceDesc = value.Substring(0, 40);
				}
				else
				{
				_stateAddtlRaceDesc = this.GetAutoTrimmedField(value, 40);
				}
			} 
		}

		private string _numPassengers = string.Empty;
		/// <summary>
		/// The number of passengers in the stopped vehicle.
		/// *(2) 0-99
		/// </summary>		
		public string NumPassengers 
		{ 
			get { return _numPassengers; } 
			set 
			{ 
				if (value.Length > 2)
				{
				_numPassengers = value.Substring(0, 2);
				}
				else
				{
				_numPassengers = this.GetAutoTrimmedField(value, 2);
				}
			} 
		}

		private string _regState = string.Empty;
		/// <summary>
		/// The State of Registration on the stopped vehicle.
		/// </summary>		
		public string RegState 
		{ 
			get { return _regState; } 
			set 
			{ 
				if (value.Length > 2)
				{
				_regState = value.Substring(0, 2);
				}
				else
				{
				_regState = this.GetAutoTrimmedField(value, 2);
				}
			} 
		}

		private string _regNum = string.Empty;
		/// <summary>
		/// Regristation number of the stopped vehicle. 
		/// </summary>		
		public string RegNum 
		{ 
			get { return _regNum; } 
			set 
			{ 
				if (value.Length > 12)
				{
				_regNum = value.Substring(0, 12);
				}
				else
				{
				_regNum = this.GetAutoTrimmedField(value, 12);
				}
			} 
		}

		private string _stopReason = string.Empty;
		/// <summary>
		/// The reason for the stop.
		/// </summary>		
		public string StopReason 
		{ 
			get { return _stopReason; } 
			set 
			{ 
				if (value.Length > 3)
				{
				_stopReason = value.Substring(0, 3);
				}
				else
				{
				_stopReason = this.GetAutoTrimmedField(value, 3);
				}
			} 
		}

		private string _vehSearchYN = string.Empty;
		/// <summary>
		/// Was the vehicle searched (stopped vehicle)
		/// </summary>		
		public string VehSearchYN 
		{ 
			get { return _vehSearchYN; } 
			set 
			{ 
				if (value.Length > 1)
				{
				_vehSearchYN = value.Substring(0, 1);
				}
				else
				{
				_vehSearchYN = this.GetAutoTrimmedField(value, 1);
				}
			} 
		}

		private string _outCome = string.Empty;
		/// <summary>
		/// Other stop outcome. 
		/// </summary>		
		public string OutCome 
		{ 
			get { return _outCome; } 
			set 
			{ 
				if (value.Length > 3)
				{
				_outCome = value.Substring(0, 3);
				}
				else
				{
				_outCome = this.GetAutoTrimmedField(value, 3);
				}
			} 
		}

		private string _locationCode = string.Empty;
		/// <summary>
		/// Location Code where the stop originated.
		/// </summary>		
		public string LocationCode 
		{ 
			get { return _locationCode; } 
			set 
			{ 
				if (value.Length > 6)
				{
				_locationCode = value.Substring(0, 6);
				}
				else
				{
				_locationCode = this.GetAutoTrimmedField(value, 6);
				}
			} 
		}

		private string _stoppingID = string.Empty;
		/// <summary>
		/// The ID of the officer who took the stop.
		/// The format of this field is LWWSWWW.
		/// </summary>		
		public string StoppingID 
		{ 
			get { return _stoppingID; } 
			set 
			{ 
				if (value.Length > 7)
				{
				_stoppingID = value.Substring(0, 7);
				}
				else
				{
				_stoppingID = this.GetAutoTrimmedField(value, 7);
				}
			} 
		}

		private string _assignmentStatus = string.Empty;
		/// <summary>
		/// The assignment status of the stopping officer.
		/// </summary>		
		public string AssignmentStatus 
		{ 
			get { return _assignmentStatus; } 
			set 
			{ 
				if (value.Length > 3)
				{
				_assignmentStatus = value.Substring(0, 3);
				}
				else
				{
				_assignmentStatus = this.GetAutoTrimmedField(value, 3);
				}
			} 
		}

		private string _assignmentStatusOther = string.Empty;
		/// <summary>
		/// Additional Ticketing Status Info based upon State and/or Department policy.
		/// </summary>		
		public string AssignmentStatusOther 
		{ 
			get { return _assignmentStatusOther; } 
			set 
			{ 
				if (value.Length > 40)
				{
				_assignmentStatusOther = value.Substring(0, 40);
				}
				else
				{
				_assignmentStatusOther = this.GetAutoTrimmedField(value, 40);
				}
			} 
		}

		private string _residency = string.Empty;
		/// <summary>
		/// The Residency of the subject (driver of the vehicle).
		/// </summary>		
		public string Residency 
		{ 
			get { return _residency; } 
			set 
			{ 
				if (value.Length > 3)
				{
				_residency = value.Substring(0, 3);
				}
				else
				{
				_residency = this.GetAutoTrimmedField(value, 3);
				}
			} 
		}

		private string _speedDeterminedBy = string.Empty;
		/// <summary>
		/// The method used to determine speed.
		/// </summary>		
		public string SpeedDeterminedBy 
		{ 
			get { return _speedDeterminedBy; } 
			set 
			{ 
				if (value.Length > 3)
				{
				_speedDeterminedBy = value.Substring(0, 3);
				}
				else
				{
				_speedDeterminedBy = this.GetAutoTrimmedField(value, 3);
				}
			} 
		}

		private string _duration = string.Empty;
		/// <summary>
		/// Stop Duration. 
		/// </summary>		
		public string Duration 
		{ 
			get { return _duration; } 
			set 
			{ 
				if (value.Length > 3)
				{
				_duration = value.Substring(0, 3);
				}
				else
				{
				_duration = this.GetAutoTrimmedField(value, 3);
				}
			} 
		}

		private string _roadClass = string.Empty;
		/// <summary>
		/// The class of road that the stop occured on.
		/// </summary>		
		public string RoadClass 
		{ 
			get { return _roadClass; } 
			set 
			{ 
				if (value.Length > 3)
				{
				_roadClass = value.Substring(0, 3);
				}
				else
				{
				_roadClass = this.GetAutoTrimmedField(value, 3);
				}
			} 
		}

		private string _searchReason1 = string.Empty;
		/// <summary>
		/// The reason the initial search was conducted. (1st event of a multiple event search) 
		/// </summary>		
		public string SearchReason1 
		{ 
			get { return _searchReason1; } 
			set 
			{ 
				if (value.Length > 3)
				{
				_searchReason1 = value.Substring(0, 3);
				}
				else
				{
				_searchReason1 = this.GetAutoTrimmedField(value, 3);
				}
			} 
		}

		private string _searchReason2 = string.Empty;
		/// <summary>
		/// The reason an additional search(es) was conducted.  (2nd event 
		/// of a multiple event search)
		/// </summary>		
		public string SearchReason2 
		{ 
			get { return _searchReason2; } 
			set 
			{ 
				if (value.Length > 3)
				{
				_searchReason2 = value.Substring(0, 3);
				}
				else
				{
				_searchReason2 = this.GetAutoTrimmedField(value, 3);
				}
			} 
		}

		private string _searchReason3 = string.Empty;
		/// <summary>
		/// The reason an additional search(es) was conducted. (3rd event of a multiple event search)
		/// </summary>		
		public string SearchReason3 
		{ 
			get { return _searchReason3; } 
			set 
			{ 
				if (value.Length > 3)
				{
				_searchReason3 = value.Substring(0, 3);
				}
				else
				{
				_searchReason3 = this.GetAutoTrimmedField(value, 3);
				}
			} 
		}

		private string _searchScope1 = string.Empty;
		/// <summary>
		/// The Scope of Search.
		/// </summary>		
		public string SearchScope1 
		{ 
			get { return _searchScope1; } 
			set 
			{ 
				if (value.Length > 3)
				{
				_searchScope1 = value.Substring(0, 3);
				}
				else
				{
				_searchScope1 = this.GetAutoTrimmedField(value, 3);
				}
			} 
		}

		private string _searchScope2 = string.Empty;
		/// <summary>
		/// The Scope of a second Search.
		/// </summary>		
		public string SearchScope2 
		{ 
			get { return _searchScope2; } 
			set 
			{ 
				if (value.Length > 3)
				{
				_searchScope2 = value.Substring(0, 3);
				}
				else
				{
				_searchScope2 = this.GetAutoTrimmedField(value, 3);
				}
			} 
		}

		private string _searchScope3 = string.Empty;
		/// <summary>
		/// The Scope of a third Search.
		/// </summary>		
		public string SearchScope3 
		{ 
			get { return _searchScope3; } 
			set 
			{ 
				if (value.Length > 3)
				{
				_searchScope3 = value.Substring(0, 3);
				}
				else
				{
				_searchScope3 = this.GetAutoTrimmedField(value, 3);
				}
			} 
		}

		private string _searchResult1 = string.Empty;
		/// <summary>
		/// The result of the first search.
		/// </summary>		
		public string SearchResult1 
		{ 
			get { return _searchResult1; } 
			set 
			{ 
				if (value.Length > 3)
				{
				_searchResult1 = value.Substring(0, 3);
				}
				else
				{
				_searchResult1 = this.GetAutoTrimmedField(value, 3);
				}
			} 
		}

		private string _searchResult2 = string.Empty;
		/// <summary>
		/// The result of the second search.
		/// </summary>		
		public string SearchResult2 
		{ 
			get { return _searchResult2; } 
			set 
			{ 
				if (value.Length > 3)
				{
				_searchResult2 = value.Substring(0, 3);
				}
				else
				{
				_searchResult2 = this.GetAutoTrimmedField(value, 3);
				}
			} 
		}

		private string _searchResult3 = string.Empty;
		/// <summary>
		/// The result of the third search.
		/// </summary>		
		public string SearchResult3 
		{ 
			get { return _searchResult3; } 
			set 
			{ 
				if (value.Length > 3)
				{
				_searchResult3 = value.Substring(0, 3);
				}
				else
				{
				_searchResult3 = this.GetAutoTrimmedField(value, 3);
				}
			} 
		}

		private string _basisForStop = string.Empty;
		/// <summary>
		/// The basis for the stop.
		/// </summary>		
		public string BasisForStop 
		{ 
			get { return _basisForStop; } 
			set 
			{ 
				if (value.Length > 3)
				{
				_basisForStop = value.Substring(0, 3);
				}
				else
				{
				_basisForStop = this.GetAutoTrimmedField(value, 3);
				}
			} 
		}

		private string _overSpeedLimit = string.Empty;
		/// <summary>
		/// The speed over the posted speed limit.
		/// </summary>		
		public string OverSpeedLimit 
		{ 
			get { return _overSpeedLimit; } 
			set 
			{ 
				if (value.Length > 3)
				{
				_overSpeedLimit = value.Substring(0, 3);
				}
				else
				{
				_overSpeedLimit = this.GetAutoTrimmedField(value, 3);
				}
			} 
		}

		private string _friskedYN = string.Empty;
		/// <summary>
		/// Was the suspect Frisked?
		/// </summary>		
		public string FriskedYN 
		{ 
			get { return _friskedYN; } 
			set 
			{ 
				if (value.Length > 1)
				{
				_friskedYN = value.Substring(0, 1);
				}
				else
				{
				_friskedYN = this.GetAutoTrimmedField(value, 1);
				}
			} 
		}

		private string _friskScope = string.Empty;
		/// <summary>
		/// The scope of the frisk.
		/// </summary>		
		public string FriskScope 
		{ 
			get { return _friskScope; } 
			set 
			{ 
				if (value.Length > 3)
				{
				_friskScope = value.Substring(0, 3);
				}
				else
				{
				_friskScope = this.GetAutoTrimmedField(value, 3);
				}
			} 
		}

		private string _agencyCode = string.Empty;
		/// <summary>
		/// The Agency Code of the Agency where the stop occured.
		/// </summary>		
		public string AgencyCode 
		{ 
			get { return _agencyCode; } 
			set 
			{ 
				if (value.Length > 10)
				{
				_agencyCode = value.Substring(0, 10);
				}
				else
				{
				_agencyCode = this.GetAutoTrimmedField(value, 10);
				}
			} 
		}

		private string _consentRequestedYN = string.Empty;
		/// <summary>
		/// *(1) Y/N. 
		/// </summary>		
		public string ConsentRequestedYN 
		{ 
			get { return _consentRequestedYN; } 
			set 
			{ 
				if (value.Length > 1)
				{
				_consentRequestedYN = value.Substring(0, 1);
				}
				else
				{
				_consentRequestedYN = this.GetAutoTrimmedField(value, 1);
				}
			} 
		}

		private string _incidentNumber = string.Empty;
		/// <summary>
		/// If the RMS or CPD incident number isn't avaliable or the officer DDS
		/// report is not completed yet, the RACEPROF IncidentNumber could be 
		/// used to create a DDS report later. It is greated by RMS during a 
		/// Create A Report process 
		/// </summary>		
		public string IncidentNumber 
		{ 
			get { return _incidentNumber; } 
			set 
			{ 
				if (value.Length > 20)
				{
				_incidentNumber = value.Substring(0, 20);
				}
				else
				{
				_incidentNumber = this.GetAutoTrimmedField(value, 20);
				}
			} 
		}

		private string _arrestNumber = string.Empty;
		/// <summary>
		/// If the RMS or CPD arrest number isn't avaliable or the officer DDS
		/// report is not completed yet, the RACEPROF ArrestNumber could be 
		/// used to create a DDS report later.  
		/// </summary>		
		public string ArrestNumber 
		{ 
			get { return _arrestNumber; } 
			set 
			{ 
				if (value.Length > 20)
				{
				_arrestNumber = value.Substring(0, 20);
				}
				else
				{
				_arrestNumber = this.GetAutoTrimmedField(value, 20);
				}
			} 
		}

		private string _troop = string.Empty;
		/// <summary>
		/// The troop number of the record.
		/// </summary>		
		public string Troop 
		{ 
			get { return _troop; } 
			set 
			{ 
				if (value.Length > 3)
				{
				_troop = value.Substring(0, 3);
				}
				else
				{
				_troop = this.GetAutoTrimmedField(value, 3);
				}
			} 
		}

		private string _barracks = string.Empty;
		/// <summary>
		/// The barracks number of the record.
		/// </summary>		
		public string Barracks 
		{ 
			get { return _barracks; } 
			set 
			{ 
				if (value.Length > 3)
				{
				_barracks = value.Substring(0, 3);
				}
				else
				{
				_barracks = this.GetAutoTrimmedField(value, 3);
				}
			} 
		}

		private string _plateType = string.Empty;
		/// <summary>
		/// The plate type of the stopped vehicle.
		/// </summary>		
		public string PlateType 
		{ 
			get { return _plateType; } 
			set 
			{ 
				if (value.Length > 10)
				{
				_plateType = value.Substring(0, 10);
				}
				else
				{
				_plateType = this.GetAutoTrimmedField(value, 10);
				}
			} 
		}

		private string _towedYN = string.Empty;
		/// <summary>
		/// Was the stopped vehicle towed.
		/// </summary>		
		public string TowedYN 
		{ 
			get { return _towedYN; } 
			set 
			{ 
				if (value.Length > 1)
				{
				_towedYN = value.Substring(0, 1);
				}
				else
				{
				_towedYN = this.GetAutoTrimmedField(value, 1);
				}
			} 
		}

		private string _notApplicable = string.Empty;
		/// <summary>
		/// not used at this time.
		/// </summary>		
		public string NotApplicable 
		{ 
			get { return _notApplicable; } 
			set 
			{ 
				if (value.Length > 1)
				{
				_notApplicable = value.Substring(0, 1);
				}
				else
				{
				_notApplicable = this.GetAutoTrimmedField(value, 1);
				}
			} 
		}

		private string _priorRecord = string.Empty;
		/// <summary>
		/// This field will be populated during the transfer from local,
		/// to the state if a person has a prior record on file. 
		/// </summary>		
		public string PriorRecord 
		{ 
			get { return _priorRecord; } 
			set 
			{ 
				if (value.Length > 1)
				{
				_priorRecord = value.Substring(0, 1);
				}
				else
				{
				_priorRecord = this.GetAutoTrimmedField(value, 1);
				}
			} 
		}

		private string _duplicateYN = string.Empty;
		/// <summary>
		/// This field will be populated during the transfer from local,
		/// to Cobra if the stop was to be flagged as a duplicate (Ex. Another approaching
		/// officer makes contact with the driver).
		/// </summary>		
		public string DuplicateYN 
		{ 
			get { return _duplicateYN; } 
			set 
			{ 
				if (value.Length > 1)
				{
				_duplicateYN = value.Substring(0, 1);
				}
				else
				{
				_duplicateYN = this.GetAutoTrimmedField(value, 1);
				}
			} 
		}

		private string _excludeFromExportYN = string.Empty;
		/// <summary>
		/// To exclude this record from COBRA call reports.
		/// </summary>		
		public string ExcludeFromExportYN 
		{ 
			get { return _excludeFromExportYN; } 
			set 
			{ 
				if (value.Length > 1)
				{
				_excludeFromExportYN = value.Substring(0, 1);
				}
				else
				{
				_excludeFromExportYN = this.GetAutoTrimmedField(value, 1);
				}
			} 
		}

		private string _custodialArrestYN = string.Empty;
		/// <summary>
		/// Was a custodial arrest made?
		/// </summary>		
		public string CustodialArrestYN 
		{ 
			get { return _custodialArrestYN; } 
			set 
			{ 
				if (value.Length > 1)
				{
				_custodialArrestYN = value.Substring(0, 1);
				}
				else
				{
				_custodialArrestYN = this.GetAutoTrimmedField(value, 1);
				}
			} 
		}

		private string _evidenceDiscoveredYN = string.Empty;
		/// <summary>
		/// This indicates if an 
		/// evidence search resulted in evidence being discovered.
		/// </summary>		
		public string EvidenceDiscoveredYN 
		{ 
			get { return _evidenceDiscoveredYN; } 
			set 
			{ 
				if (value.Length > 1)
				{
				_evidenceDiscoveredYN = value.Substring(0, 1);
				}
				else
				{
				_evidenceDiscoveredYN = this.GetAutoTrimmedField(value, 1);
				}
			} 
		}

		private string _stateResidentYN = string.Empty;
		/// <summary>
		/// Is subject in state?
		/// </summary>		
		public string StateResidentYN 
		{ 
			get { return _stateResidentYN; } 
			set 
			{ 
				if (value.Length > 1)
				{
				_stateResidentYN = value.Substring(0, 1);
				}
				else
				{
				_stateResidentYN = this.GetAutoTrimmedField(value, 1);
				}
			} 
		}

		private string _municipalResidentYN = string.Empty;
		/// <summary>
		/// Is subject In Municipal or Out?
		/// </summary>		
		public string MunicipalResidentYN 
		{ 
			get { return _municipalResidentYN; } 
			set 
			{ 
				if (value.Length > 1)
				{
				_municipalResidentYN = value.Substring(0, 1);
				}
				else
				{
				_municipalResidentYN = this.GetAutoTrimmedField(value, 1);
				}
			} 
		}

		private string _enforcementMethod = string.Empty;
		/// <summary>
		/// How was the stop enforced? 
		/// </summary>		
		public string EnforcementMethod 
		{ 
			get { return _enforcementMethod; } 
			set 
			{ 
				if (value.Length > 1)
				{
				_enforcementMethod = value.Substring(0, 1);
				}
				else
				{
				_enforcementMethod = this.GetAutoTrimmedField(value, 1);
				}
			} 
		}

		private string _chapter2 = string.Empty;
		/// <summary>
		/// The second chapter of law, that the subject was stopped under.
		/// </summary>		
		public string Chapter2 
		{ 
			get { return _chapter2; } 
			set 
			{ 
				if (value.Length > 10)
				{
				_chapter2 = value.Substring(0, 10);
				}
				else
				{
				_chapter2 = this.GetAutoTrimmedField(value, 10);
				}
			} 
		}

		private string _section2 = string.Empty;
		/// <summary>
		/// The second section of law, that the subject was stopped under.
		/// </summary>		
		public string Section2 
		{ 
			get { return _section2; } 
			set 
			{ 
				if (value.Length > 20)
				{
				_section2 = value.Substring(0, 20);
				}
				else
				{
				_section2 = this.GetAutoTrimmedField(value, 20);
				}
			} 
		}

		private string _filler = string.Empty;
		/// <summary>
		/// Blank in spec.
		/// </summary>		
		public string Filler 
		{ 
			get { return _filler; } 
			set 
			{ 
				if (value.Length > 50)
				{
				_filler = value.Substring(0, 50);
				}
				else
				{
				_filler = this.GetAutoTrimmedField(value, 50);
				}
			} 
		}


		/// <summary>
		/// The constructor of this class.
		/// </summary>
		public RaceProf()
		{
		}

		/// <summary>
		/// Cleans up any created elements when the IDisposable.Dispose method is called.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if(!this._disposed)
			{
				// Dispose only records that it ran and releases nothing, so repeated calls have no
				// further effect.
				this._disposed = true;
			}
		}

		/// <summary>
		/// Gets the name of a field, given its position.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			// This numbering must stay the same in tFieldByName, tFieldStartPosition,
			// tFieldLength, tGetFieldValue and tSetFieldValue. It must run from 0 to _fieldCount -
			// 1 without gaps, since the packing loops walk the numbers in order.
			switch(fieldNumber)
			{
			case 0: return "CaseNum";
			case 1: return "CitationNum";
			case 2: return "CallNum";
			case 3: return "VehCreateDate";
			case 4: return "VehCreateTime";
			case 5: return "VehCreateSec";
			case 6: return "VehCreateID";
			case 7: return "StopDate";
			case 8: return "StopTime";
			case 9: return "DOB";
			case 10: return "Age";
			case 11: return "Sex";
			case 12: return "Race";
			case 13: return "Ethnicity";
			case 14: return "ModifiedDate";
			case 15: return "ModifiedTime";
			case 16: return "ModifiedID";
			case 17: return "CreatedDate";
			case 18: return "CreatedTime";
			case 19: return "CreatedID";
			case 20: return "Chapter";
			case 21: return "Section";
			case 22: return "StateRaceCode";
			case 23: return "StateAddtlRaceDesc";
			case 24: return "NumPassengers";
			case 25: return "RegState";
			case 26: return "RegNum";
			case 27: return "StopReason";
			case 28: return "VehSearchYN";
			case 29: return "OutCome";
			case 30: return "LocationCode";
			case 31: return "StoppingID";
			case 32: return "AssignmentStatus";
			case 33: return "AssignmentStatusOther";
			case 34: return "Residency";
			case 35: return "SpeedDeterminedBy";
			case 36: return "Duration";
			case 37: return "RoadClass";
			case 38: return "SearchReason1";
			case 39: return "SearchReason2";
			case 40: return "SearchReason3";
			case 41: return "SearchScope1";
			case 42: return "SearchScope2";
			case 43: return "SearchScope3";
			case 44: return "SearchResult1";
			case 45: return "SearchResult2";
			case 46: return "SearchResult3";
			case 47: return "BasisForStop";
			case 48: return "OverSpeedLimit";
			case 49: return "FriskedYN";
			case 50: return "FriskScope";
			case 51: return "AgencyCode";
			case 52: return "ConsentRequestedYN";
			case 53: return "IncidentNumber";
			case 54: return "ArrestNumber";
			case 55: return "Troop";
			case 56: return "Barracks";
			case 57: return "PlateType";
			case 58: return "TowedYN";
			case 59: return "NotApplicable";
			case 60: return "PriorRecord";
			case 61: return "DuplicateYN";
			case 62: return "ExcludeFromExportYN";
			case 63: return "CustodialArrestYN";
			case 64: return "EvidenceDiscoveredYN";
			case 65: return "StateResidentYN";
			case 66: return "MunicipalResidentYN";
			case 67: return "EnforcementMethod";
			case 68: return "Chapter2";
			case 69: return "Section2";
			case 70: return "Filler";
			default: return string.Empty;
			}
		}

		/// <summary>
		/// Given a field name as a string, this returns the position of that field.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			// Names must match exactly, including case. An unknown name returns -1.
			switch (fieldName)
			{
			case "CaseNum": return 0;
			case "CitationNum": return 1;
			case "CallNum": return 2;
			case "VehCreateDate": return 3;
			case "VehCreateTime": return 4;
			case "VehCreateSec": return 5;
			case "VehCreateID": return 6;
			case "StopDate": return 7;
			case "StopTime": return 8;
			case "DOB": return 9;
			case "Age": return 10;
			case "Sex": return 11;
			case "Race": return 12;
			case "Ethnicity": return 13;
			case "ModifiedDate": return 14;
			case "ModifiedTime": return 15;
			case "ModifiedID": return 16;
			case "CreatedDate": return 17;
			case "CreatedTime": return 18;
			case "CreatedID": return 19;
			case "Chapter": return 20;
			case "Section": return 21;
			case "StateRaceCode": return 22;
			case "StateAddtlRaceDesc": return 23;
			case "NumPassengers": return 24;
			case "RegState": return 25;
			case "RegNum": return 26;
			case "StopReason": return 27;
			case "VehSearchYN": return 28;
			case "OutCome": return 29;
			case "LocationCode": return 30;
			case "StoppingID": return 31;
			case "AssignmentStatus": return 32;
			case "AssignmentStatusOther": return 33;
			case "Residency": return 34;
			case "SpeedDeterminedBy": return 35;
			case "Duration": return 36;
			case "RoadClass": return 37;
			case "SearchReason1": return 38;
			case "SearchReason2": return 39;
			case "SearchReason3": return 40;
			case "SearchScope1": return 41;
			case "SearchScope2": return 42;
			case "SearchScope3": return 43;
			case "SearchResult1": return 44;
			case "SearchResult2": return 45;
			case "SearchResult3": return 46;
			case "BasisForStop": return 47;
			case "OverSpeedLimit": return 48;
			case "FriskedYN": return 49;
			case "FriskScope": return 50;
			case "AgencyCode": return 51;
			case "ConsentRequestedYN": return 52;
			case "IncidentNumber": return 53;
			case "ArrestNumber": return 54;
			case "Troop": return 55;
			case "Barracks": return 56;
			case "PlateType": return 57;
			case "TowedYN": return 58;
			case "NotApplicable": return 59;
			case "PriorRecord": return 60;
			case "DuplicateYN": return 61;
			case "ExcludeFromExportYN": return 62;
			case "CustodialArrestYN": return 63;
			case "EvidenceDiscoveredYN": return 64;
			case "StateResidentYN": return 65;
			case "MunicipalResidentYN": return 66;
			case "EnforcementMethod": return 67;
			case "Chapter2": return 68;
			case "Section2": return 69;
			case "Filler": return 70;
			default: return -1;
			}
		}

		/// <summary>
		/// Given a field's position, this function returns the starting 
		/// location where that field would start in a record buffer.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Offsets are zero-based, and each equals the previous start plus the previous width.
			// CallNum starts at 40 = 20 + 20, and Filler at 447 ends at 447 + 50 = 497, the record
			// length. An unknown number returns 0, the same as CaseNum, so this value alone cannot
			// tell an invalid number from field 0.
			switch (fieldNumber)
			{
			case 0: return 0;
			case 1: return 20;
			case 2: return 40;
			case 3: return 55;
			case 4: return 63;
			case 5: return 67;
			case 6: return 69;
			case 7: return 76;
			case 8: return 84;
			case 9: return 88;
			case 10: return 96;
			case 11: return 100;
			case 12: return 101;
			case 13: return 102;
			case 14: return 103;
			case 15: return 111;
			case 16: return 115;
			case 17: return 122;
			case 18: return 130;
			case 19: return 134;
			case 20: return 141;
			case 21: return 151;
			case 22: return 171;
			case 23: return 172;
			case 24: return 212;
			case 25: return 214;
			case 26: return 216;
			case 27: return 228;
			case 28: return 231;
			case 29: return 232;
			case 30: return 235;
			case 31: return 241;
			case 32: return 248;
			case 33: return 251;
			case 34: return 291;
			case 35: return 294;
			case 36: return 297;
			case 37: return 300;
			case 38: return 303;
			case 39: return 306;
			case 40: return 309;
			case 41: return 312;
			case 42: return 315;
			case 43: return 318;
			case 44: return 321;
			case 45: return 324;
			case 46: return 327;
			case 47: return 330;
			case 48: return 333;
			case 49: return 336;
			case 50: return 337;
			case 51: return 340;
			case 52: return 350;
			case 53: return 351;
			case 54: return 371;
			case 55: return 391;
			case 56: return 394;
			case 57: return 397;
			case 58: return 407;
			case 59: return 408;
			case 60: return 409;
			case 61: return 410;
			case 62: return 411;
			case 63: return 412;
			case 64: return 413;
			case 65: return 414;
			case 66: return 415;
			case 67: return 416;
			case 68: return 417;
			case 69: return 427;
			case 70: return 447;
			default: return 0;
			}
		}

		/// <summary>
		/// Given a field's position, this function returns the length of that same field.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			// These widths must match the limits in the property setters and add up to 497. An
			// unknown number returns 0.
			switch (fieldNumber)
			{
			case 0: return 20;
			case 1: return 20;
			case 2: return 15;
			case 3: return 8;
			case 4: return 4;
			case 5: return 2;
			case 6: return 7;
			case 7: return 8;
			case 8: return 4;
			case 9: return 8;
			case 10: return 4;
			case 11: return 1;
			case 12: return 1;
			case 13: return 1;
			case 14: return 8;
			case 15: return 4;
			case 16: return 7;
			case 17: return 8;
			case 18: return 4;
			case 19: return 7;
			case 20: return 10;
			case 21: return 20;
			case 22: return 1;
			case 23: return 40;
			case 24: return 2;
			case 25: return 2;
			case 26: return 12;
			case 27: return 3;
			case 28: return 1;
			case 29: return 3;
			case 30: return 6;
			case 31: return 7;
			case 32: return 3;
			case 33: return 40;
			case 34: return 3;
			case 35: return 3;
			case 36: return 3;
			case 37: return 3;
			case 38: return 3;
			case 39: return 3;
			case 40: return 3;
			case 41: return 3;
			case 42: return 3;
			case 43: return 3;
			case 44: return 3;
			case 45: return 3;
			case 46: return 3;
			case 47: return 3;
			case 48: return 3;
			case 49: return 1;
			case 50: return 3;
			case 51: return 10;
			case 52: return 1;
			case 53: return 20;
			case 54: return 20;
			case 55: return 3;
			case 56: return 3;
			case 57: return 10;
			case 58: return 1;
			case 59: return 1;
			case 60: return 1;
			case 61: return 1;
			case 62: return 1;
			case 63: return 1;
			case 64: return 1;
			case 65: return 1;
			case 66: return 1;
			case 67: return 1;
			case 68: return 10;
			case 69: return 20;
			case 70: return 50;
			default: return 0;
			}
		}

		/// <summary>
		/// Given a field's position number, this function returns the value of that field as a string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			// An unknown field number returns an empty string.
			switch(fieldNumber)
			{
			case 0: return this.CaseNum;
			case 1: return this.CitationNum;
			case 2: return this.CallNum;
			case 3: return this.VehCreateDate;
			case 4: return this.VehCreateTime;
			case 5: return this.VehCreateSec;
			case 6: return this.VehCreateID;
			case 7: return this.StopDate;
			case 8: return this.StopTime;
			case 9: return this.DOB;
			case 10: return this.Age;
			case 11: return this.Sex;
			case 12: return this.Race;
			case 13: return this.Ethnicity;
			case 14: return this.ModifiedDate;
			case 15: return this.ModifiedTime;
			case 16: return this.ModifiedID;
			case 17: return this.CreatedDate;
			case 18: return this.CreatedTime;
			case 19: return this.CreatedID;
			case 20: return this.Chapter;
			case 21: return this.Section;
			case 22: return this.StateRaceCode;
			case 23: return this.StateAddtlRaceDesc;
			case 24: return this.NumPassengers;
			case 25: return this.RegState;
			case 26: return this.RegNum;
			case 27: return this.StopReason;
			case 28: return this.VehSearchYN;
			case 29: return this.OutCome;
			case 30: return this.LocationCode;
			case 31: return this.StoppingID;
			case 32: return this.AssignmentStatus;
			case 33: return this.AssignmentStatusOther;
			case 34: return this.Residency;
			case 35: return this.SpeedDeterminedBy;
			case 36: return this.Duration;
			case 37: return this.RoadClass;
			case 38: return this.SearchReason1;
			case 39: return this.SearchReason2;
			case 40: return this.SearchReason3;
			case 41: return this.SearchScope1;
			case 42: return this.SearchScope2;
			case 43: return this.SearchScope3;
			case 44: return this.SearchResult1;
			case 45: return this.SearchResult2;
			case 46: return this.SearchResult3;
			case 47: return this.BasisForStop;
			case 48: return this.OverSpeedLimit;
			case 49: return this.FriskedYN;
			case 50: return this.FriskScope;
			case 51: return this.AgencyCode;
			case 52: return this.ConsentRequestedYN;
			case 53: return this.IncidentNumber;
			case 54: return this.ArrestNumber;
			case 55: return this.Troop;
			case 56: return this.Barracks;
			case 57: return this.PlateType;
			case 58: return this.TowedYN;
			case 59: return this.NotApplicable;
			case 60: return this.PriorRecord;
			case 61: return this.DuplicateYN;
			case 62: return this.ExcludeFromExportYN;
			case 63: return this.CustodialArrestYN;
			case 64: return this.EvidenceDiscoveredYN;
			case 65: return this.StateResidentYN;
			case 66: return this.MunicipalResidentYN;
			case 67: return this.EnforcementMethod;
			case 68: return this.Chapter2;
			case 69: return this.Section2;
			case 70: return this.Filler;
			default: return string.Empty;
			}
		}

		/// <summary>
		/// Given a field's position number, this function sets the value of that field as a string.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// An unknown field number is ignored without error.
			switch (fieldNumber)
			{
			case 0: this.CaseNum = fieldValue; break;
			case 1: this.CitationNum = fieldValue; break;
			case 2: this.CallNum = fieldValue; break;
			case 3: this.VehCreateDate = fieldValue; break;
			case 4: this.VehCreateTime = fieldValue; break;
			case 5: this.VehCreateSec = fieldValue; break;
			case 6: this.VehCreateID = fieldValue; break;
			case 7: this.StopDate = fieldValue; break;
			case 8: this.StopTime = fieldValue; break;
			case 9: this.DOB = fieldValue; break;
			case 10: this.Age = fieldValue; break;
			case 11: this.Sex = fieldValue; break;
			case 12: this.Race = fieldValue; break;
			case 13: this.Ethnicity = fieldValue; break;
			case 14: this.ModifiedDate = fieldValue; break;
			case 15: this.ModifiedTime = fieldValue; break;
			case 16: this.ModifiedID = fieldValue; break;
			case 17: this.CreatedDate = fieldValue; break;
			case 18: this.CreatedTime = fieldValue; break;
			case 19: this.CreatedID = fieldValue; break;
			case 20: this.Chapter = fieldValue; break;
			case 21: this.Section = fieldValue; break;
			case 22: this.StateRaceCode = fieldValue; break;
			case 23: this.StateAddtlRaceDesc = fieldValue; break;
			case 24: this.NumPassengers = fieldValue; break;
			case 25: this.RegState = fieldValue; break;
			case 26: this.RegNum = fieldValue; break;
			case 27: this.StopReason = fieldValue; break;
			case 28: this.VehSearchYN = fieldValue; break;
			case 29: this.OutCome = fieldValue; break;
			case 30: this.LocationCode = fieldValue; break;
			case 31: this.StoppingID = fieldValue; break;
			case 32: this.AssignmentStatus = fieldValue; break;
			case 33: this.AssignmentStatusOther = fieldValue; break;
			case 34: this.Residency = fieldValue; break;
			case 35: this.SpeedDeterminedBy = fieldValue; break;
			case 36: this.Duration = fieldValue; break;
			case 37: this.RoadClass = fieldValue; break;
			case 38: this.SearchReason1 = fieldValue; break;
			case 39: this.SearchReason2 = fieldValue; break;
			case 40: this.SearchReason3 = fieldValue; break;
			case 41: this.SearchScope1 = fieldValue; break;
			case 42: this.SearchScope2 = fieldValue; break;
			case 43: this.SearchScope3 = fieldValue; break;
			case 44: this.SearchResult1 = fieldValue; break;
			case 45: this.SearchResult2 = fieldValue; break;
			case 46: this.SearchResult3 = fieldValue; break;
			case 47: this.BasisForStop = fieldValue; break;
			case 48: this.OverSpeedLimit = fieldValue; break;
			case 49: this.FriskedYN = fieldValue; break;
			case 50: this.FriskScope = fieldValue; break;
			case 51: this.AgencyCode = fieldValue; break;
			case 52: this.ConsentRequestedYN = fieldValue; break;
			case 53: this.IncidentNumber = fieldValue; break;
			case 54: this.ArrestNumber = fieldValue; break;
			case 55: this.Troop = fieldValue; break;
			case 56: this.Barracks = fieldValue; break;
			case 57: this.PlateType = fieldValue; break;
			case 58: this.TowedYN = fieldValue; break;
			case 59: this.NotApplicable = fieldValue; break;
			case 60: this.PriorRecord = fieldValue; break;
			case 61: this.DuplicateYN = fieldValue; break;
			case 62: this.ExcludeFromExportYN = fieldValue; break;
			case 63: this.CustodialArrestYN = fieldValue; break;
			case 64: this.EvidenceDiscoveredYN = fieldValue; break;
			case 65: this.StateResidentYN = fieldValue; break;
			case 66: this.MunicipalResidentYN = fieldValue; break;
			case 67: this.EnforcementMethod = fieldValue; break;
			case 68: this.Chapter2 = fieldValue; break;
			case 69: this.Section2 = fieldValue; break;
			case 70: this.Filler = fieldValue; break;
			}
		}

		/// <summary>
		/// Initializes the values of all fields in this class.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= (this.tFieldCount - 1); i++)
			{
				// With AutoTrimFields false, each field ends up as spaces of its width, so CaseNum
				// becomes 20 spaces. With it true, each field is empty.
				this.tSetFieldValue(i, string.Empty);
			} 
		}
			
		/// <summary>
		/// Clones a like record into this record.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the type's Name is compared, so a type with the same name in another
					// namespace passes this test. Reading its tRecBuffer through this type's
					// property then throws, and the catch below clears the record.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// The copy goes through the packed line, so values arrive cut and padded
						// to their widths. This record's own AutoTrimFields, not the source's,
						// decides whether they are trimmed.
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						// Assigning an empty line makes every GetField fail, so each field is set
						// to empty, or to spaces of its width when AutoTrimFields is false.
						this.tRecBuffer = string.Empty;
					}
				}
				else
				{
					this.tRecBuffer = string.Empty;
				}
			}
			catch
			{
				// An error while reading the source happens before any field is set, so the record
				// ends up cleared rather than partly copied.
				this.tRecBuffer = string.Empty;
			}
		}

		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (this._autoTrimFields == true)
			{
				// Trim removes leading as well as trailing white space, so "  7" is stored as "7".
				// The packed line pads it back on the right only, so the digit moves to the first
				// column of its field.
				return fieldValue.Trim();
			}
			else
			{
				// With trimming off, every stored value is exactly its field width. A CallNum of
				// "A12" is kept as "A12" followed by 12 spaces, and the getter returns it that
				// way.
				return fieldValue.PadRight(fieldLength);
			}
		}
		
		private void PrepAddToRecord()
		{
			this._recordToBuild = string.Empty;
		}

		private void AddToRecord(string field, short fieldLength)
		{
			// The getter passes -1 and pads each value itself, so each field is appended as given.
			if (fieldLength > 0)
			{
				this._recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				this._recordToBuild += field;
			}
		}
		
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			// The cursor is 1-based, matching the Substring calls that subtract 1. Zero or less
			// means the end was reached or the parse failed, and from then on every field reads as
			// empty.
			this._nextStartField = 1;
		}

		private string GetField(short fieldLength)
		{
			string returnVal = string.Empty;
			try
			{
				if (this._nextStartField > 0)
				{
					if(fieldLength > 0)
					{
						returnVal = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						// After CaseNum the cursor moves from 1 to 21, the first character of
						// CitationNum.
						this._nextStartField += fieldLength;
						// Once the cursor passes the end of the line it is set to -1, so later
						// fields read as empty instead of throwing. A 497-character line leaves
						// the cursor at 498 after Filler. Characters beyond 497 are never read.
						if (this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						// A length of zero or less takes everything left in the line.
						returnVal = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				// Any failure stops the parse here, such as a line that ends before the current
				// field does, or a null line. The field that crosses the end comes back empty, and
				// so does every field after it; a partial field is not kept. A 30-character line
				// gives CaseNum from characters 1 to 20, then an empty CitationNum even though 10
				// characters remain.
				this._nextStartField = -1;
				return string.Empty;
			}
			return returnVal;
		}

		private string GetRecord(short smallestLength)
		{
			string returnVal = string.Empty;
			// Only a shorter buffer is changed. A buffer already at the length or beyond it is
			// returned whole, uncut.
			if(this._recordToBuild.Length < smallestLength)
			{
				if(smallestLength > 0)
				{
					// PadRight followed by Substring gives exactly smallestLength characters.
					returnVal = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					returnVal = this._recordToBuild;
				}
			}
			else
			{
				returnVal = this._recordToBuild;
			}
			return returnVal;
		}
	}
}
