/*
 * Stores a seventeen-field fixed-width record and moves it to and from one 231-character string.
 * Writing a property limits the text to its column width, then either strips surrounding blanks or
 * fills the column with spaces, as AutoTrimFields decides. The tRecBuffer getter builds the line
 * by going through the indexes in order, padding each value and joining them. Its setter slices
 * the same columns back out in the same order and hands each slice to the matching property. Both
 * directions rely on the switch tables for names, offsets, widths and values agreeing index for
 * index.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class Storage : IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Sum of the seventeen widths: 20+20+2+1+50+7+8+4+7+8+4+3+3+1+10+1+82 = 231.
		/// </summary>
		private short _fixedRecordLength = 231;
		/// <summary>
		/// Loop limit for building, parsing and clearing; it must match the case count of every
		/// switch below.
		/// </summary>
		private int _fieldCount = 17;
		private bool _disposed;
		/// <summary>
		/// Decides whether setters strip surrounding blanks (true) or fill the column with spaces
		/// (false).
		/// </summary>
		private bool _autoTrimFields;

		private string _key = string.Empty;
		private string _parentKey = string.Empty;
		private string _storageType = string.Empty;
		private string _activeInactive = string.Empty;
		private string _description = string.Empty;
		private string _createdID = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _troop = string.Empty;
		private string _barracks = string.Empty;
		private string _tempLockerYN = string.Empty;
		private string _agencyCode = string.Empty;
		private string _temporaryStorage = string.Empty;
		private string _filler = string.Empty;

		public Storage()
		{
		}

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				// Parses the record the object currently produces back into itself, so every
				// stored value is normalised again under the flag just set. For example, a
				// Description held as 50 characters of "Shelf A" plus spaces becomes "Shelf A"
				// when trimming is switched on.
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

		public string tRecBuffer
		{
			get
			{
				// Empties the instance-level builder so the new record does not start with text
				// from an earlier read.
				PrepAddToRecord();
				for (short fieldIndex = 0; fieldIndex <= (tFieldCount - 1); fieldIndex++)
				{
					// Every name in tFieldName differs from VarPortion, so each column takes the
					// fixed-width path.
					if (tFieldName(fieldIndex) != "VarPortion")
					{
						// Padding is done here, and AddToRecord receives -1 so it appends
						// unchanged. Setters never keep more than the width, so each column starts
						// at its listed offset.
						AddToRecord(tGetFieldValue(fieldIndex).PadRight(tFieldLength(fieldIndex)), -1);
					}
					else if (tFieldName(fieldIndex) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(fieldIndex), -1);
					}
				}
				// Trimmed values can leave the built line shorter than 231 characters; GetRecord
				// fills it out to that length.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Stores the incoming text and moves the cursor to its first character.
				PrepGetField(value);
				for (short fieldIndex = 0; fieldIndex <= (tFieldCount - 1); fieldIndex++)
				{
					if (tFieldName(fieldIndex) != "VarPortion")
					{
						// Slices travel through the property setters, so capping and trim-or-pad
						// rules apply. A 100-character input fills everything through CreatedID
						// (offset 93, width 7) and blanks CreatedDate onward. A 99-character input
						// also blanks CreatedID, because that slice would overrun.
						tSetFieldValue(fieldIndex, GetField(tFieldLength(fieldIndex)));
					}
					else if (tFieldName(fieldIndex) == "VarPortion")
					{
						tSetFieldValue(fieldIndex, GetField(-1));
					}
				}
			}
		}

		public string Key
		{
			get { return _key; }
			set
			{
				// Text over 20 characters is truncated and kept as is, with no trim or pad;
				// shorter text goes to GetAutoTrimmedField. Null is not accepted, because Length
				// is read before anything else.
				if (value.Length > 20)
				{
					_key = value.Substring(0, 20);
					return;
				}
				_key = GetAutoTrimmedField(value, 20);
			}
		}

		public string ParentKey
		{
			get { return _parentKey; }
			set
			{
				if (value.Length > 20)
				{
					_parentKey = value.Substring(0, 20);
					return;
				}
				_parentKey = GetAutoTrimmedField(value, 20);
			}
		}

		public string StorageType
		{
			get { return _storageType; }
			set
			{
				if (value.Length > 2)
				{
					_storageType = value.Substring(0, 2);
					return;
				}
				_storageType = GetAutoTrimmedField(value, 2);
			}
		}

		public string ActiveInactive
		{
			get { return _activeInactive; }
			set
			{
				if (value.Length > 1)
				{
					_activeInactive = value.Substring(0, 1);
					return;
				}
				_activeInactive = GetAutoTrimmedField(value, 1);
			}
		}

		public string Description
		{
			get { return _description; }
			set
			{
				// The 50-character Description is the widest data column, from offset 43 to 92.
				if (value.Length > 50)
				{
					_description = value.Substring(0, 50);
					return;
				}
				_description = GetAutoTrimmedField(value, 50);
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
					return;
				}
				_createdID = GetAutoTrimmedField(value, 7);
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
					return;
				}
				_createdDate = GetAutoTrimmedField(value, 8);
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
					return;
				}
				_createdTime = GetAutoTrimmedField(value, 4);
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
					return;
				}
				_modifiedID = GetAutoTrimmedField(value, 7);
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
					return;
				}
				_modifiedDate = GetAutoTrimmedField(value, 8);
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
					return;
				}
				_modifiedTime = GetAutoTrimmedField(value, 4);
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
					return;
				}
				_troop = GetAutoTrimmedField(value, 3);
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
					return;
				}
				_barracks = GetAutoTrimmedField(value, 3);
			}
		}

		public string TempLockerYN
		{
			get { return _tempLockerYN; }
			set
			{
				if (value.Length > 1)
				{
					_tempLockerYN = value.Substring(0, 1);
					return;
				}
				_tempLockerYN = GetAutoTrimmedField(value, 1);
			}
		}

		public string AgencyCode
		{
			get { return _agencyCode; }
			set
			{
				if (value.Length > 10)
				{
					_agencyCode = value.Substring(0, 10);
					return;
				}
				_agencyCode = GetAutoTrimmedField(value, 10);
			}
		}

		public string TemporaryStorage
		{
			get { return _temporaryStorage; }
			set
			{
				if (value.Length > 1)
				{
					_temporaryStorage = value.Substring(0, 1);
					return;
				}
				_temporaryStorage = GetAutoTrimmedField(value, 1);
			}
		}

		public string Filler
		{
			get { return _filler; }
			set
			{
				// Pads the record out from offset 149 to the 231-character total.
				if (value.Length > 82)
				{
					_filler = value.Substring(0, 82);
					return;
				}
				_filler = GetAutoTrimmedField(value, 82);
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Marks the object disposed the first time; later calls leave the flag as it is.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		/// <summary>
		/// Index-to-name table; any index other than 0 to 16 yields an empty string.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "Key";
				case 1:
					return "ParentKey";
				case 2:
					return "StorageType";
				case 3:
					return "ActiveInactive";
				case 4:
					return "Description";
				case 5:
					return "CreatedID";
				case 6:
					return "CreatedDate";
				case 7:
					return "CreatedTime";
				case 8:
					return "ModifiedID";
				case 9:
					return "ModifiedDate";
				case 10:
					return "ModifiedTime";
				case 11:
					return "Troop";
				case 12:
					return "Barracks";
				case 13:
					return "TempLockerYN";
				case 14:
					return "AgencyCode";
				case 15:
					return "TemporaryStorage";
				case 16:
					return "Filler";
			}
			return string.Empty;
		}

		/// <summary>
		/// Reverse of tFieldName, compared case-sensitively; names not listed return -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "Key":
					return 0;
				case "ParentKey":
					return 1;
				case "StorageType":
					return 2;
				case "ActiveInactive":
					return 3;
				case "Description":
					return 4;
				case "CreatedID":
					return 5;
				case "CreatedDate":
					return 6;
				case "CreatedTime":
					return 7;
				case "ModifiedID":
					return 8;
				case "ModifiedDate":
					return 9;
				case "ModifiedTime":
					return 10;
				case "Troop":
					return 11;
				case "Barracks":
					return 12;
				case "TempLockerYN":
					return 13;
				case "AgencyCode":
					return 14;
				case "TemporaryStorage":
					return 15;
				case "Filler":
					return 16;
			}
			return -1;
		}

		/// <summary>
		/// Offsets count from zero and grow by the previous width. For example, CreatedID begins at
		/// 93 = 43 + 50, after Description. Indexes not listed give 0, identical to Key.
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
					return 42;
				case 4:
					return 43;
				case 5:
					return 93;
				case 6:
					return 100;
				case 7:
					return 108;
				case 8:
					return 112;
				case 9:
					return 119;
				case 10:
					return 127;
				case 11:
					return 131;
				case 12:
					return 134;
				case 13:
					return 137;
				case 14:
					return 138;
				case 15:
					return 148;
				case 16:
					return 149;
			}
			return 0;
		}

		/// <summary>
		/// Column widths that the setters' limits and the 231 total depend on; unlisted indexes
		/// give 0.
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
					return 2;
				case 3:
					return 1;
				case 4:
					return 50;
				case 5:
					return 7;
				case 6:
					return 8;
				case 7:
					return 4;
				case 8:
					return 7;
				case 9:
					return 8;
				case 10:
					return 4;
				case 11:
					return 3;
				case 12:
					return 3;
				case 13:
					return 1;
				case 14:
					return 10;
				case 15:
					return 1;
				case 16:
					return 82;
			}
			return 0;
		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return Key;
				case 1:
					return ParentKey;
				case 2:
					return StorageType;
				case 3:
					return ActiveInactive;
				case 4:
					return Description;
				case 5:
					return CreatedID;
				case 6:
					return CreatedDate;
				case 7:
					return CreatedTime;
				case 8:
					return ModifiedID;
				case 9:
					return ModifiedDate;
				case 10:
					return ModifiedTime;
				case 11:
					return Troop;
				case 12:
					return Barracks;
				case 13:
					return TempLockerYN;
				case 14:
					return AgencyCode;
				case 15:
					return TemporaryStorage;
				case 16:
					return Filler;
			}
			return string.Empty;
		}

		/// <summary>
		/// Unlisted indexes fall through every case and change nothing.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					Key = fieldValue;
					break;
				case 1:
					ParentKey = fieldValue;
					break;
				case 2:
					StorageType = fieldValue;
					break;
				case 3:
					ActiveInactive = fieldValue;
					break;
				case 4:
					Description = fieldValue;
					break;
				case 5:
					CreatedID = fieldValue;
					break;
				case 6:
					CreatedDate = fieldValue;
					break;
				case 7:
					CreatedTime = fieldValue;
					break;
				case 8:
					ModifiedID = fieldValue;
					break;
				case 9:
					ModifiedDate = fieldValue;
					break;
				case 10:
					ModifiedTime = fieldValue;
					break;
				case 11:
					Troop = fieldValue;
					break;
				case 12:
					Barracks = fieldValue;
					break;
				case 13:
					TempLockerYN = fieldValue;
					break;
				case 14:
					AgencyCode = fieldValue;
					break;
				case 15:
					TemporaryStorage = fieldValue;
					break;
				case 16:
					Filler = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Feeds an empty string to each setter. Without trimming every column turns into spaces of
		/// its width; with trimming every column is empty.
		/// </summary>
		public void tClearRec()
		{
			for (short fieldIndex = 0; fieldIndex <= (tFieldCount - 1); fieldIndex++)
			{
				tSetFieldValue(fieldIndex, string.Empty);
			}
		}

		/// <summary>
		/// Copies only when the source's type has the same simple name as this one. The source's
		/// buffer is fetched through reflection and parsed here. A null source, a different name,
		/// or an exception during the copy clears every column as an empty buffer would.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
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
				tRecBuffer = string.Empty;
			}
		}

		#region Helper methods for building and splitting record buffers

		/// <summary>
		/// fieldLength matters only when padding; trimmed text stays short, and over-width text was
		/// already cut by the caller.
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
		/// Working string for tRecBuffer reads, used by PrepAddToRecord, AddToRecord and GetRecord.
		/// </summary>
		private string _recordToBuild = string.Empty;

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// Pads to fieldLength when it is positive; otherwise the text is appended as received.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				// apply explicit pad
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			}
			else
			{
				// the field is already padded, like a variable field
				_recordToBuild = _recordToBuild + field;
			}
		}

		private string _recordToSplit = string.Empty;
		/// <summary>
		/// Position of the next unread character, counted from 1; -1 means nothing is left and
		/// later columns read as empty.
		/// </summary>
		private short _nextStartField = 1;

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// Cuts fieldLength characters at the cursor and moves the cursor past them, or takes the
		/// remainder when fieldLength is zero or less. A cut that would overrun makes Substring
		/// throw. The catch then gives back an empty string and ends the scan, so a column is never
		/// partly filled. For example, cursor 44 with length 50 reads offsets 43 to 92 and leaves
		/// the cursor at 94.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string field = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);
						// A cursor one beyond the final character also ends the scan, so remaining
						// columns come back empty without another Substring call.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						field = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}
			return field;
		}

		/// <summary>
		/// Short records are space-filled to smallestLength, and the Substring trims them to
		/// exactly that size. Records already as long, or a non-positive smallestLength, pass
		/// through untouched.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string recordBuffer = string.Empty;
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					recordBuffer = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					recordBuffer = _recordToBuild;
				}
			}
			else
			{
				recordBuffer = _recordToBuild;
			}
			return recordBuffer;
		}
		#endregion
	}
}
