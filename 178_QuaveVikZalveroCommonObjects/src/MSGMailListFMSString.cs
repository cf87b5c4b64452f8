/*
 * Converts between one fixed-width text record and its separate string fields. mlRequestID (7
 * characters), mlTypeRequest (2), mlFromDate and mlToDate (8 each), and mlFromTime and mlToTime (6
 * each) fill the first 37 characters, and VarPortion holds whatever follows. Reading tRecBuffer
 * joins the fields, each padded to its width; writing it walks the string with a one-based cursor
 * and hands each slice to the matching property setter. Those setters do all normalisation: they
 * cut over-long values and trim or pad the rest according to AutoTrimFields. The index-based
 * lookups for name, width, get and set drive both loops, so they must list the fields in layout
 * order.
 */
using System;
using QuaveVik.Zalvero.Common;

namespace QuaveVik.Zalvero.Common.Objects
{
	 
	/// <summary>
	/// Field values live in private strings that change only through the property setters; the
	/// record string is not kept, but is rebuilt on every read of tRecBuffer.
	/// </summary>
	[Serializable]
	public class MSGMailListFMSString : IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// The sum of the six fixed widths (7+2+8+8+6+6). It is also the zero-based start of
		/// VarPortion and the minimum length GetRecord pads a built record to.
		/// </summary>
		private short _fixedRecordLength = 37;
		/// <summary>
		/// Number of field indexes, 0 to 6, that tRecBuffer loops over; it must agree with the
		/// cases in the index-based lookup methods.
		/// </summary>
		private int _fieldCount = 7;

		#region "Storage Variables"
		private bool _disposed;
		private bool _autoTrimFields;
		private string _mlRequestID = string.Empty;
		private string _mlTypeRequest = string.Empty;
		private string _mlFromDate = string.Empty;
		private string _mlToDate = string.Empty;
		private string _mlFromTime = string.Empty;
		private string _mlToTime = string.Empty;
		private string _varPortion = string.Empty;
		/// <summary>
		/// Together with _nextStartField, this forms the parse cursor used by PrepGetField and
		/// GetField. The position is one-based, and -1 means the record is used up or a read
		/// failed.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;
		#endregion

		#region "Properties"

		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;
				// Round-trips the record so every fixed field passes through its setter again
				// under the new flag. Turning trimming on turns a stored "AB     " back into "AB";
				// turning it off pads "AB" to seven characters. VarPortion is not affected.
				tRecBuffer = tRecBuffer;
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
				PrepAddToRecord();

				// Fixed fields are padded to their width here, so AddToRecord gets -1 and appends
				// them unchanged. VarPortion goes in at its own length, so the result is 37
				// characters plus the length of VarPortion.
				for (short i = 0; i <= (tFieldCount - 1); i++)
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
				PrepGetField(value);
				for (short i = 0; i <= (tFieldCount - 1); i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						// Each slice goes through the property setter. If the record is too short,
						// this and all later fields come back empty; in a 20-character record,
						// mlToDate needs characters 18 to 25, so it and everything after it are
						// empty.
						tSetFieldValue(i, GetField(tFieldLength(i)));
					}
					else if (tFieldName(i) == "VarPortion")
					{
						// VarPortion takes the remainder from character 38 on. In a record of
						// exactly 37 characters the cursor is already -1, so VarPortion is empty;
						// a 40-character record gives it the last 3.
						tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}

