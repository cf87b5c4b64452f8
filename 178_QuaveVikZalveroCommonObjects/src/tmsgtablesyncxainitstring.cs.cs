/*
 * Holds six fixed-width text fields and converts them to and from one 36-character record string.
 * Each property setter cuts a value to its field width, or otherwise pads it with spaces (or trims
 * it when AutoTrimFields is set). The tRecBuffer getter walks fields 0 to 5 through tGetFieldValue
 * and tFieldLength, appends each padded value, then fixes the total length with GetRecord. Its
 * setter cuts a string back into fields with GetField and passes each piece to the matching
 * setter. The number-keyed switch methods describe one layout and must stay in step with each
 * other and with the two counts at the top.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{

	[Serializable]
	public class MSGTableSyncXAInitString:IDisposable,IZalveroCommonObject
	{
		/// <summary>
		/// Sum of the six widths, 8+4+8+4+8+4; GetRecord pads any shorter built record up to this
		/// length.
		/// </summary>
		private short _fixedRecordLength = 36;
		/// <summary>
		/// Loop bound for tRecBuffer and tClearRec, so it must match the number of cases in the
		/// field-number switches.
		/// </summary>
		private int _fieldCount = 6;
		private string _tsxXAREGDEFModDate = string.Empty;
		private string _tsxXAREGDEFModTime = string.Empty;
		private string _tsxXARegionModDate = string.Empty;
		private string _tsxXARegionModTime = string.Empty;
		private string _tsxXAIDDefModDate = string.Empty;
		private string _tsxXAIDDefModTime = string.Empty;

		/// <summary>
		/// Assigning tRecBuffer to itself rebuilds the record and parses it again, so each stored
		/// value passes through its setter under the new flag: turning it on trims the stored
		/// values, and turning it off pads them back to width.
		/// </summary>
		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;
				tRecBuffer = tRecBuffer;
			}
		}

		public string tsxXAREGDEFModDate
		{
			get
			{
				return _tsxXAREGDEFModDate;
			}
			set
			{
				// Longer values are cut to 8 characters ("ABCDEFGHIJ" becomes "ABCDEFGH"). Shorter
				// ones go through GetAutoTrimmedField, so "AB" is stored as "AB" plus six spaces,
				// or as "AB" with auto-trim on. value.Length is read first, so null is not
				// accepted. The other five setters keep the same rule with width 8 or 4.
				if (value.Length > 8)
				{
					_tsxXAREGDEFModDate = value.Substring(0, 8);
				}
				else
				{
					_tsxXAREGDEFModDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string tsxXAREGDEFModTime
		{
			get
			{
				return _tsxXAREGDEFModTime;
			}
			set
			{
				if (value.Length > 4)
				{
					_tsxXAREGDEFModTime = value.Substring(0, 4);
				}
				else
				{
					_tsxXAREGDEFModTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string tsxXARegionModDate
		{
			get
			{
				return _tsxXARegionModDate;
			}
			set
			{
				if (value.Length > 8)
				{
					_tsxXARegionModDate = value.Substring(0, 8);
				}
				else
				{
					_tsxXARegionModDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string tsxXARegionModTime
		{
			get
			{
				return _tsxXARegionModTime;
			}
			set
			{
				if (value.Length > 4)
				{
					_tsxXARegionModTime = value.Substring(0, 4);
				}
				else
				{
					_tsxXARegionModTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string tsxXAIDDefModDate
		{
			get
			{
				return _tsxXAIDDefModDate;
			}
			set
			{
				if (value.Length > 8)
				{
					_tsxXAIDDefModDate = value.Substring(0, 8);
				}
				else
				{
					_tsxXAIDDefModDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string tsxXAIDDefModTime
		{
			get
			{
				return _tsxXAIDDefModTime;
			}
			set
			{
				if (value.Length > 4)
				{
					_tsxXAIDDefModTime = value.Substring(0, 4);
				}
				else
				{
					_tsxXAIDDefModTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// Only sets _disposed; the class holds nothing else that needs releasing.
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

		/// <summary>
		/// Numbers outside 0 to 5 give an empty string; tFieldByName maps the same names back and
		/// returns -1 for any other name.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "tsxXAREGDEFModDate";
				case 1:
					return "tsxXAREGDEFModTime";
				case 2:
					return "tsxXARegionModDate";
				case 3:
					return "tsxXARegionModTime";
				case 4:
					return "tsxXAIDDefModDate";
				case 5:
					return "tsxXAIDDefModTime";
				default:
					return string.Empty;
			}
		}

		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "tsxXAREGDEFModDate":
					return 0;
				case "tsxXAREGDEFModTime":
					return 1;
				case "tsxXARegionModDate":
					return 2;
				case "tsxXARegionModTime":
					return 3;
				case "tsxXAIDDefModDate":
					return 4;
				case "tsxXAIDDefModTime":
					return 5;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based offsets, each the sum of the widths before it (field 3: 8+4+8 = 20). An
		/// unknown number also returns 0, the same as field 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 8;
				case 2:
					return 12;
				case 3:
					return 20;
				case 4:
					return 24;
				case 5:
					return 32;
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
					return 4;
				case 2:
					return 8;
				case 3:
					return 4;
				case 4:
					return 8;
				case 5:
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
					return tsxXAREGDEFModDate;
				case 1:
					return tsxXAREGDEFModTime;
				case 2:
					return tsxXARegionModDate;
				case 3:
					return tsxXARegionModTime;
				case 4:
					return tsxXAIDDefModDate;
				case 5:
					return tsxXAIDDefModTime;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Writes go through the property setters, so truncation and padding apply; unknown numbers
		/// are ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					tsxXAREGDEFModDate = fieldValue;
					break;
				case 1:
					tsxXAREGDEFModTime = fieldValue;
					break;
				case 2:
					tsxXARegionModDate = fieldValue;
					break;
				case 3:
					tsxXARegionModTime = fieldValue;
					break;
				case 4:
					tsxXAIDDefModDate = fieldValue;
					break;
				case 5:
					tsxXAIDDefModTime = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Each field ends up as spaces of its own width, or empty when auto-trim is on.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= tFieldCount - 1; i++)
			{
				tSetFieldValue(i, string.Empty);
			}
		}

		/// <summary>
		/// Only the short type name is compared, and the source's record is read through its public
		/// tRecBuffer property by reflection and then parsed here. A null source, a different name
		/// or any exception parses an empty string instead, which blanks each field the same way
		/// tClearRec does.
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
			// Values are padded to their width before AddToRecord (given -1, so it appends them
			// unchanged), so the output keeps fixed positions even when auto-trim stored shorter
			// values. No field here is named VarPortion, so only the first branch runs.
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
				// Fields must be read in order 0 to 5 because GetField advances a shared cursor.
				// For a 36-character string, field 0 takes characters 0 to 7 and field 5 takes 32
				// to 35, leaving the cursor at 37, past the end. With a 10-character string, field
				// 0 reads normally, the read for field 1 fails, and fields 1 to 5 become empty
				// before their setters pad them.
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
		/// One-based position of the next character GetField reads; 0 before any parse, -1 once the
		/// record is used up or a read failed.
		/// </summary>
		private short _nextStartField = 0;
		private string _recordToBuild = string.Empty;
		/// <summary>
		/// Reached only for values no longer than the width; Trim removes both leading and trailing
		/// whitespace.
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

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// A positive length pads the piece; zero or a negative length appends it as given.
		/// </summary>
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
		/// Reads fieldLength characters at the cursor and moves the cursor past them; a length of
		/// zero or less takes the rest of the string. Once the cursor is -1, or after Substring
		/// throws because too few characters remain, every later call returns an empty string.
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
		/// Pads a shorter built record to exactly smallestLength; a record already that long or
		/// longer is returned as built, without truncation.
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
