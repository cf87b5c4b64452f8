using System;
using System.Diagnostics.CodeAnalysis;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
/// <summary>
/// class TrackId
/// </summary>
	[Serializable]public class TrackId : IDisposable, IZalveroCommonObject
	{
		private bool _disposed;

/*
================================================================================
PROPERTIES
================================================================================
*/
		private bool _autoTrimFields;
/// <summary>
///gets or sets AutoTrimFields.
/// </summary>
		public bool AutoTrimFields
		{
			get { return _autoTrimFields;}
			// Assigning the record to itself re-reads every field through its setter, so values
			// already held take on the new mode: trimmed when turned on, padded to full width when
			// turned off. Without it, old values keep the form they were stored in.
			set { _autoTrimFields = value; tRecBuffer = tRecBuffer;}
		}

		/// <summary>
		/// Layout of the record: 14 fields laid end to end with no separators, in field-number
		/// order. The widths in tFieldLength add up to this total: 2+7+8+10+10+10+8+8+4+7+8+4+7+8 =
		/// 101. A width change has to be made in the property setter, tFieldLength, every later
		/// start position and this total together.
		/// </summary>
		private short _fixedRecordLength = 101;
		private int _fieldCount = 14;

/// <summary>
/// gets tFieldCount.
/// </summary>
		public int tFieldCount
		{
			get {return _fieldCount;}
		}

/// <summary>
/// gets tFixedRecLen.
/// </summary>
		public short tFixedRecLen
		{
			get {return _fixedRecordLength;}
		}

/// <summary>
/// gets or sets tRecBuffer.
/// </summary>
		public string tRecBuffer 
		{
			get
			{
				string recordToReturn = String.Empty;

				PrepAddToRecord();

				short i;
				// Every stored value is at most its field width and is padded to that width here.
				// An auto-trimmed or empty field still fills its whole slot, so the joined record
				// is exactly 101 characters.
				for (i = 0; i <= tFieldCount - 1; i++)
				{
					//too slow to use StringBuilder, just do it the lazy way to speed things up with the VarPortion
					if (tFieldName(i) != "VarPortion")
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					else if (tFieldName(i) == "VarPortion")
						AddToRecord(tGetFieldValue(i), -1);
				}

				// Pads a short result to 101 characters; a longer one would be returned unchanged.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Fields are read strictly in order, each taking the next tFieldLength characters;
				// tFieldStartPosition is not consulted. Characters after position 101 are ignored.
				PrepGetField(value);

				short i;
				for (i = 0; i <= tFieldCount - 1; i++)
				{
					//too slow to use StringBuilder, just do it the lazy way to speed things up with the VarPortion
					if (tFieldName(i) != "VarPortion")
						tSetFieldValue(i, GetField(tFieldLength(i)));
					else if (tFieldName(i) == "VarPortion")
						tSetFieldValue(i, GetField(-1));
				}
			}
		}

		private string _code = String.Empty;
/// <summary>
/// gets or sets Code.
/// </summary>
		public string Code
		{
			get
			{
				return _code;
			}
			set
			{
				// A value longer than the width is cut to the width and is not trimmed, even with
				// AutoTrimFields on. A shorter one is trimmed or padded by GetAutoTrimmedField. A
				// null value throws on the Length check.
				if (value.Length > 2)
					_code = value.Substring(0, 2);
				else
				    _code = GetAutoTrimmedField(value, 2);
			}
		}

		private string _iD = String.Empty;
/// <summary>
/// gets or sets ID.
/// </summary>
		public string ID
		{
			get
			{
				return _iD;
			}
			set
			{
				if (value.Length > 7)
					_iD = value.Substring(0, 7);
				else
				    _iD = GetAutoTrimmedField(value, 7);
			}
		}

		private string _lastDateChecked = String.Empty;
/// <summary>
/// gets or sets LastDateChecked.
/// </summary>
		public string LastDateChecked
		{
			get
			{
				return _lastDateChecked;
			}
			set
			{
				if (value.Length > 8)
					_lastDateChecked = value.Substring(0, 8);
				else
				    _lastDateChecked = GetAutoTrimmedField(value, 8);
			}
		}

		private string _unitsEarned = String.Empty;
/// <summary>
/// gets or sets UnitsEarned.
/// </summary>
		public string UnitsEarned
		{
			get
			{
				return _unitsEarned;
			}
			set
			{
				if (value.Length > 10)
					_unitsEarned = value.Substring(0, 10);
				else
				    _unitsEarned = GetAutoTrimmedField(value, 10);
			}
		}

		private string _unitsUsed = String.Empty;
/// <summary>
/// gets or sets UnitsUsed.
/// </summary>
		public string UnitsUsed
		{
			get
			{
				return _unitsUsed;
			}
			set
			{
				if (value.Length > 10)
					_unitsUsed = value.Substring(0, 10);
				else
				    _unitsUsed = GetAutoTrimmedField(value, 10);
			}
		}

		private string _unusedBalance = String.Empty;
/// <summary>
/// gets or sets UnusedBalance.
/// </summary>
		public string UnusedBalance
		{
			get
			{
				return _unusedBalance;
			}
			set
			{
				if (value.Length > 10)
					_unusedBalance = value.Substring(0, 10);
				else
				    _unusedBalance = GetAutoTrimmedField(value, 10);
			}
		}

		private string _dateStartAdding = String.Empty;
/// <summary>
/// gets or sets DateStartAdding.
/// </summary>
		public string DateStartAdding
		{
			get
			{
				return _dateStartAdding;
			}
			set
			{
				if (value.Length > 8)
					_dateStartAdding = value.Substring(0, 8);
				else
				    _dateStartAdding = GetAutoTrimmedField(value, 8);
			}
		}

		private string _createdDate = String.Empty;
/// <summary>
/// gets or sets CreatedDate.
/// </summary>
		public string CreatedDate
		{
			get
			{
				return _createdDate;
			}
			set
			{
				if (value.Length > 8)
					_createdDate = value.Substring(0, 8);
				else
				    _createdDate = GetAutoTrimmedField(value, 8);
			}
		}

		private string _createdTime = String.Empty;
/// <summary>
/// gets or sets CreatedTime.
/// </summary>
		public string CreatedTime
		{
			get
			{
				return _createdTime;
			}
			set
			{
				if (value.Length > 4)
					_createdTime = value.Substring(0, 4);
				else
				    _createdTime = GetAutoTrimmedField(value, 4);
			}
		}

		private string _createdID = String.Empty;
/// <summary>
/// gets or sets CreatedID.
/// </summary>
		public string CreatedID
		{
			get
			{
				return _createdID;
			}
			set
			{
				if (value.Length > 7)
					_createdID = value.Substring(0, 7);
				else
				    _createdID = GetAutoTrimmedField(value, 7);
			}
		}

		private string _modifiedDate = String.Empty;
/// <summary>
/// gets or sets ModifiedDate.
/// </summary>
		public string ModifiedDate
		{
			get
			{
				return _modifiedDate;
			}
			set
			{
				if (value.Length > 8)
					_modifiedDate = value.Substring(0, 8);
				else
				    _modifiedDate = GetAutoTrimmedField(value, 8);
			}
		}

		private string _modifiedTime = String.Empty;
/// <summary>
/// gets or sets ModifiedTime.
/// </summary>
		public string ModifiedTime
		{
			get
			{
				return _modifiedTime;
			}
			set
			{
				if (value.Length > 4)
					_modifiedTime = value.Substring(0, 4);
				else
				    _modifiedTime = GetAutoTrimmedField(value, 4);
			}
		}

		private string _modifiedID = String.Empty;
/// <summary>
/// gets or sets ModifiedID.
/// </summary>
		public string ModifiedID
		{
			get
			{
				return _modifiedID;
			}
			set
			{
				if (value.Length > 7)
					_modifiedID = value.Substring(0, 7);
				else
				    _modifiedID = GetAutoTrimmedField(value, 7);
			}
		}

		private string _filler = String.Empty;
/// <summary>
/// gets or sets Filler.
/// </summary>
		public string Filler
		{
			get
			{
				return _filler;
			}
			set
			{
				if (value.Length > 8)
					_filler = value.Substring(0, 8);
				else
				    _filler = GetAutoTrimmedField(value, 8);
			}
		}

		/// <summary>
		/// Default ctor
		/// </summary>
		public TrackId()
		{
		}

/*
================================================================================
METHODS
================================================================================
*/
#region dispose

		/// <summary>
		/// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
		/// </summary>
		public void Dispose()
		{
			// Nothing is released here; the flag only records that Dispose ran, and later calls do
			// nothing.
			Dispose(true);
			GC.SuppressFinalize(this);
		}// Dispose

		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}// Dispose
