/*
 * Maps one fixed-width text record onto 99 string properties and back. The fixed part is 1368
 * characters and may be followed by a free-length tail. Each field has an index from 0 to 98, and
 * the index tables give its name, 0-based start and width; two dispatch methods route reads and
 * writes by index to the matching property. Reading tRecBuffer pads every field to its width,
 * joins the fields in index order and appends VarPortion, and writing tRecBuffer cuts a string
 * into the same widths in the same order and feeds each piece through the property setters. The
 * setters cap each value at its width and then trim or pad it according to AutoTrimFields, so
 * changing that flag runs the whole record out and back in. tClone reuses the tRecBuffer round
 * trip, and tClearRec reuses the index dispatch.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Every field value is a string, and no field is checked for content, only capped at its
	/// width. The instance is serializable, so the scratch fields used while building or splitting
	/// a record are serialized along with the field values.
	/// </summary>
	[Serializable()]
	public class AccInvldVT : IDisposable, IZalveroCommonObject
	{
		#region Variable Definitions
		/// <summary>
		/// Width of the fixed part of the record, and the offset where VarPortion starts. The
		/// widths of fields 0 to 97 add up to it: Filler starts at 855 and is 513 wide, and 855 +
		/// 513 = 1368. A built record shorter than this is padded with blanks up to it.
		/// </summary>
		private short _fixedRecordLength = 1368;
		/// <summary>
		/// Number of indexed fields, 0 through 98. The build and parse loops run from 0 to
		/// tFieldCount - 1, so every index table must have an entry for each of those indexes.
		/// </summary>
		private int _fieldCount = 99;
		/// <summary>
		/// Set by Dispose. No other state changes on disposal.
		/// </summary>
		private bool _disposed = false;

		/// <summary>
		/// When true, setters store values with leading and trailing blanks removed. When false,
		/// they store values padded with blanks to the field width. The flag starts false, so a
		/// fresh instance pads.
		/// </summary>
		private bool _autoTrimFields;
		/// <summary>
		/// The string being split by the tRecBuffer setter. GetField reads successive pieces of it
		/// starting at _nextStartField.
		/// </summary>
		private string _recordToSplit = "";
		/// <summary>
		/// 1-based position in _recordToSplit of the next character to read. It becomes -1 once the
		/// record is used up or a read failed, and from then on every GetField call returns an
		/// empty string.
		/// </summary>
		private short _nextStartField = 0;
		/// <summary>
		/// Accumulates the record while the tRecBuffer getter runs and is cleared at the start of
		/// each build. This field and the two above are shared instance state, so one instance
		/// cannot build or split two records at the same time.
		/// </summary>
		private string _recordToBuild = "";

		/// <summary>
		/// Backing values for fields 0 to 97. Each starts as an empty string. Once set through its
		/// property it holds at most its field width in characters, either trimmed or padded to
		/// that width depending on AutoTrimFields.
		/// </summary>
		private string _accidentNum = "";
		private string _personNum = "";
		private string _ownerRecord = "";
		private string _accidentDate = "";
		private string _involvedType = "";
		private string _vehNum = "";
		private string _lastName = "";
		private string _firstName = "";
		private string _middleName = "";
		private string _nameQual = "";
		private string _streetNum = "";
		private string _streetName = "";
		private string _streetSuf = "";
		private string _streetApt = "";
		private string _jur = "";
		private string _city = "";
		private string _state = "";
		private string _zip = "";
		private string _sSN = "";
		private string _dOB = "";
		private string _age = "";
		private string _sex = "";
		private string _injuredYNFatal = "";
		private string _homeTel = "";
		private string _workTel = "";
		private string _licenseState = "";
		private string _licenseNum = "";
		private string _licenseClass = "";
		private string _insuranceCo = "";
		private string _policyNum = "";
		private string _citation1 = "";
		private string _citation2 = "";
		private string _ownerInfoYNS = "";
		private string _injuryStringLen = "";
		private string _dispatchCarNum = "";
		private string _eyes = "";
		private string _streetPreDir = "";
		private string _streetPostDir = "";
		private string _fixedFiller = "";
		private string _injurySeverity = "";
		private string _ejectionCode = "";
		private string _restraintSystem = "";
		private string _locOfMostSevereInj = "";
		private string _injPositionInVeh = "";
		private string _takenToCode = "";
		private string _takenToDesc = "";
		private string _takenByCode = "";
		private string _takenByDesc = "";
		private string _bicyclistAction = "";
		private string _pedestrianAction = "";
		private string _pedBicClothing = "";
		private string _year = "";
		private string _make = "";
		private string _style = "";
		private string _model = "";
		private string _color1 = "";
		private string _color2 = "";
		private string _vIN = "";
		private string _regState = "";
		private string _regNum = "";
		private string _plateType = "";
		private string _regExpDate = "";
		private string _towedToCode = "";
		private string _towedToDesc = "";
		private string _towedByCode = "";
		private string _towedByDesc = "";
		private string _cycleCC = "";
		private string _damAgeEst = "";
		private string _schlBusType = "";
		private string _directionOfTravel = "";
		private string _defects1 = "";
		private string _defects2 = "";
		private string _estimatedSpeed = "";
		private string _yrsDrivingExp = "";
		private string _mosDrivingExp = "";
		private string _yearOfDriverEd = "";
		private string _restrictions = "";
		private string _opCondition = "";
		private string _typeOfTest = "";
		private string _pctContents = "";
		private string _courtAction = "";
		private string _violations = "";

		private string _trailerYear = "";
		private string _trailerMake = "";
		private string _trailerStyle = "";
		private string _trailerModel = "";
		private string _trailerColor1 = "";
		private string _trailerColor2 = "";
		private string _trailerVIN = "";
		private string _trailerRegState = "";
		private string _trailerRegNum = "";
		private string _trailerPlateType = "";
		private string _trailerRegExpDate = "";
		private string _trailerDamAgeEst = "";

		private string _commercial = "";
		private string _hazmat = "";
		private string _hazmatName = "";

		/// <summary>
		/// Backing value for field 97, the 513-character block that closes the fixed part of the
		/// record.
		/// </summary>
		private string _filler = "";

		/// <summary>
		/// Holds whatever follows character 1368 of a parsed record, with no length limit. It is
		/// stored and written back unchanged: it is never padded, trimmed or capped.
		/// </summary>
		private string _varPortion = "";
		#endregion

		#region Constructors
		/// <summary>
		/// Leaves every field as an empty string. Reading tRecBuffer right away still yields 1368
		/// blanks, because the getter pads each empty field to its width and the empty VarPortion
		/// adds nothing.
		/// </summary>
		public AccInvldVT()
		{
		}
		#endregion

		#region Destructor
		/// <summary>
		/// Marks the instance as disposed and tells the garbage collector not to finalize it. The
		/// field values stay readable and writable afterwards.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Sets the disposed flag the first time it runs. The disposing argument has no effect on
		/// what happens.
		/// </summary>
		private void Dispose(bool disposing)
		{
			// Check to see if Dispose has already been called.
			if (!this._disposed)
				this._disposed = true;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Chooses whether setters trim or pad. Changing it re-parses the current record, so the
		/// stored values take the new form right away and not only on their next assignment.
		/// </summary>
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				// Reads the record out and writes it straight back. The getter pads every field to
				// its width, and the setter splits the result and passes each piece through its
				// property setter under the new flag. Example: with trimming on, LastName holds
				// "SMITH". Setting the flag to false makes it "SMITH" followed by 15 blanks, and
				// setting it back to true trims it to "SMITH" again.
				tRecBuffer = tRecBuffer;
			}
		}

		/// <summary>
		/// Always 99. Callers use it as the exclusive upper bound of the field index range.
		/// </summary>
		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		/// <summary>
		/// Fixed part length, 1368, which the getter passes to GetRecord as the minimum length of a
		/// built record.
		/// </summary>
		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}
		#endregion

		#region Conversion Properties
		/// <summary>
		/// Whole-record view of the object: the getter joins the fields in index order and the
		/// setter splits a string back into them. Both walk the same index tables, so field order,
		/// field widths and the literal name "VarPortion" must stay in step across tFieldName,
		/// tFieldLength, tGetFieldValue, tSetFieldValue and the property setters.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				string tmpBuffer = string.Empty;
				// Starts a fresh build. Without this reset, a second read would append a second
				// record to the first.
				PrepAddToRecord();
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					// VarPortion is recognised by name, not by index, and it is the only field
					// appended without padding. Renaming it in tFieldName would pad it to 15016
					// characters. Fixed fields are padded here because, with auto-trim on, stored
					// values can be shorter than their width. Example: AccidentNum "A1" becomes
					// "A1" plus 18 blanks, which keeps every later field at its start offset.
					if (this.tFieldName(i) != "VarPortion")
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					else if (this.tFieldName(i) == "VarPortion")
						this.AddToRecord(this.tGetFieldValue(i), -1);
				}
				// Pads the result to at least 1368 characters. A longer record, for example one
				// with a non-empty VarPortion, is returned whole.
				return (GetRecord(tFixedRecLen));
			}
			set
			{
				// Resets the read position to the first character, so each assignment parses from
				// the start of the new string.
				PrepGetField(value);
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					// Each fixed field takes the next tFieldLength characters, and VarPortion,
					// read last, takes everything left. Example with a 30-character input:
					// AccidentNum gets characters 1-20, PersonNum 21-23 and OwnerRecord 24.
					// AccidentDate then needs 8 characters from position 25, the read fails, and
					// it and every later field are set from an empty string. With an exactly
					// 1368-character input, all fixed fields are filled and VarPortion comes back
					// empty.
					if (this.tFieldName(i) != "VarPortion")
						this.tSetFieldValue(i, GetField(this.tFieldLength(i)));
					else if (this.tFieldName(i) == "VarPortion")
						this.tSetFieldValue(i, GetField(-1));
				}
			}
		}
		#endregion

		#region Fields

		/// <summary>
		/// Field 0, 20 characters wide. Like every fixed-width setter below, a value of 20
		/// characters or fewer goes through GetAutoTrimmedField. Example with trimming off: "AB" is
		/// stored as "AB" plus 18 blanks. The value is read for its Length before anything else, so
		/// it must not be null.
		/// </summary>
		public string AccidentNum
		{
			get { return _accidentNum; }
			set
			{
				// A longer value keeps only its first 20 characters, as they stand. This branch
				// skips GetAutoTrimmedField, so leading blanks survive even with AutoTrimFields
				// on. Example: 3 blanks followed by 22 letters keeps the 3 blanks and the first 17
				// letters.
				if (value.Length > 20)
					_accidentNum = value.Substring(0, 20);
				else
					_accidentNum = this.GetAutoTrimmedField(value, 20);
			}
		}

		public string PersonNum
		{
			get { return _personNum; }
			set
			{
				if (value.Length > 3)
					_personNum = value.Substring(0, 3);
				else
					_personNum = this.GetAutoTrimmedField(value, 3);
			}
		}

		public string OwnerRecord
		{
			get { return _ownerRecord; }
			set
			{
				if (value.Length > 1)
					_ownerRecord = value.Substring(0, 1);
				else
					_ownerRecord = this.GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 3, 8 characters, starting at offset 24. No format is checked: any 8 characters are
		/// kept.
		/// </summary>
		public string AccidentDate
		{
			get { return _accidentDate; }
			set
			{
				if (value.Length > 8)
					_accidentDate = value.Substring(0, 8);
				else
					_accidentDate = this.GetAutoTrimmedField(value, 8);
			}
		}

		public string InvolvedType
		{
			get { return _involvedType; }
			set
			{
				if (value.Length > 1)
					_involvedType = value.Substring(0, 1);
				else
					_involvedType = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string VehNum
		{
			get { return _vehNum; }
			set
			{
				if (value.Length > 2)
					_vehNum = value.Substring(0, 2);
				else
					_vehNum = this.GetAutoTrimmedField(value, 2);
			}
		}

		public string LastName
		{
			get { return _lastName; }
			set
			{
				if (value.Length > 20)
					_lastName = value.Substring(0, 20);
				else
					_lastName = this.GetAutoTrimmedField(value, 20);
			}
		}

		public string FirstName
		{
			get { return _firstName; }
			set
			{
				if (value.Length > 14)
					_firstName = value.Substring(0, 14);
				else
					_firstName = this.GetAutoTrimmedField(value, 14);
			}
		}

		public string MiddleName
		{
			get { return _middleName; }
			set
			{
				if (value.Length > 14)
					_middleName = value.Substring(0, 14);
				else
					_middleName = this.GetAutoTrimmedField(value, 14);
			}
		}

		public string NameQual
		{
			get { return _nameQual; }
			set
			{
				if (value.Length > 5)
					_nameQual = value.Substring(0, 5);
				else
					_nameQual = this.GetAutoTrimmedField(value, 5);
			}
		}

		public string StreetNum
		{
			get { return _streetNum; }
			set
			{
				if (value.Length > 6)
					_streetNum = value.Substring(0, 6);
				else
					_streetNum = this.GetAutoTrimmedField(value, 6);
			}
		}

		public string StreetName
		{
			get { return _streetName; }
			set
			{
				if (value.Length > 25)
					_streetName = value.Substring(0, 25);
				else
					_streetName = this.GetAutoTrimmedField(value, 25);
			}
		}

		public string StreetSuf
		{
			get { return _streetSuf; }
			set
			{
				if (value.Length > 4)
					_streetSuf = value.Substring(0, 4);
				else
					_streetSuf = this.GetAutoTrimmedField(value, 4);
			}
		}

		public string StreetApt
		{
			get { return _streetApt; }
			set
			{
				if (value.Length > 5)
					_streetApt = value.Substring(0, 5);
				else
					_streetApt = this.GetAutoTrimmedField(value, 5);
			}
		}

		public string Jur
		{
			get { return _jur; }
			set
			{
				if (value.Length > 3)
					_jur = value.Substring(0, 3);
				else
					_jur = this.GetAutoTrimmedField(value, 3);
			}
		}

		public string City
		{
			get { return _city; }
			set
			{
				if (value.Length > 25)
					_city = value.Substring(0, 25);
				else
					_city = this.GetAutoTrimmedField(value, 25);
			}
		}

		public string State
		{
			get { return _state; }
			set
			{
				if (value.Length > 2)
					_state = value.Substring(0, 2);
				else
					_state = this.GetAutoTrimmedField(value, 2);
			}
		}

		public string Zip
		{
			get { return _zip; }
			set
			{
				if (value.Length > 10)
					_zip = value.Substring(0, 10);
				else
					_zip = this.GetAutoTrimmedField(value, 10);
			}
		}

		public string SSN
		{
			get { return _sSN; }
			set
			{
				if (value.Length > 11)
					_sSN = value.Substring(0, 11);
				else
					_sSN = this.GetAutoTrimmedField(value, 11);
			}
		}

		public string DOB
		{
			get { return _dOB; }
			set
			{
				if (value.Length > 8)
					_dOB = value.Substring(0, 8);
				else
					_dOB = this.GetAutoTrimmedField(value, 8);
			}
		}

		public string Age
		{
			get { return _age; }
			set
			{
				if (value.Length > 4)
					_age = value.Substring(0, 4);
				else
					_age = this.GetAutoTrimmedField(value, 4);
			}
		}

		public string Sex
		{
			get { return _sex; }
			set
			{
				if (value.Length > 1)
					_sex = value.Substring(0, 1);
				else
					_sex = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string InjuredYNFatal
		{
			get { return _injuredYNFatal; }
			set
			{
				if (value.Length > 1)
					_injuredYNFatal = value.Substring(0, 1);
				else
					_injuredYNFatal = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string HomeTel
		{
			get { return _homeTel; }
			set
			{
				if (value.Length > 14)
					_homeTel = value.Substring(0, 14);
				else
					_homeTel = this.GetAutoTrimmedField(value, 14);
			}
		}

		public string WorkTel
		{
			get { return _workTel; }
			set
			{
				if (value.Length > 14)
					_workTel = value.Substring(0, 14);
				else
					_workTel = this.GetAutoTrimmedField(value, 14);
			}
		}

		public string LicenseState
		{
			get { return _licenseState; }
			set
			{
				if (value.Length > 2)
					_licenseState = value.Substring(0, 2);
				else
					_licenseState = this.GetAutoTrimmedField(value, 2);
			}
		}

		public string LicenseNum
		{
			get { return _licenseNum; }
			set
			{
				if (value.Length > 30)
					_licenseNum = value.Substring(0, 30);
				else
					_licenseNum = this.GetAutoTrimmedField(value, 30);
			}
		}

		public string LicenseClass
		{
			get { return _licenseClass; }
			set
			{
				if (value.Length > 20)
					_licenseClass = value.Substring(0, 20);
				else
					_licenseClass = this.GetAutoTrimmedField(value, 20);
			}
		}

		public string InsuranceCo
		{
			get { return _insuranceCo; }
			set
			{
				if (value.Length > 25)
					_insuranceCo = value.Substring(0, 25);
				else
					_insuranceCo = this.GetAutoTrimmedField(value, 25);
			}
		}

		public string PolicyNum
		{
			get { return _policyNum; }
			set
			{
				if (value.Length > 20)
					_policyNum = value.Substring(0, 20);
				else
					_policyNum = this.GetAutoTrimmedField(value, 20);
			}
		}

		public string Citation1
		{
			get { return _citation1; }
			set
			{
				if (value.Length > 20)
					_citation1 = value.Substring(0, 20);
				else
					_citation1 = this.GetAutoTrimmedField(value, 20);
			}
		}

		public string Citation2
		{
			get { return _citation2; }
			set
			{
				if (value.Length > 20)
					_citation2 = value.Substring(0, 20);
				else
					_citation2 = this.GetAutoTrimmedField(value, 20);
			}
		}

		public string OwnerInfoYNS
		{
			get { return _ownerInfoYNS; }
			set
			{
				if (value.Length > 1)
					_ownerInfoYNS = value.Substring(0, 1);
				else
					_ownerInfoYNS = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string InjuryStringLen
		{
			get { return _injuryStringLen; }
			set
			{
				if (value.Length > 3)
					_injuryStringLen = value.Substring(0, 3);
				else
					_injuryStringLen = this.GetAutoTrimmedField(value, 3);
			}
		}

		public string DispatchCarNum
		{
			get { return _dispatchCarNum; }
			set
			{
				if (value.Length > 2)
					_dispatchCarNum = value.Substring(0, 2);
				else
					_dispatchCarNum = this.GetAutoTrimmedField(value, 2);
			}
		}

		public string Eyes
		{
			get { return _eyes; }
			set
			{
				if (value.Length > 3)
					_eyes = value.Substring(0, 3);
				else
					_eyes = this.GetAutoTrimmedField(value, 3);
			}
		}

		public string StreetPreDir
		{
			get { return _streetPreDir; }
			set
			{
				if (value.Length > 2)
					_streetPreDir = value.Substring(0, 2);
				else
					_streetPreDir = this.GetAutoTrimmedField(value, 2);
			}
		}

		public string StreetPostDir
		{
			get { return _streetPostDir; }
			set
			{
				if (value.Length > 2)
					_streetPostDir = value.Substring(0, 2);
				else
					_streetPostDir = this.GetAutoTrimmedField(value, 2);
			}
		}

		public string FixedFiller
		{
			get { return _fixedFiller; }
			set
			{
				if (value.Length > 7)
					_fixedFiller = value.Substring(0, 7);
				else
					_fixedFiller = this.GetAutoTrimmedField(value, 7);
			}
		}

		public string InjurySeverity
		{
			get { return _injurySeverity; }
			set
			{
				if (value.Length > 2)
					_injurySeverity = value.Substring(0, 2);
				else
					_injurySeverity = this.GetAutoTrimmedField(value, 2);
			}
		}

		public string EjectionCode
		{
			get { return _ejectionCode; }
			set
			{
				if (value.Length > 2)
					_ejectionCode = value.Substring(0, 2);
				else
					_ejectionCode = this.GetAutoTrimmedField(value, 2);
			}
		}

		public string RestraintSystem
		{
			get { return _restraintSystem; }
			set
			{
				if (value.Length > 2)
					_restraintSystem = value.Substring(0, 2);
				else
					_restraintSystem = this.GetAutoTrimmedField(value, 2);
			}
		}

		public string LocOfMostSevereInj
		{
			get { return _locOfMostSevereInj; }
			set
			{
				if (value.Length > 2)
					_locOfMostSevereInj = value.Substring(0, 2);
				else
					_locOfMostSevereInj = this.GetAutoTrimmedField(value, 2);
			}
		}

		public string InjPositionInVeh
		{
			get { return _injPositionInVeh; }
			set
			{
				if (value.Length > 2)
					_injPositionInVeh = value.Substring(0, 2);
				else
					_injPositionInVeh = this.GetAutoTrimmedField(value, 2);
			}
		}

		public string TakenToCode
		{
			get { return _takenToCode; }
			set
			{
				if (value.Length > 5)
					_takenToCode = value.Substring(0, 5);
				else
					_takenToCode = this.GetAutoTrimmedField(value, 5);
			}
		}

		public string TakenToDesc
		{
			get { return _takenToDesc; }
			set
			{
				if (value.Length > 30)
					_takenToDesc = value.Substring(0, 30);
				else
					_takenToDesc = this.GetAutoTrimmedField(value, 30);
			}
		}

		public string TakenByCode
		{
			get { return _takenByCode; }
			set
			{
				if (value.Length > 5)
					_takenByCode = value.Substring(0, 5);
				else
					_takenByCode = this.GetAutoTrimmedField(value, 5);
			}
		}

		public string TakenByDesc
		{
			get { return _takenByDesc; }
			set
			{
				if (value.Length > 30)
					_takenByDesc = value.Substring(0, 30);
				else
					_takenByDesc = this.GetAutoTrimmedField(value, 30);
			}
		}

		public string BicyclistAction
		{
			get { return _bicyclistAction; }
			set
			{
				if (value.Length > 2)
					_bicyclistAction = value.Substring(0, 2);
				else
					_bicyclistAction = this.GetAutoTrimmedField(value, 2);
			}
		}

		public string PedestrianAction
		{
			get { return _pedestrianAction; }
			set
			{
				if (value.Length > 2)
					_pedestrianAction = value.Substring(0, 2);
				else
					_pedestrianAction = this.GetAutoTrimmedField(value, 2);
			}
		}

		public string PedBicClothing
		{
			get { return _pedBicClothing; }
			set
			{
				if (value.Length > 2)
					_pedBicClothing = value.Substring(0, 2);
				else
					_pedBicClothing = this.GetAutoTrimmedField(value, 2);
			}
		}

		public string Year
		{
			get { return _year; }
			set
			{
				if (value.Length > 4)
					_year = value.Substring(0, 4);
				else
					_year = this.GetAutoTrimmedField(value, 4);
			}
		}

		public string Make
		{
			get { return _make; }
			set
			{
				if (value.Length > 4)
					_make = value.Substring(0, 4);
				else
					_make = this.GetAutoTrimmedField(value, 4);
			}
		}

		public string Style
		{
			get { return _style; }
			set
			{
				if (value.Length > 2)
					_style = value.Substring(0, 2);
				else
					_style = this.GetAutoTrimmedField(value, 2);
			}
		}

		public string Model
		{
			get { return _model; }
			set
			{
				if (value.Length > 30)
					_model = value.Substring(0, 30);
				else
					_model = this.GetAutoTrimmedField(value, 30);
			}
		}

		public string Color1
		{
			get { return _color1; }
			set
			{
				if (value.Length > 3)
					_color1 = value.Substring(0, 3);
				else
					_color1 = this.GetAutoTrimmedField(value, 3);
			}
		}

		public string Color2
		{
			get { return _color2; }
			set
			{
				if (value.Length > 3)
					_color2 = value.Substring(0, 3);
				else
					_color2 = this.GetAutoTrimmedField(value, 3);
			}
		}

		public string VIN
		{
			get { return _vIN; }
			set
			{
				if (value.Length > 17)
					_vIN = value.Substring(0, 17);
				else
					_vIN = this.GetAutoTrimmedField(value, 17);
			}
		}

		public string RegState
		{
			get { return _regState; }
			set
			{
				if (value.Length > 2)
					_regState = value.Substring(0, 2);
				else
					_regState = this.GetAutoTrimmedField(value, 2);
			}
		}

		public string RegNum
		{
			get { return _regNum; }
			set
			{
				if (value.Length > 12)
					_regNum = value.Substring(0, 12);
				else
					_regNum = this.GetAutoTrimmedField(value, 12);
			}
		}

		public string PlateType
		{
			get { return _plateType; }
			set
			{
				if (value.Length > 10)
					_plateType = value.Substring(0, 10);
				else
					_plateType = this.GetAutoTrimmedField(value, 10);
			}
		}

		public string RegExpDate
		{
			get { return _regExpDate; }
			set
			{
				if (value.Length > 8)
					_regExpDate = value.Substring(0, 8);
				else
					_regExpDate = this.GetAutoTrimmedField(value, 8);
			}
		}

		public string TowedToCode
		{
			get { return _towedToCode; }
			set
			{
				if (value.Length > 5)
					_towedToCode = value.Substring(0, 5);
				else
					_towedToCode = this.GetAutoTrimmedField(value, 5);
			}
		}

		public string TowedToDesc
		{
			get { return _towedToDesc; }
			set
			{
				if (value.Length > 30)
					_towedToDesc = value.Substring(0, 30);
				else
					_towedToDesc = this.GetAutoTrimmedField(value, 30);
			}
		}

		public string TowedByCode
		{
			get { return _towedByCode; }
			set
			{
				if (value.Length > 5)
					_towedByCode = value.Substring(0, 5);
				else
					_towedByCode = this.GetAutoTrimmedField(value, 5);
			}
		}

		public string TowedByDesc
		{
			get { return _towedByDesc; }
			set
			{
				if (value.Length > 30)
					_towedByDesc = value.Substring(0, 30);
				else
					_towedByDesc = this.GetAutoTrimmedField(value, 30);
			}
		}

		public string CycleCC
		{
			get { return _cycleCC; }
			set
			{
				if (value.Length > 4)
					_cycleCC = value.Substring(0, 4);
				else
					_cycleCC = this.GetAutoTrimmedField(value, 4);
			}
		}

		public string DamAgeEst
		{
			get { return _damAgeEst; }
			set
			{
				if (value.Length > 9)
					_damAgeEst = value.Substring(0, 9);
				else
					_damAgeEst = this.GetAutoTrimmedField(value, 9);
			}
		}

		public string SchlBusType
		{
			get { return _schlBusType; }
			set
			{
				if (value.Length > 2)
					_schlBusType = value.Substring(0, 2);
				else
					_schlBusType = this.GetAutoTrimmedField(value, 2);
			}
		}

		public string DirectionOfTravel
		{
			get { return _directionOfTravel; }
			set
			{
				if (value.Length > 1)
					_directionOfTravel = value.Substring(0, 1);
				else
					_directionOfTravel = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string Defects1
		{
			get { return _defects1; }
			set
			{
				if (value.Length > 2)
					_defects1 = value.Substring(0, 2);
				else
					_defects1 = this.GetAutoTrimmedField(value, 2);
			}
		}

		public string Defects2
		{
			get { return _defects2; }
			set
			{
				if (value.Length > 2)
					_defects2 = value.Substring(0, 2);
				else
					_defects2 = this.GetAutoTrimmedField(value, 2);
			}
		}

		public string EstimatedSpeed
		{
			get { return _estimatedSpeed; }
			set
			{
				if (value.Length > 2)
					_estimatedSpeed = value.Substring(0, 2);
				else
					_estimatedSpeed = this.GetAutoTrimmedField(value, 2);
			}
		}

		public string YrsDrivingExp
		{
			get { return _yrsDrivingExp; }
			set
			{
				if (value.Length > 2)
					_yrsDrivingExp = value.Substring(0, 2);
				else
					_yrsDrivingExp = this.GetAutoTrimmedField(value, 2);
			}
		}

		public string MosDrivingExp
		{
			get { return _mosDrivingExp; }
			set
			{
				if (value.Length > 2)
					_mosDrivingExp = value.Substring(0, 2);
				else
					_mosDrivingExp = this.GetAutoTrimmedField(value, 2);
			}
		}

		public string YearOfDriverEd
		{
			get { return _yearOfDriverEd; }
			set
			{
				if (value.Length > 4)
					_yearOfDriverEd = value.Substring(0, 4);
				else
					_yearOfDriverEd = this.GetAutoTrimmedField(value, 4);
			}
		}

		public string Restrictions
		{
			get { return _restrictions; }
			set
			{
				if (value.Length > 10)
					_restrictions = value.Substring(0, 10);
				else
					_restrictions = this.GetAutoTrimmedField(value, 10);
			}
		}

		public string OpCondition
		{
			get { return _opCondition; }
			set
			{
				if (value.Length > 2)
					_opCondition = value.Substring(0, 2);
				else
					_opCondition = this.GetAutoTrimmedField(value, 2);
			}
		}

		public string TypeOfTest
		{
			get { return _typeOfTest; }
			set
			{
				if (value.Length > 2)
					_typeOfTest = value.Substring(0, 2);
				else
					_typeOfTest = this.GetAutoTrimmedField(value, 2);
			}
		}

		public string PctContents
		{
			get { return _pctContents; }
			set
			{
				if (value.Length > 10)
					_pctContents = value.Substring(0, 10);
				else
					_pctContents = this.GetAutoTrimmedField(value, 10);
			}
		}

		public string CourtAction
		{
			get { return _courtAction; }
			set
			{
				if (value.Length > 1)
					_courtAction = value.Substring(0, 1);
				else
					_courtAction = this.GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 81, 45 characters, the widest field before Filler. It starts at offset 684 and
		/// ends at 728, so TrailerYear starts at 729.
		/// </summary>
		public string Violations
		{
			get { return _violations; }
			set
			{
				if (value.Length > 45)
					_violations = value.Substring(0, 45);
				else
					_violations = this.GetAutoTrimmedField(value, 45);
			}
		}

		public string TrailerYear
		{
			get { return _trailerYear; }
			set
			{
				if (value.Length > 4)
					_trailerYear = value.Substring(0, 4);
				else
					_trailerYear = this.GetAutoTrimmedField(value, 4);
			}
		}

		public string TrailerMake
		{
			get { return _trailerMake; }
			set
			{
				if (value.Length > 4)
					_trailerMake = value.Substring(0, 4);
				else
					_trailerMake = this.GetAutoTrimmedField(value, 4);
			}
		}

		public string TrailerStyle
		{
			get { return _trailerStyle; }
			set
			{
				if (value.Length > 2)
					_trailerStyle = value.Substring(0, 2);
				else
					_trailerStyle = this.GetAutoTrimmedField(value, 2);
			}
		}

		public string TrailerModel
		{
			get { return _trailerModel; }
			set
			{
				if (value.Length > 30)
					_trailerModel = value.Substring(0, 30);
				else
					_trailerModel = this.GetAutoTrimmedField(value, 30);
			}
		}

		public string TrailerColor1
		{
			get { return _trailerColor1; }
			set
			{
				if (value.Length > 3)
					_trailerColor1 = value.Substring(0, 3);
				else
					_trailerColor1 = this.GetAutoTrimmedField(value, 3);
			}
		}

		public string TrailerColor2
		{
			get { return _trailerColor2; }
			set
			{
				if (value.Length > 3)
					_trailerColor2 = value.Substring(0, 3);
				else
					_trailerColor2 = this.GetAutoTrimmedField(value, 3);
			}
		}

		public string TrailerVIN
		{
			get { return _trailerVIN; }
			set
			{
				if (value.Length > 17)
					_trailerVIN = value.Substring(0, 17);
				else
					_trailerVIN = this.GetAutoTrimmedField(value, 17);
			}
		}

		public string TrailerRegState
		{
			get { return _trailerRegState; }
			set
			{
				if (value.Length > 2)
					_trailerRegState = value.Substring(0, 2);
				else
					_trailerRegState = this.GetAutoTrimmedField(value, 2);
			}
		}

		public string TrailerRegNum
		{
			get { return _trailerRegNum; }
			set
			{
				if (value.Length > 12)
					_trailerRegNum = value.Substring(0, 12);
				else
					_trailerRegNum = this.GetAutoTrimmedField(value, 12);
			}
		}

		public string TrailerPlateType
		{
			get { return _trailerPlateType; }
			set
			{
				if (value.Length > 10)
					_trailerPlateType = value.Substring(0, 10);
				else
					_trailerPlateType = this.GetAutoTrimmedField(value, 10);
			}
		}

		public string TrailerRegExpDate
		{
			get { return _trailerRegExpDate; }
			set
			{
				if (value.Length > 8)
					_trailerRegExpDate = value.Substring(0, 8);
				else
					_trailerRegExpDate = this.GetAutoTrimmedField(value, 8);
			}
		}

		public string TrailerDamAgeEst
		{
			get { return _trailerDamAgeEst; }
			set
			{
				if (value.Length > 9)
					_trailerDamAgeEst = value.Substring(0, 9);
				else
					_trailerDamAgeEst = this.GetAutoTrimmedField(value, 9);
			}
		}

		public string Commercial
		{
			get { return _commercial; }
			set
			{
				if (value.Length > 1)
					_commercial = value.Substring(0, 1);
				else
					_commercial = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string Hazmat
		{
			get { return _hazmat; }
			set
			{
				if (value.Length > 1)
					_hazmat = value.Substring(0, 1);
				else
					_hazmat = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string HazmatName
		{
			get { return _hazmatName; }
			set
			{
				if (value.Length > 20)
					_hazmatName = value.Substring(0, 20);
				else
					_hazmatName = this.GetAutoTrimmedField(value, 20);
			}
		}

		/// <summary>
		/// Field 97, 513 characters, the last fixed field, ending exactly at offset 1368. If it was
		/// never set, it holds an empty string, and the tRecBuffer getter pads it to 513 blanks on
		/// output.
		/// </summary>
		public string Filler
		{
			get { return _filler; }
			set
			{
				if (value.Length > 513)
					_filler = value.Substring(0, 513);
				else
					_filler = this.GetAutoTrimmedField(value, 513);
			}
		}

		/// <summary>
		/// Field 98. Unlike the fixed fields it has no width cap and bypasses GetAutoTrimmedField,
		/// so it is stored exactly as given.
		/// </summary>
		public string VarPortion
		{
			get { return _varPortion; }
			set { _varPortion = value; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Maps an index to its property name, in the same order as the record layout. Indexes
		/// outside 0 to 98 give an empty string. The tRecBuffer paths compare this name to
		/// "VarPortion" to find the variable-length tail.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: return "AccidentNum";
				case 1: return "PersonNum";
				case 2: return "OwnerRecord";
				case 3: return "AccidentDate";
				case 4: return "InvolvedType";
				case 5: return "VehNum";
				case 6: return "LastName";
				case 7: return "FirstName";
				case 8: return "MiddleName";
				case 9: return "NameQual";
				case 10: return "StreetNum";
				case 11: return "StreetName";
				case 12: return "StreetSuf";
				case 13: return "StreetApt";
				case 14: return "Jur";
				case 15: return "City";
				case 16: return "State";
				case 17: return "Zip";
				case 18: return "SSN";
				case 19: return "DOB";
				case 20: return "Age";
				case 21: return "Sex";
				case 22: return "InjuredYNFatal";
				case 23: return "HomeTel";
				case 24: return "WorkTel";
				case 25: return "LicenseState";
				case 26: return "LicenseNum";
				case 27: return "LicenseClass";
				case 28: return "InsuranceCo";
				case 29: return "PolicyNum";
				case 30: return "Citation1";
				case 31: return "Citation2";
				case 32: return "OwnerInfoYNS";
				case 33: return "InjuryStringLen";
				case 34: return "DispatchCarNum";
				case 35: return "Eyes";
				case 36: return "StreetPreDir";
				case 37: return "StreetPostDir";
				case 38: return "FixedFiller";
				case 39: return "InjurySeverity";
				case 40: return "EjectionCode";
				case 41: return "RestraintSystem";
				case 42: return "LocOfMostSevereInj";
				case 43: return "InjPositionInVeh";
				case 44: return "TakenToCode";
				case 45: return "TakenToDesc";
				case 46: return "TakenByCode";
				case 47: return "TakenByDesc";
				case 48: return "BicyclistAction";
				case 49: return "PedestrianAction";
				case 50: return "PedBicClothing";
				case 51: return "Year";
				case 52: return "Make";
				case 53: return "Style";
				case 54: return "Model";
				case 55: return "Color1";
				case 56: return "Color2";
				case 57: return "VIN";
				case 58: return "RegState";
				case 59: return "RegNum";
				case 60: return "PlateType";
				case 61: return "RegExpDate";
				case 62: return "TowedToCode";
				case 63: return "TowedToDesc";
				case 64: return "TowedByCode";
				case 65: return "TowedByDesc";
				case 66: return "CycleCC";
				case 67: return "DamAgeEst";
				case 68: return "SchlBusType";
				case 69: return "DirectionOfTravel";
				case 70: return "Defects1";
				case 71: return "Defects2";
				case 72: return "EstimatedSpeed";
				case 73: return "YrsDrivingExp";
				case 74: return "MosDrivingExp";
				case 75: return "YearOfDriverEd";
				case 76: return "Restrictions";
				case 77: return "OpCondition";
				case 78: return "TypeOfTest";
				case 79: return "PctContents";
				case 80: return "CourtAction";
				case 81: return "Violations";
				case 82: return "TrailerYear";
				case 83: return "TrailerMake";
				case 84: return "TrailerStyle";
				case 85: return "TrailerModel";
				case 86: return "TrailerColor1";
				case 87: return "TrailerColor2";
				case 88: return "TrailerVIN";
				case 89: return "TrailerRegState";
				case 90: return "TrailerRegNum";
				case 91: return "TrailerPlateType";
				case 92: return "TrailerRegExpDate";
				case 93: return "TrailerDamAgeEst";
				case 94: return "Commercial";
				case 95: return "Hazmat";
				case 96: return "HazmatName";
				case 97: return "Filler";
				case 98: return "VarPortion";
			}
			return string.Empty;
		}

		/// <summary>
		/// Inverse of tFieldName: each name it returns maps back to the same index here. Matching
		/// is exact and case-sensitive. An unknown name, or null, gives -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "AccidentNum": return 0;
				case "PersonNum": return 1;
				case "OwnerRecord": return 2;
				case "AccidentDate": return 3;
				case "InvolvedType": return 4;
				case "VehNum": return 5;
				case "LastName": return 6;
				case "FirstName": return 7;
				case "MiddleName": return 8;
				case "NameQual": return 9;
				case "StreetNum": return 10;
				case "StreetName": return 11;
				case "StreetSuf": return 12;
				case "StreetApt": return 13;
				case "Jur": return 14;
				case "City": return 15;
				case "State": return 16;
				case "Zip": return 17;
				case "SSN": return 18;
				case "DOB": return 19;
				case "Age": return 20;
				case "Sex": return 21;
				case "InjuredYNFatal": return 22;
				case "HomeTel": return 23;
				case "WorkTel": return 24;
				case "LicenseState": return 25;
				case "LicenseNum": return 26;
				case "LicenseClass": return 27;
				case "InsuranceCo": return 28;
				case "PolicyNum": return 29;
				case "Citation1": return 30;
				case "Citation2": return 31;
				case "OwnerInfoYNS": return 32;
				case "InjuryStringLen": return 33;
				case "DispatchCarNum": return 34;
				case "Eyes": return 35;
				case "StreetPreDir": return 36;
				case "StreetPostDir": return 37;
				case "FixedFiller": return 38;
				case "InjurySeverity": return 39;
				case "EjectionCode": return 40;
				case "RestraintSystem": return 41;
				case "LocOfMostSevereInj": return 42;
				case "InjPositionInVeh": return 43;
				case "TakenToCode": return 44;
				case "TakenToDesc": return 45;
				case "TakenByCode": return 46;
				case "TakenByDesc": return 47;
				case "BicyclistAction": return 48;
				case "PedestrianAction": return 49;
				case "PedBicClothing": return 50;
				case "Year": return 51;
				case "Make": return 52;
				case "Style": return 53;
				case "Model": return 54;
				case "Color1": return 55;
				case "Color2": return 56;
				case "VIN": return 57;
				case "RegState": return 58;
				case "RegNum": return 59;
				case "PlateType": return 60;
				case "RegExpDate": return 61;
				case "TowedToCode": return 62;
				case "TowedToDesc": return 63;
				case "TowedByCode": return 64;
				case "TowedByDesc": return 65;
				case "CycleCC": return 66;
				case "DamAgeEst": return 67;
				case "SchlBusType": return 68;
				case "DirectionOfTravel": return 69;
				case "Defects1": return 70;
				case "Defects2": return 71;
				case "EstimatedSpeed": return 72;
				case "YrsDrivingExp": return 73;
				case "MosDrivingExp": return 74;
				case "YearOfDriverEd": return 75;
				case "Restrictions": return 76;
				case "OpCondition": return 77;
				case "TypeOfTest": return 78;
				case "PctContents": return 79;
				case "CourtAction": return 80;
				case "Violations": return 81;
				case "TrailerYear": return 82;
				case "TrailerMake": return 83;
				case "TrailerStyle": return 84;
				case "TrailerModel": return 85;
				case "TrailerColor1": return 86;
				case "TrailerColor2": return 87;
				case "TrailerVIN": return 88;
				case "TrailerRegState": return 89;
				case "TrailerRegNum": return 90;
				case "TrailerPlateType": return 91;
				case "TrailerRegExpDate": return 92;
				case "TrailerDamAgeEst": return 93;
				case "Commercial": return 94;
				case "Hazmat": return 95;
				case "HazmatName": return 96;
				case "Filler": return 97;
				case "VarPortion": return 98;
			}
			return -1;
		}

		/// <summary>
		/// 0-based offset of each field in the record. Each entry equals the previous offset plus
		/// the previous width; for example, PersonNum is at 20 = 0 + 20 and FirstName is at 55 = 35
		/// + 20. The tRecBuffer paths do not read this table, relying instead on field order and
		/// tFieldLength, so any edit here must match those.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: return 0;
				case 1: return 20;
				case 2: return 23;
				case 3: return 24;
				case 4: return 32;
				case 5: return 33;
				case 6: return 35;
				case 7: return 55;
				case 8: return 69;
				case 9: return 83;
				case 10: return 88;
				case 11: return 94;
				case 12: return 119;
				case 13: return 123;
				case 14: return 128;
				case 15: return 131;
				case 16: return 156;
				case 17: return 158;
				case 18: return 168;
				case 19: return 179;
				case 20: return 187;
				case 21: return 191;
				case 22: return 192;
				case 23: return 193;
				case 24: return 207;
				case 25: return 221;
				case 26: return 223;
				case 27: return 253;
				case 28: return 273;
				case 29: return 298;
				case 30: return 318;
				case 31: return 338;
				case 32: return 358;
				case 33: return 359;
				case 34: return 362;
				case 35: return 364;
				case 36: return 367;
				case 37: return 369;
				case 38: return 371;
				case 39: return 378;
				case 40: return 380;
				case 41: return 382;
				case 42: return 384;
				case 43: return 386;
				case 44: return 388;
				case 45: return 393;
				case 46: return 423;
				case 47: return 428;
				case 48: return 458;
				case 49: return 460;
				case 50: return 462;
				case 51: return 464;
				case 52: return 468;
				case 53: return 472;
				case 54: return 474;
				case 55: return 504;
				case 56: return 507;
				case 57: return 510;
				case 58: return 527;
				case 59: return 529;
				case 60: return 541;
				case 61: return 551;
				case 62: return 559;
				case 63: return 564;
				case 64: return 594;
				case 65: return 599;
				case 66: return 629;
				case 67: return 633;
				case 68: return 642;
				case 69: return 644;
				case 70: return 645;
				case 71: return 647;
				case 72: return 649;
				case 73: return 651;
				case 74: return 653;
				case 75: return 655;
				case 76: return 659;
				case 77: return 669;
				case 78: return 671;
				case 79: return 673;
				case 80: return 683;
				case 81: return 684;
				case 82: return 729;
				case 83: return 733;
				case 84: return 737;
				case 85: return 739;
				case 86: return 769;
				case 87: return 772;
				case 88: return 775;
				case 89: return 792;
				case 90: return 794;
				case 91: return 806;
				case 92: return 816;
				case 93: return 824;
				case 94: return 833;
				case 95: return 834;
				case 96: return 835;
				case 97: return 855;
				// VarPortion starts right after the fixed part, at 1368.
				case 98: return 1368;
			}
			// Unknown indexes give 0, the same answer as field 0, so this result cannot reveal a
			// bad index.
			return 0;
		}

		/// <summary>
		/// Width of each field in characters. These are the widths the tRecBuffer paths pad and
		/// split by, and they match the caps in the property setters. A change here must be made in
		/// the setter and in tFieldStartPosition too.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: return 20;
				case 1: return 3;
				case 2: return 1;
				case 3: return 8;
				case 4: return 1;
				case 5: return 2;
				case 6: return 20;
				case 7: return 14;
				case 8: return 14;
				case 9: return 5;
				case 10: return 6;
				case 11: return 25;
				case 12: return 4;
				case 13: return 5;
				case 14: return 3;
				case 15: return 25;
				case 16: return 2;
				case 17: return 10;
				case 18: return 11;
				case 19: return 8;
				case 20: return 4;
				case 21: return 1;
				case 22: return 1;
				case 23: return 14;
				case 24: return 14;
				case 25: return 2;
				case 26: return 30;
				case 27: return 20;
				case 28: return 25;
				case 29: return 20;
				case 30: return 20;
				case 31: return 20;
				case 32: return 1;
				case 33: return 3;
				case 34: return 2;
				case 35: return 3;
				case 36: return 2;
				case 37: return 2;
				case 38: return 7;
				case 39: return 2;
				case 40: return 2;
				case 41: return 2;
				case 42: return 2;
				case 43: return 2;
				case 44: return 5;
				case 45: return 30;
				case 46: return 5;
				case 47: return 30;
				case 48: return 2;
				case 49: return 2;
				case 50: return 2;
				case 51: return 4;
				case 52: return 4;
				case 53: return 2;
				case 54: return 30;
				case 55: return 3;
				case 56: return 3;
				case 57: return 17;
				case 58: return 2;
				case 59: return 12;
				case 60: return 10;
				case 61: return 8;
				case 62: return 5;
				case 63: return 30;
				case 64: return 5;
				case 65: return 30;
				case 66: return 4;
				case 67: return 9;
				case 68: return 2;
				case 69: return 1;
				case 70: return 2;
				case 71: return 2;
				case 72: return 2;
				case 73: return 2;
				case 74: return 2;
				case 75: return 4;
				case 76: return 10;
				case 77: return 2;
				case 78: return 2;
				case 79: return 10;
				case 80: return 1;
				case 81: return 45;
				case 82: return 4;
				case 83: return 4;
				case 84: return 2;
				case 85: return 30;
				case 86: return 3;
				case 87: return 3;
				case 88: return 17;
				case 89: return 2;
				case 90: return 12;
				case 91: return 10;
				case 92: return 8;
				case 93: return 9;
				case 94: return 1;
				case 95: return 1;
				case 96: return 20;
				case 97: return 513;
				// The tRecBuffer paths never use this width for VarPortion: the getter appends it
				// unpadded and the setter reads it to the end of the input.
				case 98: return 15016;
			}
			// Unknown indexes give 0, which GetField would treat as "read to the end" if one were
			// passed to it.
			return 0;
		}

		/// <summary>
		/// Reads a field by index through its property getter, so values come back as stored,
		/// trimmed or padded per AutoTrimFields. Unknown indexes give an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: return AccidentNum;
				case 1: return PersonNum;
				case 2: return OwnerRecord;
				case 3: return AccidentDate;
				case 4: return InvolvedType;
				case 5: return VehNum;
				case 6: return LastName;
				case 7: return FirstName;
				case 8: return MiddleName;
				case 9: return NameQual;
				case 10: return StreetNum;
				case 11: return StreetName;
				case 12: return StreetSuf;
				case 13: return StreetApt;
				case 14: return Jur;
				case 15: return City;
				case 16: return State;
				case 17: return Zip;
				case 18: return SSN;
				case 19: return DOB;
				case 20: return Age;
				case 21: return Sex;
				case 22: return InjuredYNFatal;
				case 23: return HomeTel;
				case 24: return WorkTel;
				case 25: return LicenseState;
				case 26: return LicenseNum;
				case 27: return LicenseClass;
				case 28: return InsuranceCo;
				case 29: return PolicyNum;
				case 30: return Citation1;
				case 31: return Citation2;
				case 32: return OwnerInfoYNS;
				case 33: return InjuryStringLen;
				case 34: return DispatchCarNum;
				case 35: return Eyes;
				case 36: return StreetPreDir;
				case 37: return StreetPostDir;
				case 38: return FixedFiller;
				case 39: return InjurySeverity;
				case 40: return EjectionCode;
				case 41: return RestraintSystem;
				case 42: return LocOfMostSevereInj;
				case 43: return InjPositionInVeh;
				case 44: return TakenToCode;
				case 45: return TakenToDesc;
				case 46: return TakenByCode;
				case 47: return TakenByDesc;
				case 48: return BicyclistAction;
				case 49: return PedestrianAction;
				case 50: return PedBicClothing;
				case 51: return Year;
				case 52: return Make;
				case 53: return Style;
				case 54: return Model;
				case 55: return Color1;
				case 56: return Color2;
				case 57: return VIN;
				case 58: return RegState;
				case 59: return RegNum;
				case 60: return PlateType;
				case 61: return RegExpDate;
				case 62: return TowedToCode;
				case 63: return TowedToDesc;
				case 64: return TowedByCode;
				case 65: return TowedByDesc;
				case 66: return CycleCC;
				case 67: return DamAgeEst;
				case 68: return SchlBusType;
				case 69: return DirectionOfTravel;
				case 70: return Defects1;
				case 71: return Defects2;
				case 72: return EstimatedSpeed;
				case 73: return YrsDrivingExp;
				case 74: return MosDrivingExp;
				case 75: return YearOfDriverEd;
				case 76: return Restrictions;
				case 77: return OpCondition;
				case 78: return TypeOfTest;
				case 79: return PctContents;
				case 80: return CourtAction;
				case 81: return Violations;
				case 82: return TrailerYear;
				case 83: return TrailerMake;
				case 84: return TrailerStyle;
				case 85: return TrailerModel;
				case 86: return TrailerColor1;
				case 87: return TrailerColor2;
				case 88: return TrailerVIN;
				case 89: return TrailerRegState;
				case 90: return TrailerRegNum;
				case 91: return TrailerPlateType;
				case 92: return TrailerRegExpDate;
				case 93: return TrailerDamAgeEst;
				case 94: return Commercial;
				case 95: return Hazmat;
				case 96: return HazmatName;
				case 97: return Filler;
				case 98: return VarPortion;
			}
			return string.Empty;
		}

		/// <summary>
		/// Writes a field by index through its property setter, so width capping and trimming or
		/// padding apply exactly as for direct assignment. An index that matches no case changes
		/// nothing.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0: AccidentNum = fieldValue; break;
				case 1: PersonNum = fieldValue; break;
				case 2: OwnerRecord = fieldValue; break;
				case 3: AccidentDate = fieldValue; break;
				case 4: InvolvedType = fieldValue; break;
				case 5: VehNum = fieldValue; break;
				case 6: LastName = fieldValue; break;
				case 7: FirstName = fieldValue; break;
				case 8: MiddleName = fieldValue; break;
				case 9: NameQual = fieldValue; break;
				case 10: StreetNum = fieldValue; break;
				case 11: StreetName = fieldValue; break;
				case 12: StreetSuf = fieldValue; break;
				case 13: StreetApt = fieldValue; break;
				case 14: Jur = fieldValue; break;
				case 15: City = fieldValue; break;
				case 16: State = fieldValue; break;
				case 17: Zip = fieldValue; break;
				case 18: SSN = fieldValue; break;
				case 19: DOB = fieldValue; break;
				case 20: Age = fieldValue; break;
				case 21: Sex = fieldValue; break;
				case 22: InjuredYNFatal = fieldValue; break;
				case 23: HomeTel = fieldValue; break;
				case 24: WorkTel = fieldValue; break;
				case 25: LicenseState = fieldValue; break;
				case 26: LicenseNum = fieldValue; break;
				case 27: LicenseClass = fieldValue; break;
				case 28: InsuranceCo = fieldValue; break;
				case 29: PolicyNum = fieldValue; break;
				case 30: Citation1 = fieldValue; break;
				case 31: Citation2 = fieldValue; break;
				case 32: OwnerInfoYNS = fieldValue; break;
				case 33: InjuryStringLen = fieldValue; break;
				case 34: DispatchCarNum = fieldValue; break;
				case 35: Eyes = fieldValue; break;
				case 36: StreetPreDir = fieldValue; break;
				case 37: StreetPostDir = fieldValue; break;
				case 38: FixedFiller = fieldValue; break;
				case 39: InjurySeverity = fieldValue; break;
				case 40: EjectionCode = fieldValue; break;
				case 41: RestraintSystem = fieldValue; break;
				case 42: LocOfMostSevereInj = fieldValue; break;
				case 43: InjPositionInVeh = fieldValue; break;
				case 44: TakenToCode = fieldValue; break;
				case 45: TakenToDesc = fieldValue; break;
				case 46: TakenByCode = fieldValue; break;
				case 47: TakenByDesc = fieldValue; break;
				case 48: BicyclistAction = fieldValue; break;
				case 49: PedestrianAction = fieldValue; break;
				case 50: PedBicClothing = fieldValue; break;
				case 51: Year = fieldValue; break;
				case 52: Make = fieldValue; break;
				case 53: Style = fieldValue; break;
				case 54: Model = fieldValue; break;
				case 55: Color1 = fieldValue; break;
				case 56: Color2 = fieldValue; break;
				case 57: VIN = fieldValue; break;
				case 58: RegState = fieldValue; break;
				case 59: RegNum = fieldValue; break;
				case 60: PlateType = fieldValue; break;
				case 61: RegExpDate = fieldValue; break;
				case 62: TowedToCode = fieldValue; break;
				case 63: TowedToDesc = fieldValue; break;
				case 64: TowedByCode = fieldValue; break;
				case 65: TowedByDesc = fieldValue; break;
				case 66: CycleCC = fieldValue; break;
				case 67: DamAgeEst = fieldValue; break;
				case 68: SchlBusType = fieldValue; break;
				case 69: DirectionOfTravel = fieldValue; break;
				case 70: Defects1 = fieldValue; break;
				case 71: Defects2 = fieldValue; break;
				case 72: EstimatedSpeed = fieldValue; break;
				case 73: YrsDrivingExp = fieldValue; break;
				case 74: MosDrivingExp = fieldValue; break;
				case 75: YearOfDriverEd = fieldValue; break;
				case 76: Restrictions = fieldValue; break;
				case 77: OpCondition = fieldValue; break;
				case 78: TypeOfTest = fieldValue; break;
				case 79: PctContents = fieldValue; break;
				case 80: CourtAction = fieldValue; break;
				case 81: Violations = fieldValue; break;
				case 82: TrailerYear = fieldValue; break;
				case 83: TrailerMake = fieldValue; break;
				case 84: TrailerStyle = fieldValue; break;
				case 85: TrailerModel = fieldValue; break;
				case 86: TrailerColor1 = fieldValue; break;
				case 87: TrailerColor2 = fieldValue; break;
				case 88: TrailerVIN = fieldValue; break;
				case 89: TrailerRegState = fieldValue; break;
				case 90: TrailerRegNum = fieldValue; break;
				case 91: TrailerPlateType = fieldValue; break;
				case 92: TrailerRegExpDate = fieldValue; break;
				case 93: TrailerDamAgeEst = fieldValue; break;
				case 94: Commercial = fieldValue; break;
				case 95: Hazmat = fieldValue; break;
				case 96: HazmatName = fieldValue; break;
				case 97: Filler = fieldValue; break;
				// VarPortion is assigned as given, with no width applied.
				case 98: VarPortion = fieldValue; break;
			}
		}

		/// <summary>
		/// Assigns an empty string to every field through the setters. With AutoTrimFields off, the
		/// fixed fields end up as blanks of their full width; with it on, they end up empty.
		/// VarPortion becomes empty either way.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= tFieldCount; i++)
			{
				this.tSetFieldValue(i, string.Empty);
			}
		}

		/// <summary>
		/// Copies another record by reading its tRecBuffer string and parsing that string into this
		/// instance. The copied values are therefore trimmed or padded under this instance's
		/// AutoTrimFields, not the source's. A source that does not match, or any exception along
		/// the way, leaves this instance cleared.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				// Compares the simple type names only, without the namespace.
				if (sourceRecObj != null && sourceRecObj.GetType().Name == this.GetType().Name)
				{
					// Reads the tRecBuffer property found on this type from the source object by
					// reflection, then parses the string through this instance's setter.
					tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
				}
				else
				{
					// A null or differently named source clears the record: assigning an empty
					// string makes the first read fail, so every field is set from an empty
					// string.
					tRecBuffer = string.Empty;
				}
			}
			catch
			{
				// A failure in the reflection read or in the parse also clears the record.
				tRecBuffer = string.Empty;
			}
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Applies the AutoTrimFields mode to a value the caller has already found to fit its
		/// width. Trimming removes blanks from both ends, so "  AB " becomes "AB". Padding adds
		/// blanks on the right only, so "AB" at width 5 becomes "AB" plus 3 blanks. A trimmed value
		/// can be shorter than its width, and the tRecBuffer getter pads it back on output.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}

		/// <summary>
		/// Called once at the start of each tRecBuffer read, before any AddToRecord call of that
		/// build.
		/// </summary>
		private void PrepAddToRecord()
		{
			// Clear out the record that we are about to build
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// Appends one field to the record under construction. A positive width pads the field to
		/// that width; zero or a negative width appends it as given. The tRecBuffer getter always
		/// passes -1 and pads fixed fields itself beforehand.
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
		/// Loads a record for splitting. Reading starts at position 1 because GetField keeps
		/// 1-based positions and uses -1 to mean finished.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			// Copy the record to split in to fields into the module level record
			_recordToSplit = entireRecord;
			// Set the position so that we know which field to get next
			_nextStartField = 1;
		}

		/// <summary>
		/// Returns the next piece of the record being split and advances the read position. A
		/// positive width takes exactly that many characters. Zero or a negative width takes the
		/// rest of the record and ends reading. Once the position is -1, it returns an empty string
		/// without touching the record.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string retStr = string.Empty;

			// A piece that runs past the end of the record, or a null record, throws inside this
			// block. The catch turns that into an empty result and ends reading, so the field that
			// straddles the end and every field after it come back empty.
			try
			{
				// See if we are still within our record
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Converts the 1-based position to a 0-based index. Example: at position
						// 21 with width 3, the characters at indexes 20 to 22 are taken and the
						// position moves to 24.
						retStr = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);
						// Determine if we have reached the end of the record
						if (_nextStartField > _recordToSplit.Length)
						{
							// Example: in a 1368-character record, reading Filler moves the
							// position to 1369, past the end. Reading stops here, so VarPortion
							// comes back empty instead of throwing.
							_nextStartField = -1;
						}
					}
					else
					{
						// Takes everything from the current position to the end. At position 1369
						// of a 1400-character record, this is the last 32 characters.
						retStr = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// Don't let a bad record kill the app.  Just stop processing.
				this._nextStartField = -1;
				return string.Empty;
			}
			return retStr;
		}

		/// <summary>
		/// Returns the built record. If the record is shorter than smallestLength and that length
		/// is positive, it is first padded with blanks to exactly that length. A record already at
		/// or beyond that length, or a zero or negative length, comes back unchanged, so nothing is
		/// ever cut off.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string retStr = string.Empty;
			if (this._recordToBuild.Length < smallestLength)
			{
				// The record has not been fully built (Vary Portion should always be the last field)
				if (smallestLength > 0)
				{
					// Add filler up to the expected record length
					retStr = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					// This is a variable length record so return the string that we have built.
					retStr = this._recordToBuild;
				}
			}
			else
			{
				//The record has been built through the point of vary portion so return the string that we have built.
				retStr = this._recordToBuild;
			}
			return retStr;
		}
		#endregion
	}
}
