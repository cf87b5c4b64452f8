using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Fixed-width record of exactly 100 characters: UniqueId 32, ControlNumber 20, TmpNumber 20
	/// and Filler 28. It has no VarPortion, so a built buffer is always 100 characters. Anything
	/// past 100 in a buffer that is set is dropped.
	/// </summary>
	[Serializable]
	public class TmpCtrl : IDisposable, IZalveroCommonObject
	{
		public TmpCtrl()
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
				// Rebuilding and re-splitting the buffer sends all four fields through their
				// setters again. Switching the mode therefore trims or pads values already stored.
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
		/// Must equal 32+20+20+28 = 100. If a width changes, tFieldStartPosition must change with
		/// it.
		/// </summary>
		private short _fixedRecordLength = 100;

		public int tFieldCount { get { return _fieldCount; } }
		private int _fieldCount = 4;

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
		/// A short buffer empties the field that runs past its end and every field after it.
		/// Example: with 60 characters, UniqueId and ControlNumber fill 0 to 52. TmpNumber needs 20
		/// characters but only 8 remain, so TmpNumber and Filler come back empty.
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
					return "UniqueId";
				case 1:
					return "ControlNumber";
				case 2:
					return "TmpNumber";
				case 3:
					return "Filler";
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
				case "UniqueId":
					return 0;
				case "ControlNumber":
					return 1;
				case "TmpNumber":
					return 2;
				case "Filler":
					return 3;
				default:
					return -1;
			}

		}
		#endregion

		#region tFieldStartPosition Implementation
		/// <summary>
		/// Starts are 0-based, each the previous start plus the previous length. Unknown numbers
		/// return 0, the same as UniqueId.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{

			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 32;
				case 2:
					return 52;
				case 3:
					return 72;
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
					return 32;
				case 1:
					return 20;
				case 2:
					return 20;
				case 3:
					return 28;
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
					return UniqueId;
				case 1:
					return ControlNumber;
				case 2:
					return TmpNumber;
				case 3:
					return Filler;
				default:
					return string.Empty;
			}

		}
		#endregion
		#region tSetFieldValue Implementation
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					UniqueId = fieldValue;
					break;
				case 1:
					ControlNumber = fieldValue;
					break;
				case 2:
					TmpNumber = fieldValue;
					break;
				case 3:
					Filler = fieldValue;
					break;
			}
		}
		#endregion

		#region tClearRec Implementation
		/// <summary>
		/// A cleared field holds spaces of its full width unless AutoTrimFields is on.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= tFieldCount - 1; i++)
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
					// Only the short type name is compared. A mismatch, a null source or a failure
					// sets an empty buffer, which blanks all four fields.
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
				// No field here is named VarPortion, so every field is padded to its width.
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					if(tFieldName(i) != "VarPortion")
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					else if (tFieldName(i) == "VarPortion") // Set a variable length field so append it AS-IS.
						AddToRecord(tGetFieldValue(i), -1);
				}
				return GetRecord(tFixedRecLen); // If the built string is shorter than the fixed record length then pad it out
			}
			set
			{
				// A null or short value does not throw; fields that cannot be read are stored
				// blank.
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
		/// UniqueId
		/// </summary>
		public string UniqueId {
			get { return _uniqueId; }
			// Longer values are cut to 32 characters. Shorter ones are padded to 32, or trimmed
			// when AutoTrimFields is on. A null value throws. The other fields follow the same
			// rule with their widths.
			set { if (value.Length > 32)
					_uniqueId = value.Substring(0, 32);
				else
					_uniqueId = GetAutoTrimmedField(value, 32);
			}
		} private string _uniqueId = string.Empty;
		/// <summary>
		/// ControlNumber
		/// </summary>
		public string ControlNumber {
			get { return _controlNumber; }
			set { if (value.Length > 20)
					_controlNumber = value.Substring(0, 20);
				else
					_controlNumber = GetAutoTrimmedField(value, 20);
			}
		} private string _controlNumber = string.Empty;
		/// <summary>
		/// TmpNumber
		/// </summary>
		public string TmpNumber {
			get { return _tmpNumber; }
			set { if (value.Length > 20)
					_tmpNumber = value.Substring(0, 20);
				else
					_tmpNumber = GetAutoTrimmedField(value, 20);
			}
		} private string _tmpNumber = string.Empty;
		/// <summary>
		/// Filler
		/// </summary>
		public string Filler {
			get { return _filler; }
			set { if (value.Length > 28)
					_filler = value.Substring(0, 28);
				else
					_filler = GetAutoTrimmedField(value, 28);
			}
		} private string _filler = string.Empty;
	}
}
