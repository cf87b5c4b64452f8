/*
 * Maps one fixed-width text record of 1368 characters, plus an optional tail of any length, onto
 * 93 string fields exposed as properties. Reading tRecBuffer walks field indexes 0 to 92 in order,
 * pads each value to its width from tFieldLength and joins them. Writing tRecBuffer cuts the
 * string into the same widths with a moving one-based cursor and passes each piece through
 * tSetFieldValue into the matching property. Each property setter cuts a value to its width, then
 * trims or pads it depending on AutoTrimFields. The index tables and the get/set switches must
 * list fields in the same order for the layout to hold, and building or splitting uses scratch
 * state in instance fields that a preparation step resets first.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Accident involved Record
    /// </summary>
	[Serializable()]
	public class AccInvldRI : IDisposable, IZalveroCommonObject
	{
		#region Constants
		/// <summary>
		/// Total width of the fixed part. Field 91 starts at 968 and is 400 wide, which gives 1368;
		/// this is also where VarPortion starts. The tRecBuffer getter pads a shorter result up to
		/// this length.
		/// </summary>
		private short _fixedRecordLength = 1368; 
		/// <summary>
		/// Number of field indexes, 0 through 92. tRecBuffer loops up to tFieldCount - 1, so this
		/// count must match the entries in every switch table below.
		/// </summary>
		private int _fieldCount = 93;
		#endregion
		/// <summary>
		/// When false (the default), setters right-pad values that fit to the field width; when
		/// true, they store Trim()med values. tRecBuffer pads on output either way, so the record
		/// layout does not depend on this flag.
		/// </summary>
		private bool _autoTrimFields;
		/// <summary>
		/// Set by Dispose; no other member reads it, so the instance keeps working after disposal.
		/// </summary>
		private bool _disposed;
		/// <summary>
		/// Backing fields for indexes 0 to 91 start as empty strings, and only the matching
		/// property setters change them. Until a field is first set, its getter returns an empty
		/// string even with AutoTrimFields off; after any set, the value is never longer than its
		/// field width.
		/// </summary>
		private string	_accidentNum = string.Empty;
		private string	_personNum = string.Empty;
		private string	_ownerRecord = string.Empty;
		private string	_accidentDate = string.Empty;
		private string	_involvedType = string.Empty;
		private string	_vehNum = string.Empty;
		private string	_lastName = string.Empty;
		private string	_firstName = string.Empty;
		private string	_middleName = string.Empty;
		private string	_nameQualifier = string.Empty;
		private string	_streetNum = string.Empty;
		private string	_streetName = string.Empty;
		private string	_streetSuf = string.Empty;
		private string	_streetApt = string.Empty;
		private string	_jur = string.Empty;
		private string	_city = string.Empty;
		private string	_state = string.Empty;
		private string	_zip = string.Empty;
		private string	_sSN = string.Empty;
		private string	_dOB = string.Empty;
		private string	_age = string.Empty;
		private string	_sex = string.Empty;
		private string	_injuredYNFatal = string.Empty;
		private string	_homeTel = string.Empty;
		private string	_workTel = string.Empty;
		private string	_licenseState = string.Empty;
		private string	_licenseNum = string.Empty;
		private string	_licenseClass = string.Empty;
		private string	_insuranceCo = string.Empty;
		private string	_policyNum = string.Empty;
		private string	_citation1 = string.Empty;
		private string	_citation2 = string.Empty;
		private string	_ownerInfoYNS = string.Empty;
		private string	_injuryStringLen = string.Empty;
		private string	_dispatchCarNum = string.Empty;
		private string	_eyes = string.Empty;
		private string	_streetPreDir = string.Empty;
		private string	_streetPostDir = string.Empty;
		/// <summary>
		/// Backing field for index 38, a seven-character block inside the record that is stored and
		/// written back like any data field.
		/// </summary>
		private string	_fixedFiller = string.Empty;
		private string	_injurySeverity = string.Empty;
		private string	_injPositionInVeh = string.Empty;
		private string	_ejected = string.Empty;
		private string	_seatBelt = string.Empty;
		private string	_transported = string.Empty;
		private string	_refusedTreatment = string.Empty;
		private string	_ownDoctor = string.Empty;
		private string	_takenToCode = string.Empty;
		private string	_takenToDesc = string.Empty;
		private string	_takenByCode = string.Empty;
		private string	_takenByDesc = string.Empty;
		private string	_helmet = string.Empty;
		private string	_year = string.Empty;
		private string	_make = string.Empty;
		private string	_style = string.Empty;
		private string	_model = string.Empty;
		private string	_color1 = string.Empty;
		private string	_color2 = string.Empty;
		private string	_vIN = string.Empty;
		private string	_regState = string.Empty;
		private string	_regNum = string.Empty;
		private string	_plateType = string.Empty;
		private string	_regExpDate = string.Empty;
		private string	_towedToCode = string.Empty;
		private string	_towedToDesc = string.Empty;
		private string	_towedByCode = string.Empty;
		private string	_towedByDesc = string.Empty;
		private string	_vehicleDirection = string.Empty;
		private string	_priorAction = string.Empty;
		private string	_transPlacHM = string.Empty;
		private string	_collisionWith = string.Empty;
		private string	_airBagsAvailable = string.Empty;
		private string	_restriction = string.Empty;
		private string	_airBagsActivated = string.Empty;
		private string	_physicalCondition = string.Empty;
		private string	_alcoholData = string.Empty;
		private string	_motorcycle = string.Empty;
		private string	_operator = string.Empty;
		private string	_chauffer = string.Empty;
		private string	_permit = string.Empty;
		private string	_cDLrequired = string.Empty;
		private string	_cDL = string.Empty;
		private string	_vehType = string.Empty;
		private string	_airBags1_2 = string.Empty;
		private string	_towed_Driven = string.Empty;
		private string	_garaged = string.Empty;
		private string	_fromAccident1 = string.Empty;
		private string	_fromAccident2 = string.Empty;
		private string	_preExisting1 = string.Empty;
		private string	_preExisting2 = string.Empty;
		private string	_vehContents1 = string.Empty;
		private string	_vehContents2 = string.Empty;
		/// <summary>
		/// Backing field for index 91, the widest fixed field at 400 characters; it ends the fixed
		/// part at offset 1368.
		/// </summary>
		private string	_filler = string.Empty;
		/// <summary>
		/// Holds everything after offset 1368 with no width limit; it is the only field that is
		/// never cut, trimmed or padded.
		/// </summary>
		private string	_varPortion = string.Empty;
		
		/// <summary>
		/// Record being split by the tRecBuffer setter; only GetField reads it, moving through it
		/// with _nextStartField.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// One-based read cursor into _recordToSplit. The value -1 means the end was reached or a
		/// read failed, and after that GetField returns empty strings. A short is wide enough
		/// because fixed fields end at 1368 and the tail is read in a single step.
		/// </summary>
		private short _nextStartField;
		/// <summary>
		/// Accumulates output while the tRecBuffer getter runs. PrepAddToRecord must reset it
		/// first, or text from the previous build would prefix the new record.
		/// </summary>
		private string _recordToBuild;

		#region Constructor
		/// <summary>
		/// Leaves every field empty and AutoTrimFields false; no record is parsed until tRecBuffer
		/// is set.
		/// </summary>
		public AccInvldRI()
		{
		}
		#endregion

		#region IDisposable Interface 
		
		/// <summary>
		/// Disposal only sets a flag; the class holds no stream or handle to release.
		/// </summary>
		public void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}

		/// <summary>
		/// The disposing argument is not consulted, and repeated calls are harmless because the
		/// flag is only ever set to true.
		/// </summary>
		private void Dispose( bool disposing )
		{
			if( !this._disposed ) {
				_disposed = true;
			}
		}
		
		#endregion
		
		#region Properties
		/// <summary>
		/// Changing the flag re-parses the current record so every stored value takes the new form.
		/// Turning it on trims each field; turning it off pads each field back to its width. For
		/// example, LastName stored as "ABC" plus 17 spaces becomes "ABC" when the flag is enabled.
		/// Trim also strips leading spaces, and those do not return when the flag is turned off
		/// again. VarPortion survives the round trip unchanged.
		/// </summary>
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				// so fields are trimmed using the new setting
				this.tRecBuffer = this.tRecBuffer;
			}
		}

		/// <summary>
		/// Always 93; used as the loop bound by tRecBuffer and tClearRec.
		/// </summary>
		public int tFieldCount {
			get {return _fieldCount;} 
			}

		/// <summary>
		/// Always 1368; the minimum length the tRecBuffer getter returns.
		/// </summary>
		public short tFixedRecLen {
			get {return _fixedRecordLength;} 
		}

		/// <summary>
		/// Serialises all fields into one string on get and parses one string on set. Both
		/// directions go strictly by index order 0 to 92, take widths from tFieldLength and treat
		/// only VarPortion as unbounded.
		/// </summary>
		public string tRecBuffer {
			get
			{
				// Clears the build buffer left over from any earlier get.
				PrepAddToRecord();
				for (short ifieldIndex = 0; ifieldIndex <= tFieldCount - 1; ifieldIndex++)
				{
					// The name test picks out index 92. Every other field is padded to its width,
					// so each following field lands at the offset listed in tFieldStartPosition.
					if ((tFieldName(ifieldIndex) != "VarPortion"))
					{					
						// PadRight never shortens a string, but the setters already cap each value
						// at its width, so each piece is exactly tFieldLength characters. For
						// example, PersonNum "7" becomes "7" plus two spaces. Passing -1 makes
						// AddToRecord append the padded text unchanged.
						AddToRecord( tGetFieldValue(ifieldIndex).PadRight(tFieldLength(ifieldIndex)), -1);
					}
					else if ((tFieldName(ifieldIndex) == "VarPortion"))
					{					
						// VarPortion is appended as is, so the result is 1368 characters plus the
						// tail's length.
						AddToRecord( tGetFieldValue(ifieldIndex), -1);
					}
				}
				// The fixed part is always exactly 1368 characters, so GetRecord has nothing to
				// pad. The string is returned whole, including any VarPortion text.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Points the read cursor at the first character of the new string. A null or short
				// string is not rejected here; GetField handles it by returning empty values.
				PrepGetField(value);
				for (short ifieldIndex = 0; ifieldIndex <= tFieldCount - 1; ifieldIndex++)
				{
					if ((tFieldName(ifieldIndex) != "VarPortion"))
					{					
						// Each read advances the cursor by the field's width, so field n is taken
						// from offset tFieldStartPosition(n). The pieces go through the property
						// setters, so AutoTrimFields decides whether they are trimmed. If the
						// string ends early, the field crossing the end and all later fields are
						// set empty. For example, a 30-character record fills AccidentNum,
						// PersonNum and OwnerRecord, then Substring(24, 8) fails and AccidentDate
						// onward become empty.
						tSetFieldValue(ifieldIndex, GetField(tFieldLength(ifieldIndex)));
					}
					else if ((tFieldName(ifieldIndex) == "VarPortion"))
					{					
						// A length of -1 takes the rest of the string. A record of exactly 1368
						// characters has already pushed the cursor to 1369, past the end, so
						// VarPortion becomes empty. A record of 1400 characters gives VarPortion
						// its last 32 characters.
						tSetFieldValue(ifieldIndex, GetField(-1));
					}
				}
			}
		}
#region Typed Field Properties
		/// <summary>
		/// Index 0, offsets 0-19. Like every fixed-width property, the setter reads value.Length
		/// first, so a null value throws NullReferenceException.
		/// </summary>
		public string AccidentNum
		{
			get {return _accidentNum;}
			set 
			{
				// A value longer than the width is cut to its first 20 characters and stored
				// without trimming, even when AutoTrimFields is true. Only values that already fit
				// go through GetAutoTrimmedField.
				if (value.Length > 20)
				{
					_accidentNum = value.Substring(0, 20);
				}
				else
				{
					// Values of 20 characters or fewer are trimmed or right-padded to 20 depending
					// on AutoTrimFields; with the flag off, "A1" is stored as "A1" followed by 18
					// spaces.
					_accidentNum = GetAutoTrimmedField(value, 20);
				}
			}
		}
		/// <summary>
		/// Index 1, offsets 20-22, three characters wide.
		/// </summary>
		public string PersonNum
		{
			get {return _personNum;}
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
		/// Index 2, the single character at offset 23. One-character fields keep only the first
		/// character of a longer value.
		/// </summary>
		public string OwnerRecord
		{
			get {return _ownerRecord;}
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
		/// Index 3, offsets 24-31. Eight characters are kept as text, with no check on their
		/// content.
		/// </summary>
		public string AccidentDate
		{
			get {return _accidentDate;}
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
			get {return _involvedType;}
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
			get {return _vehNum;}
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
		/// <summary>
		/// Index 6, offsets 35-54, twenty characters wide.
		/// </summary>
		public string LastName
		{
			get {return _lastName;}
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
			get {return _firstName;}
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
			get {return _middleName;}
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
		public string NameQualifier
		{
			get {return _nameQualifier;}
			set 
			{
				if (value.Length > 5)
				{
					_nameQualifier = value.Substring(0, 5);
				}
				else
				{
					_nameQualifier = GetAutoTrimmedField(value, 5);
				}
			}
		}
		/// <summary>
		/// Index 10, six characters starting at offset 88.
		/// </summary>
		public string StreetNum
		{
			get {return _streetNum;}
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
			get {return _streetName;}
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
			get {return _streetSuf;}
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
			get {return _streetApt;}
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
			get {return _jur;}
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
		/// <summary>
		/// Index 15, offsets 131-155, twenty-five characters wide.
		/// </summary>
		public string City
		{
			get {return _city;}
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
			get {return _state;}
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
			get {return _zip;}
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
		/// <summary>
		/// Index 18, offsets 168-178, eleven characters wide; no format check is made.
		/// </summary>
		public string SSN
		{
			get {return _sSN;}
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
		/// Index 19, offsets 179-186; stored as plain text and never parsed as a date.
		/// </summary>
		public string DOB
		{
			get {return _dOB;}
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
			get {return _age;}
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
			get {return _sex;}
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
			get {return _injuredYNFatal;}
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
			get {return _homeTel;}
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
			get {return _workTel;}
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
			get {return _licenseState;}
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
		/// <summary>
		/// Index 26, offsets 223-252, the first thirty-character field in the layout.
		/// </summary>
		public string LicenseNum
		{
			get {return _licenseNum;}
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
		public string LicenseClass
		{
			get {return _licenseClass;}
			set 
			{
				if (value.Length > 20)
				{
					_licenseClass = value.Substring(0, 20);
				}
				else
				{
					_licenseClass = GetAutoTrimmedField(value, 20);
				}
			}
		}
		public string InsuranceCo
		{
			get {return _insuranceCo;}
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
			get {return _policyNum;}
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
			get {return _citation1;}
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
			get {return _citation2;}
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
			get {return _ownerInfoYNS;}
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
		/// Index 33, offsets 359-361, stored as text. tRecBuffer does not consult it when reading
		/// VarPortion, which always takes the rest of the string.
		/// </summary>
		public string InjuryStringLen
		{
			get {return _injuryStringLen;}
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
			get {return _dispatchCarNum;}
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
			get {return _eyes;}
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
			get {return _streetPreDir;}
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
			get {return _streetPostDir;}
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
		/// Index 38, offsets 371-377. It is handled like any data field, so whatever text is set
		/// here is written back out by tRecBuffer.
		/// </summary>
		public string FixedFiller
		{
			get {return _fixedFiller;}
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
		public string InjurySeverity
		{
			get {return _injurySeverity;}
			set 
			{
				if (value.Length > 1)
				{
					_injurySeverity = value.Substring(0, 1);
				}
				else
				{
					_injurySeverity = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string InjPositionInVeh
		{
			get {return _injPositionInVeh;}
			set 
			{
				if (value.Length > 1)
				{
					_injPositionInVeh = value.Substring(0, 1);
				}
				else
				{
					_injPositionInVeh = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string Ejected
		{
			get {return _ejected;}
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
		public string SeatBelt
		{
			get {return _seatBelt;}
			set 
			{
				if (value.Length > 1)
				{
					_seatBelt = value.Substring(0, 1);
				}
				else
				{
					_seatBelt = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string Transported
		{
			get {return _transported;}
			set 
			{
				if (value.Length > 1)
				{
					_transported = value.Substring(0, 1);
				}
				else
				{
					_transported = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string RefusedTreatment
		{
			get {return _refusedTreatment;}
			set 
			{
				if (value.Length > 1)
				{
					_refusedTreatment = value.Substring(0, 1);
				}
				else
				{
					_refusedTreatment = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string OwnDoctor
		{
			get {return _ownDoctor;}
			set 
			{
				if (value.Length > 1)
				{
					_ownDoctor = value.Substring(0, 1);
				}
				else
				{
					_ownDoctor = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string TakenToCode
		{
			get {return _takenToCode;}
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
		/// <summary>
		/// Index 47, offsets 390-419, thirty characters wide.
		/// </summary>
		public string TakenToDesc
		{
			get {return _takenToDesc;}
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
			get {return _takenByCode;}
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
		public string TakenByDesc
		{
			get {return _takenByDesc;}
			set 
			{
				if (value.Length > 30)
				{
					_takenByDesc = value.Substring(0, 30);
				}
				else
				{
					_takenByDesc = GetAutoTrimmedField(value, 30);
				}
			}
		}
		public string Helmet
		{
			get {return _helmet;}
			set 
			{
				if (value.Length > 1)
				{
					_helmet = value.Substring(0, 1);
				}
				else
				{
					_helmet = GetAutoTrimmedField(value, 1);
				}
			}
		}
		/// <summary>
		/// Index 51, offsets 456-459; kept as four characters of text, not as a number.
		/// </summary>
		public string Year
		{
			get {return _year;}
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
			get {return _make;}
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
			get {return _style;}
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
		/// <summary>
		/// Index 54, offsets 466-495.
		/// </summary>
		public string Model
		{
			get {return _model;}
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
			get {return _color1;}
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
			get {return _color2;}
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
		/// Index 57, offsets 502-518, seventeen characters wide. Longer values are cut to 17
		/// characters with no validation.
		/// </summary>
		public string VIN
		{
			get {return _vIN;}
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
			get {return _regState;}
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
			get {return _regNum;}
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
			get {return _plateType;}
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
			get {return _regExpDate;}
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
			get {return _towedToCode;}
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
		/// <summary>
		/// Index 63, offsets 556-585.
		/// </summary>
		public string TowedToDesc
		{
			get {return _towedToDesc;}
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
			get {return _towedByCode;}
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
			get {return _towedByDesc;}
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
		/// <summary>
		/// Index 66, the single character at offset 621. It opens a run of one-character fields
		/// that is broken only by Restriction.
		/// </summary>
		public string VehicleDirection
		{
			get {return _vehicleDirection;}
			set 
			{
				if (value.Length > 1)
				{
					_vehicleDirection = value.Substring(0, 1);
				}
				else
				{
					_vehicleDirection = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string PriorAction
		{
			get {return _priorAction;}
			set 
			{
				if (value.Length > 1)
				{
					_priorAction = value.Substring(0, 1);
				}
				else
				{
					_priorAction = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string TransPlacHM
		{
			get {return _transPlacHM;}
			set 
			{
				if (value.Length > 1)
				{
					_transPlacHM = value.Substring(0, 1);
				}
				else
				{
					_transPlacHM = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string CollisionWith
		{
			get {return _collisionWith;}
			set 
			{
				if (value.Length > 1)
				{
					_collisionWith = value.Substring(0, 1);
				}
				else
				{
					_collisionWith = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string AirBagsAvailable
		{
			get {return _airBagsAvailable;}
			set 
			{
				if (value.Length > 1)
				{
					_airBagsAvailable = value.Substring(0, 1);
				}
				else
				{
					_airBagsAvailable = GetAutoTrimmedField(value, 1);
				}
			}
		}
		/// <summary>
		/// Index 71, offsets 626-635. It is the only ten-character field between the
		/// single-character fields at 625 and 636.
		/// </summary>
		public string Restriction
		{
			get {return _restriction;}
			set 
			{
				if (value.Length > 10)
				{
					_restriction = value.Substring(0, 10);
				}
				else
				{
					_restriction = GetAutoTrimmedField(value, 10);
				}
			}
		}
		public string AirBagsActivated
		{
			get {return _airBagsActivated;}
			set 
			{
				if (value.Length > 1)
				{
					_airBagsActivated = value.Substring(0, 1);
				}
				else
				{
					_airBagsActivated = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string PhysicalCondition
		{
			get {return _physicalCondition;}
			set 
			{
				if (value.Length > 1)
				{
					_physicalCondition = value.Substring(0, 1);
				}
				else
				{
					_physicalCondition = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string AlcoholData
		{
			get {return _alcoholData;}
			set 
			{
				if (value.Length > 1)
				{
					_alcoholData = value.Substring(0, 1);
				}
				else
				{
					_alcoholData = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string Motorcycle
		{
			get {return _motorcycle;}
			set 
			{
				if (value.Length > 1)
				{
					_motorcycle = value.Substring(0, 1);
				}
				else
				{
					_motorcycle = GetAutoTrimmedField(value, 1);
				}
			}
		}
		/// <summary>
		/// Index 76, the single character at offset 640.
		/// </summary>
		public string Operator
		{
			get {return _operator;}
			set 
			{
				if (value.Length > 1)
				{
					_operator = value.Substring(0, 1);
				}
				else
				{
					_operator = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string Chauffer
		{
			get {return _chauffer;}
			set 
			{
				if (value.Length > 1)
				{
					_chauffer = value.Substring(0, 1);
				}
				else
				{
					_chauffer = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string Permit
		{
			get {return _permit;}
			set 
			{
				if (value.Length > 1)
				{
					_permit = value.Substring(0, 1);
				}
				else
				{
					_permit = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string CDLrequired
		{
			get {return _cDLrequired;}
			set 
			{
				if (value.Length > 1)
				{
					_cDLrequired = value.Substring(0, 1);
				}
				else
				{
					_cDLrequired = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string CDL
		{
			get {return _cDL;}
			set 
			{
				if (value.Length > 1)
				{
					_cDL = value.Substring(0, 1);
				}
				else
				{
					_cDL = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string VehType
		{
			get {return _vehType;}
			set 
			{
				if (value.Length > 1)
				{
					_vehType = value.Substring(0, 1);
				}
				else
				{
					_vehType = GetAutoTrimmedField(value, 1);
				}
			}
		}
		/// <summary>
		/// Index 82, the single character at offset 646.
		/// </summary>
		public string AirBags1_2
		{
			get {return _airBags1_2;}
			set 
			{
				if (value.Length > 1)
				{
					_airBags1_2 = value.Substring(0, 1);
				}
				else
				{
					_airBags1_2 = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string Towed_Driven
		{
			get {return _towed_Driven;}
			set 
			{
				if (value.Length > 1)
				{
					_towed_Driven = value.Substring(0, 1);
				}
				else
				{
					_towed_Driven = GetAutoTrimmedField(value, 1);
				}
			}
		}
		/// <summary>
		/// Index 84, offsets 648-667, directly after the run of one-character fields that ends at
		/// 647.
		/// </summary>
		public string Garaged
		{
			get {return _garaged;}
			set 
			{
				if (value.Length > 20)
				{
					_garaged = value.Substring(0, 20);
				}
				else
				{
					_garaged = GetAutoTrimmedField(value, 20);
				}
			}
		}
		/// <summary>
		/// Index 85 is the first of six 50-character fields, which sit back to back from offset 668
		/// to 967.
		/// </summary>
		public string FromAccident1
		{
			get {return _fromAccident1;}
			set 
			{
				if (value.Length > 50)
				{
					_fromAccident1 = value.Substring(0, 50);
				}
				else
				{
					_fromAccident1 = GetAutoTrimmedField(value, 50);
				}
			}
		}
		public string FromAccident2
		{
			get {return _fromAccident2;}
			set 
			{
				if (value.Length > 50)
				{
					_fromAccident2 = value.Substring(0, 50);
				}
				else
				{
					_fromAccident2 = GetAutoTrimmedField(value, 50);
				}
			}
		}
		public string PreExisting1
		{
			get {return _preExisting1;}
			set 
			{
				if (value.Length > 50)
				{
					_preExisting1 = value.Substring(0, 50);
				}
				else
				{
					_preExisting1 = GetAutoTrimmedField(value, 50);
				}
			}
		}
		public string PreExisting2
		{
			get {return _preExisting2;}
			set 
			{
				if (value.Length > 50)
				{
					_preExisting2 = value.Substring(0, 50);
				}
				else
				{
					_preExisting2 = GetAutoTrimmedField(value, 50);
				}
			}
		}
		public string VehContents1
		{
			get {return _vehContents1;}
			set 
			{
				if (value.Length > 50)
				{
					_vehContents1 = value.Substring(0, 50);
				}
				else
				{
					_vehContents1 = GetAutoTrimmedField(value, 50);
				}
			}
		}
		public string VehContents2
		{
			get {return _vehContents2;}
			set 
			{
				if (value.Length > 50)
				{
					_vehContents2 = value.Substring(0, 50);
				}
				else
				{
					_vehContents2 = GetAutoTrimmedField(value, 50);
				}
			}
		}
		/// <summary>
		/// Index 91, offsets 968-1367, the last fixed field. With AutoTrimFields off, its setter
		/// pads to 400 characters like the others.
		/// </summary>
		public string Filler
		{
			get {return _filler;}
			set 
			{
				if (value.Length > 400)
				{
					_filler = value.Substring(0, 400);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 400);
				}
			}
		}
		/// <summary>
		/// Index 92. Unlike the other setters, this one accepts a null value, and it stores any
		/// value without cutting, trimming or padding.
		/// </summary>
		public string VarPortion
		{
			get {return _varPortion;}
			set 
			{
				_varPortion = value;
			}
		}
#endregion
		
		#endregion
		#region Routines
		/// <summary>
		/// Maps an index to its property name; tRecBuffer relies on this to recognise VarPortion.
		/// Indexes outside 0 to 92 give an empty string.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber) {
				case 0:
					// The case order here defines the field indexes shared by all six switches.
					// Inserting a field means renumbering every later case in all of them,
					// shifting later start positions, and updating _fieldCount and
					// _fixedRecordLength.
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
					return "NameQualifier";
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
					return "LicenseClass";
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
					return "InjurySeverity";
				case 40:
					return "InjPositionInVeh";
				case 41:
					return "Ejected";
				case 42:
					return "SeatBelt";
				case 43:
					return "Transported";
				case 44:
					return "RefusedTreatment";
				case 45:
					return "OwnDoctor";
				case 46:
					return "TakenToCode";
				case 47:
					return "TakenToDesc";
				case 48:
					return "TakenByCode";
				case 49:
					return "TakenByDesc";
				case 50:
					return "Helmet";
				case 51:
					return "Year";
				case 52:
					return "Make";
				case 53:
					return "Style";
				case 54:
					return "Model";
				case 55:
					return "Color1";
				case 56:
					return "Color2";
				case 57:
					return "VIN";
				case 58:
					return "RegState";
				case 59:
					return "RegNum";
				case 60:
					return "PlateType";
				case 61:
					return "RegExpDate";
				case 62:
					return "TowedToCode";
				case 63:
					return "TowedToDesc";
				case 64:
					return "TowedByCode";
				case 65:
					return "TowedByDesc";
				case 66:
					return "VehicleDirection";
				case 67:
					return "PriorAction";
				case 68:
					return "TransPlacHM";
				case 69:
					return "CollisionWith";
				case 70:
					return "AirBagsAvailable";
				case 71:
					return "Restriction";
				case 72:
					return "AirBagsActivated";
				case 73:
					return "PhysicalCondition";
				case 74:
					return "AlcoholData";
				case 75:
					return "Motorcycle";
				case 76:
					return "Operator";
				case 77:
					return "Chauffer";
				case 78:
					return "Permit";
				case 79:
					return "CDLrequired";
				case 80:
					return "CDL";
				case 81:
					return "VehType";
				case 82:
					return "AirBags1_2";
				case 83:
					return "Towed_Driven";
				case 84:
					return "Garaged";
				case 85:
					return "FromAccident1";
				case 86:
					return "FromAccident2";
				case 87:
					return "PreExisting1";
				case 88:
					return "PreExisting2";
				case 89:
					return "VehContents1";
				case 90:
					return "VehContents2";
				case 91:
					return "Filler";
				case 92:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}
		
		/// <summary>
		/// Inverse of tFieldName. Matching is exact and case-sensitive, so "accidentnum" returns
		/// -1, and a null name also falls through to the default.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName) {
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
				case "NameQualifier":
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
				case "LicenseClass":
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
				case "InjurySeverity":
					return 39;
				case "InjPositionInVeh":
					return 40;
				case "Ejected":
					return 41;
				case "SeatBelt":
					return 42;
				case "Transported":
					return 43;
				case "RefusedTreatment":
					return 44;
				case "OwnDoctor":
					return 45;
				case "TakenToCode":
					return 46;
				case "TakenToDesc":
					return 47;
				case "TakenByCode":
					return 48;
				case "TakenByDesc":
					return 49;
				case "Helmet":
					return 50;
				case "Year":
					return 51;
				case "Make":
					return 52;
				case "Style":
					return 53;
				case "Model":
					return 54;
				case "Color1":
					return 55;
				case "Color2":
					return 56;
				case "VIN":
					return 57;
				case "RegState":
					return 58;
				case "RegNum":
					return 59;
				case "PlateType":
					return 60;
				case "RegExpDate":
					return 61;
				case "TowedToCode":
					return 62;
				case "TowedToDesc":
					return 63;
				case "TowedByCode":
					return 64;
				case "TowedByDesc":
					return 65;
				case "VehicleDirection":
					return 66;
				case "PriorAction":
					return 67;
				case "TransPlacHM":
					return 68;
				case "CollisionWith":
					return 69;
				case "AirBagsAvailable":
					return 70;
				case "Restriction":
					return 71;
				case "AirBagsActivated":
					return 72;
				case "PhysicalCondition":
					return 73;
				case "AlcoholData":
					return 74;
				case "Motorcycle":
					return 75;
				case "Operator":
					return 76;
				case "Chauffer":
					return 77;
				case "Permit":
					return 78;
				case "CDLrequired":
					return 79;
				case "CDL":
					return 80;
				case "VehType":
					return 81;
				case "AirBags1_2":
					return 82;
				case "Towed_Driven":
					return 83;
				case "Garaged":
					return 84;
				case "FromAccident1":
					return 85;
				case "FromAccident2":
					return 86;
				case "PreExisting1":
					return 87;
				case "PreExisting2":
					return 88;
				case "VehContents1":
					return 89;
				case "VehContents2":
					return 90;
				case "Filler":
					return 91;
				case "VarPortion":
					return 92;
				// A result of -1 marks an unknown name. Passing it to the other index methods
				// reaches their default cases.
				default:
					return -1;
			}
		}
		
		/// <summary>
		/// Zero-based offset of each field within the record. Each entry equals the previous start
		/// plus the previous width; for example, index 7 starts at 35 + 20 = 55. tRecBuffer does
		/// not read this table and instead walks the widths in order, so any change to tFieldLength
		/// must be carried into every later entry here.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber) {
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
					return 380;
				case 42:
					return 381;
				case 43:
					return 382;
				case 44:
					return 383;
				case 45:
					return 384;
				case 46:
					return 385;
				case 47:
					return 390;
				case 48:
					return 420;
				case 49:
					return 425;
				case 50:
					return 455;
				case 51:
					return 456;
				case 52:
					return 460;
				case 53:
					return 464;
				case 54:
					return 466;
				case 55:
					return 496;
				case 56:
					return 499;
				case 57:
					return 502;
				case 58:
					return 519;
				case 59:
					return 521;
				case 60:
					return 533;
				case 61:
					return 543;
				case 62:
					return 551;
				case 63:
					return 556;
				case 64:
					return 586;
				case 65:
					return 591;
				case 66:
					return 621;
				case 67:
					return 622;
				case 68:
					return 623;
				case 69:
					return 624;
				case 70:
					return 625;
				case 71:
					return 626;
				case 72:
					return 636;
				case 73:
					return 637;
				case 74:
					return 638;
				case 75:
					return 639;
				case 76:
					return 640;
				case 77:
					return 641;
				case 78:
					return 642;
				case 79:
					return 643;
				case 80:
					return 644;
				case 81:
					return 645;
				case 82:
					return 646;
				case 83:
					return 647;
				case 84:
					return 648;
				case 85:
					return 668;
				case 86:
					return 718;
				case 87:
					return 768;
				case 88:
					return 818;
				case 89:
					return 868;
				case 90:
					return 918;
				case 91:
					return 968;
				case 92:
					// VarPortion starts where the fixed part ends, at _fixedRecordLength.
					return 1368;
				// Unknown indexes return 0, the same value as index 0, so this result alone does
				// not show that an index was invalid.
				default:
					return 0;
			}
		}
		
		/// <summary>
		/// Width of each field, matching the caps in the property setters. tRecBuffer uses these
		/// widths both to pad output and to cut input. Unknown indexes return 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber) {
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
					return 1;
				case 41:
					return 1;
				case 42:
					return 1;
				case 43:
					return 1;
				case 44:
					return 1;
				case 45:
					return 1;
				case 46:
					return 5;
				case 47:
					return 30;
				case 48:
					return 5;
				case 49:
					return 30;
				case 50:
					return 1;
				case 51:
					return 4;
				case 52:
					return 4;
				case 53:
					return 2;
				case 54:
					return 30;
				case 55:
					return 3;
				case 56:
					return 3;
				case 57:
					return 17;
				case 58:
					return 2;
				case 59:
					return 12;
				case 60:
					return 10;
				case 61:
					return 8;
				case 62:
					return 5;
				case 63:
					return 30;
				case 64:
					return 5;
				case 65:
					return 30;
				case 66:
					return 1;
				case 67:
					return 1;
				case 68:
					return 1;
				case 69:
					return 1;
				case 70:
					return 1;
				case 71:
					return 10;
				case 72:
					return 1;
				case 73:
					return 1;
				case 74:
					return 1;
				case 75:
					return 1;
				case 76:
					return 1;
				case 77:
					return 1;
				case 78:
					return 1;
				case 79:
					return 1;
				case 80:
					return 1;
				case 81:
					return 1;
				case 82:
					return 1;
				case 83:
					return 1;
				case 84:
					return 20;
				case 85:
					return 50;
				case 86:
					return 50;
				case 87:
					return 50;
				case 88:
					return 50;
				case 89:
					return 50;
				case 90:
					return 50;
				case 91:
					return 400;
				case 92:
					// tRecBuffer never uses this width, because VarPortion is written unpadded and
					// read as the rest of the string.
					return 15016;
				default:
					return 0;
			}
		}
		
		/// <summary>
		/// Reads a property by index, so values come back in whatever form the setter stored them,
		/// padded or trimmed. Unknown indexes give an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber) {
				case 0:
					return this.AccidentNum;
				case 1:
					return this.PersonNum;
				case 2:
					return this.OwnerRecord;
				case 3:
					return this.AccidentDate;
				case 4:
					return this.InvolvedType;
				case 5:
					return this.VehNum;
				case 6:
					return this.LastName;
				case 7:
					return this.FirstName;
				case 8:
					return this.MiddleName;
				case 9:
					return this.NameQualifier;
				case 10:
					return this.StreetNum;
				case 11:
					return this.StreetName;
				case 12:
					return this.StreetSuf;
				case 13:
					return this.StreetApt;
				case 14:
					return this.Jur;
				case 15:
					return this.City;
				case 16:
					return this.State;
				case 17:
					return this.Zip;
				case 18:
					return this.SSN;
				case 19:
					return this.DOB;
				case 20:
					return this.Age;
				case 21:
					return this.Sex;
				case 22:
					return this.InjuredYNFatal;
				case 23:
					return this.HomeTel;
				case 24:
					return this.WorkTel;
				case 25:
					return this.LicenseState;
				case 26:
					return this.LicenseNum;
				case 27:
					return this.LicenseClass;
				case 28:
					return this.InsuranceCo;
				case 29:
					return this.PolicyNum;
				case 30:
					return this.Citation1;
				case 31:
					return this.Citation2;
				case 32:
					return this.OwnerInfoYNS;
				case 33:
					return this.InjuryStringLen;
				case 34:
					return this.DispatchCarNum;
				case 35:
					return this.Eyes;
				case 36:
					return this.StreetPreDir;
				case 37:
					return this.StreetPostDir;
				case 38:
					return this.FixedFiller;
				case 39:
					return this.InjurySeverity;
				case 40:
					return this.InjPositionInVeh;
				case 41:
					return this.Ejected;
				case 42:
					return this.SeatBelt;
				case 43:
					return this.Transported;
				case 44:
					return this.RefusedTreatment;
				case 45:
					return this.OwnDoctor;
				case 46:
					return this.TakenToCode;
				case 47:
					return this.TakenToDesc;
				case 48:
					return this.TakenByCode;
				case 49:
					return this.TakenByDesc;
				case 50:
					return this.Helmet;
				case 51:
					return this.Year;
				case 52:
					return this.Make;
				case 53:
					return this.Style;
				case 54:
					return this.Model;
				case 55:
					return this.Color1;
				case 56:
					return this.Color2;
				case 57:
					return this.VIN;
				case 58:
					return this.RegState;
				case 59:
					return this.RegNum;
				case 60:
					return this.PlateType;
				case 61:
					return this.RegExpDate;
				case 62:
					return this.TowedToCode;
				case 63:
					return this.TowedToDesc;
				case 64:
					return this.TowedByCode;
				case 65:
					return this.TowedByDesc;
				case 66:
					return this.VehicleDirection;
				case 67:
					return this.PriorAction;
				case 68:
					return this.TransPlacHM;
				case 69:
					return this.CollisionWith;
				case 70:
					return this.AirBagsAvailable;
				case 71:
					return this.Restriction;
				case 72:
					return this.AirBagsActivated;
				case 73:
					return this.PhysicalCondition;
				case 74:
					return this.AlcoholData;
				case 75:
					return this.Motorcycle;
				case 76:
					return this.Operator;
				case 77:
					return this.Chauffer;
				case 78:
					return this.Permit;
				case 79:
					return this.CDLrequired;
				case 80:
					return this.CDL;
				case 81:
					return this.VehType;
				case 82:
					return this.AirBags1_2;
				case 83:
					return this.Towed_Driven;
				case 84:
					return this.Garaged;
				case 85:
					return this.FromAccident1;
				case 86:
					return this.FromAccident2;
				case 87:
					return this.PreExisting1;
				case 88:
					return this.PreExisting2;
				case 89:
					return this.VehContents1;
				case 90:
					return this.VehContents2;
				case 91:
					return this.Filler;
				case 92:
					return this.VarPortion;
				default:
					return string.Empty;
			}
		}
		
		/// <summary>
		/// Writes through the properties, so each value is cut and then trimmed or padded exactly
		/// as a direct property set would do. Unknown indexes are ignored without error.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber) {
				case 0:
					this.AccidentNum = fieldValue;
					break;
				case 1:
					this.PersonNum = fieldValue;
					break;
				case 2:
					this.OwnerRecord = fieldValue;
					break;
				case 3:
					this.AccidentDate = fieldValue;
					break;
				case 4:
					this.InvolvedType = fieldValue;
					break;
				case 5:
					this.VehNum = fieldValue;
					break;
				case 6:
					this.LastName = fieldValue;
					break;
				case 7:
					this.FirstName = fieldValue;
					break;
				case 8:
					this.MiddleName = fieldValue;
					break;
				case 9:
					this.NameQualifier = fieldValue;
					break;
				case 10:
					this.StreetNum = fieldValue;
					break;
				case 11:
					this.StreetName = fieldValue;
					break;
				case 12:
					this.StreetSuf = fieldValue;
					break;
				case 13:
					this.StreetApt = fieldValue;
					break;
				case 14:
					this.Jur = fieldValue;
					break;
				case 15:
					this.City = fieldValue;
					break;
				case 16:
					this.State = fieldValue;
					break;
				case 17:
					this.Zip = fieldValue;
					break;
				case 18:
					this.SSN = fieldValue;
					break;
				case 19:
					this.DOB = fieldValue;
					break;
				case 20:
					this.Age = fieldValue;
					break;
				case 21:
					this.Sex = fieldValue;
					break;
				case 22:
					this.InjuredYNFatal = fieldValue;
					break;
				case 23:
					this.HomeTel = fieldValue;
					break;
				case 24:
					this.WorkTel = fieldValue;
					break;
				case 25:
					this.LicenseState = fieldValue;
					break;
				case 26:
					this.LicenseNum = fieldValue;
					break;
				case 27:
					this.LicenseClass = fieldValue;
					break;
				case 28:
					this.InsuranceCo = fieldValue;
					break;
				case 29:
					this.PolicyNum = fieldValue;
					break;
				case 30:
					this.Citation1 = fieldValue;
					break;
				case 31:
					this.Citation2 = fieldValue;
					break;
				case 32:
					this.OwnerInfoYNS = fieldValue;
					break;
				case 33:
					this.InjuryStringLen = fieldValue;
					break;
				case 34:
					this.DispatchCarNum = fieldValue;
					break;
				case 35:
					this.Eyes = fieldValue;
					break;
				case 36:
					this.StreetPreDir = fieldValue;
					break;
				case 37:
					this.StreetPostDir = fieldValue;
					break;
				case 38:
					this.FixedFiller = fieldValue;
					break;
				case 39:
					this.InjurySeverity = fieldValue;
					break;
				case 40:
					this.InjPositionInVeh = fieldValue;
					break;
				case 41:
					this.Ejected = fieldValue;
					break;
				case 42:
					this.SeatBelt = fieldValue;
					break;
				case 43:
					this.Transported = fieldValue;
					break;
				case 44:
					this.RefusedTreatment = fieldValue;
					break;
				case 45:
					this.OwnDoctor = fieldValue;
					break;
				case 46:
					this.TakenToCode = fieldValue;
					break;
				case 47:
					this.TakenToDesc = fieldValue;
					break;
				case 48:
					this.TakenByCode = fieldValue;
					break;
				case 49:
					this.TakenByDesc = fieldValue;
					break;
				case 50:
					this.Helmet = fieldValue;
					break;
				case 51:
					this.Year = fieldValue;
					break;
				case 52:
					this.Make = fieldValue;
					break;
				case 53:
					this.Style = fieldValue;
					break;
				case 54:
					this.Model = fieldValue;
					break;
				case 55:
					this.Color1 = fieldValue;
					break;
				case 56:
					this.Color2 = fieldValue;
					break;
				case 57:
					this.VIN = fieldValue;
					break;
				case 58:
					this.RegState = fieldValue;
					break;
				case 59:
					this.RegNum = fieldValue;
					break;
				case 60:
					this.PlateType = fieldValue;
					break;
				case 61:
					this.RegExpDate = fieldValue;
					break;
				case 62:
					this.TowedToCode = fieldValue;
					break;
				case 63:
					this.TowedToDesc = fieldValue;
					break;
				case 64:
					this.TowedByCode = fieldValue;
					break;
				case 65:
					this.TowedByDesc = fieldValue;
					break;
				case 66:
					this.VehicleDirection = fieldValue;
					break;
				case 67:
					this.PriorAction = fieldValue;
					break;
				case 68:
					this.TransPlacHM = fieldValue;
					break;
				case 69:
					this.CollisionWith = fieldValue;
					break;
				case 70:
					this.AirBagsAvailable = fieldValue;
					break;
				case 71:
					this.Restriction = fieldValue;
					break;
				case 72:
					this.AirBagsActivated = fieldValue;
					break;
				case 73:
					this.PhysicalCondition = fieldValue;
					break;
				case 74:
					this.AlcoholData = fieldValue;
					break;
				case 75:
					this.Motorcycle = fieldValue;
					break;
				case 76:
					this.Operator = fieldValue;
					break;
				case 77:
					this.Chauffer = fieldValue;
					break;
				case 78:
					this.Permit = fieldValue;
					break;
				case 79:
					this.CDLrequired = fieldValue;
					break;
				case 80:
					this.CDL = fieldValue;
					break;
				case 81:
					this.VehType = fieldValue;
					break;
				case 82:
					this.AirBags1_2 = fieldValue;
					break;
				case 83:
					this.Towed_Driven = fieldValue;
					break;
				case 84:
					this.Garaged = fieldValue;
					break;
				case 85:
					this.FromAccident1 = fieldValue;
					break;
				case 86:
					this.FromAccident2 = fieldValue;
					break;
				case 87:
					this.PreExisting1 = fieldValue;
					break;
				case 88:
					this.PreExisting2 = fieldValue;
					break;
				case 89:
					this.VehContents1 = fieldValue;
					break;
				case 90:
					this.VehContents2 = fieldValue;
					break;
				case 91:
					this.Filler = fieldValue;
					break;
				case 92:
					this.VarPortion = fieldValue;
					break;
				default:
					break;
			}
		}
		
		/// <summary>
		/// Sets every field to an empty string through its setter. With AutoTrimFields off, each
		/// fixed field becomes all spaces at its width; VarPortion always becomes empty.
		/// </summary>
		public void tClearRec()
		{
			// The bound includes tFieldCount itself. Index 93 matches no case in tSetFieldValue
			// and does nothing.
			for (short i = 0; i <= tFieldCount; i = (short)(i + 1)) {
				tSetFieldValue(i, string.Empty);
			}
		}
		
		/// <summary>
		/// Copies another record by serialising it through tRecBuffer and parsing the result here.
		/// This instance's own AutoTrimFields decides how values are stored, and the source's
		/// setting is not copied. A null source, or any object whose type name differs, clears
		/// every field.
		/// </summary>
		public void tClone(Object sourceRecObj)
		{
			try {
				if (sourceRecObj != null) {
					// Only the short type name is compared, not the namespace.
					if (sourceRecObj.GetType().Name == this.GetType().Name) {
						// Reflection fetches this type's tRecBuffer property and reads it from the
						// source. If the source is a different type that happens to share the
						// name, GetValue throws and the catch clears the record.
						this.tRecBuffer = (string) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					} else {
						// Setting an empty string makes the first Substring in GetField fail, so
						// every field is set empty.
						this.tRecBuffer = string.Empty;
					}
				} else {
					this.tRecBuffer = string.Empty;
				}
			} catch {
				// Any failure while reading the source also ends with all fields empty instead of
				// a thrown exception.
				this.tRecBuffer = string.Empty;
			}
		}
		
		/// <summary>
		/// The setters call this only for values that already fit their width. When the flag is on,
		/// trimming is applied; otherwise the value is padded to fieldLength, so "AB" with width 4
		/// gives "AB" followed by two spaces.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields) {
				return fieldValue.Trim();
			}
			return fieldValue.PadRight(fieldLength);
		}
		
		/// <summary>
		/// Must run before the series of AddToRecord calls that make up one build.
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}
		
		/// <summary>
		/// A positive fieldLength pads the piece before appending it. tRecBuffer always passes -1
		/// and pads the value itself, so from there only the else branch runs.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0) {
				_recordToBuild += field.PadRight( fieldLength);
			} else {
				_recordToBuild += field;
			}
		}
		
		/// <summary>
		/// Resets the split state. The cursor is one-based, so the value 1 means the first
		/// character.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}
		
		/// <summary>
		/// Returns the next fieldLength characters from the cursor, or the remainder when
		/// fieldLength is 0 or less, and moves the cursor forward. Once the cursor is -1, every
		/// later call returns an empty string until PrepGetField runs again.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string tmpFieldValue = string.Empty;
			
			try
			{
			if (_nextStartField > 0) {
				if (fieldLength > 0) {
					// Substring throws if fewer than fieldLength characters remain or if the
					// record is null; the catch turns both cases into an empty value.
					tmpFieldValue = (_recordToSplit.Substring(_nextStartField - 1, fieldLength));
					_nextStartField += fieldLength;
					// Moving past the last character ends reading. For a 24-character record, the
					// cursor is 25 after OwnerRecord, so it becomes -1 and AccidentDate is read as
					// empty without an exception.
					if (_nextStartField > _recordToSplit.Length) {
						_nextStartField = -1;
					}
				} else {
					// Takes everything from the cursor to the end and stops any further reads.
					tmpFieldValue = _recordToSplit.Substring(_nextStartField - 1);
					_nextStartField = -1;
				}
			}
			}
			catch
			{
				// A failed read also stops the cursor, so later fields are never read from a
				// shifted position.
				_nextStartField = -1;
			    return string.Empty;
			}
			return tmpFieldValue;
		}
		
		/// <summary>
		/// Pads the built record up to smallestLength when it is shorter and never cuts a longer
		/// one. A zero or negative length returns the buffer unchanged.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string tmpRec = string.Empty;
			
			if (_recordToBuild.Length < smallestLength) {
				if (smallestLength > 0) { 
					// For example, a 1000-character buffer with smallestLength 1368 gains 368
					// trailing spaces.
					tmpRec = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				} else {
					tmpRec = _recordToBuild;
				}
			} else {
				// A buffer at or above the minimum, such as the fixed 1368 characters plus a
				// VarPortion tail, is returned untouched.
				tmpRec = _recordToBuild;
			}
			
			return tmpRec;
		}

#endregion
			}
}