#endregion dispose

/// <summary>
/// returns tFieldName.
/// </summary>
/// <returns>the name of the indicated field</returns>
		public string tFieldName(short fieldNumber)
		{
			string fieldToReturn;

			switch (fieldNumber)
			{
				case 0:
					fieldToReturn = "Code";
					break;
				case 1:
					fieldToReturn = "ID";
					break;
				case 2:
					fieldToReturn = "LastDateChecked";
					break;
				case 3:
					fieldToReturn = "UnitsEarned";
					break;
				case 4:
					fieldToReturn = "UnitsUsed";
					break;
				case 5:
					fieldToReturn = "UnusedBalance";
					break;
				case 6:
					fieldToReturn = "DateStartAdding";
					break;
				case 7:
					fieldToReturn = "CreatedDate";
					break;
				case 8:
					fieldToReturn = "CreatedTime";
					break;
				case 9:
					fieldToReturn = "CreatedID";
					break;
				case 10:
					fieldToReturn = "ModifiedDate";
					break;
				case 11:
					fieldToReturn = "ModifiedTime";
					break;
				case 12:
					fieldToReturn = "ModifiedID";
					break;
				case 13:
					fieldToReturn = "Filler";
					break;
				default:
					fieldToReturn = String.Empty;
					break;
			}

			return (fieldToReturn);
		}

