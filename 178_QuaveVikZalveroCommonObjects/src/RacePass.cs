/*
 * Holds one fixed-width record as twelve string fields and converts it to and from a single
 * 528-character buffer. Writing tRecBuffer resets a read cursor, then cuts the fields off the text
 * in position order, 0 to 11, using the widths from tFieldLength, and stores each one through its
 * property setter. Reading tRecBuffer pads every stored value to its width, joins them, and pads
 * the result to 528 if it is short. The setters cap each value at its width and either pad or trim
 * it according to AutoTrimFields. The name, offset, width and value lookups share one 0-based
 * numbering, and they must change together.
 */
using System;
using System.Reflection;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable()]
	public class RacePass : IDisposable, IZalveroCommonObject
	{
		#region CLASS SETUP

		private bool _disposed = false;
		/// <summary>
		/// When false, setters pad short values with spaces to the field width; when true, they
		/// trim surrounding whitespace.
		/// </summary>
		private bool _autoTrimFields = false;

		// -----//
		// TESTS: Auto-Return
		public bool AutoTrimFields
		{
			get { return this._autoTrimFields; }
			set
			{
				this._autoTrimFields = value;
				// Rebuilding the buffer and parsing it back runs every field through its setter
				// under the new flag. For example, a Seq of "7" stored as "7" plus two spaces
				// becomes "7" once trimming is turned on, and goes back to three characters when
				// it is turned off. The flag must be set before this line.
				this.tRecBuffer = this.tRecBuffer; // Reset the object so the new behavior (if any) takes effect
			}
		}

		// ---------//
		// TESTS: Hard-Size
		private short _fixedRecordLength = 528;

		// ---------------------//
		// TESTS: Get-Field-Count
		private int _fieldCount = 12;

		public int tFieldCount
		{
			get { return this._fieldCount; }
		}

		/// <summary>
		/// The widths 20+3+1+4+8+4+7+8+4+7+1+461 add up to 528, so a complete build already has
		/// this length.
		/// </summary>
		public short tFixedRecLen
		{
			get { return this._fixedRecordLength; }
		}

		public string tRecBuffer
		{
			// TESTS: Building-Full-Record
			get
			{
				// The build string is shared instance state and has to be emptied here, or
				// repeated reads would add to the previous result.
				this.PrepAddToRecord();
				for (short fieldCounter = 0; fieldCounter <= this.tFieldCount - 1; fieldCounter++)
				{
					if (this.tFieldName(fieldCounter) != "VarPortion")
					{
						// Each value is padded to its width here, and AddToRecord receives -1 so
						// it appends the text as given. Because the setters cut values to their
						// width, each field adds exactly that many characters.
						this.AddToRecord(this.tGetFieldValue(fieldCounter).PadRight(this.tFieldLength(fieldCounter)), -1);
					}
					else if (this.tFieldName(fieldCounter) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(fieldCounter), -1);
					}
				}
				// GetRecord pads a shorter build up to 528 characters and returns a longer one
				// uncut.
				return this.GetRecord(this.tFixedRecLen);
			}
			// -----//
			// TESTS: Split-Storage
			set
			{
				// Sets the cursor to the first character. Every GetField call below moves it
				// forward by one width, so reading out of order would misalign the fields.
				this.PrepGetField(value);
				for (short fieldCounter = 0; fieldCounter <= this.tFieldCount - 1; fieldCounter++)
				{
					if (this.tFieldName(fieldCounter) != "VarPortion")
					{
						// If the buffer is too short, the field that does not fit and all later
						// fields are read as empty. For example, a 30-character buffer fills
						// CaseNum (20), Seq (3), Race (1) and Age (4), leaving the cursor at 29.
						// CreatedDate needs 8 characters but only 2 remain, so CreatedDate through
						// Filler become blank.
						this.tSetFieldValue(fieldCounter, this.GetField(this.tFieldLength(fieldCounter)));
					}
					else if (this.tFieldName(fieldCounter) == "VarPortion")
					{
						this.tSetFieldValue(fieldCounter, this.GetField(-1));
					}
				}
			}
		}


		#endregion

		#region FIELD INFORMATION

		// ----------//
		// TESTS: DTD-Translate
		#region FIELD DECLARATIONS
		// RaceCaseNum, 20-byte Char, x(20)
		private string _caseNum = string.Empty;

		// Seq, 3-byte Char, x(3)
		private string _seq = string.Empty;

		// Race, 1-byte Char, x(1)
		private string _race = string.Empty;

		// Age, 4-byte Char, x(4)
		private string _age = string.Empty;

		// RCDate, 8-byte Char, x(8)
		private string _createdDate = string.Empty;

		// RCTime, 4-byte Char, x(4)
		private string _createdTime = string.Empty;

		// RCID, 7-byte Char, x(7)
		private string _createdID = string.Empty;

		// RMDate, 8-byte Char, x(8)
		private string _modifiedDate = string.Empty;

		// RMTime, 4-byte Char, x(4)
		private string _modifiedTime = string.Empty;

		// RMID, 7-byte Char, x(7)
		private string _modifiedID = string.Empty;

		// Sex, 1-byte Char, x(1)
		private string _sex = string.Empty;

		// Filler, 461-byte Char, x(461)
		private string _filler = string.Empty;
		#endregion


		public string CaseNum
		{
			get { return this._caseNum; }
			// A value longer than 20 is cut to 20 without trimming, even with AutoTrimFields on;
			// anything shorter goes through GetAutoTrimmedField. A null value throws on the Length
			// check.
			set
			{
				// TESTS: Field-Resize,Auto-Return
				if (value.Length > 20)
				{
					this._caseNum = value.Substring(0, 20);
				}
				else
				{
					this._caseNum = this.GetAutoTrimmedField(value, 20);
				}
			}
		}
		public string Seq
		{
			get { return this._seq; }
			set
			{
				// TESTS: Field-Resize,Auto-Return
				if (value.Length > 3)
				{
					this._seq = value.Substring(0, 3);
				}
				else
				{
					this._seq = this.GetAutoTrimmedField(value, 3);
				}
			}
		}
		public string Race
		{
			get { return this._race; }
			set
			{
				// TESTS: Field-Resize,Auto-Return
				if (value.Length > 1)
				{
					this._race = value.Substring(0, 1);
				}
				else
				{
					this._race = this.GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string Age
		{
			get { return this._age; }
			set
			{
				// TESTS: Field-Resize,Auto-Return
				if (value.Length > 4)
				{
					this._age = value.Substring(0, 4);
				}
				else
				{
					this._age = this.GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string CreatedDate
		{
			get { return this._createdDate; }
			set
			{
				// TESTS: Field-Resize,Auto-Return
				if (value.Length > 8)
				{
					this._createdDate = value.Substring(0, 8);
				}
				else
				{
					this._createdDate = this.GetAutoTrimmedField(value, 8);
				}
			}
		}
		public string CreatedTime
		{
			get { return this._createdTime; }
			set
			{
				// TESTS: Field-Resize,Auto-Return
				if (value.Length > 4)
				{
					this._createdTime = value.Substring(0, 4);
				}
				else
				{
					this._createdTime = this.GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string CreatedID
		{
			get { return this._createdID; }
			set
			{
				// TESTS: Field-Resize,Auto-Return
				if (value.Length > 7)
				{
					this._createdID = value.Substring(0, 7);
				}
				else
				{
					this._createdID = this.GetAutoTrimmedField(value, 7);
				}
			}
		}
		public string ModifiedDate
		{
			get { return this._modifiedDate; }
			set
			{
				// TESTS: Field-Resize,Auto-Return
				if (value.Length > 8)
				{
					this._modifiedDate = value.Substring(0, 8);
				}
				else
				{
					this._modifiedDate = this.GetAutoTrimmedField(value, 8);
				}
			}
		}
		public string ModifiedTime
		{
			get { return this._modifiedTime; }
			set
			{
				// TESTS: Field-Resize,Auto-Return
				if (value.Length > 4)
				{
					this._modifiedTime = value.Substring(0, 4);
				}
				else
				{
					this._modifiedTime = this.GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string ModifiedID
		{
			get { return this._modifiedID; }
			set
			{
				// TESTS: Field-Resize,Auto-Return
				if (value.Length > 7)
				{
					this._modifiedID = value.Substring(0, 7);
				}
				else
				{
					this._modifiedID = this.GetAutoTrimmedField(value, 7);
				}
			}
		}
		public string Sex
		{
			get { return this._sex; }
			set
			{
				// TESTS: Field-Resize,Auto-Return
				if (value.Length > 1)
				{
					this._sex = value.Substring(0, 1);
				}
				else
				{
					this._sex = this.GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string Filler
		{
			get { return this._filler; }
			set
			{
				// TESTS: Field-Resize,Auto-Return
				if (value.Length > 461)
				{
					this._filler = value.Substring(0, 461);
				}
				else
				{
					this._filler = this.GetAutoTrimmedField(value, 461);
				}
			}
		}
		#endregion


		#region CONSTRUCTORS

		// ---------//
		// TESTS: Constructors
		public RacePass()
		{
		}

		#endregion

		#region IDISPOSABLE

		/// <summary>
		/// Sets the disposed flag once through Dispose(true); later calls have no further effect.
		/// </summary>
		public void Dispose()
		{
			// Dispose(True) was called by code
			this.Dispose(true);
			// Take this object off of the Finalization queue
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// Check to see whether the object has been disposed
			if (this._disposed == false)
			{
				// Now the object has been disposed
				this._disposed = true;
			}
		}

		#endregion




		#region FIELD UTILITIES

		// TESTS: Field-Access-By-Name,Field-Access-By-Position,Get-Field-Position
		// Get the field name for a given position (0-based)
		public string tFieldName(short fieldNumber)
		{
			// The case order here is the layout order of the buffer. A position outside 0 to 11
			// returns an empty string.
			switch (fieldNumber)
			{
				case 0:
					return "CaseNum";
				case 1:
					return "Seq";
				case 2:
					return "Race";
				case 3:
					return "Age";
				case 4:
					return "CreatedDate";
				case 5:
					return "CreatedTime";
				case 6:
					return "CreatedID";
				case 7:
					return "ModifiedDate";
				case 8:
					return "ModifiedTime";
				case 9:
					return "ModifiedID";
				case 10:
					return "Sex";
				case 11:
					return "Filler";
				default:
					return string.Empty;
			}
		}

		// TESTS: Field-Access-By-Name
		// Get the position (0-based) for a given field name
		public short tFieldByName(string fieldName)
		{
			// Names are compared exactly and case-sensitively; an unmatched name gives -1.
			switch (fieldName)
			{
				case "CaseNum":
					return 0;
				case "Seq":
					return 1;
				case "Race":
					return 2;
				case "Age":
					return 3;
				case "CreatedDate":
					return 4;
				case "CreatedTime":
					return 5;
				case "CreatedID":
					return 6;
				case "ModifiedDate":
					return 7;
				case "ModifiedTime":
					return 8;
				case "ModifiedID":
					return 9;
				case "Sex":
					return 10;
				case "Filler":
					return 11;
				default:
					return -1;
			}
		}

		// TESTS: Get-Field-Offset
		// Get the starting position for a given field position
		public short tFieldStartPosition(short fieldNumber)
		{
			// Offsets are 0-based running totals of the widths: Seq starts at 20, Race at 23, and
			// Filler at 67, which ends at 67 + 461 = 528. An unknown position returns 0, the same
			// as CaseNum.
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
					return 28;
				case 5:
					return 36;
				case 6:
					return 40;
				case 7:
					return 47;
				case 8:
					return 55;
				case 9:
					return 59;
				case 10:
					return 66;
				case 11:
					return 67;
				default:
					return 0;
			}
		}

		// TESTS: Get-Field-Size
		// Get the field length for a given field position
		public short tFieldLength(short fieldNumber)
		{
			// Each width must equal the matching setter's cut-off and the gap between consecutive
			// offsets. An unknown position returns 0.
			switch (fieldNumber)
			{
				case 0:
					return 20;
				case 1:
					return 3;
				case 2:
					return 1;
				case 3:
					return 4;
				case 4:
					return 8;
				case 5:
					return 4;
				case 6:
					return 7;
				case 7:
					return 8;
				case 8:
					return 4;
				case 9:
					return 7;
				case 10:
					return 1;
				case 11:
					return 461;
				default:
					return 0;
			}
		}

		// TESTS: Field-Value-By-Position
		// Get the value of a field given its position
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.CaseNum;
				case 1:
					return this.Seq;
				case 2:
					return this.Race;
				case 3:
					return this.Age;
				case 4:
					return this.CreatedDate;
				case 5:
					return this.CreatedTime;
				case 6:
					return this.CreatedID;
				case 7:
					return this.ModifiedDate;
				case 8:
					return this.ModifiedTime;
				case 9:
					return this.ModifiedID;
				case 10:
					return this.Sex;
				case 11:
					return this.Filler;
				default:
					return string.Empty;
			}
		}

		// Set the value of a field given its position
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// An unmatched position is skipped. Each assignment passes through the property
			// setter, so truncation, padding and trimming apply.
			switch (fieldNumber)
			{
				case 0:
					this.CaseNum = fieldValue;
					break;
				case 1:
					this.Seq = fieldValue;
					break;
				case 2:
					this.Race = fieldValue;
					break;
				case 3:
					this.Age = fieldValue;
					break;
				case 4:
					this.CreatedDate = fieldValue;
					break;
				case 5:
					this.CreatedTime = fieldValue;
					break;
				case 6:
					this.CreatedID = fieldValue;
					break;
				case 7:
					this.ModifiedDate = fieldValue;
					break;
				case 8:
					this.ModifiedTime = fieldValue;
					break;
				case 9:
					this.ModifiedID = fieldValue;
					break;
				case 10:
					this.Sex = fieldValue;
					break;
				case 11:
					this.Filler = fieldValue;
					break;
			}
		}
		#endregion

		#region CLASS UTILITIES

		// Set all fields to empty/zero
		public void tClearRec()
		{
			// Clearing goes through the setters, so each field becomes full-width spaces, or an
			// empty string when AutoTrimFields is on.
			for (short fieldNumber = 0; fieldNumber <= this.tFieldCount - 1; fieldNumber++)
			{
				this.tSetFieldValue(fieldNumber, string.Empty);
			}
		}

		/// <summary>
		/// Copies a record of the same simple type name by reading its tRecBuffer through
		/// reflection and parsing it here. A null source, a different name, or any exception parses
		/// an empty string instead, which blanks all twelve fields.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (!(sourceRecObj == null))
				{
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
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
				this.tRecBuffer = string.Empty;
			}
		}
		#endregion

		#region INTERNAL UTILITIES
		// TESTS: Auto-Return
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (this._autoTrimFields == true)
			{ 
				// Trim removes whitespace at both ends, so a value such as " 12" loses its leading
				// space as well.
				return fieldValue.Trim();
			}
			else
			{
				// PadRight only lengthens. The setters call this only for values no wider than
				// fieldLength, so the result is exactly fieldLength characters.
				return fieldValue.PadRight(fieldLength);
			}
		}
		#endregion

		#region UTILITY SUBROUTINES

		// TESTS: Building-Full-Record
		private string _recordToBuild;
		private void PrepAddToRecord()
		{
			this._recordToBuild = string.Empty;
		}

		// TESTS: Building-Full-Record,Variable_Length_Portion
		private void AddToRecord(string field, short fieldLength)
		{
			// TESTS: Adding-Field-Wth-Fixed-Length
			if (fieldLength > 0)
			{
				// A positive length pads the text; zero or negative appends it unchanged, which is
				// the path tRecBuffer uses.
				this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
			}
			else
			{
				// TESTS: Adding-Variable-Field
				this._recordToBuild = this._recordToBuild + field;
			}
		}

		// TESTS: Split-Storage
		private string _recordToSplit;
		/// <summary>
		/// Holds the 1-based index of the next unread character, or -1 once the record is used up.
		/// </summary>
		private short _nextStartField;
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			this._nextStartField = 1;
		}

		// TESTS: Split-Storage,Variable_Length_Portion
		private string GetField(short fieldLength)
		{
			string field = string.Empty;
			try
			{
				// Don't get a field if we've reached the end of the record
				// Code note: _nextStartField is -1 when we've reached the end of the record
				if (this._nextStartField > 0)
				{
					// TESTS: Get-Fixed-Field
					if (fieldLength > 0)
					{
						// The cursor is 1-based, so 1 is subtracted for Substring. When fewer than
						// fieldLength characters remain, or the record is null, Substring throws
						// and the catch returns an empty field rather than a partial one.
						field = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField = (short)(this._nextStartField + fieldLength);
						// Check if we are at the end of the record
						if (this._nextStartField > this._recordToSplit.Length)
						{
							// A record of exactly 528 characters ends here after Filler, because
							// the cursor reaches 529.
							this._nextStartField = -1;
						}
					}
					// TESTS: Get-Variable-Field
					else
					{
						// With no width given, the field takes everything from the cursor to the
						// end, and reading stops.
						field = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				// Marking the record as used up means every later field is also read as empty.
				this._nextStartField = -1;
				return string.Empty;
			}
			return field;
		}

		// TESTS: Building-Full-Record
		private string GetRecord(short smallestLength)
		{
			string fullRecord = string.Empty;
			// For example, a 500-character build is padded with 28 spaces to 528. A build of 528
			// or more characters, or a smallestLength of zero or less, returns the build
			// unchanged.
			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// TESTS: Detect-Small-Record
					fullRecord = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					// TESTS: Build-Variable-Record
					fullRecord = _recordToBuild;
				}
			}
			else
			{
				fullRecord = this._recordToBuild;
			}
			return fullRecord;
		}
		#endregion

	}
}
