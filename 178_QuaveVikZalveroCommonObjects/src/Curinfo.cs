/*
 * Converts between a 629-character fixed-width text record and 80 string properties, one per
 * field, each capped at its own width. The tRecBuffer getter walks field numbers 0 to 79, pads
 * each value to its width and joins them. Its setter walks the same numbers, cuts consecutive
 * slices off the incoming text and passes each slice through the matching property setter.
 * Parallel switch tables map a field number to its name, start, width and property, so any layout
 * change must touch every table together. AutoTrimFields decides whether stored values keep their
 * padding or are trimmed, and it re-parses the current record whenever it changes.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Curinfo
    /// </summary>
    [Serializable]
    public class Curinfo : IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Set by Dispose(bool) on its first call, so later calls skip the body.
		/// </summary>
		private bool _disposed;
		/// <summary>
		/// When true, setters store values trimmed of leading and trailing spaces instead of padded
		/// to the field width. With the default false, every value set through a property ends up
		/// exactly its field width.
		/// </summary>
		private bool _autoTrimFields = false;
		/// <summary>
		/// Total record width. It equals the start of the last field (628) plus that field's width
		/// (1), and it equals the sum of all 80 widths, so a built record comes out exactly this
		/// long.
		/// </summary>
		private const short _fixedRecordLength = 629;
		/// <summary>
		/// Number of fields. The switch tables below cover numbers 0 to 79, and each loop runs from
		/// 0 to this value minus one.
		/// </summary>
		private const int _fieldCount = 80; 

		/// <summary>
		/// Backing fields start as empty strings without passing through the setters. On a new
		/// instance the getters therefore return "" rather than padded spaces until a setter,
		/// tClearRec or tRecBuffer writes them. Each field is written only through its property,
		/// which keeps it no longer than its width.
		/// </summary>
		private string _cODETYPE = string.Empty;
		private string _keyCode = string.Empty;
		private string _shift = string.Empty;
		private string _division = string.Empty;
		private string _officer1 = string.Empty;
		private string _officer2 = string.Empty;
		private string _post = string.Empty;
		private string _currentUnitStatus = string.Empty;
		private string _jurisdiction = string.Empty;
		private string _unit = string.Empty;
		private string _unitType = string.Empty;
		private string _dutyCode = string.Empty;
		private string _oNCALLNUM = string.Empty;
		private string _onCallSeq = string.Empty;
		private string _sinceorCheckedDate = string.Empty;
		private string _sinceorCheckedTime = string.Empty;
		private string _sinceorCheckedSec = string.Empty;
		private string _mINTOWARN = string.Empty;
		private string _troop = string.Empty;
		private string _barracks = string.Empty;
		private string _shiftCode = string.Empty;
		private string _radioModemYN = string.Empty;
		private string _unassignOnClearYN = string.Empty;
		private string _panicSounded = string.Empty;
		private string _panicDate = string.Empty;
		private string _panicTime = string.Empty;
		private string _comments = string.Empty;
		private string _onSceneDate = string.Empty;
		private string _onSceneTime = string.Empty;
		private string _onSceneSec = string.Empty;
		private string _filler2 = string.Empty;
		private string _stQryCorrelationId = string.Empty;
		private string _mobileConnectedYN = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdSec = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _odometer = string.Empty;
		private string _gasPumped = string.Empty;
		private string _casenum = string.Empty;
		private string _equipment1 = string.Empty;
		private string _equipment2 = string.Empty;
		private string _altLocationSetYN = string.Empty;
		private string _curJurisdiction = string.Empty;
		private string _streetNum = string.Empty;
		private string _streetName = string.Empty;
		private string _streetSuf = string.Empty;
		private string _streetApt = string.Empty;
		private string _iStreetNum = string.Empty;
		private string _iStreetName = string.Empty;
		private string _iStreetSuf = string.Empty;
		private string _iStreetApt = string.Empty;
		private string _location = string.Empty;
		private string _siteNum = string.Empty;
		private string _district = string.Empty;
		private string _zone = string.Empty;
		private string _sRA = string.Empty;
		private string _curComments = string.Empty;
		private string _stQryHitDesc = string.Empty;
		private string _chaseType = string.Empty;
		private string _locCreateDate = string.Empty;
		private string _locCreateTime = string.Empty;
		private string _locCreateSec = string.Empty;
		private string _locCreateID = string.Empty;
		private string _previousCallNum = string.Empty;
		private string _infrontYN = string.Empty;
		private string _mobileInitYN = string.Empty;
		private string _inOutOfVehicleYN = string.Empty;
		private string _unassignedPanicYN = string.Empty;
		private string _stQryHitCriticalYN = string.Empty;
		private string _unassignedStQryYN = string.Empty;
		private string _subDivision = string.Empty;
		private string _iStreetPreDir = string.Empty;
		private string _iStreetPostDir = string.Empty;
		private string _streetPreDir = string.Empty;
		private string _streetPostDir = string.Empty;
		private string _filler = string.Empty;
        
        /// <summary>
        /// Changing this flag reformats every stored field at once. The setter stores the flag and
        /// then feeds the current record back into itself, so each value is rebuilt through its
        /// setter under the new rule. Example with Unit (width 7): a stored "AB     " becomes "AB"
        /// when the flag is switched on, and switching it off again pads "AB" back to "AB     ".
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set 
            {
                // The flag has to be stored before the round trip that follows. The getter pads
                // whatever the flag says, so only the re-parse through the setters is affected by
                // the new value.
                _autoTrimFields = value;
                //Apply new logic to the string
                tRecBuffer = tRecBuffer;
            }
		}
		/// <summary>
		/// Fixed at 80; callers can use it as the exclusive upper bound for field numbers.
		/// </summary>
		public int tFieldCount
		{
			get { return _fieldCount; }
		}
		/// <summary>
		/// Returned as short to match the types returned by tFieldLength and tFieldStartPosition.
		/// </summary>
		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}
		/// <summary>
		/// Serialized form of the record: reading builds text from the current field values, and
		/// writing splits text into fields. Both directions share the scratch fields
		/// _recordToBuild, _recordToSplit and _nextStartField, so a single instance can run only
		/// one build or parse at a time.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				// Clears text left over from an earlier build; without this, each read would
				// append to the previous record.
				PrepAddToRecord();
				// Fields are appended in number order. That order, not tFieldStartPosition, fixes
				// where each field lands in the text.
				for (short fieldNumber = 0; fieldNumber <= (tFieldCount - 1); fieldNumber++)
				{
					if (tFieldName(fieldNumber) != "VarPortion")
					{
						// The value is padded to its width here and then passed with -1, so
						// AddToRecord appends it unchanged. A trimmed Unit of "AB" becomes "AB
						// ", which keeps every later field at its offset.
						AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);						
					}
					else if (tFieldName(fieldNumber) == "VarPortion")
					{							
						AddToRecord(tGetFieldValue(fieldNumber), -1);
					}
				}
				// Pads a shorter build out to 629 characters. Every value is capped at its width
				// and padded to it above, so the build normally already totals 629.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Resets the read position to the first character and stores the text that
				// GetField will slice.
				PrepGetField(value);
				for (short fieldNumber = 0; fieldNumber <= (tFieldCount - 1); fieldNumber++)
				{
					if (tFieldName(fieldNumber) != "VarPortion")
					{
						// Each call takes the next tFieldLength characters and advances, so fields
						// are read back to back. The setter then truncates, pads or trims the
						// slice. If the text ends partway through a field, that field and all
						// later ones are set from an empty string.
						tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
					}
					else if (tFieldName(fieldNumber) == "VarPortion")
					{							
						tSetFieldValue(fieldNumber, GetField(-1));
					}

				}
			}
		}
		/// <summary>
		/// Every property setter follows this pattern. A value longer than the field width is cut
		/// to its first characters; a shorter or equal value goes through GetAutoTrimmedField,
		/// which trims it or pads it to the width. The value must not be null, because its Length
		/// is read first.
		/// </summary>
		public string CODETYPE
		{
			get { return _cODETYPE; }
			set
			{
				// A too-long value is cut without trimming, even when AutoTrimFields is on; " ABC"
				// set on this width-1 field stores " ".
				if (value.Length > 1)
				{
					_cODETYPE = value.Substring(0, 1);
				}
				else
				{
					_cODETYPE = GetAutoTrimmedField(value, 1);
				}
			}
		}
		/// <summary>
		/// Width 7, the same width tFieldLength gives field 1. With trimming off, "K12" is stored
		/// as "K12    " and "K123456789" is stored as "K123456".
		/// </summary>
		public string KeyCode
		{
			get { return _keyCode; }
			set
			{
				if (value.Length > 7)
				{
					_keyCode = value.Substring(0, 7);
				}
				else
				{
					_keyCode = GetAutoTrimmedField(value, 7);
				}
			}
		}
		public string Shift
		{
			get { return _shift; }
			set
			{
				if (value.Length > 1)
				{
					_shift = value.Substring(0, 1);
				}
				else
				{
					_shift = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string Division
		{
			get { return _division; }
			set
			{
				if (value.Length > 2)
				{
					_division = value.Substring(0, 2);
				}
				else
				{
					_division = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string Officer1
		{
			get { return _officer1; }
			set
			{
				if (value.Length > 7)
				{
					_officer1 = value.Substring(0, 7);
				}
				else
				{
					_officer1 = GetAutoTrimmedField(value, 7);
				}
			}
		}
		public string Officer2
		{
			get { return _officer2; }
			set
			{
				if (value.Length > 7)
				{
					_officer2 = value.Substring(0, 7);
				}
				else
				{
					_officer2 = GetAutoTrimmedField(value, 7);
				}
			}
		}
		public string Post
		{
			get { return _post; }
			set
			{
				if (value.Length > 6)
				{
					_post = value.Substring(0, 6);
				}
				else
				{
					_post = GetAutoTrimmedField(value, 6);
				}
			}
		}
		public string CurrentUnitStatus
		{
			get { return _currentUnitStatus; }
			set
			{
				if (value.Length > 1)
				{
					_currentUnitStatus = value.Substring(0, 1);
				}
				else
				{
					_currentUnitStatus = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string Jurisdiction
		{
			get { return _jurisdiction; }
			set
			{
				if (value.Length > 3)
				{
					_jurisdiction = value.Substring(0, 3);
				}
				else
				{
					_jurisdiction = GetAutoTrimmedField(value, 3);
				}
			}
		}
		public string Unit
		{
			get { return _unit; }
			set
			{
				if (value.Length > 7)
				{
					_unit = value.Substring(0, 7);
				}
				else
				{
					_unit = GetAutoTrimmedField(value, 7);
				}
			}
		}
		public string UnitType
		{
			get { return _unitType; }
			set
			{
				if (value.Length > 1)
				{
					_unitType = value.Substring(0, 1);
				}
				else
				{
					_unitType = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string DutyCode
		{
			get { return _dutyCode; }
			set
			{
				if (value.Length > 2)
				{
					_dutyCode = value.Substring(0, 2);
				}
				else
				{
					_dutyCode = GetAutoTrimmedField(value, 2);
				}
			}
		}
		/// <summary>
		/// Width 15, matching field 12 at offset 45; a 16-character value loses its last character.
		/// </summary>
		public string ONCALLNUM
		{
			get { return _oNCALLNUM; }
			set
			{
				if (value.Length > 15)
				{
					_oNCALLNUM = value.Substring(0, 15);
				}
				else
				{
					_oNCALLNUM = GetAutoTrimmedField(value, 15);
				}
			}
		}
		public string OnCallSeq
		{
			get { return _onCallSeq; }
			set
			{
				if (value.Length > 2)
				{
					_onCallSeq = value.Substring(0, 2);
				}
				else
				{
					_onCallSeq = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string SinceorCheckedDate
		{
			get { return _sinceorCheckedDate; }
			set
			{
				if (value.Length > 8)
				{
					_sinceorCheckedDate = value.Substring(0, 8);
				}
				else
				{
					_sinceorCheckedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		public string SinceorCheckedTime
		{
			get { return _sinceorCheckedTime; }
			set
			{
				if (value.Length > 4)
				{
					_sinceorCheckedTime = value.Substring(0, 4);
				}
				else
				{
					_sinceorCheckedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string SinceorCheckedSec
		{
			get { return _sinceorCheckedSec; }
			set
			{
				if (value.Length > 2)
				{
					_sinceorCheckedSec = value.Substring(0, 2);
				}
				else
				{
					_sinceorCheckedSec = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string MINTOWARN
		{
			get { return _mINTOWARN; }
			set
			{
				if (value.Length > 3)
				{
					_mINTOWARN = value.Substring(0, 3);
				}
				else
				{
					_mINTOWARN = GetAutoTrimmedField(value, 3);
				}
			}
		}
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
		public string ShiftCode
		{
			get { return _shiftCode; }
			set
			{
				if (value.Length > 1)
				{
					_shiftCode = value.Substring(0, 1);
				}
				else
				{
					_shiftCode = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string RadioModemYN
		{
			get { return _radioModemYN; }
			set
			{
				if (value.Length > 1)
				{
					_radioModemYN = value.Substring(0, 1);
				}
				else
				{
					_radioModemYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string UnassignOnClearYN
		{
			get { return _unassignOnClearYN; }
			set
			{
				if (value.Length > 1)
				{
					_unassignOnClearYN = value.Substring(0, 1);
				}
				else
				{
					_unassignOnClearYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string PanicSounded
		{
			get { return _panicSounded; }
			set
			{
				if (value.Length > 1)
				{
					_panicSounded = value.Substring(0, 1);
				}
				else
				{
					_panicSounded = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string PanicDate
		{
			get { return _panicDate; }
			set
			{
				if (value.Length > 8)
				{
					_panicDate = value.Substring(0, 8);
				}
				else
				{
					_panicDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		public string PanicTime
		{
			get { return _panicTime; }
			set
			{
				if (value.Length > 8)
				{
					_panicTime = value.Substring(0, 8);
				}
				else
				{
					_panicTime = GetAutoTrimmedField(value, 8);
				}
			}
		}
		/// <summary>
		/// Width 60, matching field 26 at offset 105. A 60-character value is stored as is; a
		/// 61-character value loses its last character.
		/// </summary>
		public string Comments
		{
			get { return _comments; }
			set
			{
				if (value.Length > 60)
				{
					_comments = value.Substring(0, 60);
				}
				else
				{
					_comments = GetAutoTrimmedField(value, 60);
				}
			}
		}
		public string OnSceneDate
		{
			get { return _onSceneDate; }
			set
			{
				if (value.Length > 8)
				{
					_onSceneDate = value.Substring(0, 8);
				}
				else
				{
					_onSceneDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		public string OnSceneTime
		{
			get { return _onSceneTime; }
			set
			{
				if (value.Length > 4)
				{
					_onSceneTime = value.Substring(0, 4);
				}
				else
				{
					_onSceneTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string OnSceneSec
		{
			get { return _onSceneSec; }
			set
			{
				if (value.Length > 2)
				{
					_onSceneSec = value.Substring(0, 2);
				}
				else
				{
					_onSceneSec = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string Filler2
		{
			get { return _filler2; }
			set
			{
				if (value.Length > 15)
				{
					_filler2 = value.Substring(0, 15);
				}
				else
				{
					_filler2 = GetAutoTrimmedField(value, 15);
				}
			}
		}
		public string StQryCorrelationId
		{
			get { return _stQryCorrelationId; }
			set
			{
				if (value.Length > 10)
				{
					_stQryCorrelationId = value.Substring(0, 10);
				}
				else
				{
					_stQryCorrelationId = GetAutoTrimmedField(value, 10);
				}
			}
		}
		public string MobileConnectedYN
		{
			get { return _mobileConnectedYN; }
			set
			{
				if (value.Length > 1)
				{
					_mobileConnectedYN = value.Substring(0, 1);
				}
				else
				{
					_mobileConnectedYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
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
		public string CreatedSec
		{
			get { return _createdSec; }
			set
			{
				if (value.Length > 2)
				{
					_createdSec = value.Substring(0, 2);
				}
				else
				{
					_createdSec = GetAutoTrimmedField(value, 2);
				}
			}
		}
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
		public string Odometer
		{
			get { return _odometer; }
			set
			{
				if (value.Length > 8)
				{
					_odometer = value.Substring(0, 8);
				}
				else
				{
					_odometer = GetAutoTrimmedField(value, 8);
				}
			}
		}
		public string GasPumped
		{
			get { return _gasPumped; }
			set
			{
				if (value.Length > 5)
				{
					_gasPumped = value.Substring(0, 5);
				}
				else
				{
					_gasPumped = GetAutoTrimmedField(value, 5);
				}
			}
		}
		public string Casenum
		{
			get { return _casenum; }
			set
			{
				if (value.Length > 20)
				{
					_casenum = value.Substring(0, 20);
				}
				else
				{
					_casenum = GetAutoTrimmedField(value, 20);
				}
			}
		}
		public string Equipment1
		{
			get { return _equipment1; }
			set
			{
				if (value.Length > 20)
				{
					_equipment1 = value.Substring(0, 20);
				}
				else
				{
					_equipment1 = GetAutoTrimmedField(value, 20);
				}
			}
		}
		public string Equipment2
		{
			get { return _equipment2; }
			set
			{
				if (value.Length > 20)
				{
					_equipment2 = value.Substring(0, 20);
				}
				else
				{
					_equipment2 = GetAutoTrimmedField(value, 20);
				}
			}
		}
		public string AltLocationSetYN
		{
			get { return _altLocationSetYN; }
			set
			{
				if (value.Length > 1)
				{
					_altLocationSetYN = value.Substring(0, 1);
				}
				else
				{
					_altLocationSetYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string CurJurisdiction
		{
			get { return _curJurisdiction; }
			set
			{
				if (value.Length > 3)
				{
					_curJurisdiction = value.Substring(0, 3);
				}
				else
				{
					_curJurisdiction = GetAutoTrimmedField(value, 3);
				}
			}
		}
		public string StreetNum
		{
			get { return _streetNum; }
			set
			{
				if (value.Length > 6)
				{
					_streetNum = value.Substring(0, 6);
				}
				else
				{
					_streetNum = GetAutoTrimmedField(value, 6);
				}
			}
		}
		public string StreetName
		{
			get { return _streetName; }
			set
			{
				if (value.Length > 25)
				{
					_streetName = value.Substring(0, 25);
				}
				else
				{
					_streetName = GetAutoTrimmedField(value, 25);
				}
			}
		}
		public string StreetSuf
		{
			get { return _streetSuf; }
			set
			{
				if (value.Length > 4)
				{
					_streetSuf = value.Substring(0, 4);
				}
				else
				{
					_streetSuf = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string StreetApt
		{
			get { return _streetApt; }
			set
			{
				if (value.Length > 5)
				{
					_streetApt = value.Substring(0, 5);
				}
				else
				{
					_streetApt = GetAutoTrimmedField(value, 5);
				}
			}
		}
		public string IStreetNum
		{
			get { return _iStreetNum; }
			set
			{
				if (value.Length > 6)
				{
					_iStreetNum = value.Substring(0, 6);
				}
				else
				{
					_iStreetNum = GetAutoTrimmedField(value, 6);
				}
			}
		}
		/// <summary>
		/// The name starts with a lowercase letter, as iStreetSuf does. tFieldName and tFieldByName
		/// use the same spelling, so lookups by name must match this casing.
		/// </summary>
		public string iStreetName
		{
			get { return _iStreetName; }
			set
			{
				if (value.Length > 25)
				{
					_iStreetName = value.Substring(0, 25);
				}
				else
				{
					_iStreetName = GetAutoTrimmedField(value, 25);
				}
			}
		}
		public string iStreetSuf
		{
			get { return _iStreetSuf; }
			set
			{
				if (value.Length > 4)
				{
					_iStreetSuf = value.Substring(0, 4);
				}
				else
				{
					_iStreetSuf = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string IStreetApt
		{
			get { return _iStreetApt; }
			set
			{
				if (value.Length > 5)
				{
					_iStreetApt = value.Substring(0, 5);
				}
				else
				{
					_iStreetApt = GetAutoTrimmedField(value, 5);
				}
			}
		}
		/// <summary>
		/// Width 45, the widest address part, matching field 55 at offset 402.
		/// </summary>
		public string Location
		{
			get { return _location; }
			set
			{
				if (value.Length > 45)
				{
					_location = value.Substring(0, 45);
				}
				else
				{
					_location = GetAutoTrimmedField(value, 45);
				}
			}
		}
		public string SiteNum
		{
			get { return _siteNum; }
			set
			{
				if (value.Length > 10)
				{
					_siteNum = value.Substring(0, 10);
				}
				else
				{
					_siteNum = GetAutoTrimmedField(value, 10);
				}
			}
		}
		public string District
		{
			get { return _district; }
			set
			{
				if (value.Length > 6)
				{
					_district = value.Substring(0, 6);
				}
				else
				{
					_district = GetAutoTrimmedField(value, 6);
				}
			}
		}
		public string Zone
		{
			get { return _zone; }
			set
			{
				if (value.Length > 6)
				{
					_zone = value.Substring(0, 6);
				}
				else
				{
					_zone = GetAutoTrimmedField(value, 6);
				}
			}
		}
		public string SRA
		{
			get { return _sRA; }
			set
			{
				if (value.Length > 6)
				{
					_sRA = value.Substring(0, 6);
				}
				else
				{
					_sRA = GetAutoTrimmedField(value, 6);
				}
			}
		}
		public string CurComments
		{
			get { return _curComments; }
			set
			{
				if (value.Length > 60)
				{
					_curComments = value.Substring(0, 60);
				}
				else
				{
					_curComments = GetAutoTrimmedField(value, 60);
				}
			}
		}
		public string StQryHitDesc
		{
			get { return _stQryHitDesc; }
			set
			{
				if (value.Length > 40)
				{
					_stQryHitDesc = value.Substring(0, 40);
				}
				else
				{
					_stQryHitDesc = GetAutoTrimmedField(value, 40);
				}
			}
		}
		public string ChaseType
		{
			get { return _chaseType; }
			set
			{
				if (value.Length > 1)
				{
					_chaseType = value.Substring(0, 1);
				}
				else
				{
					_chaseType = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string LocCreateDate
		{
			get { return _locCreateDate; }
			set
			{
				if (value.Length > 8)
				{
					_locCreateDate = value.Substring(0, 8);
				}
				else
				{
					_locCreateDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		public string LocCreateTime
		{
			get { return _locCreateTime; }
			set
			{
				if (value.Length > 4)
				{
					_locCreateTime = value.Substring(0, 4);
				}
				else
				{
					_locCreateTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string LocCreateSec
		{
			get { return _locCreateSec; }
			set
			{
				if (value.Length > 2)
				{
					_locCreateSec = value.Substring(0, 2);
				}
				else
				{
					_locCreateSec = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string LocCreateID
		{
			get { return _locCreateID; }
			set
			{
				if (value.Length > 7)
				{
					_locCreateID = value.Substring(0, 7);
				}
				else
				{
					_locCreateID = GetAutoTrimmedField(value, 7);
				}
			}
		}
		public string PreviousCallNum
		{
			get { return _previousCallNum; }
			set
			{
				if (value.Length > 15)
				{
					_previousCallNum = value.Substring(0, 15);
				}
				else
				{
					_previousCallNum = GetAutoTrimmedField(value, 15);
				}
			}
		}
		public string InfrontYN
		{
			get { return _infrontYN; }
			set
			{
				if (value.Length > 1)
				{
					_infrontYN = value.Substring(0, 1);
				}
				else
				{
					_infrontYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string MobileInitYN
		{
			get { return _mobileInitYN; }
			set
			{
				if (value.Length > 1)
				{
					_mobileInitYN = value.Substring(0, 1);
				}
				else
				{
					_mobileInitYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string InOutOfVehicleYN
		{
			get { return _inOutOfVehicleYN; }
			set
			{
				if (value.Length > 1)
				{
					_inOutOfVehicleYN = value.Substring(0, 1);
				}
				else
				{
					_inOutOfVehicleYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string UnassignedPanicYN
		{
			get { return _unassignedPanicYN; }
			set
			{
				if (value.Length > 1)
				{
					_unassignedPanicYN = value.Substring(0, 1);
				}
				else
				{
					_unassignedPanicYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string StQryHitCriticalYN
		{
			get { return _stQryHitCriticalYN; }
			set
			{
				if (value.Length > 1)
				{
					_stQryHitCriticalYN = value.Substring(0, 1);
				}
				else
				{
					_stQryHitCriticalYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string UnassignedStQryYN
		{
			get { return _unassignedStQryYN; }
			set
			{
				if (value.Length > 1)
				{
					_unassignedStQryYN = value.Substring(0, 1);
				}
				else
				{
					_unassignedStQryYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string SubDivision
		{
			get { return _subDivision; }
			set
			{
				if (value.Length > 2)
				{
					_subDivision = value.Substring(0, 2);
				}
				else
				{
					_subDivision = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string IStreetPreDir
		{
			get { return _iStreetPreDir; }
			set
			{
				if (value.Length > 2)
				{
					_iStreetPreDir = value.Substring(0, 2);
				}
				else
				{
					_iStreetPreDir = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string IStreetPostDir
		{
			get { return _iStreetPostDir; }
			set
			{
				if (value.Length > 2)
				{
					_iStreetPostDir = value.Substring(0, 2);
				}
				else
				{
					_iStreetPostDir = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string StreetPreDir
		{
			get { return _streetPreDir; }
			set
			{
				if (value.Length > 2)
				{
					_streetPreDir = value.Substring(0, 2);
				}
				else
				{
					_streetPreDir = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string StreetPostDir
		{
			get { return _streetPostDir; }
			set
			{
				if (value.Length > 2)
				{
					_streetPostDir = value.Substring(0, 2);
				}
				else
				{
					_streetPostDir = GetAutoTrimmedField(value, 2);
				}
			}
		}
		/// <summary>
		/// Last field, width 1 at offset 628, which closes the record at 629 characters.
		/// </summary>
		public string Filler
		{
			get { return _filler; }
			set
			{
				if (value.Length > 1)
				{
					_filler = value.Substring(0, 1);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 1);
				}
			}
		}
        /// <summary>
        /// Constructor.
        /// </summary>
        public Curinfo()
        {
        }
        /// <summary>
        /// Dispose.
        /// </summary>
        public void Dispose()
        {
			// Only marks the instance as disposed; no field values or buffers are cleared.
			Dispose(true);
			// Tells the runtime not to finalize this object, since disposal has already run.
			System.GC.SuppressFinalize(this);
        }
		/// <summary>
		/// Dispose.
		/// </summary>
		private void Dispose(bool disposing)
		{
			// After the first call the flag is set, so repeated calls do nothing.
			if (!_disposed)
			{
				_disposed = true;
			}
		}
		/// <summary>
		/// Maps a field number to the exact name of the property in that slot, and returns an empty
		/// string for numbers outside 0 to 79. tRecBuffer calls it for every field in both the
		/// build and the parse.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				// Case order is record order: field 0 is the first character of the text.
				case 0:
					return "CODETYPE";
				case 1:
					return "KeyCode";
				case 2:
					return "Shift";
				case 3:
					return "Division";
				case 4:
					return "Officer1";
				case 5:
					return "Officer2";
				case 6:
					return "Post";
				case 7:
					return "CurrentUnitStatus";
				case 8:
					return "Jurisdiction";
				case 9:
					return "Unit";
				case 10:
					return "UnitType";
				case 11:
					return "DutyCode";
				case 12:
					return "ONCALLNUM";
				case 13:
					return "OnCallSeq";
				case 14:
					return "SinceorCheckedDate";
				case 15:
					return "SinceorCheckedTime";
				case 16:
					return "SinceorCheckedSec";
				case 17:
					return "MINTOWARN";
				case 18:
					return "Troop";
				case 19:
					return "Barracks";
				case 20:
					return "ShiftCode";
				case 21:
					return "RadioModemYN";
				case 22:
					return "UnassignOnClearYN";
				case 23:
					return "PanicSounded";
				case 24:
					return "PanicDate";
				case 25:
					return "PanicTime";
				case 26:
					return "Comments";
				case 27:
					return "OnSceneDate";
				case 28:
					return "OnSceneTime";
				case 29:
					return "OnSceneSec";
				case 30:
					return "Filler2";
				case 31:
					return "StQryCorrelationId";
				case 32:
					return "MobileConnectedYN";
				case 33:
					return "CreatedDate";
				case 34:
					return "CreatedTime";
				case 35:
					return "CreatedSec";
				case 36:
					return "CreatedID";
				case 37:
					return "ModifiedDate";
				case 38:
					return "ModifiedTime";
				case 39:
					return "ModifiedID";
				case 40:
					return "Odometer";
				case 41:
					return "GasPumped";
				case 42:
					return "Casenum";
				case 43:
					return "Equipment1";
				case 44:
					return "Equipment2";
				case 45:
					return "AltLocationSetYN";
				case 46:
					return "CurJurisdiction";
				case 47:
					return "StreetNum";
				case 48:
					return "StreetName";
				case 49:
					return "StreetSuf";
				case 50:
					return "StreetApt";
				case 51:
					return "IStreetNum";
				case 52:
					return "iStreetName";
				case 53:
					return "iStreetSuf";
				case 54:
					return "IStreetApt";
				case 55:
					return "Location";
				case 56:
					return "SiteNum";
				case 57:
					return "District";
				case 58:
					return "Zone";
				case 59:
					return "SRA";
				case 60:
					return "CurComments";
				case 61:
					return "StQryHitDesc";
				case 62:
					return "ChaseType";
				case 63:
					return "LocCreateDate";
				case 64:
					return "LocCreateTime";
				case 65:
					return "LocCreateSec";
				case 66:
					return "LocCreateID";
				case 67:
					return "PreviousCallNum";
				case 68:
					return "InfrontYN";
				case 69:
					return "MobileInitYN";
				case 70:
					return "InOutOfVehicleYN";
				case 71:
					return "UnassignedPanicYN";
				case 72:
					return "StQryHitCriticalYN";
				case 73:
					return "UnassignedStQryYN";
				case 74:
					return "SubDivision";
				case 75:
					return "IStreetPreDir";
				case 76:
					return "IStreetPostDir";
				case 77:
					return "StreetPreDir";
				case 78:
					return "StreetPostDir";
				case 79:
					return "Filler";
				// Every number outside 0 to 79, negatives included, lands here.
				default:
					return "";
			}
		}
		/// <summary>
		/// Inverse of tFieldName: returns the field number for a property name, or -1 when no field
		/// matches.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			// A C# switch on string compares exactly and case-sensitively, so "unit" or
			// "IStreetName" yields -1.
			switch (fieldName)
			{
				case "CODETYPE":
					return 0;

				case "KeyCode":
					return 1;

				case "Shift":
					return 2;

				case "Division":
					return 3;

				case "Officer1":
					return 4;

				case "Officer2":
					return 5;

				case "Post":
					return 6;

				case "CurrentUnitStatus":
					return 7;

				case "Jurisdiction":
					return 8;

				case "Unit":
					return 9;

				case "UnitType":
					return 10;

				case "DutyCode":
					return 11;

				case "ONCALLNUM":
					return 12;

				case "OnCallSeq":
					return 13;

				case "SinceorCheckedDate":
					return 14;

				case "SinceorCheckedTime":
					return 15;

				case "SinceorCheckedSec":
					return 16;

				case "MINTOWARN":
					return 17;

				case "Troop":
					return 18;

				case "Barracks":
					return 19;

				case "ShiftCode":
					return 20;

				case "RadioModemYN":
					return 21;

				case "UnassignOnClearYN":
					return 22;

				case "PanicSounded":
					return 23;

				case "PanicDate":
					return 24;

				case "PanicTime":
					return 25;

				case "Comments":
					return 26;

				case "OnSceneDate":
					return 27;

				case "OnSceneTime":
					return 28;

				case "OnSceneSec":
					return 29;

				case "Filler2":
					return 30;

				case "StQryCorrelationId":
					return 31;

				case "MobileConnectedYN":
					return 32;

				case "CreatedDate":
					return 33;

				case "CreatedTime":
					return 34;

				case "CreatedSec":
					return 35;

				case "CreatedID":
					return 36;

				case "ModifiedDate":
					return 37;

				case "ModifiedTime":
					return 38;

				case "ModifiedID":
					return 39;

				case "Odometer":
					return 40;

				case "GasPumped":
					return 41;

				case "Casenum":
					return 42;

				case "Equipment1":
					return 43;

				case "Equipment2":
					return 44;

				case "AltLocationSetYN":
					return 45;

				case "CurJurisdiction":
					return 46;

				case "StreetNum":
					return 47;

				case "StreetName":
					return 48;

				case "StreetSuf":
					return 49;

				case "StreetApt":
					return 50;

				case "IStreetNum":
					return 51;

				case "iStreetName":
					return 52;

				case "iStreetSuf":
					return 53;

				case "IStreetApt":
					return 54;

				case "Location":
					return 55;

				case "SiteNum":
					return 56;

				case "District":
					return 57;

				case "Zone":
					return 58;

				case "SRA":
					return 59;

				case "CurComments":
					return 60;

				case "StQryHitDesc":
					return 61;

				case "ChaseType":
					return 62;

				case "LocCreateDate":
					return 63;

				case "LocCreateTime":
					return 64;

				case "LocCreateSec":
					return 65;

				case "LocCreateID":
					return 66;

				case "PreviousCallNum":
					return 67;

				case "InfrontYN":
					return 68;

				case "MobileInitYN":
					return 69;

				case "InOutOfVehicleYN":
					return 70;

				case "UnassignedPanicYN":
					return 71;

				case "StQryHitCriticalYN":
					return 72;

				case "UnassignedStQryYN":
					return 73;

				case "SubDivision":
					return 74;

				case "IStreetPreDir":
					return 75;

				case "IStreetPostDir":
					return 76;

				case "StreetPreDir":
					return 77;

				case "StreetPostDir":
					return 78;

				case "Filler":
					return 79;
				// A -1 result can be tested directly. Passed on to the other lookups, it yields an
				// empty name, start 0 and width 0.
				default:
					return -1;
			}
		}
		/// <summary>
		/// Zero-based character offset of each field within the record; each start is the previous
		/// start plus the previous width, e.g. field 2 starts at 1 + 7 = 8. tRecBuffer does not
		/// read this table and reaches the same offsets by adding widths, so a width change must be
		/// copied here by hand.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				// Offsets here count from 0, while GetField counts positions from 1.
				case 0:
					return 0;

				case 1:
					return 1;

				case 2:
					return 8;

				case 3:
					return 9;

				case 4:
					return 11;

				case 5:
					return 18;

				case 6:
					return 25;

				case 7:
					return 31;

				case 8:
					return 32;

				case 9:
					return 35;

				case 10:
					return 42;

				case 11:
					return 43;

				case 12:
					return 45;

				case 13:
					return 60;

				case 14:
					return 62;

				case 15:
					return 70;

				case 16:
					return 74;

				case 17:
					return 76;

				case 18:
					return 79;

				case 19:
					return 82;

				case 20:
					return 85;

				case 21:
					return 86;

				case 22:
					return 87;

				case 23:
					return 88;

				case 24:
					return 89;

				case 25:
					return 97;

				case 26:
					return 105;

				case 27:
					return 165;

				case 28:
					return 173;

				case 29:
					return 177;

				case 30:
					return 179;

				case 31:
					return 194;

				case 32:
					return 204;

				case 33:
					return 205;

				case 34:
					return 213;

				case 35:
					return 217;

				case 36:
					return 219;

				case 37:
					return 226;

				case 38:
					return 234;

				case 39:
					return 238;

				case 40:
					return 245;

				case 41:
					return 253;

				case 42:
					return 258;

				case 43:
					return 278;

				case 44:
					return 298;

				case 45:
					return 318;

				case 46:
					return 319;

				case 47:
					return 322;

				case 48:
					return 328;

				case 49:
					return 353;

				case 50:
					return 357;

				case 51:
					return 362;

				case 52:
					return 368;

				case 53:
					return 393;

				case 54:
					return 397;

				case 55:
					return 402;

				case 56:
					return 447;

				case 57:
					return 457;

				case 58:
					return 463;

				case 59:
					return 469;

				case 60:
					return 475;

				case 61:
					return 535;

				case 62:
					return 575;

				case 63:
					return 576;

				case 64:
					return 584;

				case 65:
					return 588;

				case 66:
					return 590;

				case 67:
					return 597;

				case 68:
					return 612;

				case 69:
					return 613;

				case 70:
					return 614;

				case 71:
					return 615;

				case 72:
					return 616;

				case 73:
					return 617;

				case 74:
					return 618;

				case 75:
					return 620;

				case 76:
					return 622;

				case 77:
					return 624;

				case 78:
					return 626;

				case 79:
					// The last field starts at 628 and is 1 wide, ending the record at 629, the
					// value of tFixedRecLen.
					return 628;
				// An unknown number reports offset 0, the same as field 0, so the caller has to
				// check the number first.
				default:
					return 0;
			}
		}
		/// <summary>
		/// Width in characters of each field, the same cap its property setter applies. The 80
		/// widths sum to 629. They set both the padding when building and the slice size when
		/// parsing.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 1;

				case 1:
					return 7;

				case 2:
					return 1;

				case 3:
					return 2;

				case 4:
					return 7;

				case 5:
					return 7;

				case 6:
					return 6;

				case 7:
					return 1;

				case 8:
					return 3;

				case 9:
					return 7;

				case 10:
					return 1;

				case 11:
					return 2;

				case 12:
					return 15;

				case 13:
					return 2;

				case 14:
					return 8;

				case 15:
					return 4;

				case 16:
					return 2;

				case 17:
					return 3;

				case 18:
					return 3;

				case 19:
					return 3;

				case 20:
					return 1;

				case 21:
					return 1;

				case 22:
					return 1;

				case 23:
					return 1;

				case 24:
					return 8;

				case 25:
					return 8;

				case 26:
					return 60;

				case 27:
					return 8;

				case 28:
					return 4;

				case 29:
					return 2;

				case 30:
					return 15;

				case 31:
					return 10;

				case 32:
					return 1;

				case 33:
					return 8;

				case 34:
					return 4;

				case 35:
					return 2;

				case 36:
					return 7;

				case 37:
					return 8;

				case 38:
					return 4;

				case 39:
					return 7;

				case 40:
					return 8;

				case 41:
					return 5;

				case 42:
					return 20;

				case 43:
					return 20;

				case 44:
					return 20;

				case 45:
					return 1;

				case 46:
					return 3;

				case 47:
					return 6;

				case 48:
					return 25;

				case 49:
					return 4;

				case 50:
					return 5;

				case 51:
					return 6;

				case 52:
					return 25;

				case 53:
					return 4;

				case 54:
					return 5;

				case 55:
					return 45;

				case 56:
					return 10;

				case 57:
					return 6;

				case 58:
					return 6;

				case 59:
					return 6;

				case 60:
					return 60;

				case 61:
					return 40;

				case 62:
					return 1;

				case 63:
					return 8;

				case 64:
					return 4;

				case 65:
					return 2;

				case 66:
					return 7;

				case 67:
					return 15;

				case 68:
					return 1;

				case 69:
					return 1;

				case 70:
					return 1;

				case 71:
					return 1;

				case 72:
					return 1;

				case 73:
					return 1;

				case 74:
					return 2;

				case 75:
					return 2;

				case 76:
					return 2;

				case 77:
					return 2;

				case 78:
					return 2;

				case 79:
					return 1;
				// Unknown numbers get width 0. A width of 0 passed to GetField takes the whole
				// rest of the record rather than nothing.
				default:
					return 0;
			}
		}
		/// <summary>
		/// Returns the stored property value by field number. The value is already truncated to its
		/// width, and padded too unless AutoTrimFields was on when it was set. Unknown numbers give
		/// "".
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.CODETYPE;

				case 1:
					return this.KeyCode;

				case 2:
					return this.Shift;

				case 3:
					return this.Division;

				case 4:
					return this.Officer1;

				case 5:
					return this.Officer2;

				case 6:
					return this.Post;

				case 7:
					return this.CurrentUnitStatus;

				case 8:
					return this.Jurisdiction;

				case 9:
					return this.Unit;

				case 10:
					return this.UnitType;

				case 11:
					return this.DutyCode;

				case 12:
					return this.ONCALLNUM;

				case 13:
					return this.OnCallSeq;

				case 14:
					return this.SinceorCheckedDate;

				case 15:
					return this.SinceorCheckedTime;

				case 16:
					return this.SinceorCheckedSec;

				case 17:
					return this.MINTOWARN;

				case 18:
					return this.Troop;

				case 19:
					return this.Barracks;

				case 20:
					return this.ShiftCode;

				case 21:
					return this.RadioModemYN;

				case 22:
					return this.UnassignOnClearYN;

				case 23:
					return this.PanicSounded;

				case 24:
					return this.PanicDate;

				case 25:
					return this.PanicTime;

				case 26:
					return this.Comments;

				case 27:
					return this.OnSceneDate;

				case 28:
					return this.OnSceneTime;

				case 29:
					return this.OnSceneSec;

				case 30:
					return this.Filler2;

				case 31:
					return this.StQryCorrelationId;

				case 32:
					return this.MobileConnectedYN;

				case 33:
					return this.CreatedDate;

				case 34:
					return this.CreatedTime;

				case 35:
					return this.CreatedSec;

				case 36:
					return this.CreatedID;

				case 37:
					return this.ModifiedDate;

				case 38:
					return this.ModifiedTime;

				case 39:
					return this.ModifiedID;

				case 40:
					return this.Odometer;

				case 41:
					return this.GasPumped;

				case 42:
					return this.Casenum;

				case 43:
					return this.Equipment1;

				case 44:
					return this.Equipment2;

				case 45:
					return this.AltLocationSetYN;

				case 46:
					return this.CurJurisdiction;

				case 47:
					return this.StreetNum;

				case 48:
					return this.StreetName;

				case 49:
					return this.StreetSuf;

				case 50:
					return this.StreetApt;

				case 51:
					return this.IStreetNum;

				case 52:
					return this.iStreetName;

				case 53:
					return this.iStreetSuf;

				case 54:
					return this.IStreetApt;

				case 55:
					return this.Location;

				case 56:
					return this.SiteNum;

				case 57:
					return this.District;

				case 58:
					return this.Zone;

				case 59:
					return this.SRA;

				case 60:
					return this.CurComments;

				case 61:
					return this.StQryHitDesc;

				case 62:
					return this.ChaseType;

				case 63:
					return this.LocCreateDate;

				case 64:
					return this.LocCreateTime;

				case 65:
					return this.LocCreateSec;

				case 66:
					return this.LocCreateID;

				case 67:
					return this.PreviousCallNum;

				case 68:
					return this.InfrontYN;

				case 69:
					return this.MobileInitYN;

				case 70:
					return this.InOutOfVehicleYN;

				case 71:
					return this.UnassignedPanicYN;

				case 72:
					return this.StQryHitCriticalYN;

				case 73:
					return this.UnassignedStQryYN;

				case 74:
					return this.SubDivision;

				case 75:
					return this.IStreetPreDir;

				case 76:
					return this.IStreetPostDir;

				case 77:
					return this.StreetPreDir;

				case 78:
					return this.StreetPostDir;

				case 79:
					return this.Filler;
				default:
					return "";
			}
		}
		/// <summary>
		/// Routes a value to the property for that field number, so the truncate, pad or trim rules
		/// apply exactly as when the property is set directly. For a valid number, a null value
		/// reaches the setter's Length check.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// There is no default case, so an unknown number changes nothing.
			switch (fieldNumber)
			{
				case 0:
					this.CODETYPE = fieldValue;
					break;

				case 1:
					this.KeyCode = fieldValue;
					break;

				case 2:
					this.Shift = fieldValue;
					break;

				case 3:
					this.Division = fieldValue;
					break;

				case 4:
					this.Officer1 = fieldValue;
					break;

				case 5:
					this.Officer2 = fieldValue;
					break;

				case 6:
					this.Post = fieldValue;
					break;

				case 7:
					this.CurrentUnitStatus = fieldValue;
					break;

				case 8:
					this.Jurisdiction = fieldValue;
					break;

				case 9:
					this.Unit = fieldValue;
					break;

				case 10:
					this.UnitType = fieldValue;
					break;

				case 11:
					this.DutyCode = fieldValue;
					break;

				case 12:
					this.ONCALLNUM = fieldValue;
					break;

				case 13:
					this.OnCallSeq = fieldValue;
					break;

				case 14:
					this.SinceorCheckedDate = fieldValue;
					break;

				case 15:
					this.SinceorCheckedTime = fieldValue;
					break;

				case 16:
					this.SinceorCheckedSec = fieldValue;
					break;

				case 17:
					this.MINTOWARN = fieldValue;
					break;

				case 18:
					this.Troop = fieldValue;
					break;

				case 19:
					this.Barracks = fieldValue;
					break;

				case 20:
					this.ShiftCode = fieldValue;
					break;

				case 21:
					this.RadioModemYN = fieldValue;
					break;

				case 22:
					this.UnassignOnClearYN = fieldValue;
					break;

				case 23:
					this.PanicSounded = fieldValue;
					break;

				case 24:
					this.PanicDate = fieldValue;
					break;

				case 25:
					this.PanicTime = fieldValue;
					break;

				case 26:
					this.Comments = fieldValue;
					break;

				case 27:
					this.OnSceneDate = fieldValue;
					break;

				case 28:
					this.OnSceneTime = fieldValue;
					break;

				case 29:
					this.OnSceneSec = fieldValue;
					break;

				case 30:
					this.Filler2 = fieldValue;
					break;

				case 31:
					this.StQryCorrelationId = fieldValue;
					break;

				case 32:
					this.MobileConnectedYN = fieldValue;
					break;

				case 33:
					this.CreatedDate = fieldValue;
					break;

				case 34:
					this.CreatedTime = fieldValue;
					break;

				case 35:
					this.CreatedSec = fieldValue;
					break;

				case 36:
					this.CreatedID = fieldValue;
					break;

				case 37:
					this.ModifiedDate = fieldValue;
					break;

				case 38:
					this.ModifiedTime = fieldValue;
					break;

				case 39:
					this.ModifiedID = fieldValue;
					break;

				case 40:
					this.Odometer = fieldValue;
					break;

				case 41:
					this.GasPumped = fieldValue;
					break;

				case 42:
					this.Casenum = fieldValue;
					break;

				case 43:
					this.Equipment1 = fieldValue;
					break;

				case 44:
					this.Equipment2 = fieldValue;
					break;

				case 45:
					this.AltLocationSetYN = fieldValue;
					break;

				case 46:
					this.CurJurisdiction = fieldValue;
					break;

				case 47:
					this.StreetNum = fieldValue;
					break;

				case 48:
					this.StreetName = fieldValue;
					break;

				case 49:
					this.StreetSuf = fieldValue;
					break;

				case 50:
					this.StreetApt = fieldValue;
					break;

				case 51:
					this.IStreetNum = fieldValue;
					break;

				case 52:
					this.iStreetName = fieldValue;
					break;

				case 53:
					this.iStreetSuf = fieldValue;
					break;

				case 54:
					this.IStreetApt = fieldValue;
					break;

				case 55:
					this.Location = fieldValue;
					break;

				case 56:
					this.SiteNum = fieldValue;
					break;

				case 57:
					this.District = fieldValue;
					break;

				case 58:
					this.Zone = fieldValue;
					break;

				case 59:
					this.SRA = fieldValue;
					break;

				case 60:
					this.CurComments = fieldValue;
					break;

				case 61:
					this.StQryHitDesc = fieldValue;
					break;

				case 62:
					this.ChaseType = fieldValue;
					break;

				case 63:
					this.LocCreateDate = fieldValue;
					break;

				case 64:
					this.LocCreateTime = fieldValue;
					break;

				case 65:
					this.LocCreateSec = fieldValue;
					break;

				case 66:
					this.LocCreateID = fieldValue;
					break;

				case 67:
					this.PreviousCallNum = fieldValue;
					break;

				case 68:
					this.InfrontYN = fieldValue;
					break;

				case 69:
					this.MobileInitYN = fieldValue;
					break;

				case 70:
					this.InOutOfVehicleYN = fieldValue;
					break;

				case 71:
					this.UnassignedPanicYN = fieldValue;
					break;

				case 72:
					this.StQryHitCriticalYN = fieldValue;
					break;

				case 73:
					this.UnassignedStQryYN = fieldValue;
					break;

				case 74:
					this.SubDivision = fieldValue;
					break;

				case 75:
					this.IStreetPreDir = fieldValue;
					break;

				case 76:
					this.IStreetPostDir = fieldValue;
					break;

				case 77:
					this.StreetPreDir = fieldValue;
					break;

				case 78:
					this.StreetPostDir = fieldValue;
					break;

				case 79:
					this.Filler = fieldValue;
					break;
			}
		}
		/// <summary>
		/// Sets every field through its setter from an empty string.
		/// </summary>
		public void tClearRec()
		{
			for (short fieldNumber = 0; fieldNumber <= (tFieldCount - 1); fieldNumber++)
			{
				// With AutoTrimFields off, each field becomes spaces of its width; with it on,
				// each field becomes "".
				tSetFieldValue(fieldNumber, string.Empty);
			}
		}
		/// <summary>
		/// Copies another record by reading its tRecBuffer text and parsing it into this instance.
		/// The copy's padding therefore follows this instance's AutoTrimFields, not the source's.
		/// On null input, a type with a different name, or any exception, every field is reset as
		/// by setting tRecBuffer to an empty string.
		/// </summary>
		public void tClone(object sourceRecObj)
		{

			try
			{
				if (sourceRecObj != null)
				{
					// Only the simple type name is compared; the namespace and assembly are not
					// checked.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// Reads the property through reflection using this instance's type, then
						// casts the result to string.
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						// A differently named type gives no fields to copy, so the record is
						// parsed from an empty buffer and every field is cleared.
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
				// Any failure while reading or parsing the source is swallowed and leaves a
				// cleared record.
				this.tRecBuffer = string.Empty;
			}
		}
        /// <summary>
        /// Applies the storage rule to values no longer than fieldLength. With trimming on, "  AB "
        /// becomes "AB"; with it off, "AB" for width 7 becomes "AB     ". fieldLength is used only
        /// in the padding branch.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // The flag is read at call time, which is why AutoTrimFields re-parses the record
            // after changing it.
            if (_autoTrimFields)
            {
                //Remove leading and trailing spaces
                return fieldValue.Trim();
            }
            else
            {
                // PadRight never shortens, and callers pass only values no longer than
                // fieldLength, so the result is exactly fieldLength long.
                return fieldValue.PadRight(fieldLength);
            }
        }
		/// <summary>
		/// Text being split by GetField; set by PrepGetField.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// Position of the next character for GetField, counted from 1. A value of -1 means the
		/// text is used up or a read failed, after which every GetField call returns "".
		/// </summary>
		private short _nextStartField;
		/// <summary>
		/// Text being built by AddToRecord; reset by PrepAddToRecord and finished by GetRecord.
		/// </summary>
		private string _recordToBuild;

		/// <summary>
		/// Must run before the first AddToRecord of each build.
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}
		/// <summary>
		/// Appends a field to the record being built. A positive fieldLength pads the field first;
		/// zero or a negative value appends it as given. tRecBuffer passes -1 because it pads
		/// beforehand.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			// Padding does not truncate, so a field longer than fieldLength would push every later
			// field out of place.
			if (fieldLength > 0)
			{
				_recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild += field;
			}
		}
		/// <summary>
		/// Must run before the first GetField of each parse, so a new record is read from its
		/// start.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			// A positive value marks a live position, which the check in GetField relies on.
			// GetField subtracts one before slicing.
			_nextStartField = 1; // Begin at 1
			_recordToSplit = entireRecord;
		}
		/// <summary>
		/// Returns the next field of the text set by PrepGetField and advances the position. A
		/// positive fieldLength takes exactly that many characters; zero or less takes the rest.
		/// Example on a 629-character record: position 1 with width 1 gives character 0 and moves
		/// to 2, then width 7 gives characters 1 to 7 and moves to 9.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string field = string.Empty;
			try
			{
				// Once the position is -1, this test fails and the method returns "" without
				// touching the text.
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Substring throws when fewer than fieldLength characters remain or the
						// text is null, and the catch turns either case into "" for this field and
						// every later one. For the text "ABCDE", field 0 reads "A", then field 1
						// (width 7) fails, so the partial "BCDE" is dropped.
						field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);

						_nextStartField += fieldLength;
						// After the last field of a 629-character record the position is 630, past
						// the length, so the text is marked used up. Any characters beyond 629 in
						// a longer record are ignored.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// Takes everything from the position to the end and marks the text used
						// up.
						field = _recordToSplit.Substring(_nextStartField - 1);

						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// Stops all further reads for this parse.
				_nextStartField = -1;
				return string.Empty;
			}
			return field;
		}
		/// <summary>
		/// Returns the built text, padded with spaces to at least smallestLength. Longer text is
		/// returned whole, not cut.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string returnRecord = string.Empty;
			// With the 629 passed by tRecBuffer, a 600-character build gains 29 trailing spaces.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
                    // Padding makes the string exactly smallestLength long, so the Substring keeps
                    // all of it.
                    returnRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					returnRecord = _recordToBuild;
				}
			}
			else
			{
                // Text at or above the minimum length is returned unchanged.
                returnRecord = _recordToBuild;
			}
			return returnRecord;
		}
	}
}
