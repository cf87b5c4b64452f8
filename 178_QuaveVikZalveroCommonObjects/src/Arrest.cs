/*
 * Holds one arrest record as 73 string fields and converts it to and from a single 461-character
 * fixed-width line. Each property setter caps its value at the field's width and then either trims
 * it or pads it with spaces, depending on AutoTrimFields. Four parallel switch tables map a field
 * number to its name, start offset, width and property. tRecBuffer walks field numbers 0 through
 * 72 in order to build the line or cut it back into fields, using a cursor kept in instance
 * fields. The tables, the setter widths, _fieldCount and _fixedRecordLength must all agree, or
 * fields shift within the line.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Marked serializable, so the working fields used by tRecBuffer (_recordToBuild,
	/// _recordToSplit, _nextStartField) are stored along with the field values.
	/// </summary>
	[Serializable()]
	public class Arrest : IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Guards Dispose(bool) so its body takes effect at most once; the properties and record
		/// methods do not check it.
		/// </summary>
		private bool _disposed;

		/// <summary>
		/// Total line width: the last field starts at 455 and is 6 wide, so 455 + 6 = 461.
		/// GetRecord pads a shorter built line to this length.
		/// </summary>
		private short _fixedRecordLength = 461;
		/// <summary>
		/// Number of entries in each switch table, for field numbers 0 to 72; the loops in
		/// tClearRec and tRecBuffer run from 0 to this value minus one.
		/// </summary>
		private Int32 _fieldCount = 73;

		#region "Field Member Variables"

		/// <summary>
		/// Backing values start empty, so a new Arrest serializes to 461 spaces until something is
		/// assigned.
		/// </summary>
		private string _arrestNum = string.Empty;
		private string _referToArrestNum = string.Empty;
		private string _callNum = string.Empty;
		private string _warrantNum = string.Empty;
		private string _incidentNum = string.Empty;
		private string _suspectNum = string.Empty;
		private string _notUsed = string.Empty;
		private string _typeOfArrest = string.Empty;
		private string _reportedDate = string.Empty;
		private string _reportedTime = string.Empty;
		private string _arrestDate = string.Empty;
		private string _arrestTime = string.Empty;
		private string _bookingDate = string.Empty;
		private string _bookingTime = string.Empty;
		private string _arrestingID = string.Empty;
		private string _assistingID = string.Empty;
		private string _bookingId = string.Empty;
		private string _approvalID = string.Empty;
		private string _approvalDate = string.Empty;
		private string _status = string.Empty;
		private string _statusDate = string.Empty;
		private string _juvenilesYN = string.Empty;
		private string _sexCrimesYN = string.Empty;
		private string _domesticYN = string.Empty;
		private string _gangRelatedYN = string.Empty;
		private string _protectiveCustodyYN = string.Empty;
		private string _juvenileOffenderYN = string.Empty;
		private string _juvenileDisp = string.Empty;
		private string _mANS = string.Empty;
		private string _iBRreportDate = string.Empty;
		private string _iBRmodifyDate = string.Empty;
		private string _nHSPORI = string.Empty;
		private string _troop = string.Empty;
		private string _barracks = string.Empty;
		private string _followupCode = string.Empty;
		private string _followUpEntered = string.Empty;
		private string _followUpCompleted = string.Empty;
		private string _outOfDepartId = string.Empty;
		private string _sensitiveYN = string.Empty;
		private string _detGroupID = string.Empty;
		private string _dupExists = string.Empty;
		private string _flaggedBy = string.Empty;
		private string _levelReported = string.Empty;
		private string _studentInvolvedYN = string.Empty;
		private string _detectiveID = string.Empty;
		private string _assignedDetectiveDate = string.Empty;
		private string _cleryType = string.Empty;
		private string _privateYN = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _ibrVersion = string.Empty;
		private string _clearyReportingOnly = string.Empty;
		private string _incidentCategoryCode = string.Empty;
		private string _excludeFromDataShare = string.Empty;
		private string _excludeOfficerInfoDataShare = string.Empty;
		private string _lESafetyInvolvedYN = string.Empty;
		private string _voidedYN = string.Empty;
		private string _voidReason = string.Empty;
		private string _summons = string.Empty;
		private string _inCustody = string.Empty;
		private string _hideCaseActivity = string.Empty;
		private string _useOfForceYN = string.Empty;
		private string _organizedGroupYN = string.Empty;
		private string _clearedBySuicideYN = string.Empty;
		private string _townArrested = string.Empty;
		private string _arrestingAgency = string.Empty;
		private string _arrestingState = string.Empty;
		private string _arrestingCity = string.Empty;
		private string _filler = string.Empty;

		#endregion

		#region "Field Properties"

		/// <summary>
		/// Every setter below follows this pattern. A value longer than the width (20 here,
		/// characters 0-19 of the line) is cut to its first 20 characters without trimming. A
		/// shorter or equal one goes through GetAutoTrimmedField. A null value throws
		/// NullReferenceException on the Length check.
		/// </summary>
		public string ArrestNum
		{
			get { return _arrestNum; }
			set 
			{
				// Example: a 25-character value keeps its characters 0-19, leading and trailing
				// spaces included, even when AutoTrimFields is on.
				if (value.Length > 20)
				{
					_arrestNum = value.Substring(0, 20);
				}
				else
				{
					// With AutoTrimFields off, "A1" becomes "A1" plus 18 spaces; with it on, " A1
					// " becomes "A1".
					_arrestNum = GetAutoTrimmedField(value, 20);
				}
			}
		}

		/// <summary>
		/// Characters 20-39, width 20, capped and padded like ArrestNum.
		/// </summary>
		public string ReferToArrestNum
		{
			get { return _referToArrestNum; }
			set 
			{
				if (value.Length > 20)
				{
					_referToArrestNum = value.Substring(0, 20);
				}
				else
				{
					_referToArrestNum = GetAutoTrimmedField(value, 20);
				}
			}
		}

		/// <summary>
		/// The only 15-wide field, at characters 40-54; a 16th character and anything after it are
		/// dropped.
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
					_callNum = GetAutoTrimmedField(value, 15);
				}
			}
		}

		/// <summary>
		/// Characters 55-74, width 20.
		/// </summary>
		public string WarrantNum
		{
			get { return _warrantNum; }
			set 
			{
				if (value.Length > 20)
				{
					_warrantNum = value.Substring(0, 20);
				}
				else
				{
					_warrantNum = GetAutoTrimmedField(value, 20);
				}
			}
		}

		/// <summary>
		/// Characters 75-94, width 20.
		/// </summary>
		public string IncidentNum
		{
			get { return _incidentNum; }
			set 
			{
				if (value.Length > 20)
				{
					_incidentNum = value.Substring(0, 20);
				}
				else
				{
					_incidentNum = GetAutoTrimmedField(value, 20);
				}
			}
		}

		/// <summary>
		/// Width 3 at characters 95-97, so "1234" is stored as "123".
		/// </summary>
		public string SuspectNum
		{
			get { return _suspectNum; }
			set 
			{
				if (value.Length > 3)
				{
					_suspectNum = value.Substring(0, 3);
				}
				else
				{
					_suspectNum = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// 40 characters at 98-137, the widest slot before ArrestingCity; it is read and written
		/// like every other field.
		/// </summary>
		public string NotUsed
		{
			get { return _notUsed; }
			set 
			{
				if (value.Length > 40)
				{
					_notUsed = value.Substring(0, 40);
				}
				else
				{
					_notUsed = GetAutoTrimmedField(value, 40);
				}
			}
		}

		/// <summary>
		/// Single character at position 138. A longer value keeps only its first character, and an
		/// empty value becomes one space unless trimming is on.
		/// </summary>
		public string TypeOfArrest
		{
			get { return _typeOfArrest; }
			set 
			{
				if (value.Length > 1)
				{
					_typeOfArrest = value.Substring(0, 1);
				}
				else
				{
					_typeOfArrest = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Eight characters at 139-146; the setter only limits length and does not check the
		/// content as a date.
		/// </summary>
		public string ReportedDate
		{
			get { return _reportedDate; }
			set 
			{
				if (value.Length > 8)
				{
					_reportedDate = value.Substring(0, 8);
				}
				else
				{
					_reportedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <summary>
		/// Four characters at 147-150, with no format check on the content.
		/// </summary>
		public string ReportedTime
		{
			get { return _reportedTime; }
			set 
			{
				if (value.Length > 4)
				{
					_reportedTime = value.Substring(0, 4);
				}
				else
				{
					_reportedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// Characters 151-158, width 8.
		/// </summary>
		public string ArrestDate
		{
			get { return _arrestDate; }
			set 
			{
				if (value.Length > 8)
				{
					_arrestDate = value.Substring(0, 8);
				}
				else
				{
					_arrestDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <summary>
		/// Characters 159-162, width 4.
		/// </summary>
		public string ArrestTime
		{
			get { return _arrestTime; }
			set 
			{
				if (value.Length > 4)
				{
					_arrestTime = value.Substring(0, 4);
				}
				else
				{
					_arrestTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// Characters 163-170, width 8.
		/// </summary>
		public string BookingDate
		{
			get { return _bookingDate; }
			set 
			{
				if (value.Length > 8)
				{
					_bookingDate = value.Substring(0, 8);
				}
				else
				{
					_bookingDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <summary>
		/// Characters 171-174, width 4.
		/// </summary>
		public string BookingTime
		{
			get { return _bookingTime; }
			set 
			{
				if (value.Length > 4)
				{
					_bookingTime = value.Substring(0, 4);
				}
				else
				{
					_bookingTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// Seven characters at 175-181; the next three ID fields follow back to back with the same
		/// width.
		/// </summary>
		public string ArrestingID
		{
			get { return _arrestingID; }
			set 
			{
				if (value.Length > 7)
				{
					_arrestingID = value.Substring(0, 7);
				}
				else
				{
					_arrestingID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		/// <summary>
		/// Characters 182-188.
		/// </summary>
		public string AssistingID
		{
			get { return _assistingID; }
			set 
			{
				if (value.Length > 7)
				{
					_assistingID = value.Substring(0, 7);
				}
				else
				{
					_assistingID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		/// <summary>
		/// Characters 189-195. The name's casing differs from the other ID fields, and tFieldName
		/// and tFieldByName repeat it exactly.
		/// </summary>
		public string BookingId
		{
			get { return _bookingId; }
			set 
			{
				if (value.Length > 7)
				{
					_bookingId = value.Substring(0, 7);
				}
				else
				{
					_bookingId = GetAutoTrimmedField(value, 7);
				}
			}
		}

		/// <summary>
		/// Characters 196-202.
		/// </summary>
		public string ApprovalID
		{
			get { return _approvalID; }
			set 
			{
				if (value.Length > 7)
				{
					_approvalID = value.Substring(0, 7);
				}
				else
				{
					_approvalID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		/// <summary>
		/// Characters 203-210, width 8.
		/// </summary>
		public string ApprovalDate
		{
			get { return _approvalDate; }
			set 
			{
				if (value.Length > 8)
				{
					_approvalDate = value.Substring(0, 8);
				}
				else
				{
					_approvalDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <summary>
		/// One character at position 211.
		/// </summary>
		public string Status
		{
			get { return _status; }
			set 
			{
				if (value.Length > 1)
				{
					_status = value.Substring(0, 1);
				}
				else
				{
					_status = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Characters 212-219.
		/// </summary>
		public string StatusDate
		{
			get { return _statusDate; }
			set 
			{
				if (value.Length > 8)
				{
					_statusDate = value.Substring(0, 8);
				}
				else
				{
					_statusDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <summary>
		/// First of seven consecutive one-character fields, at positions 220 through 226. The
		/// setter accepts any single character, not only particular letters.
		/// </summary>
		public string JuvenilesYN
		{
			get { return _juvenilesYN; }
			set 
			{
				if (value.Length > 1)
				{
					_juvenilesYN = value.Substring(0, 1);
				}
				else
				{
					_juvenilesYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Position 221.
		/// </summary>
		public string SexCrimesYN
		{
			get { return _sexCrimesYN; }
			set 
			{
				if (value.Length > 1)
				{
					_sexCrimesYN = value.Substring(0, 1);
				}
				else
				{
					_sexCrimesYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Position 222.
		/// </summary>
		public string DomesticYN
		{
			get { return _domesticYN; }
			set 
			{
				if (value.Length > 1)
				{
					_domesticYN = value.Substring(0, 1);
				}
				else
				{
					_domesticYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Position 223.
		/// </summary>
		public string GangRelatedYN
		{
			get { return _gangRelatedYN; }
			set 
			{
				if (value.Length > 1)
				{
					_gangRelatedYN = value.Substring(0, 1);
				}
				else
				{
					_gangRelatedYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Position 224.
		/// </summary>
		public string ProtectiveCustodyYN
		{
			get { return _protectiveCustodyYN; }
			set 
			{
				if (value.Length > 1)
				{
					_protectiveCustodyYN = value.Substring(0, 1);
				}
				else
				{
					_protectiveCustodyYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Position 225.
		/// </summary>
		public string JuvenileOffenderYN
		{
			get { return _juvenileOffenderYN; }
			set 
			{
				if (value.Length > 1)
				{
					_juvenileOffenderYN = value.Substring(0, 1);
				}
				else
				{
					_juvenileOffenderYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Position 226, last of the one-character run.
		/// </summary>
		public string JuvenileDisp
		{
			get { return _juvenileDisp; }
			set 
			{
				if (value.Length > 1)
				{
					_juvenileDisp = value.Substring(0, 1);
				}
				else
				{
					_juvenileDisp = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Twenty characters at 227-246.
		/// </summary>
		public string MANS
		{
			get { return _mANS; }
			set 
			{
				if (value.Length > 20)
				{
					_mANS = value.Substring(0, 20);
				}
				else
				{
					_mANS = GetAutoTrimmedField(value, 20);
				}
			}
		}

		/// <summary>
		/// Characters 247-254.
		/// </summary>
		public string IBRreportDate
		{
			get { return _iBRreportDate; }
			set 
			{
				if (value.Length > 8)
				{
					_iBRreportDate = value.Substring(0, 8);
				}
				else
				{
					_iBRreportDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <summary>
		/// Characters 255-262.
		/// </summary>
		public string IBRmodifyDate
		{
			get { return _iBRmodifyDate; }
			set 
			{
				if (value.Length > 8)
				{
					_iBRmodifyDate = value.Substring(0, 8);
				}
				else
				{
					_iBRmodifyDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <summary>
		/// Ten characters at 263-272.
		/// </summary>
		public string NHSPORI
		{
			get { return _nHSPORI; }
			set 
			{
				if (value.Length > 10)
				{
					_nHSPORI = value.Substring(0, 10);
				}
				else
				{
					_nHSPORI = GetAutoTrimmedField(value, 10);
				}
			}
		}

		/// <summary>
		/// Three characters at 273-275.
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
					_troop = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// Characters 276-278.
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
					_barracks = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// One of two 2-wide fields, at positions 279-280.
		/// </summary>
		public string FollowupCode
		{
			get { return _followupCode; }
			set 
			{
				if (value.Length > 2)
				{
					_followupCode = value.Substring(0, 2);
				}
				else
				{
					_followupCode = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Characters 281-288.
		/// </summary>
		public string FollowUpEntered
		{
			get { return _followUpEntered; }
			set 
			{
				if (value.Length > 8)
				{
					_followUpEntered = value.Substring(0, 8);
				}
				else
				{
					_followUpEntered = GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <summary>
		/// Characters 289-296.
		/// </summary>
		public string FollowUpCompleted
		{
			get { return _followUpCompleted; }
			set 
			{
				if (value.Length > 8)
				{
					_followUpCompleted = value.Substring(0, 8);
				}
				else
				{
					_followUpCompleted = GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <summary>
		/// Ten characters at 297-306.
		/// </summary>
		public string OutOfDepartId
		{
			get { return _outOfDepartId; }
			set 
			{
				if (value.Length > 10)
				{
					_outOfDepartId = value.Substring(0, 10);
				}
				else
				{
					_outOfDepartId = GetAutoTrimmedField(value, 10);
				}
			}
		}

		/// <summary>
		/// Position 307.
		/// </summary>
		public string SensitiveYN
		{
			get { return _sensitiveYN; }
			set 
			{
				if (value.Length > 1)
				{
					_sensitiveYN = value.Substring(0, 1);
				}
				else
				{
					_sensitiveYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Four characters at 308-311.
		/// </summary>
		public string DetGroupID
		{
			get { return _detGroupID; }
			set 
			{
				if (value.Length > 4)
				{
					_detGroupID = value.Substring(0, 4);
				}
				else
				{
					_detGroupID = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// Position 312.
		/// </summary>
		public string DupExists
		{
			get { return _dupExists; }
			set 
			{
				if (value.Length > 1)
				{
					_dupExists = value.Substring(0, 1);
				}
				else
				{
					_dupExists = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Seven characters at 313-319.
		/// </summary>
		public string FlaggedBy
		{
			get { return _flaggedBy; }
			set 
			{
				if (value.Length > 7)
				{
					_flaggedBy = value.Substring(0, 7);
				}
				else
				{
					_flaggedBy = GetAutoTrimmedField(value, 7);
				}
			}
		}

		/// <summary>
		/// Position 320.
		/// </summary>
		public string LevelReported
		{
			get { return _levelReported; }
			set 
			{
				if (value.Length > 1)
				{
					_levelReported = value.Substring(0, 1);
				}
				else
				{
					_levelReported = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Position 321.
		/// </summary>
		public string StudentInvolvedYN
		{
			get { return _studentInvolvedYN; }
			set 
			{
				if (value.Length > 1)
				{
					_studentInvolvedYN = value.Substring(0, 1);
				}
				else
				{
					_studentInvolvedYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Characters 322-328.
		/// </summary>
		public string DetectiveID
		{
			get { return _detectiveID; }
			set 
			{
				if (value.Length > 7)
				{
					_detectiveID = value.Substring(0, 7);
				}
				else
				{
					_detectiveID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		/// <summary>
		/// Characters 329-336.
		/// </summary>
		public string AssignedDetectiveDate
		{
			get { return _assignedDetectiveDate; }
			set 
			{
				if (value.Length > 8)
				{
					_assignedDetectiveDate = value.Substring(0, 8);
				}
				else
				{
					_assignedDetectiveDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <summary>
		/// Position 337.
		/// </summary>
		public string CleryType
		{
			get { return _cleryType; }
			set 
			{
				if (value.Length > 1)
				{
					_cleryType = value.Substring(0, 1);
				}
				else
				{
					_cleryType = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Position 338.
		/// </summary>
		public string PrivateYN
		{
			get { return _privateYN; }
			set 
			{
				if (value.Length > 1)
				{
					_privateYN = value.Substring(0, 1);
				}
				else
				{
					_privateYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Characters 339-346. The created date, time and ID, and the modified trio after them,
		/// form two 19-character groups (8 + 4 + 7): 339-357 and 358-376.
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
					_createdDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <summary>
		/// Characters 347-350.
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
					_createdTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// Characters 351-357.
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
					_createdID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		/// <summary>
		/// Characters 358-365.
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
					_modifiedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <summary>
		/// Characters 366-369.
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
					_modifiedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// Characters 370-376.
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
					_modifiedID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		/// <summary>
		/// Single character at 377, so only the first character of any longer value is kept.
		/// </summary>
		public string IbrVersion
		{
			get { return _ibrVersion; }
			set 
			{
				if (value.Length > 1)
				{
					_ibrVersion = value.Substring(0, 1);
				}
				else
				{
					_ibrVersion = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Position 378. It is spelled differently from CleryType, and the lookup tables use this
		/// exact spelling.
		/// </summary>
		public string ClearyReportingOnly
		{
			get { return _clearyReportingOnly; }
			set 
			{
				if (value.Length > 1)
				{
					_clearyReportingOnly = value.Substring(0, 1);
				}
				else
				{
					_clearyReportingOnly = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Four characters at 379-382.
		/// </summary>
		public string IncidentCategoryCode
		{
			get { return _incidentCategoryCode; }
			set 
			{
				if (value.Length > 4)
				{
					_incidentCategoryCode = value.Substring(0, 4);
				}
				else
				{
					_incidentCategoryCode = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// Position 383.
		/// </summary>
		public string ExcludeFromDataShare
		{
			get { return _excludeFromDataShare; }
			set 
			{
				if (value.Length > 1)
				{
					_excludeFromDataShare = value.Substring(0, 1);
				}
				else
				{
					_excludeFromDataShare = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Position 384.
		/// </summary>
		public string ExcludeOfficerInfoDataShare
		{
			get { return _excludeOfficerInfoDataShare; }
			set 
			{
				if (value.Length > 1)
				{
					_excludeOfficerInfoDataShare = value.Substring(0, 1);
				}
				else
				{
					_excludeOfficerInfoDataShare = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Position 385.
		/// </summary>
		public string LESafetyInvolvedYN
		{
			get { return _lESafetyInvolvedYN; }
			set 
			{
				if (value.Length > 1)
				{
					_lESafetyInvolvedYN = value.Substring(0, 1);
				}
				else
				{
					_lESafetyInvolvedYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Position 386.
		/// </summary>
		public string VoidedYN
		{
			get { return _voidedYN; }
			set 
			{
				if (value.Length > 1)
				{
					_voidedYN = value.Substring(0, 1);
				}
				else
				{
					_voidedYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Three characters at 387-389.
		/// </summary>
		public string VoidReason
		{
			get { return _voidReason; }
			set 
			{
				if (value.Length > 3)
				{
					_voidReason = value.Substring(0, 3);
				}
				else
				{
					_voidReason = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// Position 390; a run of six one-character fields follows through 395.
		/// </summary>
		public string Summons
		{
			get { return _summons; }
			set 
			{
				if (value.Length > 1)
				{
					_summons = value.Substring(0, 1);
				}
				else
				{
					_summons = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Position 391.
		/// </summary>
		public string InCustody
		{
			get { return _inCustody; }
			set 
			{
				if (value.Length > 1)
				{
					_inCustody = value.Substring(0, 1);
				}
				else
				{
					_inCustody = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Position 392.
		/// </summary>
		public string HideCaseActivity
		{
			get { return _hideCaseActivity; }
			set 
			{
				if (value.Length > 1)
				{
					_hideCaseActivity = value.Substring(0, 1);
				}
				else
				{
					_hideCaseActivity = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Position 393.
		/// </summary>
		public string UseOfForceYN
		{
			get { return _useOfForceYN; }
			set 
			{
				if (value.Length > 1)
				{
					_useOfForceYN = value.Substring(0, 1);
				}
				else
				{
					_useOfForceYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Position 394.
		/// </summary>
		public string OrganizedGroupYN
		{
			get { return _organizedGroupYN; }
			set 
			{
				if (value.Length > 1)
				{
					_organizedGroupYN = value.Substring(0, 1);
				}
				else
				{
					_organizedGroupYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Position 395.
		/// </summary>
		public string ClearedBySuicideYN
		{
			get { return _clearedBySuicideYN; }
			set 
			{
				if (value.Length > 1)
				{
					_clearedBySuicideYN = value.Substring(0, 1);
				}
				else
				{
					_clearedBySuicideYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Characters 396-398.
		/// </summary>
		public string TownArrested
		{
			get { return _townArrested; }
			set 
			{
				if (value.Length > 3)
				{
					_townArrested = value.Substring(0, 3);
				}
				else
				{
					_townArrested = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// Characters 399-402.
		/// </summary>
		public string ArrestingAgency
		{
			get { return _arrestingAgency; }
			set 
			{
				if (value.Length > 4)
				{
					_arrestingAgency = value.Substring(0, 4);
				}
				else
				{
					_arrestingAgency = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// Characters 403-404.
		/// </summary>
		public string ArrestingState
		{
			get { return _arrestingState; }
			set 
			{
				if (value.Length > 2)
				{
					_arrestingState = value.Substring(0, 2);
				}
				else
				{
					_arrestingState = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Widest field, 50 characters at 405-454. With trimming off, even a one-letter value is
		/// stored with 49 trailing spaces.
		/// </summary>
		public string ArrestingCity
		{
			get { return _arrestingCity; }
			set 
			{
				if (value.Length > 50)
				{
					_arrestingCity = value.Substring(0, 50);
				}
				else
				{
					_arrestingCity = GetAutoTrimmedField(value, 50);
				}
			}
		}

		/// <summary>
		/// Last six characters, 455-460, which end the 461-character line; it is parsed and written
		/// like any data field.
		/// </summary>
		public string Filler
		{
			get { return _filler; }
			set 
			{
				if (value.Length > 6)
				{
					_filler = value.Substring(0, 6);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 6);
				}
			}
		}

		#endregion

		#region "Constructors"

		/// <summary>
		/// Leaves every field empty and AutoTrimFields false. Fields are not padded until a setter
		/// runs, though tRecBuffer pads them on output anyway.
		/// </summary>
		public Arrest()
		{
		}

		#endregion

		/// <summary>
		/// Calls the private overload, then tells the garbage collector not to run a finalizer for
		/// this object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only sets _disposed. No field value is cleared, and the properties do not consult the
		/// flag.
		/// </summary>
		private void Dispose(bool disposing)
		{
			//Dispose of the variable used in the property, nothing done at this time
			//Dispose of unmanaged code objects here, nothing done at this time
			if(!this._disposed)
			{
				_disposed = true;
			}
		}

		#region "tFieldStats"

		/// <summary>
		/// Maps a field number to its property name. Numbers outside 0-72, negatives included, give
		/// an empty string. This order fixes each field's slot in the line, because tRecBuffer
		/// visits numbers in ascending order.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "ArrestNum";
				case 1:
					return "ReferToArrestNum";
				case 2:
					return "CallNum";
				case 3:
					return "WarrantNum";
				case 4:
					return "IncidentNum";
				case 5:
					return "SuspectNum";
				case 6:
					return "NotUsed";
				case 7:
					return "TypeOfArrest";
				case 8:
					return "ReportedDate";
				case 9:
					return "ReportedTime";
				case 10:
					return "ArrestDate";
				case 11:
					return "ArrestTime";
				case 12:
					return "BookingDate";
				case 13:
					return "BookingTime";
				case 14:
					return "ArrestingID";
				case 15:
					return "AssistingID";
				case 16:
					return "BookingId";
				case 17:
					return "ApprovalID";
				case 18:
					return "ApprovalDate";
				case 19:
					return "Status";
				case 20:
					return "StatusDate";
				case 21:
					return "JuvenilesYN";
				case 22:
					return "SexCrimesYN";
				case 23:
					return "DomesticYN";
				case 24:
					return "GangRelatedYN";
				case 25:
					return "ProtectiveCustodyYN";
				case 26:
					return "JuvenileOffenderYN";
				case 27:
					return "JuvenileDisp";
				case 28:
					return "MANS";
				case 29:
					return "IBRreportDate";
				case 30:
					return "IBRmodifyDate";
				case 31:
					return "NHSPORI";
				case 32:
					return "Troop";
				case 33:
					return "Barracks";
				case 34:
					return "FollowupCode";
				case 35:
					return "FollowUpEntered";
				case 36:
					return "FollowUpCompleted";
				case 37:
					return "OutOfDepartId";
				case 38:
					return "SensitiveYN";
				case 39:
					return "DetGroupID";
				case 40:
					return "DupExists";
				case 41:
					return "FlaggedBy";
				case 42:
					return "LevelReported";
				case 43:
					return "StudentInvolvedYN";
				case 44:
					return "DetectiveID";
				case 45:
					return "AssignedDetectiveDate";
				case 46:
					return "CleryType";
				case 47:
					return "PrivateYN";
				case 48:
					return "CreatedDate";
				case 49:
					return "CreatedTime";
				case 50:
					return "CreatedID";
				case 51:
					return "ModifiedDate";
				case 52:
					return "ModifiedTime";
				case 53:
					return "ModifiedID";
				case 54:
					return "IbrVersion";
				case 55:
					return "ClearyReportingOnly";
				case 56:
					return "IncidentCategoryCode";
				case 57:
					return "ExcludeFromDataShare";
				case 58:
					return "ExcludeOfficerInfoDataShare";
				case 59:
					return "LESafetyInvolvedYN";
				case 60:
					return "VoidedYN";
				case 61:
					return "VoidReason";
				case 62:
					return "Summons";
				case 63:
					return "InCustody";
				case 64:
					return "HideCaseActivity";
				case 65:
					return "UseOfForceYN";
				case 66:
					return "OrganizedGroupYN";
				case 67:
					return "ClearedBySuicideYN";
				case 68:
					return "TownArrested";
				case 69:
					return "ArrestingAgency";
				case 70:
					return "ArrestingState";
				case 71:
					return "ArrestingCity";
				case 72:
					return "Filler";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Inverse of tFieldName. Matching is exact and case-sensitive, so "arrestnum" returns -1,
		/// as does any unknown name or null.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "ArrestNum":
					return 0;
				case "ReferToArrestNum":
					return 1;
				case "CallNum":
					return 2;
				case "WarrantNum":
					return 3;
				case "IncidentNum":
					return 4;
				case "SuspectNum":
					return 5;
				case "NotUsed":
					return 6;
				case "TypeOfArrest":
					return 7;
				case "ReportedDate":
					return 8;
				case "ReportedTime":
					return 9;
				case "ArrestDate":
					return 10;
				case "ArrestTime":
					return 11;
				case "BookingDate":
					return 12;
				case "BookingTime":
					return 13;
				case "ArrestingID":
					return 14;
				case "AssistingID":
					return 15;
				case "BookingId":
					return 16;
				case "ApprovalID":
					return 17;
				case "ApprovalDate":
					return 18;
				case "Status":
					return 19;
				case "StatusDate":
					return 20;
				case "JuvenilesYN":
					return 21;
				case "SexCrimesYN":
					return 22;
				case "DomesticYN":
					return 23;
				case "GangRelatedYN":
					return 24;
				case "ProtectiveCustodyYN":
					return 25;
				case "JuvenileOffenderYN":
					return 26;
				case "JuvenileDisp":
					return 27;
				case "MANS":
					return 28;
				case "IBRreportDate":
					return 29;
				case "IBRmodifyDate":
					return 30;
				case "NHSPORI":
					return 31;
				case "Troop":
					return 32;
				case "Barracks":
					return 33;
				case "FollowupCode":
					return 34;
				case "FollowUpEntered":
					return 35;
				case "FollowUpCompleted":
					return 36;
				case "OutOfDepartId":
					return 37;
				case "SensitiveYN":
					return 38;
				case "DetGroupID":
					return 39;
				case "DupExists":
					return 40;
				case "FlaggedBy":
					return 41;
				case "LevelReported":
					return 42;
				case "StudentInvolvedYN":
					return 43;
				case "DetectiveID":
					return 44;
				case "AssignedDetectiveDate":
					return 45;
				case "CleryType":
					return 46;
				case "PrivateYN":
					return 47;
				case "CreatedDate":
					return 48;
				case "CreatedTime":
					return 49;
				case "CreatedID":
					return 50;
				case "ModifiedDate":
					return 51;
				case "ModifiedTime":
					return 52;
				case "ModifiedID":
					return 53;
				case "IbrVersion":
					return 54;
				case "ClearyReportingOnly":
					return 55;
				case "IncidentCategoryCode":
					return 56;
				case "ExcludeFromDataShare":
					return 57;
				case "ExcludeOfficerInfoDataShare":
					return 58;
				case "LESafetyInvolvedYN":
					return 59;
				case "VoidedYN":
					return 60;
				case "VoidReason":
					return 61;
				case "Summons":
					return 62;
				case "InCustody":
					return 63;
				case "HideCaseActivity":
					return 64;
				case "UseOfForceYN":
					return 65;
				case "OrganizedGroupYN":
					return 66;
				case "ClearedBySuicideYN":
					return 67;
				case "TownArrested":
					return 68;
				case "ArrestingAgency":
					return 69;
				case "ArrestingState":
					return 70;
				case "ArrestingCity":
					return 71;
				case "Filler":
					return 72;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based offset of each field in the line. Each entry equals the previous start plus
		/// the previous length; for example, CallNum starts at 40 because ArrestNum and
		/// ReferToArrestNum take 20 each. tRecBuffer does not read this table and derives positions
		/// by adding up tFieldLength.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 20;
				case 2:
					return 40;
				case 3:
					return 55;
				case 4:
					return 75;
				case 5:
					return 95;
				case 6:
					return 98;
				case 7:
					return 138;
				case 8:
					return 139;
				case 9:
					return 147;
				case 10:
					return 151;
				case 11:
					return 159;
				case 12:
					return 163;
				case 13:
					return 171;
				case 14:
					return 175;
				case 15:
					return 182;
				case 16:
					return 189;
				case 17:
					return 196;
				case 18:
					return 203;
				case 19:
					return 211;
				case 20:
					return 212;
				case 21:
					return 220;
				case 22:
					return 221;
				case 23:
					return 222;
				case 24:
					return 223;
				case 25:
					return 224;
				case 26:
					return 225;
				case 27:
					return 226;
				case 28:
					return 227;
				case 29:
					return 247;
				case 30:
					return 255;
				case 31:
					return 263;
				case 32:
					return 273;
				case 33:
					return 276;
				case 34:
					return 279;
				case 35:
					return 281;
				case 36:
					return 289;
				case 37:
					return 297;
				case 38:
					return 307;
				case 39:
					return 308;
				case 40:
					return 312;
				case 41:
					return 313;
				case 42:
					return 320;
				case 43:
					return 321;
				case 44:
					return 322;
				case 45:
					return 329;
				case 46:
					return 337;
				case 47:
					return 338;
				case 48:
					return 339;
				case 49:
					return 347;
				case 50:
					return 351;
				case 51:
					return 358;
				case 52:
					return 366;
				case 53:
					return 370;
				case 54:
					return 377;
				case 55:
					return 378;
				case 56:
					return 379;
				case 57:
					return 383;
				case 58:
					return 384;
				case 59:
					return 385;
				case 60:
					return 386;
				case 61:
					return 387;
				case 62:
					return 390;
				case 63:
					return 391;
				case 64:
					return 392;
				case 65:
					return 393;
				case 66:
					return 394;
				case 67:
					return 395;
				case 68:
					return 396;
				case 69:
					return 399;
				case 70:
					return 403;
				case 71:
					return 405;
				case 72:
					return 455;
				// An unknown number returns 0, the same as field 0, so callers cannot tell the two
				// apart from this result alone.
				default:
					return 0;
			}
		}

		/// <summary>
		/// Width of each field; the widths sum to 461. They must match the caps in the property
		/// setters, since tRecBuffer pads and parses with these widths while the setters truncate
		/// with their own.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 20;
				case 1:
					return 20;
				case 2:
					return 15;
				case 3:
					return 20;
				case 4:
					return 20;
				case 5:
					return 3;
				case 6:
					return 40;
				case 7:
					return 1;
				case 8:
					return 8;
				case 9:
					return 4;
				case 10:
					return 8;
				case 11:
					return 4;
				case 12:
					return 8;
				case 13:
					return 4;
				case 14:
					return 7;
				case 15:
					return 7;
				case 16:
					return 7;
				case 17:
					return 7;
				case 18:
					return 8;
				case 19:
					return 1;
				case 20:
					return 8;
				case 21:
					return 1;
				case 22:
					return 1;
				case 23:
					return 1;
				case 24:
					return 1;
				case 25:
					return 1;
				case 26:
					return 1;
				case 27:
					return 1;
				case 28:
					return 20;
				case 29:
					return 8;
				case 30:
					return 8;
				case 31:
					return 10;
				case 32:
					return 3;
				case 33:
					return 3;
				case 34:
					return 2;
				case 35:
					return 8;
				case 36:
					return 8;
				case 37:
					return 10;
				case 38:
					return 1;
				case 39:
					return 4;
				case 40:
					return 1;
				case 41:
					return 7;
				case 42:
					return 1;
				case 43:
					return 1;
				case 44:
					return 7;
				case 45:
					return 8;
				case 46:
					return 1;
				case 47:
					return 1;
				case 48:
					return 8;
				case 49:
					return 4;
				case 50:
					return 7;
				case 51:
					return 8;
				case 52:
					return 4;
				case 53:
					return 7;
				case 54:
					return 1;
				case 55:
					return 1;
				case 56:
					return 4;
				case 57:
					return 1;
				case 58:
					return 1;
				case 59:
					return 1;
				case 60:
					return 1;
				case 61:
					return 3;
				case 62:
					return 1;
				case 63:
					return 1;
				case 64:
					return 1;
				case 65:
					return 1;
				case 66:
					return 1;
				case 67:
					return 1;
				case 68:
					return 3;
				case 69:
					return 4;
				case 70:
					return 2;
				case 71:
					return 50;
				case 72:
					return 6;
				// Zero for unknown numbers; GetField treats a length of 0 or less as a request for
				// the rest of the line.
				default:
					return 0;
			}
		}

		#endregion

		#region "tFieldMethods"

		/// <summary>
		/// Returns the stored value through its property, so the result carries whatever padding or
		/// trimming was applied when it was set. Unknown numbers give an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return ArrestNum;
				case 1:
					return ReferToArrestNum;
				case 2:
					return CallNum;
				case 3:
					return WarrantNum;
				case 4:
					return IncidentNum;
				case 5:
					return SuspectNum;
				case 6:
					return NotUsed;
				case 7:
					return TypeOfArrest;
				case 8:
					return ReportedDate;
				case 9:
					return ReportedTime;
				case 10:
					return ArrestDate;
				case 11:
					return ArrestTime;
				case 12:
					return BookingDate;
				case 13:
					return BookingTime;
				case 14:
					return ArrestingID;
				case 15:
					return AssistingID;
				case 16:
					return BookingId;
				case 17:
					return ApprovalID;
				case 18:
					return ApprovalDate;
				case 19:
					return Status;
				case 20:
					return StatusDate;
				case 21:
					return JuvenilesYN;
				case 22:
					return SexCrimesYN;
				case 23:
					return DomesticYN;
				case 24:
					return GangRelatedYN;
				case 25:
					return ProtectiveCustodyYN;
				case 26:
					return JuvenileOffenderYN;
				case 27:
					return JuvenileDisp;
				case 28:
					return MANS;
				case 29:
					return IBRreportDate;
				case 30:
					return IBRmodifyDate;
				case 31:
					return NHSPORI;
				case 32:
					return Troop;
				case 33:
					return Barracks;
				case 34:
					return FollowupCode;
				case 35:
					return FollowUpEntered;
				case 36:
					return FollowUpCompleted;
				case 37:
					return OutOfDepartId;
				case 38:
					return SensitiveYN;
				case 39:
					return DetGroupID;
				case 40:
					return DupExists;
				case 41:
					return FlaggedBy;
				case 42:
					return LevelReported;
				case 43:
					return StudentInvolvedYN;
				case 44:
					return DetectiveID;
				case 45:
					return AssignedDetectiveDate;
				case 46:
					return CleryType;
				case 47:
					return PrivateYN;
				case 48:
					return CreatedDate;
				case 49:
					return CreatedTime;
				case 50:
					return CreatedID;
				case 51:
					return ModifiedDate;
				case 52:
					return ModifiedTime;
				case 53:
					return ModifiedID;
				case 54:
					return IbrVersion;
				case 55:
					return ClearyReportingOnly;
				case 56:
					return IncidentCategoryCode;
				case 57:
					return ExcludeFromDataShare;
				case 58:
					return ExcludeOfficerInfoDataShare;
				case 59:
					return LESafetyInvolvedYN;
				case 60:
					return VoidedYN;
				case 61:
					return VoidReason;
				case 62:
					return Summons;
				case 63:
					return InCustody;
				case 64:
					return HideCaseActivity;
				case 65:
					return UseOfForceYN;
				case 66:
					return OrganizedGroupYN;
				case 67:
					return ClearedBySuicideYN;
				case 68:
					return TownArrested;
				case 69:
					return ArrestingAgency;
				case 70:
					return ArrestingState;
				case 71:
					return ArrestingCity;
				case 72:
					return Filler;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Routes the value through the matching setter, so it is capped and then padded or trimmed
		/// exactly as a direct assignment would be. An unknown number is ignored without an
		/// exception.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					ArrestNum = fieldValue;
					break;
				case 1:
					ReferToArrestNum = fieldValue;
					break;
				case 2:
					CallNum = fieldValue;
					break;
				case 3:
					WarrantNum = fieldValue;
					break;
				case 4:
					IncidentNum = fieldValue;
					break;
				case 5:
					SuspectNum = fieldValue;
					break;
				case 6:
					NotUsed = fieldValue;
					break;
				case 7:
					TypeOfArrest = fieldValue;
					break;
				case 8:
					ReportedDate = fieldValue;
					break;
				case 9:
					ReportedTime = fieldValue;
					break;
				case 10:
					ArrestDate = fieldValue;
					break;
				case 11:
					ArrestTime = fieldValue;
					break;
				case 12:
					BookingDate = fieldValue;
					break;
				case 13:
					BookingTime = fieldValue;
					break;
				case 14:
					ArrestingID = fieldValue;
					break;
				case 15:
					AssistingID = fieldValue;
					break;
				case 16:
					BookingId = fieldValue;
					break;
				case 17:
					ApprovalID = fieldValue;
					break;
				case 18:
					ApprovalDate = fieldValue;
					break;
				case 19:
					Status = fieldValue;
					break;
				case 20:
					StatusDate = fieldValue;
					break;
				case 21:
					JuvenilesYN = fieldValue;
					break;
				case 22:
					SexCrimesYN = fieldValue;
					break;
				case 23:
					DomesticYN = fieldValue;
					break;
				case 24:
					GangRelatedYN = fieldValue;
					break;
				case 25:
					ProtectiveCustodyYN = fieldValue;
					break;
				case 26:
					JuvenileOffenderYN = fieldValue;
					break;
				case 27:
					JuvenileDisp = fieldValue;
					break;
				case 28:
					MANS = fieldValue;
					break;
				case 29:
					IBRreportDate = fieldValue;
					break;
				case 30:
					IBRmodifyDate = fieldValue;
					break;
				case 31:
					NHSPORI = fieldValue;
					break;
				case 32:
					Troop = fieldValue;
					break;
				case 33:
					Barracks = fieldValue;
					break;
				case 34:
					FollowupCode = fieldValue;
					break;
				case 35:
					FollowUpEntered = fieldValue;
					break;
				case 36:
					FollowUpCompleted = fieldValue;
					break;
				case 37:
					OutOfDepartId = fieldValue;
					break;
				case 38:
					SensitiveYN = fieldValue;
					break;
				case 39:
					DetGroupID = fieldValue;
					break;
				case 40:
					DupExists = fieldValue;
					break;
				case 41:
					FlaggedBy = fieldValue;
					break;
				case 42:
					LevelReported = fieldValue;
					break;
				case 43:
					StudentInvolvedYN = fieldValue;
					break;
				case 44:
					DetectiveID = fieldValue;
					break;
				case 45:
					AssignedDetectiveDate = fieldValue;
					break;
				case 46:
					CleryType = fieldValue;
					break;
				case 47:
					PrivateYN = fieldValue;
					break;
				case 48:
					CreatedDate = fieldValue;
					break;
				case 49:
					CreatedTime = fieldValue;
					break;
				case 50:
					CreatedID = fieldValue;
					break;
				case 51:
					ModifiedDate = fieldValue;
					break;
				case 52:
					ModifiedTime = fieldValue;
					break;
				case 53:
					ModifiedID = fieldValue;
					break;
				case 54:
					IbrVersion = fieldValue;
					break;
				case 55:
					ClearyReportingOnly = fieldValue;
					break;
				case 56:
					IncidentCategoryCode = fieldValue;
					break;
				case 57:
					ExcludeFromDataShare = fieldValue;
					break;
				case 58:
					ExcludeOfficerInfoDataShare = fieldValue;
					break;
				case 59:
					LESafetyInvolvedYN = fieldValue;
					break;
				case 60:
					VoidedYN = fieldValue;
					break;
				case 61:
					VoidReason = fieldValue;
					break;
				case 62:
					Summons = fieldValue;
					break;
				case 63:
					InCustody = fieldValue;
					break;
				case 64:
					HideCaseActivity = fieldValue;
					break;
				case 65:
					UseOfForceYN = fieldValue;
					break;
				case 66:
					OrganizedGroupYN = fieldValue;
					break;
				case 67:
					ClearedBySuicideYN = fieldValue;
					break;
				case 68:
					TownArrested = fieldValue;
					break;
				case 69:
					ArrestingAgency = fieldValue;
					break;
				case 70:
					ArrestingState = fieldValue;
					break;
				case 71:
					ArrestingCity = fieldValue;
					break;
				case 72:
					Filler = fieldValue;
					break;
			}
		}

		#endregion

		#region "tRecordMethods"

		public Int32 tFieldCount
		{
			get {return _fieldCount;}
		}

		/// <summary>
		/// Switches how setters treat values no longer than their width: trimmed when true,
		/// right-padded with spaces when false.
		/// </summary>
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			// Assigning tRecBuffer to itself rebuilds the line from the current values and parses
			// it back, so every field passes through its setter again under the new mode. Turning
			// trimming on strips each field's padding; turning it off pads each one back to full
			// width.
			set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
		}

		public short tFixedRecLen
		{
			get {return _fixedRecordLength;}
		}

		/// <summary>
		/// Assigns an empty string to every field through its setter. With AutoTrimFields off, each
		/// field ends up as spaces of its width; with it on, each ends up empty.
		/// </summary>
		public void tClearRec()
		{
			for (short x = 0; x <= (tFieldCount) - 1; x++)
			{
				tSetFieldValue(x, string.Empty);
			}
		}

		/// <summary>
		/// Copies another record by reading its tRecBuffer line and parsing it into this one, so
		/// the values pass through this object's setters and its AutoTrimFields mode.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if(sourceRecObj != null)
				{
					// Only the simple type names are compared, not namespaces. A mismatch or a
					// null source clears every field instead.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// The property is looked up on this object's type and invoked on the
						// source; if that invocation throws, the catch below clears this record.
						tRecBuffer = (string) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						tRecBuffer = string.Empty;
					}
				}	
				else
				{
					tRecBuffer = string.Empty;
				}
			}
			catch
			{
				// Any exception, including one from the setter, leaves the record in the same
				// state as assigning an empty line.
				tRecBuffer = string.Empty;
			}
		}

		/// <summary>
		/// False by default, so setters pad short values with spaces unless AutoTrimFields is set.
		/// </summary>
		private bool _autoTrimFields;

		/// <summary>
		/// Serializes or parses the whole record. Every backing value is assigned only through a
		/// setter that caps it at its width, so the getter's line is exactly 461 characters.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				string recordToReturn;

				// Must run first: it empties the shared build buffer, which would otherwise still
				// hold the previous line and have this one appended to it.
				PrepAddToRecord();

				// Field numbers are visited in ascending order, so field N lands directly after
				// field N-1.
				for (short x = 0; x <= (tFieldCount) - 1; x++)
				{
					if (tFieldName(x) != "VarPortion") //Add fixed fields specifying the field's length
					{
						// Each value is right-padded to its width here, so fields stored trimmed
						// still fill their full slot. AddToRecord receives -1 and only appends.
						AddToRecord(tGetFieldValue(x).PadRight(tFieldLength(x)), -1);
					} 
					else if (tFieldName(x) == "VarPortion") //Add VarPortion field not specifying the field's length
					{
						AddToRecord(tGetFieldValue(x), -1);
					}
				}

				// Pads the built line to 461 if it came out shorter; it never shortens a longer
				// one.
				recordToReturn = GetRecord(tFixedRecLen);
				return recordToReturn;
			}
			set
			{
				// Resets the read cursor to the first character. Without this, a cursor left at -1
				// by an earlier parse would make every field come back empty.
				PrepGetField(value);

				for (short x = 0; x <= (tFieldCount) - 1; x++)
				{
					if (tFieldName(x) != "VarPortion") //Get fixed fields specifying the field's length
					{
						// Fields are read back in order by width alone. If the line is too short
						// for a field, that field and every later one get an empty string.
						// Example: a 100-character line fills fields 0-5 (characters 0-97);
						// NotUsed needs 98-137 and fails, so NotUsed through Filler are set empty
						// and characters 98-99 are lost.
						tSetFieldValue(x, GetField(tFieldLength(x)));
					} 
					else if (tFieldName(x) == "VarPortion") //Get VarPortion field not specifying the field's length
					{
						tSetFieldValue(x, GetField(-1));
					}
				}
			}
		}

		#endregion

		#region "Private Methods"

		/// <summary>
		/// Called by setters only for values no longer than the width. Trim removes both leading
		/// and trailing whitespace, so in trim mode the stored value may be shorter than its width,
		/// and tRecBuffer pads it back on output. In pad mode leading spaces are kept.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{ 
			string trimmedFieldValue = string.Empty;

			if (_autoTrimFields == true)
			{
				trimmedFieldValue = fieldValue.Trim();
			}
			else
			{
				// A value already at full width, as every field is when parsed from a line, is
				// left unchanged.
				trimmedFieldValue = fieldValue.PadRight(fieldLength);
			}
			return trimmedFieldValue;
		}

		#region "Private methods used by tRecBuffer"

		/// <summary>
		/// Line under construction by the tRecBuffer getter; it is instance state shared across
		/// calls and reset by PrepAddToRecord.
		/// </summary>
		private string _recordToBuild = string.Empty;
		private void PrepAddToRecord()
		{
			//This method prepars the code module to build a fixed length record from fixed length fields
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// A positive length pads the piece to that width before appending; zero or negative
		/// appends it as is. PadRight never truncates, so a longer piece keeps its full length.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if(fieldLength > 0)
			{
				_recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild += field;
			}
		}

		/// <summary>
		/// Line being parsed by the tRecBuffer setter.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// One-based position of the next character to read; -1 means parsing has stopped, and
		/// later GetField calls return an empty string.
		/// </summary>
		private short _nextStartField;

		private void PrepGetField(string entireRecord)
		{
			//This method prepars the code module to break down a fixed length record into fixed length string fields
			_recordToSplit = entireRecord;
			// One-based, so GetField subtracts 1 before calling Substring.
			_nextStartField = 1;
		}

		/// <summary>
		/// Returns the next slice of the line and advances the cursor; callers must request fields
		/// in line order, with the correct widths.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string returnField = string.Empty;
			try
			{
				if( _nextStartField > 0) //Do not continue attempting to get the next field, something has already failed.
				{
					if (fieldLength > 0) //Get the fixed length field
					{
						// Example: with the cursor at 41, CallNum (width 15) reads zero-based
						// characters 40-54, and the cursor moves to 56.
						returnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;

						// Once the last character has been consumed, parsing stops; Filler on a
						// 461-character line moves the cursor to 462. On a longer line the cursor
						// is not reset, but no later field reads the extra characters, so they are
						// ignored.
						if(_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else //Get the last field, which is not fixed length
					{
						returnField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// Substring throws when the field runs past the end of the line, or when the line
				// is null. The cursor is set to -1 so all later fields are empty rather than read
				// from misaligned text.
				_nextStartField = -1;
				return string.Empty;
			}
			return returnField;
		}

		/// <summary>
		/// With smallestLength 461 and a 461-character build, the else branch returns the line
		/// unchanged; a 455-character build would be padded with six spaces.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string returnValue = string.Empty;

			if(_recordToBuild.Length < smallestLength)
			{	
				if(smallestLength > 0)
				{
					// Padding then taking the first smallestLength characters yields exactly that
					// length.
					returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					returnValue = _recordToBuild;
				}
			}
			else
			{
				returnValue = _recordToBuild;
			}
			return returnValue;
		}

		#endregion

		#endregion

	}
}
