using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Auto-generated from SqlServer
	/// </summary>
	[Serializable]
	public class ToDoPad : IDisposable, IZalveroCommonObject
	{
#region Constants
		/// <summary>
		/// 334 is the sum of the fifteen field lengths: 7+8+3+3+4+8+4+200+8+4+7+8+4+7+59. The
		/// getter pads the built record up to at least this length.
		/// </summary>
		private short _fixedRecordLength = 334;
		/// <summary>
		/// Must equal the number of cases in each switch method below, because every loop runs from
		/// 0 to tFieldCount - 1.
		/// </summary>
		private int _fieldCount = 15;
#endregion

		//	PersonnelID (7)  Personnel ID
		//	ForDate (8)  Date agreed on
		//	Seq (3)
		//	Priority (3)
		//	ForTime (4)  Time agreed on
		//	EnteredDate (8)  When this record was entered/ created
		//	EnteredTime (4)  Hour/min format (1345)
		//	ReminderText (200)  Text of the Reminder
		//	CreatedDate (8)
		//	CreatedTime (4)  Hour/min format
		//	CreatedID (7)
		//	ModifiedDate (8)
		//	ModifiedTime (4)  Hour/min format
		//	ModifiedID (7)  Last person to edit
		//	Filler (59)  Fill rest of record with spaces

#region Private Fields
		private bool _disposed;
		private bool _autoTrimFields;
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;
#endregion

#region Db/Data Fields
		/// <summary>
		/// When set, field values are trimmed instead of padded to their length
		/// </summary>
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				// The next line rebuilds the buffer from the current values and parses it back, so
				// each field is re-stored under the new setting. Turning trimming off pads a
				// trimmed "A" back to the full width of its field.
				_autoTrimFields = value;
				// "touch" the record buffer to force autotrimming on the fields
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
				PrepAddToRecord();

				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						// Padding each value to its length keeps ReminderText at offset 37 even
						// when earlier fields are short. Passing -1 makes AddToRecord append it
						// without further padding.
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					}
					else if (tFieldName(i) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(i), -1);			//last record var protion, do not pad
					}
					
				}
				// GetRecord only pads, never truncates. Because the setters cap every field, the
				// built record is already exactly 334 chars.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				PrepGetField(value);
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						// Slices are taken back to back in index order using tFieldLength only.
						// Reordering the cases or changing a length moves every later field.
						tSetFieldValue(i, GetField(tFieldLength(i)));
					}
					else if (tFieldName(i) == "VarPortion")
					{
						tSetFieldValue(i, GetField(-1));			//last record var protion, do not padvalue
					}
				}
			}
		}

		#region Properties
		private string _personnelID = string.Empty;
		public string PersonnelID
		{
			get
			{
				return _personnelID;
			}
			set
			{
				//Check if the value is longer than db allow
				if (value.Length > 7)
				{
					// An overlong value is cut without trimming, even with AutoTrimFields set. A
					// 10-char ID keeps its first 7 chars. A null value throws on value.Length.
					_personnelID = value.Substring(0, 7);
				}
				else
				{
					// A value of 7 chars or fewer is padded to 7 spaces wide, or trimmed when
					// AutoTrimFields is set.
					_personnelID = GetAutoTrimmedField(value, 7);
				}
			}
		}
		private string _forDate = string.Empty;
		public string ForDate
		{
			get
			{
				return _forDate;
			}
			set
			{
				//Check if the value is longer than db allow
				if (value.Length > 8)
				{
					_forDate = value.Substring(0, 8);
				}
				else
				{
					_forDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		private string _seq = string.Empty;
		public string Seq
		{
			get
			{
				return _seq;
			}
			set
			{
				//Check if the value is longer than db allow
				if (value.Length > 3)
				{
					_seq = value.Substring(0, 3);
				}
				else
				{
					_seq = GetAutoTrimmedField(value, 3);
				}
			}
		}
		private string _priority = string.Empty;
		public string Priority
		{
			get
			{
				return _priority;
			}
			set
			{
				//Check if the value is longer than db allow
				if (value.Length > 3)
				{
					_priority = value.Substring(0, 3);
				}
				else
				{
					_priority = GetAutoTrimmedField(value, 3);
				}
			}
		}
		private string _forTime = string.Empty;
		public string ForTime
		{
			get
			{
				return _forTime;
			}
			set
			{
				//Check if the value is longer than db allow
				if (value.Length > 4)
				{
					_forTime = value.Substring(0, 4);
				}
				else
				{
					_forTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		private string _enteredDate = string.Empty;
		public string EnteredDate
		{
			get
			{
				return _enteredDate;
			}
			set
			{
				//Check if the value is longer than db allow
				if (value.Length > 8)
				{
					_enteredDate = value.Substring(0, 8);
				}
				else
				{
					_enteredDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		private string _enteredTime = string.Empty;
		public string EnteredTime
		{
			get
			{
				return _enteredTime;
			}
			set
			{
				//Check if the value is longer than db allow
				if (value.Length > 4)
				{
					_enteredTime = value.Substring(0, 4);
				}
				else
				{
					_enteredTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		private string _reminderText = string.Empty;
		public string ReminderText
		{
			get
			{
				return _reminderText;
			}
			set
			{
				//Check if the value is longer than db allow
				if (value.Length > 200)
				{
					// A 250-char reminder keeps its first 200 chars, untrimmed.
					_reminderText = value.Substring(0, 200);
				}
				else
				{
					_reminderText = GetAutoTrimmedField(value, 200);
				}
			}
		}
		private string _createdDate = string.Empty;
		public string CreatedDate
		{
			get
			{
				return _createdDate;
			}
			set
			{
				//Check if the value is longer than db allow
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
		private string _createdTime = string.Empty;
		public string CreatedTime
		{
			get
			{
				return _createdTime;
			}
			set
			{
				//Check if the value is longer than db allow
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
		private string _createdID = string.Empty;
		public string CreatedID
		{
			get
			{
				return _createdID;
			}
			set
			{
				//Check if the value is longer than db allow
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
		private string _modifiedDate = string.Empty;
		public string ModifiedDate
		{
			get
			{
				return _modifiedDate;
			}
			set
			{
				//Check if the value is longer than db allow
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
		private string _modifiedTime = string.Empty;
		public string ModifiedTime
		{
			get
			{
				return _modifiedTime;
			}
			set
			{
				//Check if the value is longer than db allow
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
		private string _modifiedID = string.Empty;
		public string ModifiedID
		{
			get
			{
				return _modifiedID;
			}
			set
			{
				//Check if the value is longer than db allow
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
		private string _filler = string.Empty;
		public string Filler
		{
			get
			{
				return _filler;
			}
			set
			{
				//Check if the value is longer than db allow
				if (value.Length > 59)
				{
					_filler = value.Substring(0, 59);
				}
				else
				{
					// Filler is stored and written like any other field, so text placed here
					// survives a buffer round trip.
					_filler = GetAutoTrimmedField(value, 59);
				}
			}
		}
		#endregion
#endregion
#region Constructors
		public ToDoPad()
		{
		}
#endregion
#region Destructors

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// No resources are freed; the fields stay usable after Dispose.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				// Free resources specific to this object
				_disposed = true;
			}
		}

#endregion
#region Methods
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "PersonnelID";
				case 1:
					return "ForDate";
				case 2:
					return "Seq";
				case 3:
					return "Priority";
				case 4:
					return "ForTime";
				case 5:
					return "EnteredDate";
				case 6:
					return "EnteredTime";
				case 7:
					return "ReminderText";
				case 8:
					return "CreatedDate";
				case 9:
					return "CreatedTime";
				case 10:
					return "CreatedID";
				case 11:
					return "ModifiedDate";
				case 12:
					return "ModifiedTime";
				case 13:
					return "ModifiedID";
				case 14:
					return "Filler";
				default:
					return string.Empty;
			}
		}
		/// <summary>
		/// Returns -1 for an unknown name. The comparison is case-sensitive.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "PersonnelID":
					return 0;
				case "ForDate":
					return 1;
				case "Seq":
					return 2;
				case "Priority":
					return 3;
				case "ForTime":
					return 4;
				case "EnteredDate":
					return 5;
				case "EnteredTime":
					return 6;
				case "ReminderText":
					return 7;
				case "CreatedDate":
					return 8;
				case "CreatedTime":
					return 9;
				case "CreatedID":
					return 10;
				case "ModifiedDate":
					return 11;
				case "ModifiedTime":
					return 12;
				case "ModifiedID":
					return 13;
				case "Filler":
					return 14;
				default:
					return -1;		//field not found
			}
		}

		/// <summary>
		/// These are zero-based offsets, each the sum of the earlier lengths, for example 37 =
		/// 7+8+3+3+4+8+4. Unknown numbers also return 0, the same as field 0. The parser does not
		/// read these.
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
					return 18;
				case 4:
					return 21;
				case 5:
					return 25;
				case 6:
					return 33;
				case 7:
					return 37;
				case 8:
					return 237;
				case 9:
					return 245;
				case 10:
					return 249;
				case 11:
					return 256;
				case 12:
					return 264;
				case 13:
					return 268;
				case 14:
					return 275;
				default:
					return 0;
			}
		}
		/// <summary>
		/// Unknown numbers return 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 7;
				case 1:
					return 8;
				case 2:
					return 3;
				case 3:
					return 3;
				case 4:
					return 4;
				case 5:
					return 8;
				case 6:
					return 4;
				case 7:
					return 200;
				case 8:
					return 8;
				case 9:
					return 4;
				case 10:
					return 7;
				case 11:
					return 8;
				case 12:
					return 4;
				case 13:
					return 7;
				case 14:
					return 59;
				default:
					return 0;		//invalid field number
			}
		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return PersonnelID;
				case 1:
					return ForDate;
				case 2:
					return Seq;
				case 3:
					return Priority;
				case 4:
					return ForTime;
				case 5:
					return EnteredDate;
				case 6:
					return EnteredTime;
				case 7:
					return ReminderText;
				case 8:
					return CreatedDate;
				case 9:
					return CreatedTime;
				case 10:
					return CreatedID;
				case 11:
					return ModifiedDate;
				case 12:
					return ModifiedTime;
				case 13:
					return ModifiedID;
				case 14:
					return Filler;
				default:
					return string.Empty;
			}
		}
		/// <summary>
		/// Field numbers outside 0-14 are silently ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					PersonnelID = fieldValue;
					break;
				case 1:
					ForDate = fieldValue;
					break;
				case 2:
					Seq = fieldValue;
					break;
				case 3:
					Priority = fieldValue;
					break;
				case 4:
					ForTime = fieldValue;
					break;
				case 5:
					EnteredDate = fieldValue;
					break;
				case 6:
					EnteredTime = fieldValue;
					break;
				case 7:
					ReminderText = fieldValue;
					break;
				case 8:
					CreatedDate = fieldValue;
					break;
				case 9:
					CreatedTime = fieldValue;
					break;
				case 10:
					CreatedID = fieldValue;
					break;
				case 11:
					ModifiedDate = fieldValue;
					break;
				case 12:
					ModifiedTime = fieldValue;
					break;
				case 13:
					ModifiedID = fieldValue;
					break;
				case 14:
					Filler = fieldValue;
					break;
			}
		}
		/// <summary>
		/// With AutoTrimFields off, every field becomes spaces of its full length, 59 for Filler;
		/// with it on, every field becomes empty.
		/// </summary>
		public void tClearRec()
		{
			for (short n = 0; n <= tFieldCount - 1; n++)
			{
				tSetFieldValue(n, string.Empty);
			}
		}
		
		/// <summary>
		/// Populate current record with the data from sourceRecObj
		/// </summary>
		/// <param name="sourceRecObj"></param>
		/// <remarks>sourceRecObj must be same record type as current record with Object casting</remarks>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					string objType = sourceRecObj.GetType().Name;
					// Only the simple type name is compared. A same-named type from elsewhere
					// makes the reflection call throw, and the catch then clears this record.
					if (objType == this.GetType().Name)
					{
						//Reflector go get the value out of the buffer property
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						// An empty buffer fails on the first read, so every field is set blank.
						tRecBuffer = string.Empty;	//wrong obj type, treat as empty record
					}
				}
				else
				{
					tRecBuffer = string.Empty;	//null, treat as empty rec
				}
				
			}
			catch
			{
				//treat as null obj, shouldn't have happend anyway (all ZALVERO records should have the buffer property)
				tRecBuffer = string.Empty;
			}
		}
#endregion
#region Private Methods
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

		#region Generate FixLenString format
		//AddToRecord, PrepAddToRecord, will result in the record buffer string
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}
		//Add All Field with Final padding
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				_recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild += field;				//last record var portion, no pad
			}
		}
		#endregion
		#region Parse out data to fixed length zfill fields 
		//Invoke GetField repeatedly to read the fields in order

		//!<important, assume source record has padding, no length check for source record
		private void PrepGetField(string entireRecord)
		{
			// A null record makes the first Substring throw inside GetField's catch, so every
			// field comes back blank.
			_recordToSplit = entireRecord;
			_nextStartField = 1;	//VB string starts at 1
		}

		//But then again, Invoke PrepGetField anyway
		private string GetField(short fieldLength)
		{
			string toReturn = string.Empty;

			try
			{
				// A value of -1 marks the reader as exhausted; every later call returns empty
				// without touching the string.
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						//not last record, normaly get the value
						toReturn = _recordToSplit.Substring(_nextStartField - 1, fieldLength);			//already padded
						// A field cut off partway throws and is caught, so it is dropped whole.
						// With a 40-char record, ReminderText (chars 38-237) and all fields after
						// it come back empty.
						_nextStartField += fieldLength;
						//NOTE: Annoying .Net Quirk, Substring Length Overflow Exception as opposed to just trim the padding
						//      So stop reading once the next start passes the end of the record
						if (_nextStartField > _recordToSplit.Length)
						{
							// For a full 334-char record, the start after Filler is 335, which is
							// past the end.
							_nextStartField = -1;
						}
					}
					else
					{
						//last field length is the rest of the string
						//Yes the full string gets returned, not trimed
						toReturn = _recordToSplit.Substring(_nextStartField - 1);
						// Reads everything from the current position to the end, whatever its
						// length.
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				//invalid argument, or whatever
				_nextStartField = -1;
				return string.Empty;
			}

			return toReturn;
		}

		//GetRecord with the appropritate length padding
		private string GetRecord(short smallestLength)
		{
			string retVal = string.Empty;
			//Not preventing zero length padding
			if (_recordToBuild.Length < smallestLength)
			{
				// A smallestLength of zero or less returns the built string unchanged.
				if (smallestLength > 0)
				{
					// PadRight to smallestLength followed by Substring of the same length cuts
					// nothing.
					retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					retVal = _recordToBuild;
				}
			}
			else
			{
				retVal = _recordToBuild;
			}

			return retVal;

		}
		#endregion
#endregion
	}
}
