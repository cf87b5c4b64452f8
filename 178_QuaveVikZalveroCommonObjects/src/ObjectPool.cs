/*
 * Converts between fixed-width text records and per-field string properties for three record
 * layouts, each a class with the same machinery and its own field table. Reading tRecBuffer walks
 * the fields in number order, pads each value to its width and joins the pieces. Assigning
 * tRecBuffer walks the same order, cuts consecutive slices of those widths and passes each slice
 * through the matching property setter. Every setter caps its value at the field width, then pads
 * it with spaces or, when AutoTrimFields is on, trims it. The number-based members tFieldName,
 * tFieldLength, tGetFieldValue and tSetFieldValue drive both directions, so a field number must
 * name the same field in all of them.
 */
using System;
using System.Xml.Serialization;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Layout of 212 characters in four fields with widths 3, 1, 8 and 200, placed from position 0
	/// in field-number order.
	/// </summary>
	[Serializable]
	public class SweetSYSString : IDisposable, IZalveroCommonObject
	{
		#region Private Fields

		/// <summary>
		/// Set by Dispose; no other member of the class reads it.
		/// </summary>
		private bool _disposed;
		/// <summary>
		/// When true, setters trim values that fit their width instead of padding them. Values
		/// longer than the width are cut and never trimmed.
		/// </summary>
		private bool _autoTrimFields;
		/// <summary>
		/// Equals the sum of the four widths (3+1+8+200), so the joined fields already fill the
		/// record.
		/// </summary>
		private readonly short _fixedRecordLength = 212;
		private readonly int _fieldCount = 4;
		/// <summary>
		/// _recordToSplit and _nextStartField are the parse cursor shared by PrepGetField and the
		/// GetField calls that follow it. The position counts from 1, and -1 means parsing has
		/// ended.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		/// <summary>
		/// Output buffer that PrepAddToRecord resets, AddToRecord appends to and GetRecord reads.
		/// </summary>
		private string _recordToBuild;
		/// <summary>
		/// Values start empty rather than padded, so the properties of a new object read as empty
		/// strings. tRecBuffer still returns a full-width blank record.
		/// </summary>
		private string _recordType = string.Empty;
		private string _inHouseUse = string.Empty;
		private string _eventHistoryBatchNumber = string.Empty;
		private string _future = string.Empty;

		#endregion

		#region Public Properties

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				// Round-trips the record so every stored value passes through its setter again
				// under the new setting. For example, turning trimming on changes a RecordType of
				// "AB " to "AB", and turning it off pads it back to "AB ".
				tRecBuffer = tRecBuffer;
			}
		}

		public int tFieldCount { get { return _fieldCount; } }

		public short tFixedRecLen { get { return _fixedRecordLength; } }

		public string tRecBuffer
		{
			get
			{
				// Clears the buffer first; otherwise this build would be appended to the previous
				// one.
				PrepAddToRecord();
				for (short lcv = 0; lcv <= tFieldCount - 1; lcv++)
				{
					if (tFieldName(lcv) != "VarPortion")
					{
						// Pads here even for values stored trimmed, so each field lands at its
						// fixed offset. The -1 tells AddToRecord to append the piece without
						// padding it again.
						AddToRecord(tGetFieldValue(lcv).PadRight(tFieldLength(lcv)), -1);
					}
					else if (tFieldName(lcv) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(lcv), -1);
					}
				}

				// Stored values never exceed their widths, so the joined string is already 212
				// characters and GetRecord returns it unchanged.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Puts the cursor back at the first character before slicing.
				PrepGetField(value);
				for (short lcv = 0; lcv <= tFieldCount - 1; lcv++)
				{
					if (tFieldName(lcv) != "VarPortion")
					{
						// Slices consecutive widths. A 212-character input gives characters 0-2,
						// 3, 4-11 and 12-211. A slice that runs past the end comes back empty, and
						// the setter then pads or trims it.
						tSetFieldValue(lcv, GetField(tFieldLength(lcv)));
					}
					else if (tFieldName(lcv) == "VarPortion")
					{
						tSetFieldValue(lcv, GetField(-1));
					}
				}
			}
		}

		public string RecordType
		{
			get { return _recordType; }
			set
			{
				// Longer values are cut to 3 characters without trimming; values that fit go
				// through GetAutoTrimmedField. A null value throws at the Length check.
				if (value.Length > 3)
				{
					_recordType = (value.Substring(0, 3));
				}
				else
				{
					_recordType = (GetAutoTrimmedField(value, 3));
				}
			}
		}

		public string InHouseUse
		{
			get { return _inHouseUse; }
			set
			{
				if (value.Length > 1)
				{
					_inHouseUse = (value.Substring(0, 1));
				}
				else
				{
					_inHouseUse = (GetAutoTrimmedField(value, 1));
				}
			}
		}

		public string EventHistoryBatchNumber
		{
			get { return _eventHistoryBatchNumber; }
			set
			{
				if (value.Length > 8)
				{
					_eventHistoryBatchNumber = (value.Substring(0, 8));
				}
				else
				{
					_eventHistoryBatchNumber = (GetAutoTrimmedField(value, 8));
				}
			}
		}

		public string Future
		{
			get { return _future; }
			set
			{
				// Same cap-then-pad rule at width 200. A 250-character value keeps its first 200
				// characters. A 5-character value becomes 200 characters unless trimming is on.
				if (value.Length > 200)
				{
					_future = (value.Substring(0, 200));
				}
				else
				{
					_future = (GetAutoTrimmedField(value, 200));
				}
			}
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Only marks the object disposed. The other members do not check the flag, so the object
		/// keeps working after this call.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		public void tClearRec()
		{
			for (short lcv = 0; lcv <= tFieldCount - 1; lcv++)
			{
				// Each setter receives an empty string. Fields therefore become spaces of their
				// full width, or empty strings when AutoTrimFields is on.
				tSetFieldValue(lcv, string.Empty);
			}
		}

		public void tClone(object sourceRecObj)
		{
			try
			{
				// Types are matched by simple name only, so a class with the same name from
				// another namespace passes this test. The reflection call then fails against that
				// object, and the catch clears this record.
				if (sourceRecObj != null && sourceRecObj.GetType().Name == GetType().Name)
				{
					// Copies through the source's record string rather than its fields. The values
					// are therefore re-applied through this object's setters under its own
					// AutoTrimFields setting.
					tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
				}
				else
				{
					// Assigning an empty record makes every slice fail, which leaves each field
					// empty before padding. The result is the same as tClearRec.
					tRecBuffer = string.Empty;
				}
			}
			catch
			{
				tRecBuffer = string.Empty;
			}
		}
		#endregion

		#region Private Methods

		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// Only called for values no longer than fieldLength. With trimming off, "A" at width 3
			// becomes "A  "; with trimming on, " A " becomes "A".
			return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
		}

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// A positive width pads the piece first. Zero or a negative width appends the piece as
		/// given, which is how tRecBuffer calls this method after padding the value itself.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				_recordToBuild = _recordToBuild + (field.PadRight(fieldLength));
			}
			else
			{
				_recordToBuild = _recordToBuild + (field);
			}
		}

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			// Counts from 1 so that 0 and negative values can mark a finished cursor.
			_nextStartField = 1;
		}

		private string GetField(short fieldLength)
		{
			string thisField = string.Empty;

			try
			{
				// Once the cursor has finished, every later call returns an empty string without
				// reading the record.
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Needs the whole field to be present. With a 10-character input, field 2
						// asks for Substring(4, 8), which throws. That field and every later one
						// come back empty rather than partly filled.
						thisField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// Reaching exactly the end also finishes the cursor. After the
						// 200-character field of a 212-character record, the position is 213.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// A non-positive width takes the rest of the record and ends parsing.
						thisField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch 
			{
				// Any failure, including a null record, ends parsing and returns an empty field
				// instead of throwing.
				_nextStartField = -1;
				return string.Empty;
			}
			return thisField;
		}

		private string GetRecord(short smallestLength)
		{
			string theRecordToSend = string.Empty;

			// Only pads: a longer build is returned whole, not cut to smallestLength. The
			// Substring after PadRight leaves the padded length unchanged.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					theRecordToSend = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					theRecordToSend = _recordToBuild;
				}
			}
			else
			{
				theRecordToSend = _recordToBuild;
			}

			return theRecordToSend;
		}
		#endregion

		#region Other Public Methods
		/// <summary>
		/// Field numbers run from 0 to tFieldCount-1; any other number gives an empty name.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "RecordType";
				case 1:
					return "InHouseUse";
				case 2:
					return "EventHistoryBatchNumber";
				case 3:
					return "Future";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Exact, case-sensitive inverse of tFieldName. An unknown name gives -1, which
		/// tGetFieldValue maps to an empty string and tSetFieldValue ignores.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "RecordType":
					return 0;
				case "InHouseUse":
					return 1;
				case "EventHistoryBatchNumber":
					return 2;
				case "Future":
					return 3;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based offsets, each the sum of the widths before it; for example, 4 = 3+1 for field
		/// 2. tRecBuffer slices sequentially and does not use these, so they must be kept in step
		/// with tFieldLength by hand. Unknown numbers return 0, the same as field 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 3;
				case 2:
					return 4;
				case 3:
					return 12;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Drives both building and splitting. Changing a width here also requires matching changes
		/// to the property's cap, to tFieldStartPosition and to the fixed length, or the layout no
		/// longer agrees. Unknown numbers return 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 3;
				case 1:
					return 1;
				case 2:
					return 8;
				case 3:
					return 200;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Reads through the public properties, so values come back as stored: padded or trimmed
		/// according to AutoTrimFields at the time they were assigned.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return RecordType;
				case 1:
					return InHouseUse;
				case 2:
					return EventHistoryBatchNumber;
				case 3:
					return Future;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Unknown numbers are ignored without error.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					RecordType = fieldValue;
					break;

				case 1:
					InHouseUse = fieldValue;
					break;

				case 2:
					EventHistoryBatchNumber = fieldValue;
					break;

				case 3:
					Future = fieldValue;
					break;
			}
		}
		#endregion
	}

	/// <summary>
	/// Layout of 50 characters in seven fields with widths 3, 1, 15, 1, 1, 15 and 14, at offsets 0,
	/// 3, 4, 19, 20, 21 and 36.
	/// </summary>
	[Serializable]
	public class SweetTIMString : IDisposable, IZalveroCommonObject
	{
		#region Private Fields

		private bool _disposed;
		private bool _autoTrimFields;
		/// <summary>
		/// 3+1+15+1+1+15+14 = 50, so the seven padded fields fill the record exactly.
		/// </summary>
		private readonly short _fixedRecordLength = 50;
		private readonly int _fieldCount = 7;
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;
		private string _recordType = string.Empty;
		private string _inHouseUse = string.Empty;
		private string _callNumber = string.Empty;
		private string _leg = string.Empty;
		private string _patientRank = string.Empty;
		private string _description = string.Empty;
		private string _dateTime = string.Empty;

		#endregion

		#region Public Properties

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				// Re-parsing the current record applies the new trim setting to all seven stored
				// values in one pass.
				tRecBuffer = tRecBuffer;
			}
		}

		public int tFieldCount { get { return _fieldCount; } }

		public short tFixedRecLen { get { return _fixedRecordLength; } }

		public string tRecBuffer
		{
			get
			{
				PrepAddToRecord();
				for (short lcv = 0; lcv <= tFieldCount - 1; lcv++)
				{
					if (tFieldName(lcv) != "VarPortion")
					{
						AddToRecord(tGetFieldValue(lcv).PadRight(tFieldLength(lcv)), -1);
					}
					else if (tFieldName(lcv) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(lcv), -1);
					}
				}

				return GetRecord(tFixedRecLen);
			}
			set
			{
				PrepGetField(value);
				for (short lcv = 0; lcv <= tFieldCount - 1; lcv++)
				{
					if (tFieldName(lcv) != "VarPortion")
					{
						// A 50-character input is cut at 0-2, 3, 4-18, 19, 20, 21-35 and 36-49.
						// The last slice moves the cursor to 51, which ends parsing.
						tSetFieldValue(lcv, GetField(tFieldLength(lcv)));
					}
					else if (tFieldName(lcv) == "VarPortion")
					{
						tSetFieldValue(lcv, GetField(-1));
					}
				}
			}
		}

		public string RecordType
		{
			get { return _recordType; }
			set
			{
				if (value.Length > 3)
				{
					_recordType = (value.Substring(0, 3));
				}
				else
				{
					_recordType = (GetAutoTrimmedField(value, 3));
				}
			}
		}

		public string InHouseUse
		{
			get { return _inHouseUse; }
			set
			{
				if (value.Length > 1)
				{
					_inHouseUse = (value.Substring(0, 1));
				}
				else
				{
					_inHouseUse = (GetAutoTrimmedField(value, 1));
				}
			}
		}

		public string CallNumber
		{
			get { return _callNumber; }
			set
			{
				// A 20-character call number keeps its first 15 characters. A 6-character one is
				// padded to 15, or trimmed when AutoTrimFields is on.
				if (value.Length > 15)
				{
					_callNumber = (value.Substring(0, 15));
				}
				else
				{
					_callNumber = (GetAutoTrimmedField(value, 15));
				}
			}
		}

		public string Leg
		{
			get { return _leg; }
			set
			{
				if (value.Length > 1)
				{
					_leg = (value.Substring(0, 1));
				}
				else
				{
					_leg = (GetAutoTrimmedField(value, 1));
				}
			}
		}

		public string PatientRank
		{
			get { return _patientRank; }
			set
			{
				if (value.Length > 1)
				{
					_patientRank = (value.Substring(0, 1));
				}
				else
				{
					_patientRank = (GetAutoTrimmedField(value, 1));
				}
			}
		}

		public string Description
		{
			get { return _description; }
			set
			{
				if (value.Length > 15)
				{
					_description = (value.Substring(0, 15));
				}
				else
				{
					_description = (GetAutoTrimmedField(value, 15));
				}
			}
		}

		public string DateTime
		{
			get { return _dateTime; }
			set
			{
				// Holds the value as up to 14 characters of text, without date parsing or
				// validation.
				if (value.Length > 14)
				{
					_dateTime = (value.Substring(0, 14));
				}
				else
				{
					_dateTime = (GetAutoTrimmedField(value, 14));
				}
			}
		}
		#endregion

		#region Public Methods

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		public void tClearRec()
		{
			for (short lcv = 0; lcv <= tFieldCount - 1; lcv++)
			{
				tSetFieldValue(lcv, string.Empty);
			}
		}

		public void tClone(object sourceRecObj)
		{
			try
			{
				// Only a source whose type name is SweetTIMString is copied; anything else,
				// including null, clears this record.
				if (sourceRecObj != null && sourceRecObj.GetType().Name == GetType().Name)
				{
					tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
		#endregion

		#region Private Methods

		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
		}

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				_recordToBuild = _recordToBuild + (field.PadRight(fieldLength));
			}
			else
			{
				_recordToBuild = _recordToBuild + (field);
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
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// With a 30-character input, fields 0 to 4 fill, because they end at 21.
						// Field 5 asks for Substring(21, 15), which needs 36 characters and
						// throws, so fields 5 and 6 come back empty.
						thisField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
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
			string theRecordToSend = string.Empty;

			// A new object still yields 50 spaces here, because tRecBuffer pads each empty value
			// to its width before this check.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					theRecordToSend = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					theRecordToSend = _recordToBuild;
				}
			}
			else
			{
				theRecordToSend = _recordToBuild;
			}

			return theRecordToSend;
		}
		#endregion

		#region Other Public Methods

		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "RecordType";
				case 1:
					return "InHouseUse";
				case 2:
					return "CallNumber";
				case 3:
					return "Leg";
				case 4:
					return "PatientRank";
				case 5:
					return "Description";
				case 6:
					return "DateTime";
				default:
					return string.Empty;
			}
		}

		public short tFieldByName(string fieldName)
		{
			// Maps each of the seven names back to its number; any other text, including different
			// letter case, gives -1.
			switch (fieldName)
			{
				case "RecordType":
					return 0;
				case "InHouseUse":
					return 1;
				case "CallNumber":
					return 2;
				case "Leg":
					return 3;
				case "PatientRank":
					return 4;
				case "Description":
					return 5;
				case "DateTime":
					return 6;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Offsets agree with tFieldLength: 4+15 = 19, 21+15 = 36, and 36+14 = 50, which is
		/// tFixedRecLen.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 3;
				case 2:
					return 4;
				case 3:
					return 19;
				case 4:
					return 20;
				case 5:
					return 21;
				case 6:
					return 36;
				default:
					return 0;
			}
		}

		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 3;
				case 1:
					return 1;
				case 2:
					return 15;
				case 3:
					return 1;
				case 4:
					return 1;
				case 5:
					return 15;
				case 6:
					return 14;
				default:
					return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return RecordType;
				case 1:
					return InHouseUse;
				case 2:
					return CallNumber;
				case 3:
					return Leg;
				case 4:
					return PatientRank;
				case 5:
					return Description;
				case 6:
					return DateTime;
				default:
					return string.Empty;
			}
		}

		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					RecordType = fieldValue;
					break;

				case 1:
					InHouseUse = fieldValue;
					break;

				case 2:
					CallNumber = fieldValue;
					break;

				case 3:
					Leg = fieldValue;
					break;

				case 4:
					PatientRank = fieldValue;
					break;

				case 5:
					Description = fieldValue;
					break;

				case 6:
					DateTime = fieldValue;
					break;
			}
		}
		#endregion
	}

	/// <summary>
	/// Layout of 359 characters in 21 fields. The widest is the 255-character field 18 at offset
	/// 82, which takes up most of the record.
	/// </summary>
	[Serializable]
	public class SweetVITString : IDisposable, IZalveroCommonObject
	{
		#region Private Fields

		private bool _disposed;
		private bool _autoTrimFields;
		/// <summary>
		/// Sum of the 21 widths in tFieldLength. 82 characters come before field 18, 82+255 = 337
		/// starts field 19, and 348+11 = 359 ends field 20.
		/// </summary>
		private readonly short _fixedRecordLength = 359;
		private readonly int _fieldCount = 21;
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;
		private string _recordType = string.Empty;
		private string _inHouseUse = string.Empty;
		private string _callNumber = string.Empty;
		private string _leg = string.Empty;
		private string _patientRank = string.Empty;
		private string _filer1 = string.Empty;
		private string _vitalDateTime = string.Empty;
		private string _pulseRate = string.Empty;
		private string _pulseStatus = string.Empty;
		private string _pulseLocation = string.Empty;
		private string _respiratoryRate = string.Empty;
		private string _respiratoryStatus = string.Empty;
		private string _bPS = string.Empty;
		private string _bPD = string.Empty;
		private string _bloodPressureStatus = string.Empty;
		private string _sAO2 = string.Empty;
		private string _eKGRhythm = string.Empty;
		private string _crewID = string.Empty;
		private string _comment = string.Empty;
		private string _narativeID = string.Empty;
		private string _future2 = string.Empty;

		#endregion

		#region Public Properties

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				// Stored values are never longer than their widths, so this round trip changes
				// only leading or trailing spaces, not content.
				tRecBuffer = tRecBuffer;
			}
		}

		public int tFieldCount { get { return _fieldCount; } }

		public short tFixedRecLen { get { return _fixedRecordLength; } }

		public string tRecBuffer
		{
			get
			{
				PrepAddToRecord();
				for (short lcv = 0; lcv <= tFieldCount - 1; lcv++)
				{
					if (tFieldName(lcv) != "VarPortion")
					{
						// The 21 padded pieces always total 359 characters.
						AddToRecord(tGetFieldValue(lcv).PadRight(tFieldLength(lcv)), -1);
					}
					else if (tFieldName(lcv) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(lcv), -1);
					}
				}

				return GetRecord(tFixedRecLen);
			}
			set
			{
				PrepGetField(value);
				for (short lcv = 0; lcv <= tFieldCount - 1; lcv++)
				{
					if (tFieldName(lcv) != "VarPortion")
					{
						// A record that ends after field 18 (337 characters) still fills fields 0
						// to 18. Fields 19 and 20 come back empty because the cursor reaches 338,
						// which is past the end.
						tSetFieldValue(lcv, GetField(tFieldLength(lcv)));
					}
					else if (tFieldName(lcv) == "VarPortion")
					{
						tSetFieldValue(lcv, GetField(-1));
					}
				}
			}
		}

		public string RecordType
		{
			get { return _recordType; }
			set
			{
				if (value.Length > 3)
				{
					_recordType = (value.Substring(0, 3));
				}
				else
				{
					_recordType = (GetAutoTrimmedField(value, 3));
				}
			}
		}

		public string InHouseUse
		{
			get { return _inHouseUse; }
			set
			{
				if (value.Length > 1)
				{
					_inHouseUse = (value.Substring(0, 1));
				}
				else
				{
					_inHouseUse = (GetAutoTrimmedField(value, 1));
				}
			}
		}

		public string CallNumber
		{
			get { return _callNumber; }
			set
			{
				if (value.Length > 15)
				{
					_callNumber = (value.Substring(0, 15));
				}
				else
				{
					_callNumber = (GetAutoTrimmedField(value, 15));
				}
			}
		}

		public string Leg
		{
			get { return _leg; }
			set
			{
				if (value.Length > 1)
				{
					_leg = (value.Substring(0, 1));
				}
				else
				{
					_leg = (GetAutoTrimmedField(value, 1));
				}
			}
		}

		public string PatientRank
		{
			get { return _patientRank; }
			set
			{
				if (value.Length > 1)
				{
					_patientRank = (value.Substring(0, 1));
				}
				else
				{
					_patientRank = (GetAutoTrimmedField(value, 1));
				}
			}
		}

		public string Filer1
		{
			get { return _filer1; }
			set
			{
				if (value.Length > 11)
				{
					_filer1 = (value.Substring(0, 11));
				}
				else
				{
					_filer1 = (GetAutoTrimmedField(value, 11));
				}
			}
		}

		public string VitalDateTime
		{
			get { return _vitalDateTime; }
			set
			{
				if (value.Length > 14)
				{
					_vitalDateTime = (value.Substring(0, 14));
				}
				else
				{
					_vitalDateTime = (GetAutoTrimmedField(value, 14));
				}
			}
		}

		public string PulseRate
		{
			get { return _pulseRate; }
			set
			{
				if (value.Length > 3)
				{
					_pulseRate = (value.Substring(0, 3));
				}
				else
				{
					_pulseRate = (GetAutoTrimmedField(value, 3));
				}
			}
		}

		public string PulseStatus
		{
			get { return _pulseStatus; }
			set
			{
				if (value.Length > 2)
				{
					_pulseStatus = (value.Substring(0, 2));
				}
				else
				{
					_pulseStatus = (GetAutoTrimmedField(value, 2));
				}
			}
		}

		public string PulseLocation
		{
			get { return _pulseLocation; }
			set
			{
				if (value.Length > 2)
				{
					_pulseLocation = (value.Substring(0, 2));
				}
				else
				{
					_pulseLocation = (GetAutoTrimmedField(value, 2));
				}
			}
		}

		public string RespiratoryRate
		{
			get { return _respiratoryRate; }
			set
			{
				if (value.Length > 3)
				{
					_respiratoryRate = (value.Substring(0, 3));
				}
				else
				{
					_respiratoryRate = (GetAutoTrimmedField(value, 3));
				}
			}
		}

		public string RespiratoryStatus
		{
			get { return _respiratoryStatus; }
			set
			{
				if (value.Length > 2)
				{
					_respiratoryStatus = (value.Substring(0, 2));
				}
				else
				{
					_respiratoryStatus = (GetAutoTrimmedField(value, 2));
				}
			}
		}

		public string BPS
		{
			get { return _bPS; }
			set
			{
				if (value.Length > 3)
				{
					_bPS = (value.Substring(0, 3));
				}
				else
				{
					_bPS = (GetAutoTrimmedField(value, 3));
				}
			}
		}

		public string BPD
		{
			get { return _bPD; }
			set
			{
				if (value.Length > 3)
				{
					_bPD = (value.Substring(0, 3));
				}
				else
				{
					_bPD = (GetAutoTrimmedField(value, 3));
				}
			}
		}

		public string BloodPressureStatus
		{
			get { return _bloodPressureStatus; }
			set
			{
				if (value.Length > 2)
				{
					_bloodPressureStatus = (value.Substring(0, 2));
				}
				else
				{
					_bloodPressureStatus = (GetAutoTrimmedField(value, 2));
				}
			}
		}

		public string SAO2
		{
			get { return _sAO2; }
			set
			{
				if (value.Length > 3)
				{
					_sAO2 = (value.Substring(0, 3));
				}
				else
				{
					_sAO2 = (GetAutoTrimmedField(value, 3));
				}
			}
		}

		public string EKGRhythm
		{
			get { return _eKGRhythm; }
			set
			{
				if (value.Length > 2)
				{
					_eKGRhythm = (value.Substring(0, 2));
				}
				else
				{
					_eKGRhythm = (GetAutoTrimmedField(value, 2));
				}
			}
		}

		public string CrewID
		{
			get { return _crewID; }
			set
			{
				if (value.Length > 11)
				{
					_crewID = (value.Substring(0, 11));
				}
				else
				{
					_crewID = (GetAutoTrimmedField(value, 11));
				}
			}
		}

		public string Comment
		{
			get { return _comment; }
			set
			{
				// 255 is the widest cap. A value of exactly 255 characters goes through
				// GetAutoTrimmedField, so with trimming on its outer spaces are removed. A
				// 256-character value is cut to 255 and not trimmed.
				if (value.Length > 255)
				{
					_comment = (value.Substring(0, 255));
				}
				else
				{
					_comment = (GetAutoTrimmedField(value, 255));
				}
			}
		}

		public string NarativeID
		{
			get { return _narativeID; }
			set
			{
				if (value.Length > 11)
				{
					_narativeID = (value.Substring(0, 11));
				}
				else
				{
					_narativeID = (GetAutoTrimmedField(value, 11));
				}
			}
		}

		public string Future2
		{
			get { return _future2; }
			set
			{
				if (value.Length > 11)
				{
					_future2 = (value.Substring(0, 11));
				}
				else
				{
					_future2 = (GetAutoTrimmedField(value, 11));
				}
			}
		}
		#endregion

		#region Public Methods

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		public void tClearRec()
		{
			for (short lcv = 0; lcv <= tFieldCount - 1; lcv++)
			{
				tSetFieldValue(lcv, string.Empty);
			}
		}

		public void tClone(object sourceRecObj)
		{
			try
			{
				// Copies only from a source whose type name is SweetVITString; otherwise all 21
				// fields are cleared.
				if (sourceRecObj != null && sourceRecObj.GetType().Name == GetType().Name)
				{
					tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
		#endregion

		#region Private Methods

		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
		}

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				_recordToBuild = _recordToBuild + (field.PadRight(fieldLength));
			}
			else
			{
				_recordToBuild = _recordToBuild + (field);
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
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// The slice starts at the cursor minus one because the cursor counts from
						// 1. Field 7, for example, starts at cursor 47, giving Substring(46, 3).
						thisField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// Short arithmetic stays in range here, since the cursor never goes past
						// 360.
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
			string theRecordToSend = string.Empty;

			// Because the built record is always 359 characters, neither padding branch runs for
			// this layout.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					theRecordToSend = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					theRecordToSend = _recordToBuild;
				}
			}
			else
			{
				theRecordToSend = _recordToBuild;
			}

			return theRecordToSend;
		}
		#endregion

		#region Other Public Methods

		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "RecordType";
				case 1:
					return "InHouseUse";
				case 2:
					return "CallNumber";
				case 3:
					return "Leg";
				case 4:
					return "PatientRank";
				case 5:
					return "Filer1";
				case 6:
					return "VitalDateTime";
				case 7:
					return "PulseRate";
				case 8:
					return "PulseStatus";
				case 9:
					return "PulseLocation";
				case 10:
					return "RespiratoryRate";
				case 11:
					return "RespiratoryStatus";
				case 12:
					return "BPS";
				case 13:
					return "BPD";
				case 14:
					return "BloodPressureStatus";
				case 15:
					return "SAO2";
				case 16:
					return "EKGRhythm";
				case 17:
					return "CrewID";
				case 18:
					return "Comment";
				case 19:
					return "NarativeID";
				case 20:
					return "Future2";
				default:
					return string.Empty;
			}
		}

		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "RecordType":
					return 0;
				case "InHouseUse":
					return 1;
				case "CallNumber":
					return 2;
				case "Leg":
					return 3;
				case "PatientRank":
					return 4;
				case "Filer1":
					return 5;
				case "VitalDateTime":
					return 6;
				case "PulseRate":
					return 7;
				case "PulseStatus":
					return 8;
				case "PulseLocation":
					return 9;
				case "RespiratoryRate":
					return 10;
				case "RespiratoryStatus":
					return 11;
				case "BPS":
					return 12;
				case "BPD":
					return 13;
				case "BloodPressureStatus":
					return 14;
				case "SAO2":
					return 15;
				case "EKGRhythm":
					return 16;
				case "CrewID":
					return 17;
				case "Comment":
					return 18;
				case "NarativeID":
					return 19;
				case "Future2":
					return 20;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Offsets track tFieldLength: 32+14 = 46 for field 7, and 71+11 = 82 for field 18.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 3;
				case 2:
					return 4;
				case 3:
					return 19;
				case 4:
					return 20;
				case 5:
					return 21;
				case 6:
					return 32;
				case 7:
					return 46;
				case 8:
					return 49;
				case 9:
					return 51;
				case 10:
					return 53;
				case 11:
					return 56;
				case 12:
					return 58;
				case 13:
					return 61;
				case 14:
					return 64;
				case 15:
					return 66;
				case 16:
					return 69;
				case 17:
					return 71;
				case 18:
					return 82;
				case 19:
					return 337;
				case 20:
					return 348;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Changing any width here shifts every later field in both directions of tRecBuffer.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 3;
				case 1:
					return 1;
				case 2:
					return 15;
				case 3:
					return 1;
				case 4:
					return 1;
				case 5:
					return 11;
				case 6:
					return 14;
				case 7:
					return 3;
				case 8:
					return 2;
				case 9:
					return 2;
				case 10:
					return 3;
				case 11:
					return 2;
				case 12:
					return 3;
				case 13:
					return 3;
				case 14:
					return 2;
				case 15:
					return 3;
				case 16:
					return 2;
				case 17:
					return 11;
				case 18:
					return 255;
				case 19:
					return 11;
				case 20:
					return 11;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Returns the stored property values, so number-based reads and named reads always agree.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return RecordType;
				case 1:
					return InHouseUse;
				case 2:
					return CallNumber;
				case 3:
					return Leg;
				case 4:
					return PatientRank;
				case 5:
					return Filer1;
				case 6:
					return VitalDateTime;
				case 7:
					return PulseRate;
				case 8:
					return PulseStatus;
				case 9:
					return PulseLocation;
				case 10:
					return RespiratoryRate;
				case 11:
					return RespiratoryStatus;
				case 12:
					return BPS;
				case 13:
					return BPD;
				case 14:
					return BloodPressureStatus;
				case 15:
					return SAO2;
				case 16:
					return EKGRhythm;
				case 17:
					return CrewID;
				case 18:
					return Comment;
				case 19:
					return NarativeID;
				case 20:
					return Future2;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Assigns through the property setters, so a value set by number is capped, padded or
		/// trimmed exactly like a direct assignment. Numbers outside 0 to 20 change nothing.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					RecordType = fieldValue;
					break;

				case 1:
					InHouseUse = fieldValue;
					break;

				case 2:
					CallNumber = fieldValue;
					break;

				case 3:
					Leg = fieldValue;
					break;

				case 4:
					PatientRank = fieldValue;
					break;

				case 5:
					Filer1 = fieldValue;
					break;

				case 6:
					VitalDateTime = fieldValue;
					break;

				case 7:
					PulseRate = fieldValue;
					break;

				case 8:
					PulseStatus = fieldValue;
					break;

				case 9:
					PulseLocation = fieldValue;
					break;

				case 10:
					RespiratoryRate = fieldValue;
					break;

				case 11:
					RespiratoryStatus = fieldValue;
					break;

				case 12:
					BPS = fieldValue;
					break;

				case 13:
					BPD = fieldValue;
					break;

				case 14:
					BloodPressureStatus = fieldValue;
					break;

				case 15:
					SAO2 = fieldValue;
					break;

				case 16:
					EKGRhythm = fieldValue;
					break;

				case 17:
					CrewID = fieldValue;
					break;

				case 18:
					Comment = fieldValue;
					break;

				case 19:
					NarativeID = fieldValue;
					break;

				case 20:
					Future2 = fieldValue;
					break;
			}
		}
		#endregion
	}
}
