/*
 * Converts between two fixed fields (8 and 1 characters) and a free-length VarPortion tail and a
 * single record string. tRecBuffer's getter appends the padded fixed fields and then VarPortion
 * unpadded; its setter cuts the first 9 characters into the fixed fields and gives everything
 * after them to VarPortion. Setters cut or pad the fixed fields by the same width rules, and
 * AutoTrimFields re-parses the record so stored values follow the new flag. The build and parse
 * helpers share scratch fields on the instance, so one conversion must finish before the next
 * starts.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{

	[Serializable]
	public class MSGTableSyncXAReplyString:IDisposable,IZalveroCommonObject
	{
		/// <summary>
		/// Covers only the fixed part, 8+1; VarPortion is not counted, so a record is 9 characters
		/// plus VarPortion's length.
		/// </summary>
		private short _fixedRecordLength = 9;
		private int _fieldCount = 3;
		private string _trXFileName = string.Empty;
		private string _trXUpdateFinished = string.Empty;
		private string _varPortion = string.Empty;

		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				// Round-trips the record so each fixed field is trimmed or padded again under the
				// new flag; VarPortion comes back unchanged.
				_autoTrimFields = value;
				tRecBuffer = tRecBuffer;
			}
		}

		public string trXFileName
		{
			get
			{
				return _trXFileName;
			}
			set
			{
				if (value.Length > 8)
				{
					_trXFileName = value.Substring(0, 8);
				}
				else
				{
					_trXFileName = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string trXUpdateFinished
		{
			get
			{
				return _trXUpdateFinished;
			}
			set
			{
				// Keeps one character: "YES" is stored as "Y", and an empty value becomes one
				// space unless auto-trim is on.
				if (value.Length > 1)
				{
					_trXUpdateFinished = value.Substring(0, 1);
				}
				else
				{
					_trXUpdateFinished = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string VarPortion
		{
			get
			{
				return _varPortion;
			}
			// Stored as given, with no cutting, padding or trimming.
			set
			{
				_varPortion = value;
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "trXFileName";
				case 1:
					return "trXUpdateFinished";
				case 2:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}

		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "trXFileName":
					return 0;
				case "trXUpdateFinished":
					return 1;
				case "VarPortion":
					return 2;
				default:
					return -1;
			}
		}

		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 8;
				// VarPortion starts right after the 9 fixed characters.
				case 2:
					return 9;
				default:
					return 0;
			}
		}

		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 8;
				case 1:
					return 1;
				case 2:
					// tRecBuffer does not use this width for VarPortion; it writes the value
					// unpadded and reads it with GetField(-1).
					return 16375;
				default:
					return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return trXFileName;
				case 1:
					return trXUpdateFinished;
				case 2:
					return VarPortion;
				default:
					return string.Empty;
			}
		}

		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					trXFileName = fieldValue;
					break;
				case 1:
					trXUpdateFinished = fieldValue;
					break;
				case 2:
					VarPortion = fieldValue;
					break;
			}
		}

		public void tClearRec()
		{
			for (short i = 0; i <= tFieldCount; i++)
			{
				tSetFieldValue(i, string.Empty);
			}
		}

		/// <summary>
		/// Copies through the source's tRecBuffer text found by reflection, so VarPortion is copied
		/// too; a null source, a different short type name or any exception parses an empty string,
		/// leaving every field blank.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
						tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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

		public int tFieldCount
		{
			get
			{
				return _fieldCount;
			}
		}

		public short tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			}
		}

		public string tRecBuffer
		{
			// The record is 9 padded characters followed by VarPortion as stored; GetRecord pads
			// only when the result is shorter than 9, which cannot happen here because both fixed
			// fields are padded first.
			get
			{
				PrepAddToRecord();
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					}
					else if (tFieldName(i) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(i), -1);
					}
				}
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// For "ABCDEFGHYrest", trXFileName gets "ABCDEFGH", trXUpdateFinished gets "Y" and
				// VarPortion gets "rest". With exactly 9 characters the cursor passes the end
				// after field 1 and VarPortion becomes empty.
				PrepGetField(value);
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						tSetFieldValue(i, GetField(tFieldLength(i)));
					}
					else if (tFieldName(i) == "VarPortion")
					{
						tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}

		private bool _disposed = false;
		private bool _autoTrimFields = false;
		private string _recordToSplit = string.Empty;
		private short _nextStartField = 0;
		private string _recordToBuild = string.Empty;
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
			_recordToBuild = string.Empty;
		}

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
			_nextStartField = 1;
		}

		/// <summary>
		/// A negative length, as used for VarPortion, takes everything from the cursor to the end
		/// and marks the record used up.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string fieldValue = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						fieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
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
				return string.Empty;
			}
			return fieldValue;
		}

		private string GetRecord(short smallestLength)
		{
			string returnValue = string.Empty;
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					returnValue = _recordToBuild;
				}
			}
			else
			{
				returnValue = _recordToBuild;
			}
			return returnValue;
		}
	}
}
