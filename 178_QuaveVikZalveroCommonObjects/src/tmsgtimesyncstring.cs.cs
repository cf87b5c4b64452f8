/*
 * Holds eight fixed-width fields (widths 4, 2, 1, 2, 2, 2, 2 and 4) and converts them to and from
 * one 19-character record string. Each setter cuts a value to its width or pads it on the right
 * with spaces; values are not zero-filled, so a one-digit month is written as the digit followed
 * by a space. tRecBuffer's getter concatenates the padded fields in field-number order, and its
 * setter slices a string back into them in the same order using a shared cursor. The offset,
 * width, name and value switches describe one layout and must stay in step with the two counts at
 * the top.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{

	[Serializable]
	public class MSGTimeSyncString:IDisposable,IZalveroCommonObject
	{
		/// <summary>
		/// Sum of the eight widths: 4+2+1+2+2+2+2+4 = 19.
		/// </summary>
		private short _fixedRecordLength = 19;
		/// <summary>
		/// Loop bound for tRecBuffer and tClearRec; it must match the cases in the field-number
		/// switches.
		/// </summary>
		private int _fieldCount = 8;
		private string _tsYear = string.Empty;
		private string _tsMonth = string.Empty;
		private string _tsDayOfWeek = string.Empty;
		private string _tsDay = string.Empty;
		private string _tsHour = string.Empty;
		private string _tsMinute = string.Empty;
		private string _tsSecond = string.Empty;
		private string _tsMilliseconds = string.Empty;

		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				// Re-parses the record so every field passes its setter again: trimmed when the
				// flag is on, padded back to width when it is off.
				_autoTrimFields = value;
				tRecBuffer = tRecBuffer;
			}
		}

		public string tsYear
		{
			get
			{
				return _tsYear;
			}
			set
			{
				// "12345" is stored as "1234"; "99" is stored as "99" plus two spaces unless
				// auto-trim is on. value.Length is read first, so null is not accepted.
				if (value.Length > 4)
				{
					_tsYear = value.Substring(0, 4);
				}
				else
				{
					_tsYear = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string tsMonth
		{
			get
			{
				return _tsMonth;
			}
			set
			{
				// "7" becomes "7" plus a space, not "07"; with auto-trim on it stays "7" until
				// tRecBuffer pads it when building the record.
				if (value.Length > 2)
				{
					_tsMonth = value.Substring(0, 2);
				}
				else
				{
					_tsMonth = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string tsDayOfWeek
		{
			get
			{
				return _tsDayOfWeek;
			}
			set
			{
				// Single-character field: longer input keeps only its first character.
				if (value.Length > 1)
				{
					_tsDayOfWeek = value.Substring(0, 1);
				}
				else
				{
					_tsDayOfWeek = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string tsDay
		{
			get
			{
				return _tsDay;
			}
			set
			{
				if (value.Length > 2)
				{
					_tsDay = value.Substring(0, 2);
				}
				else
				{
					_tsDay = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string tsHour
		{
			get
			{
				return _tsHour;
			}
			set
			{
				if (value.Length > 2)
				{
					_tsHour = value.Substring(0, 2);
				}
				else
				{
					_tsHour = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string tsMinute
		{
			get
			{
				return _tsMinute;
			}
			set
			{
				if (value.Length > 2)
				{
					_tsMinute = value.Substring(0, 2);
				}
				else
				{
					_tsMinute = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string tsSecond
		{
			get
			{
				return _tsSecond;
			}
			set
			{
				if (value.Length > 2)
				{
					_tsSecond = value.Substring(0, 2);
				}
				else
				{
					_tsSecond = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string tsMilliseconds
		{
			get
			{
				return _tsMilliseconds;
			}
			set
			{
				// Keeps the first four characters; "123456" becomes "1234".
				if (value.Length > 4)
				{
					_tsMilliseconds = value.Substring(0, 4);
				}
				else
				{
					_tsMilliseconds = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// Only sets _disposed; nothing else is released.
		/// </summary>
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
					return "tsYear";
				case 1:
					return "tsMonth";
				case 2:
					return "tsDayOfWeek";
				case 3:
					return "tsDay";
				case 4:
					return "tsHour";
				case 5:
					return "tsMinute";
				case 6:
					return "tsSecond";
				case 7:
					return "tsMilliseconds";
				default:
					return string.Empty;
			}
		}

		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "tsYear":
					return 0;
				case "tsMonth":
					return 1;
				case "tsDayOfWeek":
					return 2;
				case "tsDay":
					return 3;
				case "tsHour":
					return 4;
				case "tsMinute":
					return 5;
				case "tsSecond":
					return 6;
				case "tsMilliseconds":
					return 7;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based offsets built from the widths before each field, for example tsHour at
		/// 4+2+1+2 = 9. An unknown number returns 0, the same as tsYear.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 4;
				case 2:
					return 6;
				case 3:
					return 7;
				case 4:
					return 9;
				case 5:
					return 11;
				case 6:
					return 13;
				case 7:
					return 15;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Widths here must match the lengths the property setters cut to, or parsed fields would
		/// be sliced at different points than they are stored.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 4;
				case 1:
					return 2;
				case 2:
					return 1;
				case 3:
					return 2;
				case 4:
					return 2;
				case 5:
					return 2;
				case 6:
					return 2;
				case 7:
					return 4;
				default:
					return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return tsYear;
				case 1:
					return tsMonth;
				case 2:
					return tsDayOfWeek;
				case 3:
					return tsDay;
				case 4:
					return tsHour;
				case 5:
					return tsMinute;
				case 6:
					return tsSecond;
				case 7:
					return tsMilliseconds;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Goes through the property setters, so truncation and padding apply; numbers outside 0 to
		/// 7 are ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					tsYear = fieldValue;
					break;
				case 1:
					tsMonth = fieldValue;
					break;
				case 2:
					tsDayOfWeek = fieldValue;
					break;
				case 3:
					tsDay = fieldValue;
					break;
				case 4:
					tsHour = fieldValue;
					break;
				case 5:
					tsMinute = fieldValue;
					break;
				case 6:
					tsSecond = fieldValue;
					break;
				case 7:
					tsMilliseconds = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Leaves each field as spaces of its width, or empty with auto-trim on.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= tFieldCount - 1; i++)
			{
				tSetFieldValue(i, string.Empty);
			}
		}

		/// <summary>
		/// Matches only on the short type name and copies through the source's tRecBuffer text read
		/// by reflection. A null source, a mismatch or any exception blanks every field instead.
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
				// Each value is padded to its width before being appended, so with tsYear "12" and
				// every other field empty the record starts with "12" and two spaces and is 19
				// characters long. No field here is named VarPortion, so the second branch does
				// not run.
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
				// With a 19-character string, tsMilliseconds reads characters 15 to 18 and the
				// cursor ends at 20, past the end. With 17 characters, that last read throws
				// inside GetField, which returns empty, and the setter pads tsMilliseconds to four
				// spaces; fields before it parse normally.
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
		/// <summary>
		/// One-based read position; -1 once the record is used up or a read failed, after which
		/// every read returns an empty string.
		/// </summary>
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
		/// A read that runs past the end throws inside Substring; the catch turns this into an
		/// empty value and stops further reads.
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
		/// Only pads results shorter than smallestLength; here the padded fields already total 19,
		/// so the built record is returned as is.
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
