/*
 * Holds one fixed-width 72-character record made of twelve fields whose widths alternate 8 and 4,
 * and converts between that text and per-field properties. Assigning tRecBuffer slices the string
 * from left to right with a shared cursor (PrepGetField, then GetField once per field). Each slice
 * goes through the matching property setter, which caps it at its width and then pads or trims it.
 * Reading tRecBuffer rebuilds the string by appending each padded field to a shared buffer
 * (PrepAddToRecord, AddToRecord, GetRecord). tFieldName, tFieldLength, tGetFieldValue and
 * tSetFieldValue all use the same 0–11 indices, so the parse and build loops can walk the fields
 * generically.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{


	/// <remarks/>
	[SerializableAttribute()]
	public class MSGTableSyncMPSInitString: IDisposable, IZalveroCommonObject
	{
		#region private variables
		private bool _disposed = false;
		private bool _autoTrimFields = false;
		/// <summary>
		/// Equals the sum of the field widths (6 × 8 + 6 × 4 = 72); GetRecord pads a built record
		/// up to this length.
		/// </summary>
		private short _fixedRecordLength = 72;
		/// <summary>
		/// Bounds every loop over fields, so it must match the cases handled in tFieldName,
		/// tGetFieldValue and tSetFieldValue.
		/// </summary>
		private int _fieldCount = 12;
		/// <summary>
		/// Backing fields hold values already capped by the property setters and, unless auto-trim
		/// is on, right-padded to their field width.
		/// </summary>
		private string _tsMFinalModDate = string.Empty;
		private string _tsMFinalModTime = string.Empty;
		private string _tsMCallSOPModDate = string.Empty;
		private string _tsMCallSOPModTime = string.Empty;
		private string _tsMLogTempModDate = string.Empty;
		private string _tsMLogTempModTime = string.Empty;
		private string _tsMActPlanModDate = string.Empty;
		private string _tsMActPlanModTime = string.Empty;
		private string _tsMMailCodeModDate = string.Empty;
		private string _tsMMailCodeModTime = string.Empty;
		private string _tsMHazardExModDate = string.Empty;
		private string _tsMHazardExModTime = string.Empty;
		#endregion

		public MSGTableSyncMPSInitString()
		{
		}

		/// <summary>
		/// Disposal only sets _disposed to true; repeated calls have no further effect.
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



		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;
				// Round-trips the record through the getter and setter so every stored field is
				// re-run through GetAutoTrimmedField under the new mode; e.g. "AB  " in a 4-wide
				// field becomes "AB" when trimming is switched on, and "AB" becomes "AB  " when it
				// is switched off.
				tRecBuffer = tRecBuffer;
			}
		}

		#region private utility routines
		/// <summary>
		/// Parse state: the record being sliced and a 1-based cursor into it, set by PrepGetField
		/// and advanced by GetField; a cursor of -1 means nothing more can be read.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		/// <summary>
		/// Build buffer, reset by PrepAddToRecord and appended to by AddToRecord.
		/// </summary>
		private string _recordToBuild;
		#endregion



		/// <remarks/>
		public string tFieldName(short fieldNumber)
		{
			// Indices outside 0–11 give an empty string.
			switch (fieldNumber)
			{
				case 0:
					return "tsMFinalModDate";
				case 1:
					return "tsMFinalModTime";
				case 2:
					return "tsMCallSOPModDate";
				case 3:
					return "tsMCallSOPModTime";
				case 4:
					return "tsMLogTempModDate";
				case 5:
					return "tsMLogTempModTime";
				case 6:
					return "tsMActPlanModDate";
				case 7:
					return "tsMActPlanModTime";
				case 8:
					return "tsMMailCodeModDate";
				case 9:
					return "tsMMailCodeModTime";
				case 10:
					return "tsMHazardExModDate";
				case 11:
					return "tsMHazardExModTime";
				default:
					return string.Empty;
			}
		}

		/// <remarks/>
		public short tFieldByName(string fieldName)
		{
			// Inverse of tFieldName; the match is case-sensitive, and an unknown name returns -1.
			switch (fieldName)
			{
				case "tsMFinalModDate":
					return 0;
				case "tsMFinalModTime":
					return 1;
				case "tsMCallSOPModDate":
					return 2;
				case "tsMCallSOPModTime":
					return 3;
				case "tsMLogTempModDate":
					return 4;
				case "tsMLogTempModTime":
					return 5;
				case "tsMActPlanModDate":
					return 6;
				case "tsMActPlanModTime":
					return 7;
				case "tsMMailCodeModDate":
					return 8;
				case "tsMMailCodeModTime":
					return 9;
				case "tsMHazardExModDate":
					return 10;
				case "tsMHazardExModTime":
					return 11;
				default:
					return -1;
			}
		}

		/// <remarks/>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Offsets are 0-based and equal the running sum of earlier widths (field 2 starts at 8
			// + 4 = 12); tRecBuffer does not use them and relies on the GetField cursor instead.
			// Unknown indices return 0.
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
				case 6:
					return 36;
				case 7:
					return 44;
				case 8:
					return 48;
				case 9:
					return 56;
				case 10:
					return 60;
				case 11:
					return 68;
				default:
					return 0;
			}
		}

		/// <remarks/>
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
				case 6:
					return 8;
				case 7:
					return 4;
				case 8:
					return 8;
				case 9:
					return 4;
				case 10:
					return 8;
				case 11:
					return 4;
				default:
					return 0;
			}
		}

		/// <remarks/>
		public int tFieldCount
		{
			get
			{
				return _fieldCount;
			}
		}

		/// <remarks/>
		public short tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			}
		}

		/// <remarks/>
		public string tGetFieldValue(short fieldNumber)
		{
			// Reads through the public properties, so values come back as the setters stored them,
			// padded or trimmed.
			switch (fieldNumber)
			{
				case 0:
					return tsMFinalModDate;
				case 1:
					return tsMFinalModTime;
				case 2:
					return tsMCallSOPModDate;
				case 3:
					return tsMCallSOPModTime;
				case 4:
					return tsMLogTempModDate;
				case 5:
					return tsMLogTempModTime;
				case 6:
					return tsMActPlanModDate;
				case 7:
					return tsMActPlanModTime;
				case 8:
					return tsMMailCodeModDate;
				case 9:
					return tsMMailCodeModTime;
				case 10:
					return tsMHazardExModDate;
				case 11:
					return tsMHazardExModTime;
				default:
					return string.Empty;
			}
		}

		/// <remarks/>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Writes through the property setters, so each value is capped and then padded or
			// trimmed; indices without a case are ignored. fieldValue must not be null, because
			// the setters read its Length.
			switch (fieldNumber)
			{
				case 0:
					tsMFinalModDate = fieldValue;
					break;
				case 1:
					tsMFinalModTime = fieldValue;
					break;
				case 2:
					tsMCallSOPModDate = fieldValue;
					break;
				case 3:
					tsMCallSOPModTime = fieldValue;
					break;
				case 4:
					tsMLogTempModDate = fieldValue;
					break;
				case 5:
					tsMLogTempModTime = fieldValue;
					break;
				case 6:
					tsMActPlanModDate = fieldValue;
					break;
				case 7:
					tsMActPlanModTime = fieldValue;
					break;
				case 8:
					tsMMailCodeModDate = fieldValue;
					break;
				case 9:
					tsMMailCodeModTime = fieldValue;
					break;
				case 10:
					tsMHazardExModDate = fieldValue;
					break;
				case 11:
					tsMHazardExModTime = fieldValue;
					break;
			}
		}

		/// <remarks/>
		public string tRecBuffer
		{
			get
			{
				string entireRecord = string.Empty;
				PrepAddToRecord();
				// Every field here is fixed-width, so only the first branch runs; values are
				// padded to their width and passed with length -1, so AddToRecord appends them
				// unchanged.
				for (short i = 0; i <= (tFieldCount - 1); ++i)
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
				// GetRecord pads the result to at least 72 characters but never shortens a longer
				// one.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Resets the cursor to position 1 so slicing starts at the beginning of value.
				PrepGetField(value);
				for (short i = 0; i <= (tFieldCount - 1); ++i)
				{
					if (tFieldName(i) != "VarPortion")
					{
						// Each GetField call consumes the next tFieldLength(i) characters. Trace:
						// a 10-character input fills field 0 from characters 0–7. Field 1 then
						// needs characters 8–11, the Substring throws inside GetField, and fields
						// 1–11 all receive an empty string, which the setters pad to blanks unless
						// auto-trim is on.
						tSetFieldValue(i, GetField(tFieldLength(i)));
					}
					else if (tFieldName(i) == "VarPortion")
					{
						tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}

		/// <remarks/>
		public void tClearRec()
		{
			// Assigning empty strings leaves each field as spaces of its width, or empty when
			// auto-trim is on.
			for (short i = 0; i <= (tFieldCount - 1); ++i)
			{
				tSetFieldValue(i, string.Empty);
			}
		}

		/// <remarks/>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the simple type Name is compared; the source value is then read through
					// this type's tRecBuffer property by reflection, and any exception from that
					// read is caught below.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						// A null, mismatched or failing source clears the record, because parsing
						// an empty string leaves every field empty.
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

		/// <remarks/>
		public string tsMFinalModDate
		{
			get
			{
				return _tsMFinalModDate;
			}
			set
			{
				// A value longer than the 8-character width is cut to its first 8 characters,
				// untrimmed; shorter or equal values go through GetAutoTrimmedField. A null value
				// throws here, because Length is read first.
				if (value.Length > 8)
				{
					_tsMFinalModDate = value.Substring(0, 8);
				}
				else
				{
					_tsMFinalModDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <remarks/>
		public string tsMFinalModTime
		{
			get
			{
				return _tsMFinalModTime;
			}
			set
			{
				// The same rule with a width of 4: "123456" stores "1234", and "12" stores "12  ",
				// or "12" under auto-trim.
				if (value.Length > 4)
				{
					_tsMFinalModTime = value.Substring(0, 4);
				}
				else
				{
					_tsMFinalModTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <remarks/>
		public string tsMCallSOPModDate
		{
			get
			{
				return _tsMCallSOPModDate;
			}
			set
			{
				if (value.Length > 8)
				{
					_tsMCallSOPModDate = value.Substring(0, 8);
				}
				else
				{
					_tsMCallSOPModDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <remarks/>
		public string tsMCallSOPModTime
		{
			get
			{
				return _tsMCallSOPModTime;
			}
			set
			{
				if (value.Length > 4)
				{
					_tsMCallSOPModTime = value.Substring(0, 4);
				}
				else
				{
					_tsMCallSOPModTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <remarks/>
		public string tsMLogTempModDate
		{
			get
			{
				return _tsMLogTempModDate;
			}
			set
			{
				if (value.Length > 8)
				{
					_tsMLogTempModDate = value.Substring(0, 8);
				}
				else
				{
					_tsMLogTempModDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <remarks/>
		public string tsMLogTempModTime
		{
			get
			{
				return _tsMLogTempModTime;
			}
			set
			{
				if (value.Length > 4)
				{
					_tsMLogTempModTime = value.Substring(0, 4);
				}
				else
				{
					_tsMLogTempModTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <remarks/>
		public string tsMActPlanModDate
		{
			get
			{
				return _tsMActPlanModDate;
			}
			set
			{
				if (value.Length > 8)
				{
					_tsMActPlanModDate = value.Substring(0, 8);
				}
				else
				{
					_tsMActPlanModDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <remarks/>
		public string tsMActPlanModTime
		{
			get
			{
				return _tsMActPlanModTime;
			}
			set
			{
				if (value.Length > 4)
				{
					_tsMActPlanModTime = value.Substring(0, 4);
				}
				else
				{
					_tsMActPlanModTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <remarks/>
		public string tsMMailCodeModDate
		{
			get
			{
				return _tsMMailCodeModDate;
			}
			set
			{
				if (value.Length > 8)
				{
					_tsMMailCodeModDate = value.Substring(0, 8);
				}
				else
				{
					_tsMMailCodeModDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <remarks/>
		public string tsMMailCodeModTime
		{
			get
			{
				return _tsMMailCodeModTime;
			}
			set
			{
				if (value.Length > 4)
				{
					_tsMMailCodeModTime = value.Substring(0, 4);
				}
				else
				{
					_tsMMailCodeModTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <remarks/>
		public string tsMHazardExModDate
		{
			get
			{
				return _tsMHazardExModDate;
			}
			set
			{
				if (value.Length > 8)
				{
					_tsMHazardExModDate = value.Substring(0, 8);
				}
				else
				{
					_tsMHazardExModDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <remarks/>
		public string tsMHazardExModTime
		{
			get
			{
				return _tsMHazardExModTime;
			}
			set
			{
				if (value.Length > 4)
				{
					_tsMHazardExModTime = value.Substring(0, 4);
				}
				else
				{
					_tsMHazardExModTime = GetAutoTrimmedField(value, 4);
				}
			}
		}





		#region private fixed length routines
		/// <summary>
		/// With auto-trim on, the value is trimmed at both ends and may be shorter than
		/// fieldLength; otherwise it is right-padded to fieldLength. Callers have already cut
		/// longer values, so the result never exceeds the width.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			string newField;
			if (_autoTrimFields)
			{
				newField = fieldValue.Trim();
			}
			else
			{
				newField = fieldValue.PadRight(fieldLength);
			}
			return newField;
		}

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// A positive fieldLength pads the field first; tRecBuffer passes -1 because it has already
		/// padded, so the field is appended as given.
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
		/// Returns the next slice and advances the cursor; once the cursor is -1, every later call
		/// returns empty. A non-positive length takes the rest of the record. If a slice runs past
		/// the end, the exception is caught, the cursor becomes -1 and an empty string is returned,
		/// so a short record blanks the remaining fields instead of throwing.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string pField = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						pField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// Passing the last character ends the record: for a 72-character input,
						// the cursor is 73 after field 11, so it becomes -1.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						pField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}
			return pField;
		}

		private string GetRecord(short smallestLength)
		{
			string pRecord = string.Empty;
			// return a record the greater of it's actual length, or the number.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// depad out to that fixed length if we can.
					pRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					pRecord = _recordToBuild;
				}
			}
			else
			{
				pRecord = _recordToBuild;
			}
			return pRecord;
		}






		#endregion
	}
}
