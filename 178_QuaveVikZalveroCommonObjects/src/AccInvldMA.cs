/*
 * Maps a flat text record to and from 84 string properties: 83 fixed-width fields that fill
 * character positions 0 to 1367, followed by a VarPortion tail of any length. Reading tRecBuffer
 * pads each fixed field to its tFieldLength width and joins the fields in field-number order
 * through PrepAddToRecord, AddToRecord and GetRecord. Assigning tRecBuffer walks the same order
 * with a one-based cursor through PrepGetField and GetField, and passes each slice to the matching
 * property setter through tSetFieldValue. The setters cut values that are too long and otherwise
 * pad or trim them according to AutoTrimFields. The name, start, length and value switch tables
 * must therefore stay aligned with each other and with the property widths.
 */
using System;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Marked serializable, so every private field below is part of the serialized form, including
	/// the scratch buffers and cursor used while building or splitting a record.
	/// </summary>
	[Serializable]
	public class AccInvldMA : IZalveroCommonObject, IDisposable
	{
		/// <summary>
		/// Set by Dispose and read only inside Dispose(bool), so every other member keeps working
		/// after disposal.
		/// </summary>
		private bool _disposed = false;

		/// <summary>
		/// When true, setters store short values trimmed at both ends instead of padded to their
		/// width. It is changed through AutoTrimFields, which also re-stores the existing values.
		/// </summary>
		private bool _autoTrimFields = false;

		/// <summary>
		/// Text being split by the tRecBuffer setter; PrepGetField assigns it and GetField slices
		/// it.
		/// </summary>
		private string _recordToSplit = string.Empty;

		/// <summary>
		/// One-based position in _recordToSplit of the next unread character. PrepGetField resets
		/// it to 1 and GetField advances it by each width. GetField sets it to -1 once the text is
		/// used up or a slice fails, and every later GetField then returns an empty string.
		/// </summary>
		private short _nextStartField = 0;

		/// <summary>
		/// Accumulator for the tRecBuffer getter: PrepAddToRecord empties it, AddToRecord appends
		/// to it and GetRecord returns it.
		/// </summary>
		private string _recordToBuild = string.Empty;

		/// <summary>
		/// Total width of fields 0 to 82, which is also VarPortion's start offset in
		/// tFieldStartPosition. GetRecord pads a shorter build up to this length.
		/// </summary>
		private short _fixedRecordLength = 1368;

		/// <summary>
		/// Number of entries in each switch table below, covering indices 0 to 83. The build and
		/// split loops stop at tFieldCount - 1.
		/// </summary>
		private int _fieldCount = 84;

		/// <summary>
		/// Each backing field holds the value exactly as its property setter stored it: never
		/// longer than the field width, padded with spaces when AutoTrimFields is off and trimmed
		/// when it is on.
		/// </summary>
		private string _accidentNum = string.Empty;

		private string _personNum = string.Empty;

		private string _ownerRecord = string.Empty;

		private string _accidentDate = string.Empty;

		private string _involvedType = string.Empty;

		private string _vehNum = string.Empty;

		private string _lastName = string.Empty;

		private string _firstName = string.Empty;

		private string _middleName = string.Empty;

		private string _nameQual = string.Empty;

		private string _streetNum = string.Empty;

		private string _streetName = string.Empty;

		private string _streetSuf = string.Empty;

		private string _streetApt = string.Empty;

		private string _jur = string.Empty;

		private string _city = string.Empty;

		private string _state = string.Empty;

		private string _zip = string.Empty;

		private string _sSN = string.Empty;

		private string _dOB = string.Empty;

		private string _age = string.Empty;

		private string _sex = string.Empty;

		private string _injuredYNFatal = string.Empty;

		private string _homeTel = string.Empty;

		private string _workTel = string.Empty;

		private string _licenseState = string.Empty;

		private string _licenseNum = string.Empty;

		private string _class = string.Empty;

		private string _insuranceCo = string.Empty;

		private string _policyNum = string.Empty;

		private string _citation1 = string.Empty;

		private string _citation2 = string.Empty;

		private string _ownerInfoYNS = string.Empty;

		private string _injuryStringLen = string.Empty;

		private string _dispatchCarNum = string.Empty;

		private string _eyes = string.Empty;

		private string _streetPreDir = string.Empty;

		private string _streetPostDir = string.Empty;

		private string _fixedFiller = string.Empty;

		private string _ejected = string.Empty;

		private string _injurySeverity = string.Empty;

		private string _personInjured1 = string.Empty;

		private string _personInjured2 = string.Empty;

		private string _restraint1 = string.Empty;

		private string _restraint2 = string.Empty;

		private string _takenToCode = string.Empty;

		private string _takenToDesc = string.Empty;

		private string _takenByCode = string.Empty;

		private string _takeByDesc = string.Empty;

		private string _ambulance = string.Empty;

		private string _year = string.Empty;

		private string _make = string.Empty;

		private string _style = string.Empty;

		private string _model = string.Empty;

		private string _color1 = string.Empty;

		private string _color2 = string.Empty;

		private string _vIN = string.Empty;

		private string _regState = string.Empty;

		private string _regNum = string.Empty;

		private string _plateType = string.Empty;

		private string _regExpDate = string.Empty;

		private string _towedToCode = string.Empty;

		private string _towedToDesc = string.Empty;

		private string _towedByCode = string.Empty;

		private string _towedByDesc = string.Empty;

		private string _damAge = string.Empty;

		private string _damAgeEst = string.Empty;

		private string _direction = string.Empty;

		private string _fire = string.Empty;

		private string _parked = string.Empty;

		private string _vehPriorAction1 = string.Empty;

		private string _vehPriorAction2 = string.Empty;

		private string _vehPriorAction3 = string.Empty;

		private string _vehPriorAction4 = string.Empty;

		private string _vehPriorAction5 = string.Empty;

		private string _violation1 = string.Empty;

		private string _violation2 = string.Empty;

		private string _violation3 = string.Empty;

		private string _violation4 = string.Empty;

		private string _violation5 = string.Empty;

		private string _onDrugsOrMeds = string.Empty;

		private string _medConditions = string.Empty;

		/// <summary>
		/// Last fixed field, 659 characters wide, running from offset 709 to 1367.
		/// </summary>
		private string _filler = string.Empty;

		/// <summary>
		/// Tail after the fixed part, with no width limit and no padding or trimming.
		/// </summary>
		private string _varPortion = string.Empty;

		/// <summary>
		/// Changing the mode rewrites every stored value so that all of them follow the new mode,
		/// not just later assignments.
		/// </summary>
		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;
				// Serializes the current values with the getter and feeds the text back through
				// the setter, so each field passes its property setter again under the new flag.
				// For example, turning the flag on turns LastName 'SMITH' plus 15 spaces into
				// 'SMITH'. Trim also removes leading spaces, so a StreetNum of ' 12   ' becomes
				// '12' and later renders left-aligned as '12    '. The flag is assigned first so
				// that the round trip uses the new mode.
				tRecBuffer = tRecBuffer;
			}
		}

		/// <summary>
		/// Exposed so callers can iterate fields by number with tFieldName, tFieldLength and
		/// tGetFieldValue.
		/// </summary>
		public int tFieldCount => _fieldCount;

		public short tFixedRecLen => _fixedRecordLength;

		/// <summary>
		/// Full record text. Reading rebuilds it from the current values, and writing replaces
		/// every field from the given text, fixed fields and tail alike.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				_ = string.Empty;
				// Empties the shared build buffer so text from an earlier read is not carried into
				// this one.
				PrepAddToRecord();
				// Walks field numbers 0 to 83 in order. Output positions come from this order and
				// the widths alone; tFieldStartPosition is not consulted.
				for (short num = 0; num <= tFieldCount - 1; num = (short)(num + 1))
				{
					// Fixed fields are padded here to their full width, so values stored trimmed
					// still fill their slot. Each stored fixed value is no longer than its width,
					// so PadRight keeps every slot boundary in place.
					if (tFieldName(num) != "VarPortion")
					{
						// The value is already padded, so a width of -1 tells AddToRecord to
						// append it unchanged.
						AddToRecord(tGetFieldValue(num).PadRight(tFieldLength(num)), -1);
						continue;
					}
					// VarPortion is recognized by name and appended without padding. A null tail
					// appends nothing, because string concatenation treats null as empty.
					if (tFieldName(num) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(num), -1);
						continue;
					}
					break;
				}
				// With all 83 fixed slots filled, the build is at least 1368 characters long, so
				// the result is 1368 plus the tail length. For example, a 5-character VarPortion
				// gives 1373.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Loads the text and sets the cursor to position 1 before any slicing.
				PrepGetField(value);
				// Fields are taken in the same order and widths as the getter writes them, each
				// through its property setter, so truncation and the trim mode also apply to
				// parsed values.
				for (short num = 0; num <= tFieldCount - 1; num = (short)(num + 1))
				{
					if (tFieldName(num) != "VarPortion")
					{
						// A field the text does not fully cover comes back empty. With a
						// 1300-character record, Filler needs characters up to 1368, so it is set
						// to empty, which its setter pads to 659 spaces unless AutoTrimFields is
						// on.
						tSetFieldValue(num, GetField(tFieldLength(num)));
						continue;
					}
					if (tFieldName(num) == "VarPortion")
					{
						// GetField(-1) takes everything from the cursor to the end. A record of
						// exactly 1368 characters leaves the cursor at -1, so VarPortion becomes
						// empty, while a 1375-character record gives a 7-character tail.
						tSetFieldValue(num, GetField(-1));
						continue;
					}
					break;
				}
			}
		}

		/// <summary>
		/// Each fixed-field property follows this pattern with its own width, which must equal the
		/// tFieldLength entry for its number (here 20, field 0). A longer value is cut to its first
		/// 20 characters without trimming, even when AutoTrimFields is on; a shorter one goes to
		/// GetAutoTrimmedField. Assigning null throws at value.Length.
		/// </summary>
		public string AccidentNum
		{
			get
			{
				return _accidentNum;
			}
			set
			{
				// For example, a 23-character value keeps characters 0 to 19, while 'A-1' becomes
				// 'A-1' plus 17 spaces, or just 'A-1' in trim mode.
				if (value.Length > 20)
				{
					_accidentNum = value.Substring(0, 20);
				}
				else
				{
					_accidentNum = GetAutoTrimmedField(value, 20);
				}
			}
		}

		/// <summary>
		/// Width 3 at offset 20, so '1234' is stored as '123'.
		/// </summary>
		public string PersonNum
		{
			get
			{
				return _personNum;
			}
			set
			{
				if (value.Length > 3)
				{
					_personNum = value.Substring(0, 3);
				}
				else
				{
					_personNum = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// Single-character field: longer input keeps only its first character, so 'YES' is stored
		/// as 'Y'.
		/// </summary>
		public string OwnerRecord
		{
			get
			{
				return _ownerRecord;
			}
			set
			{
				if (value.Length > 1)
				{
					_ownerRecord = value.Substring(0, 1);
				}
				else
				{
					_ownerRecord = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Held as 8 characters of text, with no date parsing or validation.
		/// </summary>
		public string AccidentDate
		{
			get
			{
				return _accidentDate;
			}
			set
			{
				if (value.Length > 8)
				{
					_accidentDate = value.Substring(0, 8);
				}
				else
				{
					_accidentDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string InvolvedType
		{
			get
			{
				return _involvedType;
			}
			set
			{
				if (value.Length > 1)
				{
					_involvedType = value.Substring(0, 1);
				}
				else
				{
					_involvedType = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string VehNum
		{
			get
			{
				return _vehNum;
			}
			set
			{
				if (value.Length > 2)
				{
					_vehNum = value.Substring(0, 2);
				}
				else
				{
					_vehNum = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string LastName
		{
			get
			{
				return _lastName;
			}
			set
			{
				if (value.Length > 20)
				{
					_lastName = value.Substring(0, 20);
				}
				else
				{
					_lastName = GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string FirstName
		{
			get
			{
				return _firstName;
			}
			set
			{
				if (value.Length > 14)
				{
					_firstName = value.Substring(0, 14);
				}
				else
				{
					_firstName = GetAutoTrimmedField(value, 14);
				}
			}
		}

		public string MiddleName
		{
			get
			{
				return _middleName;
			}
			set
			{
				if (value.Length > 14)
				{
					_middleName = value.Substring(0, 14);
				}
				else
				{
					_middleName = GetAutoTrimmedField(value, 14);
				}
			}
		}

		public string NameQual
		{
			get
			{
				return _nameQual;
			}
			set
			{
				if (value.Length > 5)
				{
					_nameQual = value.Substring(0, 5);
				}
				else
				{
					_nameQual = GetAutoTrimmedField(value, 5);
				}
			}
		}

		public string StreetNum
		{
			get
			{
				return _streetNum;
			}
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
			get
			{
				return _streetName;
			}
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
			get
			{
				return _streetSuf;
			}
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
			get
			{
				return _streetApt;
			}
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

		public string Jur
		{
			get
			{
				return _jur;
			}
			set
			{
				if (value.Length > 3)
				{
					_jur = value.Substring(0, 3);
				}
				else
				{
					_jur = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string City
		{
			get
			{
				return _city;
			}
			set
			{
				if (value.Length > 25)
				{
					_city = value.Substring(0, 25);
				}
				else
				{
					_city = GetAutoTrimmedField(value, 25);
				}
			}
		}

		public string State
		{
			get
			{
				return _state;
			}
			set
			{
				if (value.Length > 2)
				{
					_state = value.Substring(0, 2);
				}
				else
				{
					_state = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string Zip
		{
			get
			{
				return _zip;
			}
			set
			{
				if (value.Length > 10)
				{
					_zip = value.Substring(0, 10);
				}
				else
				{
					_zip = GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string SSN
		{
			get
			{
				return _sSN;
			}
			set
			{
				if (value.Length > 11)
				{
					_sSN = value.Substring(0, 11);
				}
				else
				{
					_sSN = GetAutoTrimmedField(value, 11);
				}
			}
		}

		/// <summary>
		/// Width 8 text at offset 179, not parsed as a date.
		/// </summary>
		public string DOB
		{
			get
			{
				return _dOB;
			}
			set
			{
				if (value.Length > 8)
				{
					_dOB = value.Substring(0, 8);
				}
				else
				{
					_dOB = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string Age
		{
			get
			{
				return _age;
			}
			set
			{
				if (value.Length > 4)
				{
					_age = value.Substring(0, 4);
				}
				else
				{
					_age = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string Sex
		{
			get
			{
				return _sex;
			}
			set
			{
				if (value.Length > 1)
				{
					_sex = value.Substring(0, 1);
				}
				else
				{
					_sex = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string InjuredYNFatal
		{
			get
			{
				return _injuredYNFatal;
			}
			set
			{
				if (value.Length > 1)
				{
					_injuredYNFatal = value.Substring(0, 1);
				}
				else
				{
					_injuredYNFatal = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string HomeTel
		{
			get
			{
				return _homeTel;
			}
			set
			{
				if (value.Length > 14)
				{
					_homeTel = value.Substring(0, 14);
				}
				else
				{
					_homeTel = GetAutoTrimmedField(value, 14);
				}
			}
		}

		public string WorkTel
		{
			get
			{
				return _workTel;
			}
			set
			{
				if (value.Length > 14)
				{
					_workTel = value.Substring(0, 14);
				}
				else
				{
					_workTel = GetAutoTrimmedField(value, 14);
				}
			}
		}

		public string LicenseState
		{
			get
			{
				return _licenseState;
			}
			set
			{
				if (value.Length > 2)
				{
					_licenseState = value.Substring(0, 2);
				}
				else
				{
					_licenseState = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string LicenseNum
		{
			get
			{
				return _licenseNum;
			}
			set
			{
				if (value.Length > 30)
				{
					_licenseNum = value.Substring(0, 30);
				}
				else
				{
					_licenseNum = GetAutoTrimmedField(value, 30);
				}
			}
		}

		public string Class
		{
			get
			{
				return _class;
			}
			set
			{
				if (value.Length > 20)
				{
					_class = value.Substring(0, 20);
				}
				else
				{
					_class = GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string InsuranceCo
		{
			get
			{
				return _insuranceCo;
			}
			set
			{
				if (value.Length > 25)
				{
					_insuranceCo = value.Substring(0, 25);
				}
				else
				{
					_insuranceCo = GetAutoTrimmedField(value, 25);
				}
			}
		}

		public string PolicyNum
		{
			get
			{
				return _policyNum;
			}
			set
			{
				if (value.Length > 20)
				{
					_policyNum = value.Substring(0, 20);
				}
				else
				{
					_policyNum = GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string Citation1
		{
			get
			{
				return _citation1;
			}
			set
			{
				if (value.Length > 20)
				{
					_citation1 = value.Substring(0, 20);
				}
				else
				{
					_citation1 = GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string Citation2
		{
			get
			{
				return _citation2;
			}
			set
			{
				if (value.Length > 20)
				{
					_citation2 = value.Substring(0, 20);
				}
				else
				{
					_citation2 = GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string OwnerInfoYNS
		{
			get
			{
				return _ownerInfoYNS;
			}
			set
			{
				if (value.Length > 1)
				{
					_ownerInfoYNS = value.Substring(0, 1);
				}
				else
				{
					_ownerInfoYNS = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Held as 3 characters of text. Nothing in this class reads it as a number or uses it to
		/// size VarPortion.
		/// </summary>
		public string InjuryStringLen
		{
			get
			{
				return _injuryStringLen;
			}
			set
			{
				if (value.Length > 3)
				{
					_injuryStringLen = value.Substring(0, 3);
				}
				else
				{
					_injuryStringLen = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string DispatchCarNum
		{
			get
			{
				return _dispatchCarNum;
			}
			set
			{
				if (value.Length > 2)
				{
					_dispatchCarNum = value.Substring(0, 2);
				}
				else
				{
					_dispatchCarNum = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string Eyes
		{
			get
			{
				return _eyes;
			}
			set
			{
				if (value.Length > 3)
				{
					_eyes = value.Substring(0, 3);
				}
				else
				{
					_eyes = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string StreetPreDir
		{
			get
			{
				return _streetPreDir;
			}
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
			get
			{
				return _streetPostDir;
			}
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
		/// Carried like any other field: text stored here is written to positions 371 to 377.
		/// </summary>
		public string FixedFiller
		{
			get
			{
				return _fixedFiller;
			}
			set
			{
				if (value.Length > 7)
				{
					_fixedFiller = value.Substring(0, 7);
				}
				else
				{
					_fixedFiller = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string Ejected
		{
			get
			{
				return _ejected;
			}
			set
			{
				if (value.Length > 1)
				{
					_ejected = value.Substring(0, 1);
				}
				else
				{
					_ejected = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string InjurySeverity
		{
			get
			{
				return _injurySeverity;
			}
			set
			{
				if (value.Length > 2)
				{
					_injurySeverity = value.Substring(0, 2);
				}
				else
				{
					_injurySeverity = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string PersonInjured1
		{
			get
			{
				return _personInjured1;
			}
			set
			{
				if (value.Length > 2)
				{
					_personInjured1 = value.Substring(0, 2);
				}
				else
				{
					_personInjured1 = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string PersonInjured2
		{
			get
			{
				return _personInjured2;
			}
			set
			{
				if (value.Length > 2)
				{
					_personInjured2 = value.Substring(0, 2);
				}
				else
				{
					_personInjured2 = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string Restraint1
		{
			get
			{
				return _restraint1;
			}
			set
			{
				if (value.Length > 2)
				{
					_restraint1 = value.Substring(0, 2);
				}
				else
				{
					_restraint1 = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string Restraint2
		{
			get
			{
				return _restraint2;
			}
			set
			{
				if (value.Length > 2)
				{
					_restraint2 = value.Substring(0, 2);
				}
				else
				{
					_restraint2 = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string TakenToCode
		{
			get
			{
				return _takenToCode;
			}
			set
			{
				if (value.Length > 5)
				{
					_takenToCode = value.Substring(0, 5);
				}
				else
				{
					_takenToCode = GetAutoTrimmedField(value, 5);
				}
			}
		}

		public string TakenToDesc
		{
			get
			{
				return _takenToDesc;
			}
			set
			{
				if (value.Length > 30)
				{
					_takenToDesc = value.Substring(0, 30);
				}
				else
				{
					_takenToDesc = GetAutoTrimmedField(value, 30);
				}
			}
		}

		public string TakenByCode
		{
			get
			{
				return _takenByCode;
			}
			set
			{
				if (value.Length > 5)
				{
					_takenByCode = value.Substring(0, 5);
				}
				else
				{
					_takenByCode = GetAutoTrimmedField(value, 5);
				}
			}
		}

		public string TakeByDesc
		{
			get
			{
				return _takeByDesc;
			}
			set
			{
				if (value.Length > 30)
				{
					_takeByDesc = value.Substring(0, 30);
				}
				else
				{
					_takeByDesc = GetAutoTrimmedField(value, 30);
				}
			}
		}

		public string Ambulance
		{
			get
			{
				return _ambulance;
			}
			set
			{
				if (value.Length > 1)
				{
					_ambulance = value.Substring(0, 1);
				}
				else
				{
					_ambulance = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Width 4 text at offset 460, with no numeric check.
		/// </summary>
		public string Year
		{
			get
			{
				return _year;
			}
			set
			{
				if (value.Length > 4)
				{
					_year = value.Substring(0, 4);
				}
				else
				{
					_year = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string Make
		{
			get
			{
				return _make;
			}
			set
			{
				if (value.Length > 4)
				{
					_make = value.Substring(0, 4);
				}
				else
				{
					_make = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string Style
		{
			get
			{
				return _style;
			}
			set
			{
				if (value.Length > 2)
				{
					_style = value.Substring(0, 2);
				}
				else
				{
					_style = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string Model
		{
			get
			{
				return _model;
			}
			set
			{
				if (value.Length > 30)
				{
					_model = value.Substring(0, 30);
				}
				else
				{
					_model = GetAutoTrimmedField(value, 30);
				}
			}
		}

		public string Color1
		{
			get
			{
				return _color1;
			}
			set
			{
				if (value.Length > 3)
				{
					_color1 = value.Substring(0, 3);
				}
				else
				{
					_color1 = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string Color2
		{
			get
			{
				return _color2;
			}
			set
			{
				if (value.Length > 3)
				{
					_color2 = value.Substring(0, 3);
				}
				else
				{
					_color2 = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// Width 17 at offset 506; nothing beyond the length is checked.
		/// </summary>
		public string VIN
		{
			get
			{
				return _vIN;
			}
			set
			{
				if (value.Length > 17)
				{
					_vIN = value.Substring(0, 17);
				}
				else
				{
					_vIN = GetAutoTrimmedField(value, 17);
				}
			}
		}

		public string RegState
		{
			get
			{
				return _regState;
			}
			set
			{
				if (value.Length > 2)
				{
					_regState = value.Substring(0, 2);
				}
				else
				{
					_regState = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string RegNum
		{
			get
			{
				return _regNum;
			}
			set
			{
				if (value.Length > 12)
				{
					_regNum = value.Substring(0, 12);
				}
				else
				{
					_regNum = GetAutoTrimmedField(value, 12);
				}
			}
		}

		public string PlateType
		{
			get
			{
				return _plateType;
			}
			set
			{
				if (value.Length > 10)
				{
					_plateType = value.Substring(0, 10);
				}
				else
				{
					_plateType = GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string RegExpDate
		{
			get
			{
				return _regExpDate;
			}
			set
			{
				if (value.Length > 8)
				{
					_regExpDate = value.Substring(0, 8);
				}
				else
				{
					_regExpDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string TowedToCode
		{
			get
			{
				return _towedToCode;
			}
			set
			{
				if (value.Length > 5)
				{
					_towedToCode = value.Substring(0, 5);
				}
				else
				{
					_towedToCode = GetAutoTrimmedField(value, 5);
				}
			}
		}

		public string TowedToDesc
		{
			get
			{
				return _towedToDesc;
			}
			set
			{
				if (value.Length > 30)
				{
					_towedToDesc = value.Substring(0, 30);
				}
				else
				{
					_towedToDesc = GetAutoTrimmedField(value, 30);
				}
			}
		}

		public string TowedByCode
		{
			get
			{
				return _towedByCode;
			}
			set
			{
				if (value.Length > 5)
				{
					_towedByCode = value.Substring(0, 5);
				}
				else
				{
					_towedByCode = GetAutoTrimmedField(value, 5);
				}
			}
		}

		public string TowedByDesc
		{
			get
			{
				return _towedByDesc;
			}
			set
			{
				if (value.Length > 30)
				{
					_towedByDesc = value.Substring(0, 30);
				}
				else
				{
					_towedByDesc = GetAutoTrimmedField(value, 30);
				}
			}
		}

		public string DamAge
		{
			get
			{
				return _damAge;
			}
			set
			{
				if (value.Length > 50)
				{
					_damAge = value.Substring(0, 50);
				}
				else
				{
					_damAge = GetAutoTrimmedField(value, 50);
				}
			}
		}

		public string DamAgeEst
		{
			get
			{
				return _damAgeEst;
			}
			set
			{
				if (value.Length > 9)
				{
					_damAgeEst = value.Substring(0, 9);
				}
				else
				{
					_damAgeEst = GetAutoTrimmedField(value, 9);
				}
			}
		}

		public string Direction
		{
			get
			{
				return _direction;
			}
			set
			{
				if (value.Length > 1)
				{
					_direction = value.Substring(0, 1);
				}
				else
				{
					_direction = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Fire
		{
			get
			{
				return _fire;
			}
			set
			{
				if (value.Length > 1)
				{
					_fire = value.Substring(0, 1);
				}
				else
				{
					_fire = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Parked
		{
			get
			{
				return _parked;
			}
			set
			{
				if (value.Length > 1)
				{
					_parked = value.Substring(0, 1);
				}
				else
				{
					_parked = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// VehPriorAction1 to VehPriorAction5 are five consecutive 2-character slots, fields 70 to
		/// 74, starting at offsets 687 to 695.
		/// </summary>
		public string VehPriorAction1
		{
			get
			{
				return _vehPriorAction1;
			}
			set
			{
				if (value.Length > 2)
				{
					_vehPriorAction1 = value.Substring(0, 2);
				}
				else
				{
					_vehPriorAction1 = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string VehPriorAction2
		{
			get
			{
				return _vehPriorAction2;
			}
			set
			{
				if (value.Length > 2)
				{
					_vehPriorAction2 = value.Substring(0, 2);
				}
				else
				{
					_vehPriorAction2 = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string VehPriorAction3
		{
			get
			{
				return _vehPriorAction3;
			}
			set
			{
				if (value.Length > 2)
				{
					_vehPriorAction3 = value.Substring(0, 2);
				}
				else
				{
					_vehPriorAction3 = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string VehPriorAction4
		{
			get
			{
				return _vehPriorAction4;
			}
			set
			{
				if (value.Length > 2)
				{
					_vehPriorAction4 = value.Substring(0, 2);
				}
				else
				{
					_vehPriorAction4 = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string VehPriorAction5
		{
			get
			{
				return _vehPriorAction5;
			}
			set
			{
				if (value.Length > 2)
				{
					_vehPriorAction5 = value.Substring(0, 2);
				}
				else
				{
					_vehPriorAction5 = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Violation1 to Violation5 are fields 75 to 79, five 2-character slots starting at offsets
		/// 697 to 705.
		/// </summary>
		public string Violation1
		{
			get
			{
				return _violation1;
			}
			set
			{
				if (value.Length > 2)
				{
					_violation1 = value.Substring(0, 2);
				}
				else
				{
					_violation1 = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string Violation2
		{
			get
			{
				return _violation2;
			}
			set
			{
				if (value.Length > 2)
				{
					_violation2 = value.Substring(0, 2);
				}
				else
				{
					_violation2 = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string Violation3
		{
			get
			{
				return _violation3;
			}
			set
			{
				if (value.Length > 2)
				{
					_violation3 = value.Substring(0, 2);
				}
				else
				{
					_violation3 = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string Violation4
		{
			get
			{
				return _violation4;
			}
			set
			{
				if (value.Length > 2)
				{
					_violation4 = value.Substring(0, 2);
				}
				else
				{
					_violation4 = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string Violation5
		{
			get
			{
				return _violation5;
			}
			set
			{
				if (value.Length > 2)
				{
					_violation5 = value.Substring(0, 2);
				}
				else
				{
					_violation5 = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string OnDrugsOrMeds
		{
			get
			{
				return _onDrugsOrMeds;
			}
			set
			{
				if (value.Length > 1)
				{
					_onDrugsOrMeds = value.Substring(0, 1);
				}
				else
				{
					_onDrugsOrMeds = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string MedConditions
		{
			get
			{
				return _medConditions;
			}
			set
			{
				if (value.Length > 1)
				{
					_medConditions = value.Substring(0, 1);
				}
				else
				{
					_medConditions = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Largest fixed field: its 659 characters from offset 709 end exactly at 1368, the fixed
		/// record length. Changing any width above therefore means changing the start table, this
		/// width and _fixedRecordLength together.
		/// </summary>
		public string Filler
		{
			get
			{
				return _filler;
			}
			set
			{
				if (value.Length > 659)
				{
					_filler = value.Substring(0, 659);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 659);
				}
			}
		}

		/// <summary>
		/// Stored exactly as given, whatever AutoTrimFields says: no cut, no padding and no trim,
		/// and null is accepted.
		/// </summary>
		public string VarPortion
		{
			get
			{
				return _varPortion;
			}
			set
			{
				_varPortion = value;
			}
		}

		/// <summary>
		/// Leaves all fields empty and trim mode off, so reading tRecBuffer on a new instance
		/// yields 1368 spaces and no tail.
		/// </summary>
		public AccInvldMA()
		{
		}

		/// <summary>
		/// Marks the instance disposed and suppresses finalization. No resources are released and
		/// the object stays usable.
		/// </summary>
		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// A second call finds _disposed already set and does nothing.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		/// <summary>
		/// Maps a field number to its property name. tRecBuffer compares these names to pick out
		/// VarPortion, so renaming entry 83 would change how both loops treat the tail.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
			case 0:
				return "AccidentNum";
			case 1:
				return "PersonNum";
			case 2:
				return "OwnerRecord";
			case 3:
				return "AccidentDate";
			case 4:
				return "InvolvedType";
			case 5:
				return "VehNum";
			case 6:
				return "LastName";
			case 7:
				return "FirstName";
			case 8:
				return "MiddleName";
			case 9:
				return "NameQual";
			case 10:
				return "StreetNum";
			case 11:
				return "StreetName";
			case 12:
				return "StreetSuf";
			case 13:
				return "StreetApt";
			case 14:
				return "Jur";
			case 15:
				return "City";
			case 16:
				return "State";
			case 17:
				return "Zip";
			case 18:
				return "SSN";
			case 19:
				return "DOB";
			case 20:
				return "Age";
			case 21:
				return "Sex";
			case 22:
				return "InjuredYNFatal";
			case 23:
				return "HomeTel";
			case 24:
				return "WorkTel";
			case 25:
				return "LicenseState";
			case 26:
				return "LicenseNum";
			case 27:
				return "Class";
			case 28:
				return "InsuranceCo";
			case 29:
				return "PolicyNum";
			case 30:
				return "Citation1";
			case 31:
				return "Citation2";
			case 32:
				return "OwnerInfoYNS";
			case 33:
				return "InjuryStringLen";
			case 34:
				return "DispatchCarNum";
			case 35:
				return "Eyes";
			case 36:
				return "StreetPreDir";
			case 37:
				return "StreetPostDir";
			case 38:
				return "FixedFiller";
			case 39:
				return "Ejected";
			case 40:
				return "InjurySeverity";
			case 41:
				return "PersonInjured1";
			case 42:
				return "PersonInjured2";
			case 43:
				return "Restraint1";
			case 44:
				return "Restraint2";
			case 45:
				return "TakenToCode";
			case 46:
				return "TakenToDesc";
			case 47:
				return "TakenByCode";
			case 48:
				return "TakeByDesc";
			case 49:
				return "Ambulance";
			case 50:
				return "Year";
			case 51:
				return "Make";
			case 52:
				return "Style";
			case 53:
				return "Model";
			case 54:
				return "Color1";
			case 55:
				return "Color2";
			case 56:
				return "VIN";
			case 57:
				return "RegState";
			case 58:
				return "RegNum";
			case 59:
				return "PlateType";
			case 60:
				return "RegExpDate";
			case 61:
				return "TowedToCode";
			case 62:
				return "TowedToDesc";
			case 63:
				return "TowedByCode";
			case 64:
				return "TowedByDesc";
			case 65:
				return "DamAge";
			case 66:
				return "DamAgeEst";
			case 67:
				return "Direction";
			case 68:
				return "Fire";
			case 69:
				return "Parked";
			case 70:
				return "VehPriorAction1";
			case 71:
				return "VehPriorAction2";
			case 72:
				return "VehPriorAction3";
			case 73:
				return "VehPriorAction4";
			case 74:
				return "VehPriorAction5";
			case 75:
				return "Violation1";
			case 76:
				return "Violation2";
			case 77:
				return "Violation3";
			case 78:
				return "Violation4";
			case 79:
				return "Violation5";
			case 80:
				return "OnDrugsOrMeds";
			case 81:
				return "MedConditions";
			case 82:
				return "Filler";
			case 83:
				return "VarPortion";
			// Any number outside 0 to 83 gives an empty name.
			default:
				return string.Empty;
			}
		}

		/// <summary>
		/// Inverse of tFieldName. Matching is exact and case-sensitive, as with any C# string
		/// switch.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
			case "AccidentNum":
				return 0;
			case "PersonNum":
				return 1;
			case "OwnerRecord":
				return 2;
			case "AccidentDate":
				return 3;
			case "InvolvedType":
				return 4;
			case "VehNum":
				return 5;
			case "LastName":
				return 6;
			case "FirstName":
				return 7;
			case "MiddleName":
				return 8;
			case "NameQual":
				return 9;
			case "StreetNum":
				return 10;
			case "StreetName":
				return 11;
			case "StreetSuf":
				return 12;
			case "StreetApt":
				return 13;
			case "Jur":
				return 14;
			case "City":
				return 15;
			case "State":
				return 16;
			case "Zip":
				return 17;
			case "SSN":
				return 18;
			case "DOB":
				return 19;
			case "Age":
				return 20;
			case "Sex":
				return 21;
			case "InjuredYNFatal":
				return 22;
			case "HomeTel":
				return 23;
			case "WorkTel":
				return 24;
			case "LicenseState":
				return 25;
			case "LicenseNum":
				return 26;
			case "Class":
				return 27;
			case "InsuranceCo":
				return 28;
			case "PolicyNum":
				return 29;
			case "Citation1":
				return 30;
			case "Citation2":
				return 31;
			case "OwnerInfoYNS":
				return 32;
			case "InjuryStringLen":
				return 33;
			case "DispatchCarNum":
				return 34;
			case "Eyes":
				return 35;
			case "StreetPreDir":
				return 36;
			case "StreetPostDir":
				return 37;
			case "FixedFiller":
				return 38;
			case "Ejected":
				return 39;
			case "InjurySeverity":
				return 40;
			case "PersonInjured1":
				return 41;
			case "PersonInjured2":
				return 42;
			case "Restraint1":
				return 43;
			case "Restraint2":
				return 44;
			case "TakenToCode":
				return 45;
			case "TakenToDesc":
				return 46;
			case "TakenByCode":
				return 47;
			case "TakeByDesc":
				return 48;
			case "Ambulance":
				return 49;
			case "Year":
				return 50;
			case "Make":
				return 51;
			case "Style":
				return 52;
			case "Model":
				return 53;
			case "Color1":
				return 54;
			case "Color2":
				return 55;
			case "VIN":
				return 56;
			case "RegState":
				return 57;
			case "RegNum":
				return 58;
			case "PlateType":
				return 59;
			case "RegExpDate":
				return 60;
			case "TowedToCode":
				return 61;
			case "TowedToDesc":
				return 62;
			case "TowedByCode":
				return 63;
			case "TowedByDesc":
				return 64;
			case "DamAge":
				return 65;
			case "DamAgeEst":
				return 66;
			case "Direction":
				return 67;
			case "Fire":
				return 68;
			case "Parked":
				return 69;
			case "VehPriorAction1":
				return 70;
			case "VehPriorAction2":
				return 71;
			case "VehPriorAction3":
				return 72;
			case "VehPriorAction4":
				return 73;
			case "VehPriorAction5":
				return 74;
			case "Violation1":
				return 75;
			case "Violation2":
				return 76;
			case "Violation3":
				return 77;
			case "Violation4":
				return 78;
			case "Violation5":
				return 79;
			case "OnDrugsOrMeds":
				return 80;
			case "MedConditions":
				return 81;
			case "Filler":
				return 82;
			case "VarPortion":
				return 83;
			// Unknown names give -1, which the other lookups treat as out of range: tFieldLength
			// returns 0 for it and tGetFieldValue returns an empty string.
			default:
				return -1;
			}
		}

		/// <summary>
		/// Zero-based character offset of each field, unlike the one-based cursor used by GetField.
		/// Each entry equals the previous start plus the previous width; for example, field 1
		/// starts at 20 because field 0 is 20 wide. The build and split loops do not read this
		/// table.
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
				return 23;
			case 3:
				return 24;
			case 4:
				return 32;
			case 5:
				return 33;
			case 6:
				return 35;
			case 7:
				return 55;
			case 8:
				return 69;
			case 9:
				return 83;
			case 10:
				return 88;
			case 11:
				return 94;
			case 12:
				return 119;
			case 13:
				return 123;
			case 14:
				return 128;
			case 15:
				return 131;
			case 16:
				return 156;
			case 17:
				return 158;
			case 18:
				return 168;
			case 19:
				return 179;
			case 20:
				return 187;
			case 21:
				return 191;
			case 22:
				return 192;
			case 23:
				return 193;
			case 24:
				return 207;
			case 25:
				return 221;
			case 26:
				return 223;
			case 27:
				return 253;
			case 28:
				return 273;
			case 29:
				return 298;
			case 30:
				return 318;
			case 31:
				return 338;
			case 32:
				return 358;
			case 33:
				return 359;
			case 34:
				return 362;
			case 35:
				return 364;
			case 36:
				return 367;
			case 37:
				return 369;
			case 38:
				return 371;
			case 39:
				return 378;
			case 40:
				return 379;
			case 41:
				return 381;
			case 42:
				return 383;
			case 43:
				return 385;
			case 44:
				return 387;
			case 45:
				return 389;
			case 46:
				return 394;
			case 47:
				return 424;
			case 48:
				return 429;
			case 49:
				return 459;
			case 50:
				return 460;
			case 51:
				return 464;
			case 52:
				return 468;
			case 53:
				return 470;
			case 54:
				return 500;
			case 55:
				return 503;
			case 56:
				return 506;
			case 57:
				return 523;
			case 58:
				return 525;
			case 59:
				return 537;
			case 60:
				return 547;
			case 61:
				return 555;
			case 62:
				return 560;
			case 63:
				return 590;
			case 64:
				return 595;
			case 65:
				return 625;
			case 66:
				return 675;
			case 67:
				return 684;
			case 68:
				return 685;
			case 69:
				return 686;
			case 70:
				return 687;
			case 71:
				return 689;
			case 72:
				return 691;
			case 73:
				return 693;
			case 74:
				return 695;
			case 75:
				return 697;
			case 76:
				return 699;
			case 77:
				return 701;
			case 78:
				return 703;
			case 79:
				return 705;
			case 80:
				return 707;
			case 81:
				return 708;
			case 82:
				return 709;
			case 83:
				// VarPortion starts directly after the fixed part, at _fixedRecordLength.
				return 1368;
			// Out-of-range numbers return 0, the same value as field 0, so the result cannot tell
			// a bad number from the first field.
			default:
				return 0;
			}
		}

		/// <summary>
		/// Width of each field. The tRecBuffer getter pads to these values and the setter slices by
		/// them, so each must match the limit in the property setter of the same field.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
			case 0:
				return 20;
			case 1:
				return 3;
			case 2:
				return 1;
			case 3:
				return 8;
			case 4:
				return 1;
			case 5:
				return 2;
			case 6:
				return 20;
			case 7:
				return 14;
			case 8:
				return 14;
			case 9:
				return 5;
			case 10:
				return 6;
			case 11:
				return 25;
			case 12:
				return 4;
			case 13:
				return 5;
			case 14:
				return 3;
			case 15:
				return 25;
			case 16:
				return 2;
			case 17:
				return 10;
			case 18:
				return 11;
			case 19:
				return 8;
			case 20:
				return 4;
			case 21:
				return 1;
			case 22:
				return 1;
			case 23:
				return 14;
			case 24:
				return 14;
			case 25:
				return 2;
			case 26:
				return 30;
			case 27:
				return 20;
			case 28:
				return 25;
			case 29:
				return 20;
			case 30:
				return 20;
			case 31:
				return 20;
			case 32:
				return 1;
			case 33:
				return 3;
			case 34:
				return 2;
			case 35:
				return 3;
			case 36:
				return 2;
			case 37:
				return 2;
			case 38:
				return 7;
			case 39:
				return 1;
			case 40:
				return 2;
			case 41:
				return 2;
			case 42:
				return 2;
			case 43:
				return 2;
			case 44:
				return 2;
			case 45:
				return 5;
			case 46:
				return 30;
			case 47:
				return 5;
			case 48:
				return 30;
			case 49:
				return 1;
			case 50:
				return 4;
			case 51:
				return 4;
			case 52:
				return 2;
			case 53:
				return 30;
			case 54:
				return 3;
			case 55:
				return 3;
			case 56:
				return 17;
			case 57:
				return 2;
			case 58:
				return 12;
			case 59:
				return 10;
			case 60:
				return 8;
			case 61:
				return 5;
			case 62:
				return 30;
			case 63:
				return 5;
			case 64:
				return 30;
			case 65:
				return 50;
			case 66:
				return 9;
			case 67:
				return 1;
			case 68:
				return 1;
			case 69:
				return 1;
			case 70:
				return 2;
			case 71:
				return 2;
			case 72:
				return 2;
			case 73:
				return 2;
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
				return 2;
			case 80:
				return 1;
			case 81:
				return 1;
			case 82:
				return 659;
			case 83:
				// Neither tRecBuffer loop uses this entry: both handle the tail by name and take
				// or emit it with no length limit.
				return 15016;
			// Unknown numbers get width 0.
			default:
				return 0;
			}
		}

		/// <summary>
		/// Reads through the public getters, so it returns stored values (padded or trimmed
		/// according to the mode) rather than record slots. Unknown numbers return an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			string result = string.Empty;
			switch (fieldNumber)
			{
			case 0:
				result = AccidentNum;
				break;
			case 1:
				result = PersonNum;
				break;
			case 2:
				result = OwnerRecord;
				break;
			case 3:
				result = AccidentDate;
				break;
			case 4:
				result = InvolvedType;
				break;
			case 5:
				result = VehNum;
				break;
			case 6:
				result = LastName;
				break;
			case 7:
				result = FirstName;
				break;
			case 8:
				result = MiddleName;
				break;
			case 9:
				result = NameQual;
				break;
			case 10:
				result = StreetNum;
				break;
			case 11:
				result = StreetName;
				break;
			case 12:
				result = StreetSuf;
				break;
			case 13:
				result = StreetApt;
				break;
			case 14:
				result = Jur;
				break;
			case 15:
				result = City;
				break;
			case 16:
				result = State;
				break;
			case 17:
				result = Zip;
				break;
			case 18:
				result = SSN;
				break;
			case 19:
				result = DOB;
				break;
			case 20:
				result = Age;
				break;
			case 21:
				result = Sex;
				break;
			case 22:
				result = InjuredYNFatal;
				break;
			case 23:
				result = HomeTel;
				break;
			case 24:
				result = WorkTel;
				break;
			case 25:
				result = LicenseState;
				break;
			case 26:
				result = LicenseNum;
				break;
			case 27:
				result = Class;
				break;
			case 28:
				result = InsuranceCo;
				break;
			case 29:
				result = PolicyNum;
				break;
			case 30:
				result = Citation1;
				break;
			case 31:
				result = Citation2;
				break;
			case 32:
				result = OwnerInfoYNS;
				break;
			case 33:
				result = InjuryStringLen;
				break;
			case 34:
				result = DispatchCarNum;
				break;
			case 35:
				result = Eyes;
				break;
			case 36:
				result = StreetPreDir;
				break;
			case 37:
				result = StreetPostDir;
				break;
			case 38:
				result = FixedFiller;
				break;
			case 39:
				result = Ejected;
				break;
			case 40:
				result = InjurySeverity;
				break;
			case 41:
				result = PersonInjured1;
				break;
			case 42:
				result = PersonInjured2;
				break;
			case 43:
				result = Restraint1;
				break;
			case 44:
				result = Restraint2;
				break;
			case 45:
				result = TakenToCode;
				break;
			case 46:
				result = TakenToDesc;
				break;
			case 47:
				result = TakenByCode;
				break;
			case 48:
				result = TakeByDesc;
				break;
			case 49:
				result = Ambulance;
				break;
			case 50:
				result = Year;
				break;
			case 51:
				result = Make;
				break;
			case 52:
				result = Style;
				break;
			case 53:
				result = Model;
				break;
			case 54:
				result = Color1;
				break;
			case 55:
				result = Color2;
				break;
			case 56:
				result = VIN;
				break;
			case 57:
				result = RegState;
				break;
			case 58:
				result = RegNum;
				break;
			case 59:
				result = PlateType;
				break;
			case 60:
				result = RegExpDate;
				break;
			case 61:
				result = TowedToCode;
				break;
			case 62:
				result = TowedToDesc;
				break;
			case 63:
				result = TowedByCode;
				break;
			case 64:
				result = TowedByDesc;
				break;
			case 65:
				result = DamAge;
				break;
			case 66:
				result = DamAgeEst;
				break;
			case 67:
				result = Direction;
				break;
			case 68:
				result = Fire;
				break;
			case 69:
				result = Parked;
				break;
			case 70:
				result = VehPriorAction1;
				break;
			case 71:
				result = VehPriorAction2;
				break;
			case 72:
				result = VehPriorAction3;
				break;
			case 73:
				result = VehPriorAction4;
				break;
			case 74:
				result = VehPriorAction5;
				break;
			case 75:
				result = Violation1;
				break;
			case 76:
				result = Violation2;
				break;
			case 77:
				result = Violation3;
				break;
			case 78:
				result = Violation4;
				break;
			case 79:
				result = Violation5;
				break;
			case 80:
				result = OnDrugsOrMeds;
				break;
			case 81:
				result = MedConditions;
				break;
			case 82:
				result = Filler;
				break;
			case 83:
				result = VarPortion;
				break;
			}
			return result;
		}

		/// <summary>
		/// Writes through the public setters, so values are cut and padded or trimmed exactly as a
		/// direct assignment would do. Numbers outside 0 to 83 match no case and change nothing.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
			case 0:
				AccidentNum = fieldValue;
				break;
			case 1:
				PersonNum = fieldValue;
				break;
			case 2:
				OwnerRecord = fieldValue;
				break;
			case 3:
				AccidentDate = fieldValue;
				break;
			case 4:
				InvolvedType = fieldValue;
				break;
			case 5:
				VehNum = fieldValue;
				break;
			case 6:
				LastName = fieldValue;
				break;
			case 7:
				FirstName = fieldValue;
				break;
			case 8:
				MiddleName = fieldValue;
				break;
			case 9:
				NameQual = fieldValue;
				break;
			case 10:
				StreetNum = fieldValue;
				break;
			case 11:
				StreetName = fieldValue;
				break;
			case 12:
				StreetSuf = fieldValue;
				break;
			case 13:
				StreetApt = fieldValue;
				break;
			case 14:
				Jur = fieldValue;
				break;
			case 15:
				City = fieldValue;
				break;
			case 16:
				State = fieldValue;
				break;
			case 17:
				Zip = fieldValue;
				break;
			case 18:
				SSN = fieldValue;
				break;
			case 19:
				DOB = fieldValue;
				break;
			case 20:
				Age = fieldValue;
				break;
			case 21:
				Sex = fieldValue;
				break;
			case 22:
				InjuredYNFatal = fieldValue;
				break;
			case 23:
				HomeTel = fieldValue;
				break;
			case 24:
				WorkTel = fieldValue;
				break;
			case 25:
				LicenseState = fieldValue;
				break;
			case 26:
				LicenseNum = fieldValue;
				break;
			case 27:
				Class = fieldValue;
				break;
			case 28:
				InsuranceCo = fieldValue;
				break;
			case 29:
				PolicyNum = fieldValue;
				break;
			case 30:
				Citation1 = fieldValue;
				break;
			case 31:
				Citation2 = fieldValue;
				break;
			case 32:
				OwnerInfoYNS = fieldValue;
				break;
			case 33:
				InjuryStringLen = fieldValue;
				break;
			case 34:
				DispatchCarNum = fieldValue;
				break;
			case 35:
				Eyes = fieldValue;
				break;
			case 36:
				StreetPreDir = fieldValue;
				break;
			case 37:
				StreetPostDir = fieldValue;
				break;
			case 38:
				FixedFiller = fieldValue;
				break;
			case 39:
				Ejected = fieldValue;
				break;
			case 40:
				InjurySeverity = fieldValue;
				break;
			case 41:
				PersonInjured1 = fieldValue;
				break;
			case 42:
				PersonInjured2 = fieldValue;
				break;
			case 43:
				Restraint1 = fieldValue;
				break;
			case 44:
				Restraint2 = fieldValue;
				break;
			case 45:
				TakenToCode = fieldValue;
				break;
			case 46:
				TakenToDesc = fieldValue;
				break;
			case 47:
				TakenByCode = fieldValue;
				break;
			case 48:
				TakeByDesc = fieldValue;
				break;
			case 49:
				Ambulance = fieldValue;
				break;
			case 50:
				Year = fieldValue;
				break;
			case 51:
				Make = fieldValue;
				break;
			case 52:
				Style = fieldValue;
				break;
			case 53:
				Model = fieldValue;
				break;
			case 54:
				Color1 = fieldValue;
				break;
			case 55:
				Color2 = fieldValue;
				break;
			case 56:
				VIN = fieldValue;
				break;
			case 57:
				RegState = fieldValue;
				break;
			case 58:
				RegNum = fieldValue;
				break;
			case 59:
				PlateType = fieldValue;
				break;
			case 60:
				RegExpDate = fieldValue;
				break;
			case 61:
				TowedToCode = fieldValue;
				break;
			case 62:
				TowedToDesc = fieldValue;
				break;
			case 63:
				TowedByCode = fieldValue;
				break;
			case 64:
				TowedByDesc = fieldValue;
				break;
			case 65:
				DamAge = fieldValue;
				break;
			case 66:
				DamAgeEst = fieldValue;
				break;
			case 67:
				Direction = fieldValue;
				break;
			case 68:
				Fire = fieldValue;
				break;
			case 69:
				Parked = fieldValue;
				break;
			case 70:
				VehPriorAction1 = fieldValue;
				break;
			case 71:
				VehPriorAction2 = fieldValue;
				break;
			case 72:
				VehPriorAction3 = fieldValue;
				break;
			case 73:
				VehPriorAction4 = fieldValue;
				break;
			case 74:
				VehPriorAction5 = fieldValue;
				break;
			case 75:
				Violation1 = fieldValue;
				break;
			case 76:
				Violation2 = fieldValue;
				break;
			case 77:
				Violation3 = fieldValue;
				break;
			case 78:
				Violation4 = fieldValue;
				break;
			case 79:
				Violation5 = fieldValue;
				break;
			case 80:
				OnDrugsOrMeds = fieldValue;
				break;
			case 81:
				MedConditions = fieldValue;
				break;
			case 82:
				Filler = fieldValue;
				break;
			case 83:
				VarPortion = fieldValue;
				break;
			}
		}

		/// <summary>
		/// Assigns an empty string to every field. Fixed fields are left as spaces of their width,
		/// or empty in trim mode, and VarPortion is left empty.
		/// </summary>
		public void tClearRec()
		{
			// The inclusive bound also reaches 84, which matches no case in tSetFieldValue.
			for (short num = 0; num <= tFieldCount; num = (short)(num + 1))
			{
				tSetFieldValue(num, string.Empty);
			}
		}

		/// <summary>
		/// Copies another record by reading its tRecBuffer and parsing that text here, so values
		/// are re-stored under this instance's AutoTrimFields rather than the source's.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the short type name is compared, and a different name clears this
					// record. The property is looked up on this type and invoked on the source;
					// any failure in that lookup or read lands in the catch below.
					tRecBuffer = ((sourceRecObj.GetType().Name == GetType().Name) ? ((string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)) : string.Empty);
				}
				else
				{
					// A null source clears all fields, because parsing an empty string fails at
					// the first slice and every field is then set empty.
					tRecBuffer = string.Empty;
				}
			}
			catch
			{
				// An exception from the reflective read leaves the record empty rather than
				// holding its previous values.
				tRecBuffer = string.Empty;
			}
		}

		/// <summary>
		/// Called by the setters only for values within the width. In trim mode it returns the
		/// value trimmed at both ends; otherwise it pads the value with spaces to the width. For
		/// example, with width 5, ' AB ' becomes 'AB' or ' AB  '.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			}
			return fieldValue.PadRight(fieldLength);
		}

		/// <summary>
		/// Must run before the first AddToRecord of a build.
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// A positive width pads the text to that width; zero or a negative width appends it
		/// unchanged, which is how tRecBuffer calls it after padding the value itself.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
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
		/// Must come before the GetField calls for a record. The cursor starts at 1 because
		/// GetField subtracts one when slicing.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// Returns the next fieldLength characters and advances the cursor; a non-positive length
		/// takes the rest of the text. Once the cursor is -1, or when a slice would run past the
		/// end, it returns an empty string. A short record therefore yields empty values for its
		/// first uncovered field and every field after it.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string result = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// For example, with the cursor at 21 and a length of 3, this takes
						// characters 20 to 22 and moves the cursor to 24.
						result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// Moving past the last character marks the text as used up, so later calls
						// skip slicing and return empty.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// Takes everything from the cursor to the end of the text, which is how
						// VarPortion is read.
						result = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// A slice beyond the end, or a null record, throws inside the try. The cursor is
				// parked at -1 so that every later field comes back empty.
				_nextStartField = -1;
				return string.Empty;
			}
			return result;
		}

		/// <summary>
		/// Returns the built text, padded with spaces to smallestLength when it is shorter. Longer
		/// text is returned whole, and a non-positive minimum leaves it as built.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string result = string.Empty;
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// PadRight brings the text to exactly smallestLength; for example, 1360
					// characters gain 8 spaces to reach 1368.
					result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					result = _recordToBuild;
				}
			}
			else
			{
				result = _recordToBuild;
			}
			return result;
		}
	}
}
