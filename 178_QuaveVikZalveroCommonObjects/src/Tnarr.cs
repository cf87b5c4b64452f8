using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Fixed-width narrative record. Casenum through Variable fill exactly 1124 characters, and
	/// VarPortion follows as an open-ended remainder. The true length is 1124 plus the length of
	/// VarPortion.
	/// </summary>
	[Serializable]
	public class Tnarr : IDisposable, IZalveroCommonObject
	{
		public Tnarr()
		{
		}

		#region Object Implementation Code NOT subject to Code Generation regeneration
		#endregion
		#region Variable declarations and properties for the IDisposable implementation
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
				// The self-assignment that follows rebuilds and re-splits the buffer, so every
				// fixed field is trimmed or padded again under the new mode. VarPortion is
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
			// Trim strips leading spaces too, so such a value shifts left in its slot once the
			// buffer is rebuilt.
			if (_autoTrimFields)
				return fieldValue.Trim();
			return fieldValue.PadRight(fieldLength);
		}
		#endregion
		#region Variable declarations and properties for the GetRecord/GetField and GetBuffer/AddToRecord functionality
		/// <summary>
		/// 20+20+7+3+8+4+7+1+60+994 = 1124, which is also where VarPortion starts.
		/// </summary>
		private short _fixedRecordLength = 1124;

		public int tFieldCount { get { return _fieldCount; } }
		private int _fieldCount = 11;

		public short tFixedRecLen { get { return _fixedRecordLength; } }

		private string _recordToSplit = null;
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
		/// A short buffer loses the whole field that runs past its end, plus every later field.
		/// Example: a 100-character buffer fills Casenum through AorIorD (ending at 70).
		/// Description needs 60 characters but only 30 remain, so Description, Variable and
		/// VarPortion all come back empty.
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
						// At exactly 1124 characters reading stops after Variable, and VarPortion
						// is empty.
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
			// The built text is at least 1124 characters, and longer text, when VarPortion is
			// present, is returned whole.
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
		public string tFieldName(short fieldNumber)
		{

			switch (fieldNumber)
			{
				case 0:
					return "Casenum";
				case 1:
					return "SubType";
				case 2:
					return "ID";
				case 3:
					return "Seq";
				case 4:
					return "ModifiedDate";
				case 5:
					return "ModifiedTime";
				case 6:
					return "ModifiedID";
				case 7:
					return "AorIorD";
				case 8:
					return "Description";
				case 9:
					return "Variable";
				case 10:
					return "VarPortion";
				default:
					return string.Empty;
			}

		}
		#endregion
		#region tFieldByName Implementation
		public short tFieldByName(string fieldName)
		{

			switch (fieldName)
			{
				case "Casenum":
					return 0;
				case "SubType":
					return 1;
				case "ID":
					return 2;
				case "Seq":
					return 3;
				case "ModifiedDate":
					return 4;
				case "ModifiedTime":
					return 5;
				case "ModifiedID":
					return 6;
				case "AorIorD":
					return 7;
				case "Description":
					return 8;
				case "Variable":
					return 9;
				case "VarPortion":
					return 10;
				default:
					return -1;
			}

		}
		#endregion

		#region tFieldStartPosition Implementation
		/// <summary>
		/// Starts are 0-based, each the previous start plus the previous length. Unknown numbers
		/// return 0, the same as Casenum.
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
					return 47;
				case 4:
					return 50;
				case 5:
					return 58;
				case 6:
					return 62;
				case 7:
					return 69;
				case 8:
					return 70;
				case 9:
					return 130;
				case 10:
					return 1124;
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
					return 20;
				case 1:
					return 20;
				case 2:
					return 7;
				case 3:
					return 3;
				case 4:
					return 8;
				case 5:
					return 4;
				case 6:
					return 7;
				case 7:
					return 1;
				case 8:
					return 60;
				case 9:
					return 994;
				case 10:
					// The buffer code never reads this, since VarPortion is the whole remainder.
					// 1124 + 15260 = 16384.
					return 15260;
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
					return Casenum;
				case 1:
					return SubType;
				case 2:
					return ID;
				case 3:
					return Seq;
				case 4:
					return ModifiedDate;
				case 5:
					return ModifiedTime;
				case 6:
					return ModifiedID;
				case 7:
					return AorIorD;
				case 8:
					return Description;
				case 9:
					return Variable;
				case 10:
					return VarPortion;
				default:
					return string.Empty;
			}

		}
		#endregion
		#region tSetFieldValue Implementation
		/// <summary>
		/// Unknown numbers are ignored. A null value throws for every field except VarPortion.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					Casenum = fieldValue;
					break;
				case 1:
					SubType = fieldValue;
					break;
				case 2:
					ID = fieldValue;
					break;
				case 3:
					Seq = fieldValue;
					break;
				case 4:
					ModifiedDate = fieldValue;
					break;
				case 5:
					ModifiedTime = fieldValue;
					break;
				case 6:
					ModifiedID = fieldValue;
					break;
				case 7:
					AorIorD = fieldValue;
					break;
				case 8:
					Description = fieldValue;
					break;
				case 9:
					Variable = fieldValue;
					break;
				case 10:
					VarPortion = fieldValue;
					break;
			}
		}
		#endregion

		#region tClearRec Implementation
		public void tClearRec()
		{
			// A cleared fixed field holds spaces of its width unless AutoTrimFields is on. The
			// pass at 11 matches no field.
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
					// Only the short type name is compared. Any mismatch or failure sets an empty
					// buffer, blanking every field.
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
		public string tRecBuffer
		{
			get
			{
				string result = string.Empty;
				PrepAddToRecord();
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					// Only the field named VarPortion is open-ended. Variable is a fixed
					// 994-character field and is padded like the rest.
					if(tFieldName(i) != "VarPortion")
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					else if (tFieldName(i) == "VarPortion") // Set a variable length field so append it AS-IS.
						AddToRecord(tGetFieldValue(i), -1);
				}
				return GetRecord(tFixedRecLen); // If the built string is shorter than the fixed record length then pad it out
			}
			set
			{
				// A null value does not throw. Every field is stored blank.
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
		/// Casenum
		/// </summary>
		public string Casenum {
			get { return _casenum; }
			// Longer values are cut to 20 characters. Shorter ones are padded to 20, or trimmed
			// when AutoTrimFields is on. A null value throws. The fields below follow the same
			// rule with their widths.
			set { if (value.Length > 20)
					_casenum = value.Substring(0, 20);
				else
					_casenum = GetAutoTrimmedField(value, 20);
			}
		} private string _casenum = string.Empty;
		/// <summary>
		/// SubType
		/// </summary>
		public string SubType {
			get { return _subType; }
			set { if (value.Length > 20)
					_subType = value.Substring(0, 20);
				else
					_subType = GetAutoTrimmedField(value, 20);
			}
		} private string _subType = string.Empty;
		/// <summary>
		/// ID
		/// </summary>
		public string ID {
			get { return _iD; }
			set { if (value.Length > 7)
					_iD = value.Substring(0, 7);
				else
					_iD = GetAutoTrimmedField(value, 7);
			}
		} private string _iD = string.Empty;
		/// <summary>
		/// Seq
		/// </summary>
		public string Seq {
			get { return _seq; }
			set { if (value.Length > 3)
					_seq = value.Substring(0, 3);
				else
					_seq = GetAutoTrimmedField(value, 3);
			}
		} private string _seq = string.Empty;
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
		/// AorIorD
		/// </summary>
		public string AorIorD {
			get { return _aorIorD; }
			set { if (value.Length > 1)
					_aorIorD = value.Substring(0, 1);
				else
					_aorIorD = GetAutoTrimmedField(value, 1);
			}
		} private string _aorIorD = string.Empty;
		/// <summary>
		/// Description
		/// </summary>
		public string Description {
			get { return _description; }
			set { if (value.Length > 60)
					_description = value.Substring(0, 60);
				else
					_description = GetAutoTrimmedField(value, 60);
			}
		} private string _description = string.Empty;
		/// <summary>
		/// Variable
		/// </summary>
		public string Variable {
			get { return _variable; }
			set { if (value.Length > 994)
					_variable = value.Substring(0, 994);
				else
					_variable = GetAutoTrimmedField(value, 994);
			}
		} private string _variable = string.Empty;
		/// <summary>
		/// VarPortion
		/// </summary>
		public string VarPortion {
			get { return _varPortion; }
			// No length limit applies. A null value adds nothing to the built buffer.
			set { _varPortion = value; } // Auto-TrimFields does NOT affect Variable-length fields. Use them as-is. BTW, the tFixedRecordLength + the length of this field is the true record length.
		} private string _varPortion = string.Empty;
	}
}
