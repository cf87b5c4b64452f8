/*
 * Wraps a single one-character field, trRequestTime, as a one-character record string. The setter
 * keeps only the first character of longer input and pads empty input to one space unless
 * AutoTrimFields is set. tRecBuffer builds the record by padding that field and parses a string by
 * reading its first character. The same field-number methods used by the other record types return
 * fixed answers here, since there is only field 0.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{

	[Serializable]
	public class MSGTimeSyncRequestString:IDisposable,IZalveroCommonObject
	{
		/// <summary>
		/// The record is always at least one character; GetRecord pads an empty result to a single
		/// space.
		/// </summary>
		private short _fixedRecordLength = 1;
		private int _fieldCount = 1;
		private string _trRequestTime = string.Empty;

		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;
				// Re-parses the record so the stored character is trimmed (a space becomes empty)
				// or padded back to one space.
				tRecBuffer = tRecBuffer;
			}
		}

		public string trRequestTime
		{
			get
			{
				return _trRequestTime;
			}
			set
			{
				// "XYZ" is stored as "X"; "" is stored as " " unless auto-trim is on, when it
				// stays empty.
				if (value.Length > 1)
				{
					_trRequestTime = value.Substring(0, 1);
				}
				else
				{
					_trRequestTime = GetAutoTrimmedField(value, 1);
				}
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

		/// <summary>
		/// Only field 0 has a name; any other number gives an empty string.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			if (fieldNumber == 0)
			{
				return "trRequestTime";
			}
			return string.Empty;
		}

		public short tFieldByName(string fieldName)
		{
			if (fieldName == "trRequestTime")
			{
				return 0;
			}
			return -1;
		}

		/// <summary>
		/// Returns 0 for every number, including unknown ones.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			return 0;
		}

		/// <summary>
		/// Unknown numbers give width 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			if (fieldNumber == 0)
			{
				return 1;
			}
			return 0;
		}

		public string tGetFieldValue(short fieldNumber)
		{
			if (fieldNumber == 0)
			{
				return trRequestTime;
			}
			return string.Empty;
		}

		/// <summary>
		/// Numbers other than 0 are ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			if (fieldNumber == 0)
			{
				trRequestTime = fieldValue;
			}
		}

		public void tClearRec()
		{
			for (short i = 0; i <= tFieldCount - 1; i++)
			{
				tSetFieldValue(i, string.Empty);
			}
		}

		/// <summary>
		/// A null source, a different short type name or any exception leaves trRequestTime blank,
		/// as a parse of an empty string does.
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
			get
			{
				// An empty trRequestTime is padded to one space here, so the record is always
				// exactly one character.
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
				// For "XYZ" the field gets "X" and the cursor stops at 2, inside the string, so
				// the rest is ignored. For "" the read throws inside GetField, which returns
				// empty, and the setter then stores one space unless auto-trim is on.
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
		/// Reads from a one-based cursor and sets it to -1 when the string is used up or a read
		/// throws, so later reads return an empty string.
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

		/// <summary>
		/// Pads a shorter result to smallestLength and leaves longer results unchanged.
		/// </summary>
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