/// <summary>
/// returns the field number for the given field name
/// </summary>
		public short tFieldByName(string fieldName)
		{
			// The match is case-sensitive; an unknown name returns -1.
			short fieldToReturn;

			switch (fieldName)
			{
				case "Code":
					fieldToReturn = 0;
					break;
				case "ID":
					fieldToReturn = 1;
					break;
				case "LastDateChecked":
					fieldToReturn = 2;
					break;
				case "UnitsEarned":
					fieldToReturn = 3;
					break;
				case "UnitsUsed":
					fieldToReturn = 4;
					break;
				case "UnusedBalance":
					fieldToReturn = 5;
					break;
				case "DateStartAdding":
					fieldToReturn = 6;
					break;
				case "CreatedDate":
					fieldToReturn = 7;
					break;
				case "CreatedTime":
					fieldToReturn = 8;
					break;
				case "CreatedID":
					fieldToReturn = 9;
					break;
				case "ModifiedDate":
					fieldToReturn = 10;
					break;
				case "ModifiedTime":
					fieldToReturn = 11;
					break;
				case "ModifiedID":
					fieldToReturn = 12;
					break;
				case "Filler":
					fieldToReturn = 13;
					break;
				default:
					fieldToReturn = -1;
					break;
			}
			return (fieldToReturn);
		}

