/*
 * Converts a person record of 41 fixed-width text fields, 345 characters in all, to and from one
 * string. Each field is held as a string property whose setter cuts the value to its width and
 * then either pads it to that width or trims it, depending on AutoTrimFields. The tRecBuffer
 * getter walks the fields in index order through tFieldName, tFieldLength and tGetFieldValue and
 * joins them. Its setter slices an incoming string with a cursor kept in private state and passes
 * each piece back through tSetFieldValue. tClearRec, tClone and the AutoTrimFields setter all rely
 * on that same round trip.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	
	[Serializable()]
	public class DInPersn : IDisposable, IZalveroCommonObject
	{
		#region Fields - Private
		/// <summary>
		/// Total record width: the last field's start, 306, plus its length, 39. GetRecord pads a
		/// shorter built record up to this size.
		/// </summary>
		private short _fixedRecordLength = 345;
		/// <summary>
		/// Number of fields. The build, split and clear loops run indexes 0 through 40, which must
		/// match the cases in every index switch below.
		/// </summary>
		private int _fieldCount = 41;
		
		/// <summary>
		/// Becomes true on the first Dispose call, and later calls leave it as is.
		/// </summary>
		private bool _disposed = false;
		/// <summary>
		/// False by default, so field setters pad values to full width unless a caller turns
		/// trimming on.
		/// </summary>
		private bool _autoTrimFields;
		/// <summary>
		/// String being sliced by GetField. It is stored between calls because each GetField call
		/// takes the next field from it.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// 1-based read position in _recordToSplit. A value of -1 means the record is used up or a
		/// read failed, after which GetField returns empty strings.
		/// </summary>
		private short _nextStartField;
		/// <summary>
		/// Accumulator for the tRecBuffer getter, reset by PrepAddToRecord before each build.
		/// </summary>
		private string _recordToBuild;
		
		/// <summary>
		/// Backing values start as empty strings, not padded blanks. The tRecBuffer getter pads
		/// them anyway, so a fresh object builds to 345 spaces.
		/// </summary>
		private string _personNum = string.Empty;
		private string _personType = string.Empty;
		private string _staffID = string.Empty;
		private string _casenum = string.Empty;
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
		private string _homeTel = string.Empty;
		private string _sSN = string.Empty;
		private string _dOB = string.Empty;
		private string _age = string.Empty;
		private string _juvenile = string.Empty;
		private string _sex = string.Empty;
		private string _race = string.Empty;
		private string _ethnicity = string.Empty;
		private string _witnessOnlyYN = string.Empty;
		private string _notifiedDate = string.Empty;
		private string _notifiedTime = string.Empty;
		private string _jailNum = string.Empty;
		private string _modifiedID = string.Empty;
		private string _notifiedID = string.Empty;
		private string _givenReportDate = string.Empty;
		private string _givenReportTime = string.Empty;
		private string _givenReportID = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _streetPreDir = string.Empty;
		private string _streetPostDir = string.Empty;
		private string _filler = string.Empty;
		#endregion Fields - Private
		
		#region Constructors
		public DInPersn()
		{
			// do nothing
		}
		
		#region Dispose
		/// <summary>
		/// Marks the object disposed and suppresses finalization; there is nothing else to release.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		private void Dispose(bool disposing)
		{
   			if (!this._disposed)
			{
				this._disposed = true;
			}
   		}
		#endregion Dispose
		#endregion Constructors
		
		#region Properties
		/// <summary>
		/// Changing this re-normalizes every stored field at once through a full build-and-split
		/// round trip. Example: with LastName holding "SMITH" and trimming turned on, the getter
		/// emits "SMITH" plus 15 spaces. The setter passes that 20-character slice back to
		/// LastName, which is not over 20, so Trim stores "SMITH". Turning trimming off pads it
		/// back to 20.
		/// </summary>
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				// The flag must be stored before the round trip so the field setters see the new
				// mode.
				_autoTrimFields = value;
				// Set the tRecBuffer using its existing value 
				// no real change will take place, but the Auto Trim will be invoked
				tRecBuffer = tRecBuffer;
			}
		}
		
		public int tFieldCount
		{
			get { return _fieldCount; }
		}
		
		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}
		
		/// <summary>
		/// The getter writes all fields in index order into one fixed-width string, and the setter
		/// parses such a string back into the fields. Positions come from adding up tFieldLength in
		/// order, not from tFieldStartPosition.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				// Clears the accumulator left over from any earlier read of this property.
				PrepAddToRecord();
				
				for (short x = 0; x <= tFieldCount - 1; x++)
				{
					// None of the 41 names returned by tFieldName is "VarPortion", so each field
					// here goes through this fixed-width branch.
					if (tFieldName(x) != "VarPortion")
					{
         				// Padding happens here, and -1 makes AddToRecord append the piece as-is.
         				// Setters cut values to their width, so each piece is exactly that width;
         				// a trimmed LastName "SMITH" becomes 20 characters again.
         				AddToRecord((tGetFieldValue(x)).PadRight(tFieldLength(x)), -1);
					}
					else if (tFieldName(x) == "VarPortion") 
     				{
               			// A field under this name is appended without padding and keeps whatever
               			// length its value has.
               			AddToRecord(tGetFieldValue(x), -1);
         			}
     			}
				
				// Pads to 345 if shorter. When every piece is fixed-width, the built string is
				// already 345 long.
				return(GetRecord(tFixedRecLen));
			}
			set
			{
				
				// Stores the input and sets the cursor to position 1. A null input is stored too;
				// it makes the first GetField fail inside its catch, so every field is then set
				// from an empty string.
				PrepGetField(value);
				
				for (short x = 0; x <= tFieldCount - 1; x++)
				{
					if (tFieldName(x) != "VarPortion") 
					{
						// Trace for a 10-character input: fields 0 and 1 take characters 0-3 and
						// 4. Field 2 needs 7 characters from offset 5, so Substring throws and
						// GetField returns empty and ends the cursor. Fields 2 to 40 are then set
						// from empty strings, and the partial StaffID text is dropped.
						tSetFieldValue(x, GetField(tFieldLength(x)));
					}
					else if (tFieldName(x) == "VarPortion")
					{
						// A length of -1 asks GetField for everything from the cursor to the end.
						tSetFieldValue(x, GetField(-1));
					}
				}
			}
		}
		
		/// <summary>
		/// Each field property follows this pattern with its own width, here 4, matching
		/// tFieldLength(0). A longer value is cut to its first 4 characters, e.g. "123456" to
		/// "1234", without passing through GetAutoTrimmedField. A shorter one is padded, "12" to
		/// "12  ", or trimmed when AutoTrimFields is on. A null value throws at value.Length.
		/// </summary>
		public string PersonNum
		{
			get { return _personNum; }
			set
			{
				if (value.Length > 4)
				{
					_personNum = value.Substring(0, 4);
				}
				else
				{
					_personNum = GetAutoTrimmedField(value, 4);
				}
			}
		}
		
		public string PersonType
		{
			get { return _personType; }
			set
			{
				if (value.Length > 1)
				{
					_personType = value.Substring(0, 1);
				}
				else
				{
					_personType = GetAutoTrimmedField(value, 1);
				}
			}
		}
		
		public string StaffID
		{
			get { return _staffID; }
			set
			{
				if (value.Length > 7)
				{
					_staffID = value.Substring(0, 7);
				}
				else
				{
					_staffID = GetAutoTrimmedField(value, 7);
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
		
		public string LastName
		{
			get { return _lastName; }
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
			get { return _firstName; }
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
			get { return _middleName; }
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
			get { return _nameQual; }
			set
			{
				if (value.Length > 4)
				{
					_nameQual = value.Substring(0, 4);
				}
				else
				{
					_nameQual = GetAutoTrimmedField(value, 4);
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
		
		public string Jur
		{
			get { return _jur; }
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
			get { return _city; }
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
			get { return _state; }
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
			get { return _zip; }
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
		
		public string HomeTel
		{
			get { return _homeTel; }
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
		
		public string SSN
		{
			get { return _sSN; }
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
					_dOB = GetAutoTrimmedField(value, 8);
				}
			}
		}
		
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
					_age = GetAutoTrimmedField(value, 4);
				}
			}
		}
		
		public string Juvenile
		{
			get { return _juvenile; }
			set
			{
				if (value.Length > 1)
				{
					_juvenile = value.Substring(0, 1);
				}
				else
				{
					_juvenile = GetAutoTrimmedField(value, 1);
				}
			}
		}
		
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
					_sex = GetAutoTrimmedField(value, 1);
				}
			}
		}
		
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
					_race = GetAutoTrimmedField(value, 1);
				}
			}
		}
		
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
					_ethnicity = GetAutoTrimmedField(value, 1);
				}
			}
		}
		
		public string WitnessOnlyYN
		{
			get { return _witnessOnlyYN; }
			set
			{
				if (value.Length > 1)
				{
					_witnessOnlyYN = value.Substring(0, 1);
				}
				else
				{
					_witnessOnlyYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		
		public string NotifiedDate
		{
			get { return _notifiedDate; }
			set
			{
				if (value.Length > 8)
				{
					_notifiedDate = value.Substring(0, 8);
				}
				else
				{
					_notifiedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		
		public string NotifiedTime
		{
			get { return _notifiedTime; }
			set
			{
				if (value.Length > 4)
				{
					_notifiedTime = value.Substring(0, 4);
				}
				else
				{
					_notifiedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		
		public string JailNum
		{
			get { return _jailNum; }
			set
			{
				if (value.Length > 20)
				{
					_jailNum = value.Substring(0, 20);
				}
				else
				{
					_jailNum = GetAutoTrimmedField(value, 20);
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
		
		public string NotifiedID
		{
			get { return _notifiedID; }
			set
			{
				if (value.Length > 7)
				{
					_notifiedID = value.Substring(0, 7);
				}
				else
				{
					_notifiedID = GetAutoTrimmedField(value, 7);
				}
			}
		}
		
		public string GivenReportDate
		{
			get { return _givenReportDate; }
			set
			{
				if (value.Length > 8)
				{
					_givenReportDate = value.Substring(0, 8);
				}
				else
				{
					_givenReportDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		
		public string GivenReportTime
		{
			get { return _givenReportTime; }
			set
			{
				if (value.Length > 4)
				{
					_givenReportTime = value.Substring(0, 4);
				}
				else
				{
					_givenReportTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		
		public string GivenReportID
		{
			get { return _givenReportID; }
			set
			{
				if (value.Length > 7)
				{
					_givenReportID = value.Substring(0, 7);
				}
				else
				{
					_givenReportID = GetAutoTrimmedField(value, 7);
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
		/// Widest field at 39 characters. It starts at offset 306 and closes the record, bringing
		/// the total to 345.
		/// </summary>
		public string Filler
		{
			get { return _filler; }
			set
			{
				if (value.Length > 39)
				{
					_filler = value.Substring(0, 39);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 39);
				}
			}
		}
		#endregion Properties
		
		/// <summary>
		/// Maps an index to its property name; indexes outside 0-40 give an empty string. The order
		/// here is the order in which fields appear in the record.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "PersonNum";
				case 1:
					return "PersonType";
				case 2:
					return "StaffID";
				case 3:
					return "Casenum";
				case 4:
					return "LastName";
				case 5:
					return "FirstName";
				case 6:
					return "MiddleName";
				case 7:
					return "NameQual";
				case 8:
					return "StreetNum";
				case 9:
					return "StreetName";
				case 10:
					return "StreetSuf";
				case 11:
					return "StreetApt";
				case 12:
					return "Jur";
				case 13:
					return "City";
				case 14:
					return "State";
				case 15:
					return "Zip";
				case 16:
					return "HomeTel";
				case 17:
					return "SSN";
				case 18:
					return "DOB";
				case 19:
					return "Age";
				case 20:
					return "Juvenile";
				case 21:
					return "Sex";
				case 22:
					return "Race";
				case 23:
					return "Ethnicity";
				case 24:
					return "WitnessOnlyYN";
				case 25:
					return "NotifiedDate";
				case 26:
					return "NotifiedTime";
				case 27:
					return "JailNum";
				case 28:
					return "ModifiedID";
				case 29:
					return "NotifiedID";
				case 30:
					return "GivenReportDate";
				case 31:
					return "GivenReportTime";
				case 32:
					return "GivenReportID";
				case 33:
					return "CreatedDate";
				case 34:
					return "CreatedTime";
				case 35:
					return "CreatedID";
				case 36:
					return "ModifiedDate";
				case 37:
					return "ModifiedTime";
				case 38:
					return "StreetPreDir";
				case 39:
					return "StreetPostDir";
				case 40:
					return "Filler";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Inverse of tFieldName. It matches the exact, case-sensitive string; an unknown name
		/// gives -1. The other index methods treat -1 as out of range: an empty name, length 0, and
		/// an ignored set.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "PersonNum":
					return 0;
				case "PersonType":
					return 1;
				case "StaffID":
					return 2;
				case "Casenum":
					return 3;
				case "LastName":
					return 4;
				case "FirstName":
					return 5;
				case "MiddleName":
					return 6;
				case "NameQual":
					return 7;
				case "StreetNum":
					return 8;
				case "StreetName":
					return 9;
				case "StreetSuf":
					return 10;
				case "StreetApt":
					return 11;
				case "Jur":
					return 12;
				case "City":
					return 13;
				case "State":
					return 14;
				case "Zip":
					return 15;
				case "HomeTel":
					return 16;
				case "SSN":
					return 17;
				case "DOB":
					return 18;
				case "Age":
					return 19;
				case "Juvenile":
					return 20;
				case "Sex":
					return 21;
				case "Race":
					return 22;
				case "Ethnicity":
					return 23;
				case "WitnessOnlyYN":
					return 24;
				case "NotifiedDate":
					return 25;
				case "NotifiedTime":
					return 26;
				case "JailNum":
					return 27;
				case "ModifiedID":
					return 28;
				case "NotifiedID":
					return 29;
				case "GivenReportDate":
					return 30;
				case "GivenReportTime":
					return 31;
				case "GivenReportID":
					return 32;
				case "CreatedDate":
					return 33;
				case "CreatedTime":
					return 34;
				case "CreatedID":
					return 35;
				case "ModifiedDate":
					return 36;
				case "ModifiedTime":
					return 37;
				case "StreetPreDir":
					return 38;
				case "StreetPostDir":
					return 39;
				case "Filler":
					return 40;
				default:
					return(-1);
			}
		}

		/// <summary>
		/// 0-based offset of each field in the record. Each value is the previous offset plus the
		/// previous length, e.g. StaffID at 5 = PersonType at 4 + 1, so keep that chain intact when
		/// widths change. Out-of-range indexes give 0, the same as field 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 4;
				case 2:
					return 5;
				case 3:
					return 12;
				case 4:
					return 32;
				case 5:
					return 52;
				case 6:
					return 66;
				case 7:
					return 80;
				case 8:
					return 84;
				case 9:
					return 90;
				case 10:
					return 115;
				case 11:
					return 119;
				case 12:
					return 124;
				case 13:
					return 127;
				case 14:
					return 152;
				case 15:
					return 154;
				case 16:
					return 164;
				case 17:
					return 178;
				case 18:
					return 189;
				case 19:
					return 197;
				case 20:
					return 201;
				case 21:
					return 202;
				case 22:
					return 203;
				case 23:
					return 204;
				case 24:
					return 205;
				case 25:
					return 206;
				case 26:
					return 214;
				case 27:
					return 218;
				case 28:
					return 238;
				case 29:
					return 245;
				case 30:
					return 252;
				case 31:
					return 260;
				case 32:
					return 264;
				case 33:
					return 271;
				case 34:
					return 279;
				case 35:
					return 283;
				case 36:
					return 290;
				case 37:
					return 298;
				case 38:
					return 302;
				case 39:
					return 304;
				case 40:
					return 306;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Widths here must match the limits in the property setters, and the 41 widths add up to
		/// 345. An unknown index gives 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 4;
				case 1:
					return 1;
				case 2:
					return 7;
				case 3:
					return 20;
				case 4:
					return 20;
				case 5:
					return 14;
				case 6:
					return 14;
				case 7:
					return 4;
				case 8:
					return 6;
				case 9:
					return 25;
				case 10:
					return 4;
				case 11:
					return 5;
				case 12:
					return 3;
				case 13:
					return 25;
				case 14:
					return 2;
				case 15:
					return 10;
				case 16:
					return 14;
				case 17:
					return 11;
				case 18:
					return 8;
				case 19:
					return 4;
				case 20:
					return 1;
				case 21:
					return 1;
				case 22:
					return 1;
				case 23:
					return 1;
				case 24:
					return 1;
				case 25:
					return 8;
				case 26:
					return 4;
				case 27:
					return 20;
				case 28:
					return 7;
				case 29:
					return 7;
				case 30:
					return 8;
				case 31:
					return 4;
				case 32:
					return 7;
				case 33:
					return 8;
				case 34:
					return 4;
				case 35:
					return 7;
				case 36:
					return 8;
				case 37:
					return 4;
				case 38:
					return 2;
				case 39:
					return 2;
				case 40:
					return 39;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Returns the stored, already-normalized value. Its length equals the width unless
		/// trimming is on or the field was never set. Unknown indexes give an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return PersonNum;
				case 1:
					return PersonType;
				case 2:
					return StaffID;
				case 3:
					return Casenum;
				case 4:
					return LastName;
				case 5:
					return FirstName;
				case 6:
					return MiddleName;
				case 7:
					return NameQual;
				case 8:
					return StreetNum;
				case 9:
					return StreetName;
				case 10:
					return StreetSuf;
				case 11:
					return StreetApt;
				case 12:
					return Jur;
				case 13:
					return City;
				case 14:
					return State;
				case 15:
					return Zip;
				case 16:
					return HomeTel;
				case 17:
					return SSN;
				case 18:
					return DOB;
				case 19:
					return Age;
				case 20:
					return Juvenile;
				case 21:
					return Sex;
				case 22:
					return Race;
				case 23:
					return Ethnicity;
				case 24:
					return WitnessOnlyYN;
				case 25:
					return NotifiedDate;
				case 26:
					return NotifiedTime;
				case 27:
					return JailNum;
				case 28:
					return ModifiedID;
				case 29:
					return NotifiedID;
				case 30:
					return GivenReportDate;
				case 31:
					return GivenReportTime;
				case 32:
					return GivenReportID;
				case 33:
					return CreatedDate;
				case 34:
					return CreatedTime;
				case 35:
					return CreatedID;
				case 36:
					return ModifiedDate;
				case 37:
					return ModifiedTime;
				case 38:
					return StreetPreDir;
				case 39:
					return StreetPostDir;
				case 40:
					return Filler;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Routes through the property setters, so width and trim rules apply. An unknown index is
		/// ignored, and a null fieldValue throws in the setter.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					PersonNum = fieldValue;
					break;
				case 1:
					PersonType = fieldValue;
					break;
				case 2:
					StaffID = fieldValue;
					break;
				case 3:
					Casenum = fieldValue;
					break;
				case 4:
					LastName = fieldValue;
					break;
				case 5:
					FirstName = fieldValue;
					break;
				case 6:
					MiddleName = fieldValue;
					break;
				case 7:
					NameQual = fieldValue;
					break;
				case 8:
					StreetNum = fieldValue;
					break;
				case 9:
					StreetName = fieldValue;
					break;
				case 10:
					StreetSuf = fieldValue;
					break;
				case 11:
					StreetApt = fieldValue;
					break;
				case 12:
					Jur = fieldValue;
					break;
				case 13:
					City = fieldValue;
					break;
				case 14:
					State = fieldValue;
					break;
				case 15:
					Zip = fieldValue;
					break;
				case 16:
					HomeTel = fieldValue;
					break;
				case 17:
					SSN = fieldValue;
					break;
				case 18:
					DOB = fieldValue;
					break;
				case 19:
					Age = fieldValue;
					break;
				case 20:
					Juvenile = fieldValue;
					break;
				case 21:
					Sex = fieldValue;
					break;
				case 22:
					Race = fieldValue;
					break;
				case 23:
					Ethnicity = fieldValue;
					break;
				case 24:
					WitnessOnlyYN = fieldValue;
					break;
				case 25:
					NotifiedDate = fieldValue;
					break;
				case 26:
					NotifiedTime = fieldValue;
					break;
				case 27:
					JailNum = fieldValue;
					break;
				case 28:
					ModifiedID = fieldValue;
					break;
				case 29:
					NotifiedID = fieldValue;
					break;
				case 30:
					GivenReportDate = fieldValue;
					break;
				case 31:
					GivenReportTime = fieldValue;
					break;
				case 32:
					GivenReportID = fieldValue;
					break;
				case 33:
					CreatedDate = fieldValue;
					break;
				case 34:
					CreatedTime = fieldValue;
					break;
				case 35:
					CreatedID = fieldValue;
					break;
				case 36:
					ModifiedDate = fieldValue;
					break;
				case 37:
					ModifiedTime = fieldValue;
					break;
				case 38:
					StreetPreDir = fieldValue;
					break;
				case 39:
					StreetPostDir = fieldValue;
					break;
				case 40:
					Filler = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Sets each field from an empty string. This leaves full-width blanks, or empty strings
		/// when trimming is on.
		/// </summary>
		public void tClearRec()
		{
			for (short x = 0; x <= tFieldCount - 1; x++)
			{
				tSetFieldValue(x, string.Empty);
			}
		}

		/// <summary>
		/// Copies another record by reading the source's buffer and parsing it into this one. A
		/// type mismatch, a null source or any exception clears this record instead, through an
		/// empty buffer.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// make sure we're cloning the same type of object 	
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
						// Reads the source's buffer through reflection, using the property found
						// on this object's type. Any exception here goes to the catch, which
						// clears the record.
						tRecBuffer = (string)(GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
					}
					else
					{
						// Assigning an empty buffer makes the first GetField fail, so every field
						// is reset from an empty string, as in tClearRec.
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
				tRecBuffer = string.Empty;
			}
		}

		#region Private Methods
		/// <summary>
		/// Normalizes values that are no longer than their width. It trims both ends when auto-trim
		/// is on and otherwise pads on the right to the width. E.g. " AB" with width 4 gives "AB"
		/// when trimming, or " AB " when padding.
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
		
		private void PrepAddToRecord()
		{
			// Must run before a build because AddToRecord only appends.
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// A positive length pads the piece; zero or a negative length appends it unchanged, which
		/// is how the tRecBuffer getter calls it.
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

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			// GetField uses 1-based positions, so 1 means the first character.
			_nextStartField = 1;
		}

		/// <summary>
		/// Returns the next fieldLength characters and moves the cursor past them, or returns the
		/// rest of the string when fieldLength is zero or less. Once the cursor is -1, every call
		/// returns an empty string.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string getField = string.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Converts the 1-based cursor to a 0-based index. This throws if fewer
						// than fieldLength characters remain, and the catch turns that into an
						// empty result.
						getField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;

						// Reaching exactly the end also ends the read. For a 345-character input,
						// the last field moves the cursor to 346, which is past 345, so it becomes
						// -1.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						getField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// After one failed read the rest of the record is abandoned, so later fields come
				// back empty even if text remains.
				_nextStartField = -1;
				return string.Empty;
			}

			return getField;
		}

		/// <summary>
		/// Returns the built string stretched to at least smallestLength; a longer string is
		/// returned untouched and is never cut. With smallestLength 0 or below, the string is
		/// returned as is.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string getRecord = string.Empty;

			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// PadRight already gives exactly smallestLength characters, e.g. 300 built
					// characters become 345 with 45 trailing spaces.
					getRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					getRecord = _recordToBuild;
				}
			}
			else
			{
				getRecord = _recordToBuild;
			}

			return getRecord;
		}
		#endregion Private Methods
	}
}
