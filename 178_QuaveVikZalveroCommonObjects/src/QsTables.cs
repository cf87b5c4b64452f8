using System;
using System.Reflection;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Maps one 116-character record to 6 fixed-width fields. Values are stored per field, and
	/// tRecBuffer rebuilds the record text from them on every read.
	/// </summary>
	[Serializable()]
	public class QsTables : IDisposable, IZalveroCommonObject
	{
		#region CLASS SETUP

		private bool _disposed = false;
		private bool _autoTrimFields = false;

		// -----//
		// TESTS: Auto-Return
		public bool AutoTrimFields
		{
			get { return this._autoTrimFields; }
			set
			{
				this._autoTrimFields = value;
				// Rebuilding and re-splitting runs every stored value through its setter again, so
				// a mode change also trims or pads values already held.
				this.tRecBuffer = this.tRecBuffer; // Reset the object so the new behavior (if any) takes effect
			}
		}

		// ---------//
		// TESTS: Hard-Size
		private short _fixedRecordLength = 116;

		// ---------------------//
		// TESTS: Get-Field-Count
		private int _fieldCount = 6;

		/// <summary>
		/// The build and split loops walk positions 0 to tFieldCount - 1, so this must match the
		/// number of switch cases.
		/// </summary>
		public int tFieldCount
		{
			get { return this._fieldCount; }
		}

		/// <summary>
		/// Equals 5+10+50+1+7+43 = 116.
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
				this.PrepAddToRecord();
				for (short fieldCounter = 0; fieldCounter <= this.tFieldCount - 1; fieldCounter++)
				{
					if (this.tFieldName(fieldCounter) != "VarPortion")
					{
						// AddToRecord with -1 adds no padding, so each value is padded to its
						// width here to keep the later offsets fixed.
						this.AddToRecord(this.tGetFieldValue(fieldCounter).PadRight(this.tFieldLength(fieldCounter)), -1);
					}
					else if (this.tFieldName(fieldCounter) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(fieldCounter), -1);
					}
				}
				// Stored values never exceed their widths, so the result is exactly 116
				// characters.
				return this.GetRecord(this.tFixedRecLen);
			}
			// -----//
			// TESTS: Split-Storage
			set
			{
				// Fields are cut in position order by width alone. Changing a width means changing
				// the offsets, tFixedRecLen and the field comments too.
				this.PrepGetField(value);
				for (short fieldCounter = 0; fieldCounter <= this.tFieldCount - 1; fieldCounter++)
				{
					if (this.tFieldName(fieldCounter) != "VarPortion")
					{
						// A 60-character input fills Table and KeyCode (15 used). Desc then needs
						// 50 more, so it and every later field come back empty. Null or empty
						// input clears all fields, and text past 116 characters is ignored.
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
		// CONS-TABLE, 5-byte Char, x(5)
		private string _table = string.Empty;

		// CONS-KEYCODE, 10-byte Char, x(10)
		private string _keyCode = string.Empty;

		// CONS-TEXT, 50-byte Char, x(50)
		private string _desc = string.Empty;

		// CONS-AORI, 1-byte Char, x(1)
		private string _aorI = string.Empty;

		// OWNER, 7-byte Char, x(7)
		private string _owner = string.Empty;

		// FILLER, 43-byte Char, x(43)
		private string _filler = string.Empty;
		#endregion


		/// <summary>
		/// Throws on null. "ABCDEFG" is stored as "ABCDE" with no trimming even in trim mode. "AB"
		/// becomes "AB   " with trimming off and stays "AB" with it on.
		/// </summary>
		public string Table
		{
			get { return this._table; }
			set
			{
				// TESTS: Field-Resize,Auto-Return
				if (value.Length > 5)
				{
					this._table = value.Substring(0, 5);
				}
				else
				{
					this._table = this.GetAutoTrimmedField(value, 5);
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
				if (value.Length > 50)
				{
					this._desc = value.Substring(0, 50);
				}
				else
				{
					this._desc = this.GetAutoTrimmedField(value, 50);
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
		public string Owner
		{
			get { return this._owner; }
			set
			{
				// TESTS: Field-Resize,Auto-Return
				if (value.Length > 7)
				{
					this._owner = value.Substring(0, 7);
				}
				else
				{
					this._owner = this.GetAutoTrimmedField(value, 7);
				}
			}
		}
		public string Filler
		{
			get { return this._filler; }
			set
			{
				// TESTS: Field-Resize,Auto-Return
				if (value.Length > 43)
				{
					this._filler = value.Substring(0, 43);
				}
				else
				{
					this._filler = this.GetAutoTrimmedField(value, 43);
				}
			}
		}
		#endregion


		#region CONSTRUCTORS

		// ---------//
		// TESTS: Constructors
		public QsTables()
		{
		}

		#endregion

		#region IDISPOSABLE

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
			// Must stay in step with the other position switches; an out-of-range position gives
			// an empty name.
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
					return "Owner";
				case 5:
					return "Filler";
				default:
					return string.Empty;
			}
		}

		// TESTS: Field-Access-By-Name
		// Get the position (0-based) for a given field name
		public short tFieldByName(string fieldName)
		{
			// Case-sensitive; an unknown or null name returns -1.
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
				case "Owner":
					return 4;
				case "Filler":
					return 5;
				default:
					return -1;
			}
		}

		// TESTS: Get-Field-Offset
		// Get the starting position for a given field position
		public short tFieldStartPosition(short fieldNumber)
		{
			// 0-based offsets: Desc at 5+10 = 15, Owner at 65+1 = 66, Filler at 66+7 = 73, and
			// 73+43 = 116. An unknown position returns 0.
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 5;
				case 2:
					return 15;
				case 3:
					return 65;
				case 4:
					return 66;
				case 5:
					return 73;
				default:
					return 0;
			}
		}

		// TESTS: Get-Field-Size
		// Get the field length for a given field position
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 5;
				case 1:
					return 10;
				case 2:
					return 50;
				case 3:
					return 1;
				case 4:
					return 7;
				case 5:
					return 43;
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
					return this.Owner;
				case 5:
					return this.Filler;
				default:
					return string.Empty;
			}
		}

		// Set the value of a field given its position
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Unknown positions are silently ignored.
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
					this.Owner = fieldValue;
					break;
				case 5:
					this.Filler = fieldValue;
					break;
			}
		}
		#endregion

		#region CLASS UTILITIES

		// Set all fields to empty/zero
		public void tClearRec()
		{
			// Fields become blanks of full width unless trimming is on, in which case they become
			// empty.
			for (short fieldNumber = 0; fieldNumber <= this.tFieldCount - 1; fieldNumber++)
			{
				this.tSetFieldValue(fieldNumber, string.Empty);
			}
		}

		/// <summary>
		/// Copies by record text, so this object's trim mode shapes the copied values.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (!(sourceRecObj == null))
				{
					// Compares simple names only. Any failure while reading the source lands in
					// the catch and clears this record.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						// A mismatched or null source clears this record.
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
			// Trim strips both ends, so leading blanks are lost too.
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
		private short _nextStartField;
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			// The cursor is 1-based; -1 means nothing more can be read.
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
						// Too few remaining characters throw here. The catch returns empty and
						// ends reading for all later fields.
						field = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField = (short)(this._nextStartField + fieldLength);
						// Check if we are at the end of the record
						if (this._nextStartField > this._recordToSplit.Length)
						{
							// After Filler in a 116-character record the cursor is 117, which also
							// ends reading.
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
				this._nextStartField = -1;
				return string.Empty;
			}
			return field;
		}

		// TESTS: Building-Full-Record
		private string GetRecord(short smallestLength)
		{
			string fullRecord = string.Empty;
			// A record longer than smallestLength is not cut.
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
