/*
 * Holds one fixed-width record as eleven string fields and converts it to and from a single
 * 220-character buffer. Writing tRecBuffer walks positions 0 to 10 in order, cutting each field
 * off the front of the text by its width from tFieldLength and storing it through the matching
 * property setter. Reading tRecBuffer pads each stored value to its width and joins them. The
 * setters keep each value no wider than its field and either pad it with spaces or trim it,
 * depending on AutoTrimFields. The position lookups all share one 0-based numbering, so a field
 * added to one of them must be added to all at the same position.
 */
using System;
using System.Reflection;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable()]
	public class PvswCode : IDisposable, IZalveroCommonObject
	{
		#region CLASS SETUP

		private bool _disposed = false;
		/// <summary>
		/// When false, setters pad short values with spaces to the full field width; when true,
		/// they trim surrounding whitespace instead.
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
				// Reading the buffer and writing it back sends every field through its setter
				// again, so stored values change form at once. With the flag turned on, a KeyCode
				// of "AB" plus eight spaces becomes "AB"; turned off, "AB" is padded back to ten
				// characters. The flag has to be assigned before this line for the new form to
				// apply.
				this.tRecBuffer = this.tRecBuffer; // Reset the object so the new behavior (if any) takes effect
			}
		}

		// ---------//
		// TESTS: Hard-Size
		private short _fixedRecordLength = 220;

		// ---------------------//
		// TESTS: Get-Field-Count
		private int _fieldCount = 11;

		public int tFieldCount
		{
			get { return this._fieldCount; }
		}

		/// <summary>
		/// The field widths 1+10+70+1+8+4+7+8+4+7+100 add up to 220, so a built record already has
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
				// The build string is instance state shared with AddToRecord and GetRecord. It
				// must be emptied first, or a second read would return the previous record
				// followed by this one.
				this.PrepAddToRecord();
				for (short fieldCounter = 0; fieldCounter <= this.tFieldCount - 1; fieldCounter++)
				{
					if (this.tFieldName(fieldCounter) != "VarPortion")
					{
						// Padding is done here, and AddToRecord receives -1 so it appends the text
						// unchanged. The setters never store a value wider than its field, so each
						// field adds exactly its width.
						this.AddToRecord(this.tGetFieldValue(fieldCounter).PadRight(this.tFieldLength(fieldCounter)), -1);
					}
					else if (this.tFieldName(fieldCounter) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(fieldCounter), -1);
					}
				}
				// GetRecord pads a shorter result to 220 characters but never cuts a longer one.
				return this.GetRecord(this.tFixedRecLen);
			}
			// -----//
			// TESTS: Split-Storage
			set
			{
				// Puts the read cursor back at the first character. Each GetField call advances it
				// by one width, so fields must be read in position order.
				this.PrepGetField(value);
				for (short fieldCounter = 0; fieldCounter <= this.tFieldCount - 1; fieldCounter++)
				{
					if (this.tFieldName(fieldCounter) != "VarPortion")
					{
						// If the buffer runs out partway through a field, that field and every
						// later one are read as empty. The setter then stores spaces or an empty
						// string, depending on AutoTrimFields. For example, "Xabcd" gives Table
						// "X"; KeyCode needs 10 characters but only 4 remain, so KeyCode through
						// Filler are all blank.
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
		// CtlTable, 1-byte Char, x(1)
		private string _table = string.Empty;

		// CtlKeyCode, 10-byte Char, x(10)
		private string _keyCode = string.Empty;

		// CtlDesc, 70-byte Char, x(70)
		private string _desc = string.Empty;

		// CtlAorI, 1-byte Char, x(1)
		private string _aorI = string.Empty;

		// CtlMDate, 8-byte Char, x(8)
		private string _modifiedDate = string.Empty;

		// CtlMTime, 4-byte Char, x(4)
		private string _modifiedTime = string.Empty;

		// CtlMID, 7-byte Char, x(7)
		private string _modifiedID = string.Empty;

		// CtlCDate, 8-byte Char, x(8)
		private string _createdDate = string.Empty;

		// CtlCTime, 4-byte Char, x(4)
		private string _createdTime = string.Empty;

		// CtlCID, 7-byte Char, x(7)
		private string _createdID = string.Empty;

		// CtlFiller, 100-byte Char, x(100)
		private string _filler = string.Empty;
		#endregion


		public string Table
		{
			get { return this._table; }
			// Input longer than the width is cut to the width with no trimming, even when
			// AutoTrimFields is on; shorter input goes through GetAutoTrimmedField. A null value
			// throws on the Length check.
			set
			{
				// TESTS: Field-Resize,Auto-Return
				if (value.Length > 1)
				{
					this._table = value.Substring(0, 1);
				}
				else
				{
					this._table = this.GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string KeyCode
		{
			get { return this._keyCode; }
			set
			{
				// TESTS: Field-Resize,Auto-Return
				if (value.Length > 10)
				{
					this._keyCode = value.Substring(0, 10);
				}
				else
				{
					this._keyCode = this.GetAutoTrimmedField(value, 10);
				}
			}
		}
		public string Desc
		{
			get { return this._desc; }
			set
			{
				// TESTS: Field-Resize,Auto-Return
				if (value.Length > 70)
				{
					// For example, a 75-character value keeps its first 70 characters, including
					// any trailing spaces within them.
					this._desc = value.Substring(0, 70);
				}
				else
				{
					this._desc = this.GetAutoTrimmedField(value, 70);
				}
			}
		}
		public string AorI
		{
			get { return this._aorI; }
			set
			{
				// TESTS: Field-Resize,Auto-Return
				if (value.Length > 1)
				{
					this._aorI = value.Substring(0, 1);
				}
				else
				{
					this._aorI = this.GetAutoTrimmedField(value, 1);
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
		public string Filler
		{
			get { return this._filler; }
			set
			{
				// TESTS: Field-Resize,Auto-Return
				if (value.Length > 100)
				{
					this._filler = value.Substring(0, 100);
				}
				else
				{
					this._filler = this.GetAutoTrimmedField(value, 100);
				}
			}
		}
		#endregion


		#region CONSTRUCTORS

		// ---------//
		// TESTS: Constructors
		public PvswCode()
		{
		}

		#endregion

		#region IDISPOSABLE

		/// <summary>
		/// Sets the disposed flag through Dispose(true); calling it again changes nothing.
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
			switch (fieldNumber)
			{
				case 0:
					return "Table";
				case 1:
					return "KeyCode";
				case 2:
					return "Desc";
				case 3:
					return "AorI";
				case 4:
					return "ModifiedDate";
				case 5:
					return "ModifiedTime";
				case 6:
					return "ModifiedID";
				case 7:
					return "CreatedDate";
				case 8:
					return "CreatedTime";
				case 9:
					return "CreatedID";
				case 10:
					return "Filler";
				default:
					return string.Empty;
			}
		}

		// TESTS: Field-Access-By-Name
		// Get the position (0-based) for a given field name
		public short tFieldByName(string fieldName)
		{
			// Names are matched exactly and case-sensitively; any other name returns -1.
			switch (fieldName)
			{
				case "Table":
					return 0;
				case "KeyCode":
					return 1;
				case "Desc":
					return 2;
				case "AorI":
					return 3;
				case "ModifiedDate":
					return 4;
				case "ModifiedTime":
					return 5;
				case "ModifiedID":
					return 6;
				case "CreatedDate":
					return 7;
				case "CreatedTime":
					return 8;
				case "CreatedID":
					return 9;
				case "Filler":
					return 10;
				default:
					return -1;
			}
		}

		// TESTS: Get-Field-Offset
		// Get the starting position for a given field position
		public short tFieldStartPosition(short fieldNumber)
		{
			// Offsets are 0-based, and each one is the previous offset plus the previous width:
			// Desc starts at 1 + 10 = 11, and Filler starts at 120 and ends at 220. An unknown
			// position also returns 0, the same as Table.
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 1;
				case 2:
					return 11;
				case 3:
					return 81;
				case 4:
					return 82;
				case 5:
					return 90;
				case 6:
					return 94;
				case 7:
					return 101;
				case 8:
					return 109;
				case 9:
					return 113;
				case 10:
					return 120;
				default:
					return 0;
			}
		}

		// TESTS: Get-Field-Size
		// Get the field length for a given field position
		public short tFieldLength(short fieldNumber)
		{
			// These widths must match the setters' truncation limits and the offsets above. An
			// unknown position returns 0.
			switch (fieldNumber)
			{
				case 0:
					return 1;
				case 1:
					return 10;
				case 2:
					return 70;
				case 3:
					return 1;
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
					return 100;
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
					return this.Table;
				case 1:
					return this.KeyCode;
				case 2:
					return this.Desc;
				case 3:
					return this.AorI;
				case 4:
					return this.ModifiedDate;
				case 5:
					return this.ModifiedTime;
				case 6:
					return this.ModifiedID;
				case 7:
					return this.CreatedDate;
				case 8:
					return this.CreatedTime;
				case 9:
					return this.CreatedID;
				case 10:
					return this.Filler;
				default:
					return string.Empty;
			}
		}

		// Set the value of a field given its position
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// A position with no matching case is ignored. Assignments go through the property
			// setters, so truncation and padding apply.
			switch (fieldNumber)
			{
				case 0:
					this.Table = fieldValue;
					break;
				case 1:
					this.KeyCode = fieldValue;
					break;
				case 2:
					this.Desc = fieldValue;
					break;
				case 3:
					this.AorI = fieldValue;
					break;
				case 4:
					this.ModifiedDate = fieldValue;
					break;
				case 5:
					this.ModifiedTime = fieldValue;
					break;
				case 6:
					this.ModifiedID = fieldValue;
					break;
				case 7:
					this.CreatedDate = fieldValue;
					break;
				case 8:
					this.CreatedTime = fieldValue;
					break;
				case 9:
					this.CreatedID = fieldValue;
					break;
				case 10:
					this.Filler = fieldValue;
					break;
			}
		}
		#endregion

		#region CLASS UTILITIES

		// Set all fields to empty/zero
		public void tClearRec()
		{
			// Each field is cleared through its setter, so it ends up as spaces of full width when
			// AutoTrimFields is off, or as an empty string when it is on.
			for (short fieldNumber = 0; fieldNumber <= this.tFieldCount - 1; fieldNumber++)
			{
				this.tSetFieldValue(fieldNumber, string.Empty);
			}
		}

		/// <summary>
		/// Copies another record by reading its tRecBuffer through reflection and parsing it into
		/// this instance. Types are compared by simple name only. A null source, a different name,
		/// or any exception blanks every field, because parsing an empty string fails on the first
		/// field.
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
			// Trim removes whitespace from both ends, so leading spaces are lost too. PadRight
			// never shortens a value, and callers pass only values no wider than fieldLength.
			if (this._autoTrimFields == true)
			{ 
				return fieldValue.Trim();
			}
			else
			{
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
		/// Holds the 1-based position of the next unread character; -1 means the record is used up
		/// and later reads return empty strings.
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
						// Subtracting 1 turns the 1-based cursor into the 0-based Substring index.
						// If fewer than fieldLength characters remain, or the record is null,
						// Substring throws and the catch returns an empty field instead of a
						// partial one.
						field = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField = (short)(this._nextStartField + fieldLength);
						// Check if we are at the end of the record
						if (this._nextStartField > this._recordToSplit.Length)
						{
							// Ending exactly at the last character also stops reading: after the
							// last field of a 220-character record, the cursor is 221, which is
							// past the length.
							this._nextStartField = -1;
						}
					}
					// TESTS: Get-Variable-Field
					else
					{
						field = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				// A failure ends the read, so this field and all later fields come back empty.
				this._nextStartField = -1;
				return string.Empty;
			}
			return field;
		}

		// TESTS: Building-Full-Record
		private string GetRecord(short smallestLength)
		{
			string fullRecord = string.Empty;
			// For example, a 200-character build is padded with 20 spaces to 220, while a
			// 230-character build is returned as it is. A smallestLength of zero or less also
			// returns the build unchanged.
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