/// <summary>
/// returns the start position of a field
/// </summary>
/// <param name="fieldNumber">the field to get the start position</param>
/// <returns>the start position of the field</returns>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Positions are 0-based offsets, each the sum of the widths before it. For example,
			// UnitsUsed (4) starts at 2+7+8+10 = 27. An unknown number returns 0, the same as
			// field 0.
			short fieldLengthToReturn;

			switch (fieldNumber)
			{
				case 0:
					fieldLengthToReturn = 0;
					break;
				case 1:
					fieldLengthToReturn = 2;
					break;
				case 2:
					fieldLengthToReturn = 9;
					break;
				case 3:
					fieldLengthToReturn = 17;
					break;
				case 4:
					fieldLengthToReturn = 27;
					break;
				case 5:
					fieldLengthToReturn = 37;
					break;
				case 6:
					fieldLengthToReturn = 47;
					break;
				case 7:
					fieldLengthToReturn = 55;
					break;
				case 8:
					fieldLengthToReturn = 63;
					break;
				case 9:
					fieldLengthToReturn = 67;
					break;
				case 10:
					fieldLengthToReturn = 74;
					break;
				case 11:
					fieldLengthToReturn = 82;
					break;
				case 12:
					fieldLengthToReturn = 86;
					break;
				case 13:
					fieldLengthToReturn = 93;
					break;
				default:
					fieldLengthToReturn = 0;
					break;
			}

			return (fieldLengthToReturn);
		}

/// <summary>
/// returns the field length of a field
/// </summary>
/// <param name="fieldNumber">the field to get the field length of</param>
/// <returns>the field length of the field</returns>
		public short tFieldLength(short fieldNumber)
		{
			short fieldLengthToReturn;

			switch (fieldNumber)
			{
				case 0:
					fieldLengthToReturn = 2;
					break;
				case 1:
					fieldLengthToReturn = 7;
					break;
				case 2:
					fieldLengthToReturn = 8;
					break;
				case 3:
					fieldLengthToReturn = 10;
					break;
				case 4:
					fieldLengthToReturn = 10;
					break;
				case 5:
					fieldLengthToReturn = 10;
					break;
				case 6:
					fieldLengthToReturn = 8;
					break;
				case 7:
					fieldLengthToReturn = 8;
					break;
				case 8:
					fieldLengthToReturn = 4;
					break;
				case 9:
					fieldLengthToReturn = 7;
					break;
				case 10:
					fieldLengthToReturn = 8;
					break;
				case 11:
					fieldLengthToReturn = 4;
					break;
				case 12:
					fieldLengthToReturn = 7;
					break;
				case 13:
					fieldLengthToReturn = 8;
					break;
				default:
					fieldLengthToReturn = 0;
					break;
			}

			return (fieldLengthToReturn);
		}

/// <summary>
/// returns the information in the given field as a string.
/// </summary>
/// <param name="fieldNumber">the field to get</param>
/// <returns>the information in the field</returns>
		public string tGetFieldValue(short fieldNumber)
		{
			string fieldToReturn;
			
			switch (fieldNumber)
			{
				case 0:
					fieldToReturn = Code;
					break;
				case 1:
					fieldToReturn = ID;
					break;
				case 2:
					fieldToReturn = LastDateChecked;
					break;
				case 3:
					fieldToReturn = UnitsEarned;
					break;
				case 4:
					fieldToReturn = UnitsUsed;
					break;
				case 5:
					fieldToReturn = UnusedBalance;
					break;
				case 6:
					fieldToReturn = DateStartAdding;
					break;
				case 7:
					fieldToReturn = CreatedDate;
					break;
				case 8:
					fieldToReturn = CreatedTime;
					break;
				case 9:
					fieldToReturn = CreatedID;
					break;
				case 10:
					fieldToReturn = ModifiedDate;
					break;
				case 11:
					fieldToReturn = ModifiedTime;
					break;
				case 12:
					fieldToReturn = ModifiedID;
					break;
				case 13:
					fieldToReturn = Filler;
					break;
				default:
					fieldToReturn = String.Empty;
					break;
			}

			return fieldToReturn;
		}

