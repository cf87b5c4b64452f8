using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Fixed-width time transaction record. Fields 0 to 13 fill exactly 99 characters, from ID at 0
	/// to Filler ending at 99. VarPortion follows as an open-ended remainder, so the true record
	/// length is 99 plus the length of VarPortion.
	/// </summary>
	[Serializable]
	public class TimeTran : IDisposable, IZalveroCommonObject
	{
		public TimeTran()
		{
		}

		#region Object Implementation Code NOT subject to Code Generation regeneration
		#endregion
		#region Variable declarations and properties for the IDisposable implementation
		/// <summary>
		/// This is only a flag. Nothing reads it, so the object stays usable after Dispose.
		/// </summary>
		private bool _disposed;

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				// Set flag to True since resources have been freed
				_disposed = true;
			}
		}
		#endregion
		#region Variable declarations and properties for the AutoTrimFields functionality
		private bool _autoTrimFields = false;
		// Recommend against use except under very specific circumstances.
		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				// The self-assignment that follows rebuilds the buffer from the current fields and
				// splits it back. That sends every fixed field through its setter again under the
				// new mode: trimmed when on, padded back to full width when off. VarPortion is
				// unchanged.
				_autoTrimFields = value;
				// Re-Eval the current record buffer
				tRecBuffer = tRecBuffer;
			}
		}

		/// <summary>
		/// If AutoTrimFields is set then return the trimmed value; otherwise return the value right padded to 'fieldLength'.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// Trim strips both ends. A value such as "  12" is stored as "12" and shifts to the
			// left of its slot the next time the buffer is built.
			if (_autoTrimFields)
				return fieldValue.Trim();
			return fieldValue.PadRight(fieldLength);
		}
		#endregion
		#region Variable declarations and properties for the GetRecord/GetField and GetBuffer/AddToRecord functionality
		/// <summary>
		/// Must equal the sum of the fixed widths (7+8+2+1+4+1+7+8+4+7+7+8+4+31 = 99). This is also
		/// the start position of VarPortion.
		/// </summary>
		private short _fixedRecordLength = 99;

		public int tFieldCount { get { return _fieldCount; } }
		private int _fieldCount = 15;

		public short tFixedRecLen { get { return _fixedRecordLength; } }

		private string _recordToSplit = null;
		/// <summary>
		/// This is the 1-based position of the next field to read. At -1 every later GetField call
		/// returns empty.
		/// </summary>
		private short _nextStartField = 0;
		private string _recordToBuild = null;

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
				_recordToBuild += field.PadRight(fieldLength); // If a specific field length is provided then guarantee it is padded
			else
				_recordToBuild += field; // If an unspecified field length is provided then just add the field as is
		}

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// Fields are read strictly in order from where the previous call stopped. A field running
		/// past the end makes Substring throw, and that field and every later field come back
		/// empty. Example: a 50-character buffer fills ID through ModifiedID (ending at 49).
		/// CreatedID needs 7 characters but only 1 remains, so CreatedID through VarPortion are all
		/// empty.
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
						// If GetField is called with a specific non-zero length then extract the field by that exact length
						result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);

						// Calculate the start position for the NEXT field; or -1 if this is the last field
						_nextStartField += fieldLength;
						// A buffer of exactly 99 characters stops here after Filler, so VarPortion
						// reads as empty. A 100-character buffer gives VarPortion its last
						// character.
						if (_nextStartField > _recordToSplit.Length)
							_nextStartField = -1;
					}
					else
					{
						// If GetField is called with a length of 0 or less then extract the field using the remaining string
						result = _recordToSplit.Substring(_nextStartField - 1);

						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}

			return result;
		}

		/// <summary>
		/// If _recordToBuild string's length is less than 'smallestLength'; then return a right padded 'smallestLength' version of that string;
		/// otherwise return the string as-is.
		/// </summary>
		/// <param name="smallestLength"></param>
		/// <returns></returns>
		private string GetRecord(short smallestLength)
		{
			// tRecBuffer pads each fixed field to its width, so the built text is at least 99
			// characters. Text longer than that, because VarPortion is present, is returned whole
			// and never cut.
			string result = string.Empty;

			if (_recordToBuild.Length < smallestLength)
			{
				// If the built record is smaller than the fixed length; then pad the result out to the proper length
				if (smallestLength > 0)
					result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				else
					result = _recordToBuild;
			}
			else
				result = _recordToBuild;

			return result;
		}
		#endregion

		#region tFieldName Implementation
		/// <summary>
		/// Field numbers are record order. The same numbering must hold in every table below.
		/// Unknown numbers return empty.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{

			switch (fieldNumber)
			{
				case 0:
					return "ID";
				case 1:
					return "TranDate";
				case 2:
					return "TimeCode";
				case 3:
					return "TranType";
				case 4:
					return "AwardCode";
				case 5:
					return "Operation";
				case 6:
					return "Hours";
				case 7:
					return "ModifiedDate";
				case 8:
					return "ModifiedTime";
				case 9:
					return "ModifiedID";
				case 10:
					return "CreatedID";
				case 11:
					return "CreatedDate";
				case 12:
					return "CreatedTime";
				case 13:
					return "Filler";
				case 14:
					return "VarPortion";
				default:
					return string.Empty;
			}

		}
		#endregion
		#region tFieldByName Implementation
		/// <summary>
		/// Matching is exact and case-sensitive. An unknown name returns -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{

			switch (fieldName)
			{
				case "ID":
					return 0;
				case "TranDate":
					return 1;
				case "TimeCode":
					return 2;
				case "TranType":
					return 3;
				case "AwardCode":
					return 4;
				case "Operation":
					return 5;
				case "Hours":
					return 6;
				case "ModifiedDate":
					return 7;
				case "ModifiedTime":
					return 8;
				case "ModifiedID":
					return 9;
				case "CreatedID":
					return 10;
				case "CreatedDate":
					return 11;
				case "CreatedTime":
					return 12;
				case "Filler":
					return 13;
				case "VarPortion":
					return 14;
				default:
					return -1;
			}

		}
		#endregion

		#region tFieldStartPosition Implementation
		/// <summary>
		/// Starts are 0-based, unlike the GetField cursor. Each start is the previous start plus
		/// the previous length. An unknown number returns 0, the same as ID.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{

			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 7;
				case 2:
					return 15;
				case 3:
					return 17;
				case 4:
					return 18;
				case 5:
					return 22;
				case 6:
					return 23;
				case 7:
					return 30;
				case 8:
					return 38;
				case 9:
					return 42;
				case 10:
					return 49;
				case 11:
					return 56;
				case 12:
					return 64;
				case 13:
					return 68;
				case 14:
					return 99;
				default:
					return 0;
			}

		}
		#endregion
		#region tFieldLength Implementation
		public short tFieldLength(short fieldNumber)
		{

			switch (fieldNumber)
			{
				case 0:
					return 7;
				case 1:
					return 8;
				case 2:
					return 2;
				case 3:
					return 1;
				case 4:
					return 4;
				case 5:
					return 1;
				case 6:
					return 7;
				case 7:
					return 8;
				case 8:
					return 4;
				case 9:
					return 7;
				case 10:
					return 7;
				case 11:
					return 8;
				case 12:
					return 4;
				case 13:
					return 31;
				case 14:
					// The buffer code never reads this, since VarPortion is always the whole
					// remainder. 99 + 16285 = 16384.
					return 16285;
				default:
					return 0;
			}

		}
		#endregion

		#region tGetFieldValue Implementation
		public string tGetFieldValue(short fieldNumber)
		{

			switch (fieldNumber)
			{
				case 0:
					return ID;
				case 1:
					return TranDate;
				case 2:
					return TimeCode;
				case 3:
					return TranType;
				case 4:
					return AwardCode;
				case 5:
					return Operation;
				case 6:
					return Hours;
				case 7:
					return ModifiedDate;
				case 8:
					return ModifiedTime;
				case 9:
					return ModifiedID;
				case 10:
					return CreatedID;
				case 11:
					return CreatedDate;
				case 12:
					return CreatedTime;
				case 13:
					return Filler;
				case 14:
					return VarPortion;
				default:
					return string.Empty;
			}

		}
		#endregion
		#region tSetFieldValue Implementation
		/// <summary>
		/// Unknown numbers are ignored. A null value throws for every field except VarPortion,
		/// because those setters read value.Length.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					ID = fieldValue;
					break;
				case 1:
					TranDate = fieldValue;
					break;
				case 2:
					TimeCode = fieldValue;
					break;
				case 3:
					TranType = fieldValue;
					break;
				case 4:
					AwardCode = fieldValue;
					break;
				case 5:
					Operation = fieldValue;
					break;
				case 6:
					Hours = fieldValue;
					break;
				case 7:
					ModifiedDate = fieldValue;
					break;
				case 8:
					ModifiedTime = fieldValue;
					break;
				case 9:
					ModifiedID = fieldValue;
					break;
				case 10:
					CreatedID = fieldValue;
					break;
				case 11:
					CreatedDate = fieldValue;
					break;
				case 12:
					CreatedTime = fieldValue;
					break;
				case 13:
					Filler = fieldValue;
					break;
				case 14:
					VarPortion = fieldValue;
					break;
			}
		}
		#endregion

		#region tClearRec Implementation
		/// <summary>
		/// A cleared fixed field holds spaces of its full width unless AutoTrimFields is on, while
		/// VarPortion becomes truly empty. The pass at 15 matches no field and changes nothing.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= tFieldCount; i++)
				tSetFieldValue(i, string.Empty);
		}
		#endregion
		#region tClone Implementation
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the short type name is compared. A mismatch, a null source or a
					// reflection failure sets an empty buffer, which blanks every fixed field and
					// empties VarPortion. A match copies through the buffer, so this object's own
					// AutoTrimFields setting applies.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					else
						tRecBuffer = string.Empty;
				}
				else
					tRecBuffer = string.Empty;
			}
			catch
			{
				tRecBuffer = string.Empty;
			}
		}
		#endregion

		#region tRecBuffer Implementation - Build a record buffer string on Get; populate the fields based on the record buffer's contents on Set.
		/// <summary>
		/// A fresh object, whose fields are still empty strings, yields 99 spaces.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				string result = string.Empty;
				PrepAddToRecord();
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					// Fields are told apart by name, so only a field named exactly VarPortion is
					// appended unpadded.
					if(tFieldName(i) != "VarPortion")
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					else if (tFieldName(i) == "VarPortion") // Set a variable length field so append it AS-IS.
						AddToRecord(tGetFieldValue(i), -1);
				}
				return GetRecord(tFixedRecLen); // If the built string is shorter than the fixed record length then pad it out
			}
			set
			{
				// A null value makes GetField's Substring throw, which is caught. Every field is
				// then stored blank and no exception escapes.
				PrepGetField(value); // Split a value into the appropriate fields
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					if (tFieldName(i) != "VarPortion")
						tSetFieldValue(i, GetField(tFieldLength(i)));
					else if (tFieldName(i) == "VarPortion") // Get a variable length field
						tSetFieldValue(i, GetField(-1));
				}
			}
		}
		#endregion

		/// <summary>
		/// ID
		/// </summary>
		public string ID {
			get { return _iD; }
			// Longer values are cut to 7 characters. Shorter ones are padded to 7, or trimmed when
			// AutoTrimFields is on. The fixed fields below follow the same rule with their own
			// widths.
			set { if (value.Length > 7)
					_iD = value.Substring(0, 7);
				else
					_iD = GetAutoTrimmedField(value, 7);
			}
		} private string _iD = string.Empty;
		/// <summary>
		/// TranDate
		/// </summary>
		public string TranDate {
			get { return _tranDate; }
			set { if (value.Length > 8)
					_tranDate = value.Substring(0, 8);
				else
					_tranDate = GetAutoTrimmedField(value, 8);
			}
		} private string _tranDate = string.Empty;
		/// <summary>
		/// TimeCode
		/// </summary>
		public string TimeCode {
			get { return _timeCode; }
			set { if (value.Length > 2)
					_timeCode = value.Substring(0, 2);
				else
					_timeCode = GetAutoTrimmedField(value, 2);
			}
		} private string _timeCode = string.Empty;
		/// <summary>
		/// TranType
		/// </summary>
		public string TranType {
			get { return _tranType; }
			set { if (value.Length > 1)
					_tranType = value.Substring(0, 1);
				else
					_tranType = GetAutoTrimmedField(value, 1);
			}
		} private string _tranType = string.Empty;
		/// <summary>
		/// AwardCode
		/// </summary>
		public string AwardCode {
			get { return _awardCode; }
			set { if (value.Length > 4)
					_awardCode = value.Substring(0, 4);
				else
					_awardCode = GetAutoTrimmedField(value, 4);
			}
		} private string _awardCode = string.Empty;
		/// <summary>
		/// Operation
		/// </summary>
		public string Operation {
			get { return _operation; }
			set { if (value.Length > 1)
					_operation = value.Substring(0, 1);
				else
					_operation = GetAutoTrimmedField(value, 1);
			}
		} private string _operation = string.Empty;
		/// <summary>
		/// Hours
		/// </summary>
		public string Hours {
			get { return _hours; }
			set { if (value.Length > 7)
					_hours = value.Substring(0, 7);
				else
					_hours = GetAutoTrimmedField(value, 7);
			}
		} private string _hours = string.Empty;
		/// <summary>
		/// ModifiedDate
		/// </summary>
		public string ModifiedDate {
			get { return _modifiedDate; }
			set { if (value.Length > 8)
					_modifiedDate = value.Substring(0, 8);
				else
					_modifiedDate = GetAutoTrimmedField(value, 8);
			}
		} private string _modifiedDate = string.Empty;
		/// <summary>
		/// ModifiedTime
		/// </summary>
		public string ModifiedTime {
			get { return _modifiedTime; }
			set { if (value.Length > 4)
					_modifiedTime = value.Substring(0, 4);
				else
					_modifiedTime = GetAutoTrimmedField(value, 4);
			}
		} private string _modifiedTime = string.Empty;
		/// <summary>
		/// ModifiedID
		/// </summary>
		public string ModifiedID {
			get { return _modifiedID; }
			set { if (value.Length > 7)
					_modifiedID = value.Substring(0, 7);
				else
					_modifiedID = GetAutoTrimmedField(value, 7);
			}
		} private string _modifiedID = string.Empty;
		/// <summary>
		/// CreatedID
		/// </summary>
		public string CreatedID {
			get { return _createdID; }
			set { if (value.Length > 7)
					_createdID = value.Substring(0, 7);
				else
					_createdID = GetAutoTrimmedField(value, 7);
			}
		} private string _createdID = string.Empty;
		/// <summary>
		/// CreatedDate
		/// </summary>
		public string CreatedDate {
			get { return _createdDate; }
			set { if (value.Length > 8)
					_createdDate = value.Substring(0, 8);
				else
					_createdDate = GetAutoTrimmedField(value, 8);
			}
		} private string _createdDate = string.Empty;
		/// <summary>
		/// CreatedTime
		/// </summary>
		public string CreatedTime {
			get { return _createdTime; }
			set { if (value.Length > 4)
					_createdTime = value.Substring(0, 4);
				else
					_createdTime = GetAutoTrimmedField(value, 4);
			}
		} private string _createdTime = string.Empty;
		/// <summary>
		/// Filler
		/// </summary>
		public string Filler {
			get { return _filler; }
			set { if (value.Length > 31)
					_filler = value.Substring(0, 31);
				else
					_filler = GetAutoTrimmedField(value, 31);
			}
		} private string _filler = string.Empty;
		/// <summary>
		/// VarPortion
		/// </summary>
		public string VarPortion {
			get { return _varPortion; }
			// No length limit applies here. A null value adds nothing to the built buffer.
			set { _varPortion = value; } // Auto-TrimFields does NOT affect Variable-length fields. Use them as-is. BTW, the tFixedRecordLength + the length of this field is the true record length.
		} private string _varPortion = string.Empty;
	}
}
