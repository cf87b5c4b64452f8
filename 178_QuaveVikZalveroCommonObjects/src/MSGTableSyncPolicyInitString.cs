/*
 * Holds one fixed-width 27-character record of five fields, a 3-character field followed by two
 * pairs of 8- and 4-character fields, and converts between that text and per-field properties.
 * Assigning tRecBuffer walks the fields in index order with a shared 1-based cursor, and each
 * slice passes through a property setter that caps it and then pads or trims it. Reading
 * tRecBuffer rebuilds the text by appending each field padded to its width, then pads the whole to
 * at least 27 characters. Index-based accessors (tFieldName, tFieldLength, tGetFieldValue,
 * tSetFieldValue) share indices 0–4, which keeps the parse and build loops generic.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{


	/// <remarks/>
	[SerializableAttribute()]
	public class MSGTableSyncPolicyInitString: IDisposable, IZalveroCommonObject
	{
		#region private variables
		private bool _disposed = false;
		private bool _autoTrimFields = false;
		/// <summary>
		/// Equals the sum of the field widths: 3 + 8 + 4 + 8 + 4 = 27.
		/// </summary>
		private short _fixedRecordLength = 27;
		/// <summary>
		/// Bounds the field loops, so it must match the five cases in the index-based accessors.
		/// </summary>
		private int _fieldCount = 5;
		private string _tsPForSystem = string.Empty;
		private string _tsPPolHeadModDate = string.Empty;
		private string _tsPPolHeadModTime = string.Empty;
		private string _tsPPolNarrModDate = string.Empty;
		private string _tsPPolNarrModTime = string.Empty;
		#endregion

		public MSGTableSyncPolicyInitString()
		{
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



		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;
				// Rebuilds and re-parses the record so every stored field is re-run through
				// GetAutoTrimmedField under the new mode.
				tRecBuffer = tRecBuffer;
			}
		}

		#region private utility routines
		/// <summary>
		/// Cursor state shared by PrepGetField and GetField: 1-based, or -1 once the record is
		/// exhausted.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;
		#endregion



		/// <remarks/>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "tsPForSystem";
				case 1:
					return "tsPPolHeadModDate";
				case 2:
					return "tsPPolHeadModTime";
				case 3:
					return "tsPPolNarrModDate";
				case 4:
					return "tsPPolNarrModTime";
				default:
					return string.Empty;
			}
		}

		/// <remarks/>
		public short tFieldByName(string fieldName)
		{
			// Case-sensitive lookup; an unknown name returns -1.
			switch (fieldName)
			{
				case "tsPForSystem":
					return 0;
				case "tsPPolHeadModDate":
					return 1;
				case "tsPPolHeadModTime":
					return 2;
				case "tsPPolNarrModDate":
					return 3;
				case "tsPPolNarrModTime":
					return 4;
				default:
					return -1;
			}
		}

		/// <remarks/>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					// Each offset is the sum of the earlier widths (field 3 starts at 3 + 8 + 4 =
					// 15); tRecBuffer ignores these and uses the GetField cursor instead.
					return 3;
				case 2:
					return 11;
				case 3:
					return 15;
				case 4:
					return 23;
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
					// An unknown index has width 0.
					return 3;
				case 1:
					return 8;
				case 2:
					return 4;
				case 3:
					return 8;
				case 4:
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
			switch (fieldNumber)
			{
				case 0:
					return tsPForSystem;
				case 1:
					return tsPPolHeadModDate;
				case 2:
					return tsPPolHeadModTime;
				case 3:
					return tsPPolNarrModDate;
				case 4:
					return tsPPolNarrModTime;
				default:
					return string.Empty;
			}
		}

		/// <remarks/>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Indices without a case are ignored; fieldValue must not be null, because each setter
			// reads its Length.
			switch (fieldNumber)
			{
				case 0:
					tsPForSystem = fieldValue;
					break;
				case 1:
					tsPPolHeadModDate = fieldValue;
					break;
				case 2:
					tsPPolHeadModTime = fieldValue;
					break;
				case 3:
					tsPPolNarrModDate = fieldValue;
					break;
				case 4:
					tsPPolNarrModTime = fieldValue;
					break;
			}
		}

		/// <remarks/>
		public string tRecBuffer
		{
			get
			{
				string entireRecord = string.Empty;
				// Clears text left in the build buffer by a previous read; without this, fields
				// would accumulate across calls.
				PrepAddToRecord();
				for (short i = 0; i <= (tFieldCount - 1); ++i)
				{
					if (tFieldName(i) != "VarPortion")
					{
						// Getter values are already at most their width, so padding makes every
						// slice exactly tFieldLength(i) long and keeps each field at its offset.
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
				PrepGetField(value);
				for (short i = 0; i <= (tFieldCount - 1); ++i)
				{
					if (tFieldName(i) != "VarPortion")
					{
						// Trace for a 14-character input: field 0 takes characters 0–2 and field 1
						// takes characters 3–10, leaving the cursor at 12. Field 2 needs
						// characters 11–14, the Substring throws inside GetField, and fields 2–4
						// receive an empty string.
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
			// Assigning empty strings leaves each field as spaces of its width, or empty under
			// auto-trim.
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
					// Only the simple type Name is compared; the source record text is read
					// through this type's tRecBuffer property by reflection.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
				// Any exception while reading or parsing the source clears every field instead of
				// propagating.
				tRecBuffer = string.Empty;
			}
		}

		/// <remarks/>
		public string tsPForSystem
		{
			get
			{
				return _tsPForSystem;
			}
			set
			{
				// Width 3: "ABCD" stores "ABC", and "A" stores "A  ", or "A" under auto-trim. A
				// value over the width is cut without trimming.
				if (value.Length > 3)
				{
					_tsPForSystem = value.Substring(0, 3);
				}
				else
				{
					_tsPForSystem = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <remarks/>
		public string tsPPolHeadModDate
		{
			get
			{
				return _tsPPolHeadModDate;
			}
			set
			{
				// The same rule with width 8; an 8-character value is not cut but may be trimmed
				// when auto-trim is on.
				if (value.Length > 8)
				{
					_tsPPolHeadModDate = value.Substring(0, 8);
				}
				else
				{
					_tsPPolHeadModDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <remarks/>
		public string tsPPolHeadModTime
		{
			get
			{
				return _tsPPolHeadModTime;
			}
			set
			{
				if (value.Length > 4)
				{
					_tsPPolHeadModTime = value.Substring(0, 4);
				}
				else
				{
					_tsPPolHeadModTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <remarks/>
		public string tsPPolNarrModDate
		{
			get
			{
				return _tsPPolNarrModDate;
			}
			set
			{
				if (value.Length > 8)
				{
					_tsPPolNarrModDate = value.Substring(0, 8);
				}
				else
				{
					_tsPPolNarrModDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <remarks/>
		public string tsPPolNarrModTime
		{
			get
			{
				return _tsPPolNarrModTime;
			}
			set
			{
				if (value.Length > 4)
				{
					_tsPPolNarrModTime = value.Substring(0, 4);
				}
				else
				{
					_tsPPolNarrModTime = GetAutoTrimmedField(value, 4);
				}
			}
		}





		#region private fixed length routines
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			string newField;
			// Trimming removes spaces at both ends, so the stored value can be shorter than
			// fieldLength; without auto-trim it is right-padded to fieldLength.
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

		private string GetField(short fieldLength)
		{
			string pField = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// The cursor is 1-based, so one is subtracted for the 0-based Substring
						// start.
						pField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// For a 27-character input, the cursor reaches 28 after field 4 and
						// becomes -1.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// A non-positive length takes everything left; every field in this record
						// has a positive width, so the fixed-width branch above does the slicing.
						pField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// A slice that runs past the end ends parsing: this field and all later ones come
				// back empty.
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
				// A buffer at or above the minimum length is returned whole, never truncated.
				pRecord = _recordToBuild;
			}
			return pRecord;
		}






		#endregion
	}
}