		public string mlRequestID
		{
			get
			{
				return _mlRequestID;
			}
			set
			{
				// A value longer than 7 keeps its first 7 characters untrimmed, even with
				// AutoTrimFields on; a shorter one is trimmed or padded to 7. A null value throws
				// NullReferenceException at the Length check. The other fixed setters follow the
				// same rule with their own widths.
				if (value.Length > 7)
				{
					_mlRequestID = value.Substring(0, 7);
				}
				else
				{
					_mlRequestID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string mlTypeRequest
		{
			get
			{
				return _mlTypeRequest;
			}
			set
			{
				if (value.Length > 2)
				{
					_mlTypeRequest = value.Substring(0, 2);
				}
				else
				{
					_mlTypeRequest = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string mlFromDate
		{
			get
			{
				return _mlFromDate;
			}
			set
			{
				if (value.Length > 8)
				{
					_mlFromDate = value.Substring(0, 8);
				}
				else
				{
					_mlFromDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string mlToDate
		{
			get
			{
				return _mlToDate;
			}
			set
			{
				if (value.Length > 8)
				{
					_mlToDate = value.Substring(0, 8);
				}
				else
				{
					_mlToDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string mlFromTime
		{
			get
			{
				return _mlFromTime;
			}
			set
			{
				if (value.Length > 6)
				{
					_mlFromTime = value.Substring(0, 6);
				}
				else
				{
					_mlFromTime = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string mlToTime
		{
			get
			{
				return _mlToTime;
			}
			set
			{
				if (value.Length > 6)
				{
					_mlToTime = value.Substring(0, 6);
				}
				else
				{
					_mlToTime = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string VarPortion
		{
			get
			{
				return _varPortion;
			}
			set
			{
				// Stored exactly as given, with no cutting, trimming or padding; a null value is
				// accepted.
				_varPortion = value;
			}
		}

		#endregion
		#region "Constructors"
		 
		public MSGMailListFMSString()
		{
		}

		#endregion
		#region "Methods"
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// The guard makes repeated calls harmless; setting the flag is the only effect.
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		/// <summary>
		/// tRecBuffer relies on this name to recognise VarPortion. Indexes outside 0 to 6 return an
		/// empty string.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "mlRequestID";
				case 1:
					return "mlTypeRequest";
				case 2:
					return "mlFromDate";
				case 3:
					return "mlToDate";
				case 4:
					return "mlFromTime";
				case 5:
					return "mlToTime";
				case 6:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// The inverse of tFieldName. The match is case-sensitive, and any unknown name returns -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "mlRequestID":
					return 0;
				case "mlTypeRequest":
					return 1;
				case "mlFromDate":
					return 2;
				case "mlToDate":
					return 3;
				case "mlFromTime":
					return 4;
				case "mlToTime":
					return 5;
				case "VarPortion":
					return 6;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based offsets, each the previous offset plus the previous width (mlFromDate: 7 + 2
		/// = 9). tRecBuffer does not read these; it relies on field order and tFieldLength.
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
					return 9;
				case 3:
					return 17;
				case 4:
					return 25;
				case 5:
					return 31;
				case 6:
					return 37;
				default:
					return 0;
			}

		}

		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 7;
				case 1:
					return 2;
				case 2:
					return 8;
				case 3:
					return 8;
				case 4:
					return 6;
				case 5:
					return 6;
				case 6:
					// tRecBuffer does not apply this width: VarPortion is appended and read at
					// whatever length it has.
					return 16347;
				default:
					return 0;
			}

		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return mlRequestID;
				case 1:
					return mlTypeRequest;
				case 2:
					return mlFromDate;
				case 3:
					return mlToDate;
				case 4:
					return mlFromTime;
				case 5:
					return mlToTime;
				case 6:
					return VarPortion;
				default:
					return string.Empty;
			}
		}

		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// With no default case, an out-of-range index changes nothing.
			switch (fieldNumber)
			{
				case 0:
					mlRequestID = fieldValue;
					break;
				case 1:
					mlTypeRequest = fieldValue;
					break;
				case 2:
					mlFromDate = fieldValue;
					break;
				case 3:
					mlToDate = fieldValue;
					break;
				case 4:
					mlFromTime = fieldValue;
					break;
				case 5:
					mlToTime = fieldValue;
					break;
				case 6:
					VarPortion = fieldValue;
					break;
			}

		}

		public void tClearRec()
		{
			// The bound includes tFieldCount itself; index 7 matches no case in tSetFieldValue.
			// Unless AutoTrimFields is on, cleared fixed fields become spaces at their full width.
			for (short i = 0; i <= (tFieldCount); i++)
			{
				tSetFieldValue(i, string.Empty);
			}
		}
		public void tClone(object sourceRecObj)
		{
			try
			{
				if ((sourceRecObj != null))
				{
					// Only the simple type name is compared, so an MSGMailListRMSString with the
					// same layout fails and clears this record. A same-named type from another
					// namespace passes, but then GetValue throws and the catch clears the record.
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
						// The copy goes through the record string, so this instance's setters
						// re-parse the values under its own AutoTrimFields, not the source's.
						tRecBuffer = (string)(GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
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


		/// <summary>
		/// Called only for values no longer than the width. Trimming can return fewer characters
		/// than the width; padding always returns exactly the width.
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
		/// A positive width pads the piece to that width; zero or a negative width appends it
		/// unchanged.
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

		private string GetField(short fieldLength)
		{
			string thisField = string.Empty;
			try
			{
				// Once the cursor is -1, every further call returns empty without touching the
				// record.
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Substring throws if the record is null or too short for this field; the
						// catch turns that into an empty field and a used-up cursor.
						thisField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);

						// A cursor one past the end, as in a 37-character record after mlToTime,
						// also counts as used up.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						thisField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}
			return thisField;
		}

		private string GetRecord(short smallestLength)
		{
			string trimmedRec = string.Empty;
			// Only a record shorter than smallestLength is padded with spaces to that exact
			// length; a longer one is returned whole and never cut.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					trimmedRec = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					trimmedRec = _recordToBuild;
				}
			}
			else
			{
				trimmedRec = _recordToBuild;
			}

			return trimmedRec;
		}

		#endregion
	}
}