/// <summary>
/// sets the information in the given field as a string.
/// </summary>
/// <param name="fieldNumber">the field to set</param>
/// <param name="fieldValue">the data to write into the field</param>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			 // A field number outside 0-13 is ignored and nothing changes.
			 switch (fieldNumber)
			{
				case 0:
					Code = fieldValue;
					break;
				case 1:
					ID = fieldValue;
					break;
				case 2:
					LastDateChecked = fieldValue;
					break;
				case 3:
					UnitsEarned = fieldValue;
					break;
				case 4:
					UnitsUsed = fieldValue;
					break;
				case 5:
					UnusedBalance = fieldValue;
					break;
				case 6:
					DateStartAdding = fieldValue;
					break;
				case 7:
					CreatedDate = fieldValue;
					break;
				case 8:
					CreatedTime = fieldValue;
					break;
				case 9:
					CreatedID = fieldValue;
					break;
				case 10:
					ModifiedDate = fieldValue;
					break;
				case 11:
					ModifiedTime = fieldValue;
					break;
				case 12:
					ModifiedID = fieldValue;
					break;
				case 13:
					Filler = fieldValue;
					break;
			}
		}

/// <summary>
/// clears a record
/// </summary>
		public void tClearRec()
		{
			short i;
			// With AutoTrimFields off each field becomes spaces of its full width; with it on, an
			// empty string. Either way the record reads back as 101 spaces.
			for (i=0; i <= tFieldCount - 1; i++)
				tSetFieldValue(i, String.Empty);
		}

/// <summary>
/// copy the data from one record to another
/// </summary>
		public void tClone(object sourceRecObj)
		{
			// Only the short type name is compared, so a subclass does not match. A null source, a
			// type with another name, or any exception during the copy clears this record instead
			// of leaving its old values.
			try
			{
				// The source record is read through its own tRecBuffer getter, so every field
				// arrives padded whatever the source's trim mode. This object's AutoTrimFields
				// then decides how each field is stored.
				if (sourceRecObj != null)
				{
					//check that it's the same type of object
					if (sourceRecObj.GetType().Name == this.GetType().Name)
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					else
					    tRecBuffer = String.Empty;
				}
				else
				    tRecBuffer = String.Empty;
			}
			catch
			{
				tRecBuffer = String.Empty;
			}
		}

		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// With trimming on, surrounding white space is dropped and an all-space value becomes
			// empty. With it off, the value is right-padded to the full width.
			if (_autoTrimFields)
				return fieldValue.Trim();
			else
			    return fieldValue.PadRight(fieldLength);
		}

		/// <summary>
		/// These hold the state of one build or split at a time, so tRecBuffer calls on the same
		/// instance must not run at the same time.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;

		private void PrepAddToRecord()
		{
			_recordToBuild = String.Empty;
		}

		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
				_recordToBuild += field.PadRight(fieldLength);
			else
			    _recordToBuild += field;
		}

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			// The cursor is 1-based, unlike tFieldStartPosition; GetField subtracts 1 before
			// calling Substring. A cursor of -1 marks the end of the record.
			_nextStartField = 1;
		}

		private string GetField(short fieldLength)
		{
			// A record too short for the current field makes Substring throw. The catch returns
			// empty for that field and sets the cursor to -1, so every later field is empty too,
			// and the setters then pad or trim it. Example: a 50-character record fills Code
			// through UnusedBalance, which ends at 47. DateStartAdding needs characters 48-55, so
			// it and all later fields come back empty. A null or empty record empties every field
			// the same way.
			string fieldValue = String.Empty;

			try
			{
				//don't try to get more than the record has
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						fieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// Reaching the exact end also stops reading, so a record of exactly 101
						// characters finishes here without an exception.
						if (_nextStartField > _recordToSplit.Length)
							_nextStartField = -1;
					}
					else
					{
						fieldValue = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return String.Empty;
			}

			return fieldValue;
		}

		private string GetRecord(short smallestLength)
		{
			string recordToReturn = String.Empty;

			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
					recordToReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				else
				    recordToReturn = _recordToBuild;
			}
			else
			    recordToReturn = _recordToBuild;

			return recordToReturn;
		}
	}
}
