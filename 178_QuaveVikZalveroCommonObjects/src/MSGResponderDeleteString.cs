/*
 * Four classes each turn a fixed-width text record into string properties and back: fixed-length
 * fields in a set order, followed by a variable-length VarPortion that takes the rest. Reading
 * tRecBuffer pads each fixed field to its table length, appends VarPortion and pads the result to
 * tFixedRecLen. Writing tRecBuffer walks the text with a one-based cursor, cutting each fixed
 * field in order and handing the remainder to VarPortion. Each value then passes through its
 * property setter, which truncates to the field width and, depending on AutoTrimFields, pads or
 * trims. Each class's field tables (name, index, start, length), _fieldCount and
 * _fixedRecordLength drive both directions, so they must agree with each other.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Record with a one-character fixed part, ruUpdate, followed by VarPortion; parsing "Yabc"
	/// gives ruUpdate "Y" and VarPortion "abc".
	/// </summary>
	[Serializable]
	public class MSGResponderDeleteString : IDisposable, IZalveroCommonObject
	{
		private bool _disposed;
		/// <summary>
		/// Must equal the sum of the fixed field lengths, here ruUpdate's 1, so GetRecord pads to
		/// the same width that parsing consumes.
		/// </summary>
		private short _fixedRecordLength = 1;
		/// <summary>
		/// Counts VarPortion as a field; both tRecBuffer loops run over indices 0 to _fieldCount -
		/// 1, so this must match the number of entries in the field tables.
		/// </summary>
		private int _fieldCount = 2;
		private bool _autoTrimFields = false;
		private string _ruUpdate = string.Empty;
		private string _varPortion = string.Empty;
		#region ParseVariables
		/// <summary>
		/// Cursor state shared by the parse helpers: PrepGetField sets _recordToSplit and
		/// _nextStartField, and GetField reads and advances them; _recordToBuild is used the same
		/// way by PrepAddToRecord, AddToRecord and GetRecord.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;
		#endregion

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				// Round-trips the record under the new flag: the getter builds the padded text,
				// and the setter reparses it so every fixed field passes through its setter again.
				// The flag is set first because the reparse reads it; with trimming switched on, a
				// stored " " comes back as "".
				tRecBuffer = tRecBuffer;
			}
		}
		public MSGResponderDeleteString()
		{
		}
		/// <summary>
		/// Only records that disposal happened; the class holds no resources and declares no
		/// finalizer.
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
		#region Public properties
		public int tFieldCount
		{
			get { return _fieldCount; }
		}
		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}
		public string tRecBuffer
		{
			// Builds the text in table order. Fixed fields are padded to tFieldLength but never
			// cut, which keeps each at exactly its width because the setters already cap them.
			// VarPortion is appended whole, with no length limit.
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

				// Each fixed field was padded to its width, so the text is already at least
				// tFixedRecLen long and GetRecord returns it unchanged; the call only guarantees
				// that minimum.
				return GetRecord(tFixedRecLen);
			}
			// Each fixed field takes exactly tFieldLength characters in order, and VarPortion
			// takes whatever remains. If the record runs out partway, that field and every later
			// one come back empty. An empty or null value therefore clears all fields.
			set
			{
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
		public string ruUpdate
		{
			get { return _ruUpdate; }
			set
			{
				// Longer input is cut to its first character without trimming. Input of length 0
				// or 1 goes through GetAutoTrimmedField, so "" is stored as " " when trimming is
				// off and as "" when it is on. A null value throws, because Length is read first.
				if (value.Length > 1)
					_ruUpdate = value.Substring(0, 1);
				else
					_ruUpdate = GetAutoTrimmedField(value, 1);

			}
		}
		/// <summary>
		/// Stored exactly as given, with no cap, padding or trimming. A null value adds nothing
		/// when the record is built, because string concatenation treats null as empty.
		/// </summary>
		public string VarPortion
		{
			get { return _varPortion; }
			set
			{
				_varPortion = value;
			}
		}
		#endregion
		#region Public methods

		/// <summary>
		/// Both tRecBuffer loops pick out the variable field by the name "VarPortion". If that
		/// entry is renamed, the field is parsed as a fixed field of tFieldLength characters.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "ruUpdate";
				case 1:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}
		/// <summary>
		/// Inverse of tFieldName. The string switch is case-sensitive, so any unknown or
		/// differently cased name returns -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "ruUpdate":
					return 0;
				case "VarPortion":
					return 1;
				default:
					return -1;
			}
		}
		/// <summary>
		/// Zero-based offsets; each is the previous start plus the previous length, and VarPortion
		/// starts at 1, the fixed record length. Parsing never reads these values because it
		/// advances by tFieldLength, so a length change needs these offsets updated by hand.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 1;
				default:
					return 0;
			}
		}
		/// <summary>
		/// 16383 for VarPortion plus the 1-character fixed part makes 16384. Neither direction of
		/// tRecBuffer applies this length, because both handle VarPortion with -1.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 1;
				case 1:
					return 16383;
				default:
					return 0;
			}
		}
		/// <summary>
		/// An out-of-range index yields an empty string, so it adds nothing to a built record.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return ruUpdate;

				case 1:
					return VarPortion;

				default:
					return string.Empty;
			}
		}
		/// <summary>
		/// Assigns through the properties, so the truncation and padding rules apply. An index with
		/// no case is ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					ruUpdate = fieldValue;
					break;

				case 1:
					VarPortion = fieldValue;
					break;
			}
		}
		/// <summary>
		/// Assigns "" to each field through its setter, so with trimming off ruUpdate ends as " "
		/// rather than "".
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= tFieldCount; i++)
			{
				tSetFieldValue(i, string.Empty);
			}
		}
		/// <summary>
		/// Copies by reading the source's tRecBuffer through reflection and parsing it here, so the
		/// copy is reparsed under this object's AutoTrimFields rather than the source's. A null
		/// source, a different type name or any exception clears this record by parsing an empty
		/// buffer.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the simple Name is compared, not the namespace. For a source of another
					// type with the same name, GetValue throws because the property belongs to
					// this type, and the catch clears the record.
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
		#endregion
		#region Private Methods
		/// <summary>
		/// Called only with input no longer than fieldLength. With trimming on, Trim strips both
		/// ends, so " A" becomes "A". With trimming off, PadRight fills to the exact width, so "A"
		/// in a 2-character field becomes "A ".
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			}

			return fieldValue.PadRight(fieldLength);
		}
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}
		/// <summary>
		/// A positive fieldLength pads the piece first. Every caller here passes -1 after padding
		/// on its own, so pieces are appended as given.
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
			// The cursor is one-based: 1 is the first character, and -1 marks the record as used
			// up.
			_nextStartField = 1;
		}
		/// <summary>
		/// Returns the next fieldLength characters, or the whole remainder when fieldLength is 0 or
		/// less, and advances the cursor. Once the cursor is -1, every call returns empty.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string returningString = string.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						returningString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// Example: for "Yab" the cursor moves from 1 to 2, still within length 3,
						// so VarPortion gets "ab". For "Y" alone the cursor becomes -1 and
						// VarPortion is empty.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						returningString = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// Substring throws when fewer than fieldLength characters remain or when the
				// record is null. The field comes back empty and the cursor stops, so later fields
				// are empty too.
				_nextStartField = -1;
				return string.Empty;
			}

			return returningString;
		}
		/// <summary>
		/// Pads a short record with spaces up to smallestLength. A record that is already that long
		/// or longer is returned unchanged and never cut. The Substring after PadRight keeps
		/// exactly smallestLength characters.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string tmpRecord = string.Empty;

			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					tmpRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					tmpRecord = _recordToBuild;
				}
			}
			else
			{
				tmpRecord = _recordToBuild;
			}

			return tmpRecord;
		}
		#endregion
	}

	/// <summary>
	/// Fixed part of 30 characters: rrID 7, rrUnitType 1, rrActionType 2 and rrCallNumber 20, then
	/// VarPortion from offset 30. A 3-character record is too short for rrID, so every field comes
	/// back empty.
	/// </summary>
	[Serializable]
	public class MsgResponderResponseString : IDisposable, IZalveroCommonObject
	{
		private bool _disposed;
		/// <summary>
		/// 30 = 7 + 1 + 2 + 20, the sum of the fixed field lengths.
		/// </summary>
		private short _fixedRecordLength = 30;
		private int _fieldCount = 5;
		private bool _autoTrimFields = false;
		private string _rrID = string.Empty;
		private string _rrUnitType = string.Empty;
		private string _rrActionType = string.Empty;
		private string _rrCallNumber = string.Empty;
		private string _varPortion = string.Empty;
		#region ParseVariables
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;
		#endregion

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				// With trimming switched on, an rrID of "AB" plus 5 spaces comes back from the
				// round trip trimmed to "AB". The built record still shows it padded to 7.
				tRecBuffer = tRecBuffer;
			}
		}
		public MsgResponderResponseString()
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
		#region Public properties
		public int tFieldCount
		{
			get { return _fieldCount; }
		}
		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}
		public string tRecBuffer
		{
			// Example: rrID "AB", rrUnitType "U", rrActionType "X", rrCallNumber "12" and
			// VarPortion "v" build "AB" plus 5 spaces, "U", "X" plus 1 space, "12" plus 18 spaces
			// and "v", 31 characters in all.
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
			// A 35-character record splits at offsets 0, 7, 8 and 10, and characters 30 to 34
			// become VarPortion. A record of exactly 30 characters leaves VarPortion empty.
			set
			{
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
		public string rrID
		{
			get { return _rrID; }
			set
			{
				// A value over 7 characters is cut to its first 7 as they are, so spaces inside
				// those 7 survive even with trimming on. Only shorter input is trimmed.
				if (value.Length > 7)
					_rrID = value.Substring(0, 7);
				else
					_rrID = GetAutoTrimmedField(value, 7);

			}
		}
		public string rrUnitType
		{
			get { return _rrUnitType; }
			set
			{
				if (value.Length > 1)
					_rrUnitType = value.Substring(0, 1);
				else
					_rrUnitType = GetAutoTrimmedField(value, 1);

			}
		}
		public string rrActionType
		{
			get { return _rrActionType; }
			set
			{
				if (value.Length > 2)
					_rrActionType = value.Substring(0, 2);
				else
					_rrActionType = GetAutoTrimmedField(value, 2);

			}
		}
		public string rrCallNumber
		{
			get { return _rrCallNumber; }
			set
			{
				// The widest field in this record at 20 characters; longer input keeps its first
				// 20.
				if (value.Length > 20)
					_rrCallNumber = value.Substring(0, 20);
				else
					_rrCallNumber = GetAutoTrimmedField(value, 20);

			}
		}
		public string VarPortion
		{
			get { return _varPortion; }
			set
			{
				_varPortion = value;
			}
		}
		#endregion
		#region Public methods

		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "rrID";
				case 1:
					return "rrUnitType";
				case 2:
					return "rrActionType";
				case 3:
					return "rrCallNumber";
				case 4:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "rrID":
					return 0;
				case "rrUnitType":
					return 1;
				case "rrActionType":
					return 2;
				case "rrCallNumber":
					return 3;
				case "VarPortion":
					return 4;
				default:
					return -1;
			}
		}
		/// <summary>
		/// Offsets 0, 7, 8, 10 and 30 are running sums of the lengths 7, 1, 2 and 20; 30 equals
		/// tFixedRecLen.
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
					return 8;
				case 3:
					return 10;
				case 4:
					return 30;
				default:
					return 0;
			}
		}
		/// <summary>
		/// 16354 + 30 = 16384. As in the other classes, tRecBuffer does not apply this VarPortion
		/// length.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 7;
				case 1:
					return 1;
				case 2:
					return 2;
				case 3:
					return 20;
				case 4:
					return 16354;
				default:
					return 0;
			}
		}
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return rrID;

				case 1:
					return rrUnitType;

				case 2:
					return rrActionType;

				case 3:
					return rrCallNumber;

				case 4:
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
					rrID = fieldValue;
					break;

				case 1:
					rrUnitType = fieldValue;
					break;

				case 2:
					rrActionType = fieldValue;
					break;

				case 3:
					rrCallNumber = fieldValue;
					break;

				case 4:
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
		#endregion
		#region Private Methods
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			}

			return fieldValue.PadRight(fieldLength);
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
		/// Trace for "ABCDEFGHIJ": rrID takes 7 characters and the cursor moves to 8, rrUnitType
		/// takes "H" and the cursor moves to 9. rrActionType takes "IJ", and the cursor at 11
		/// passes the end. rrCallNumber and VarPortion then come back empty.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string returningString = string.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						returningString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						returningString = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}

			return returningString;
		}
		private string GetRecord(short smallestLength)
		{
			string tmpRecord = string.Empty;

			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					tmpRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					tmpRecord = _recordToBuild;
				}
			}
			else
			{
				tmpRecord = _recordToBuild;
			}

			return tmpRecord;
		}
		#endregion
	}

	/// <summary>
	/// Fixed part of 11 characters, ruResponderID 10 and ruUpdateUD 1, then VarPortion from offset
	/// 11.
	/// </summary>
	[Serializable]
	public class MSGResponderUpdateString : IDisposable, IZalveroCommonObject
	{
		private bool _disposed;
		/// <summary>
		/// 11 = 10 + 1.
		/// </summary>
		private short _fixedRecordLength = 11;
		private int _fieldCount = 3;
		private bool _autoTrimFields = false;
		private string _ruResponderID = string.Empty;
		private string _ruUpdateUD = string.Empty;
		private string _varPortion = string.Empty;
		#region ParseVariables
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;
		#endregion

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				tRecBuffer = tRecBuffer;
			}
		}
		public MSGResponderUpdateString()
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
		#region Public properties
		public int tFieldCount
		{
			get { return _fieldCount; }
		}
		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}
		public string tRecBuffer
		{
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
			// Example: "ABCDEFGHIJKrest" gives ruResponderID "ABCDEFGHIJ" and ruUpdateUD "K". The
			// cursor at 12 is still within 15 characters, so VarPortion gets "rest".
			set
			{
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
		public string ruResponderID
		{
			get { return _ruResponderID; }
			set
			{
				// An 11-character value loses its last character rather than being rejected.
				if (value.Length > 10)
					_ruResponderID = value.Substring(0, 10);
				else
					_ruResponderID = GetAutoTrimmedField(value, 10);

			}
		}
		public string ruUpdateUD
		{
			get { return _ruUpdateUD; }
			set
			{
				// A single-character field, so input "UD" is stored as "U".
				if (value.Length > 1)
					_ruUpdateUD = value.Substring(0, 1);
				else
					_ruUpdateUD = GetAutoTrimmedField(value, 1);

			}
		}
		public string VarPortion
		{
			get { return _varPortion; }
			set
			{
				_varPortion = value;
			}
		}
		#endregion
		#region Public methods

		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "ruResponderID";
				case 1:
					return "ruUpdateUD";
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
				case "ruResponderID":
					return 0;
				case "ruUpdateUD":
					return 1;
				case "VarPortion":
					return 2;
				default:
					return -1;
			}
		}
		/// <summary>
		/// Offsets 0, 10 and 11 follow from the lengths 10 and 1.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 10;
				case 2:
					return 11;
				default:
					return 0;
			}
		}
		/// <summary>
		/// 16373 + 11 = 16384.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 10;
				case 1:
					return 1;
				case 2:
					return 16373;
				default:
					return 0;
			}
		}
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return ruResponderID;

				case 1:
					return ruUpdateUD;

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
					ruResponderID = fieldValue;
					break;

				case 1:
					ruUpdateUD = fieldValue;
					break;

				case 2:
					VarPortion = fieldValue;
					break;
			}
		}
		/// <summary>
		/// After clearing with trimming off, the built record is 11 spaces: 10 for ruResponderID, 1
		/// for ruUpdateUD and nothing for VarPortion.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= tFieldCount; i++)
			{
				tSetFieldValue(i, string.Empty);
			}
		}
		/// <summary>
		/// Because the copy passes through the text record, a null VarPortion on the source arrives
		/// here as an empty string.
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
		#endregion
		#region Private Methods
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			}

			return fieldValue.PadRight(fieldLength);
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
			string returningString = string.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						returningString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						returningString = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}

			return returningString;
		}
		private string GetRecord(short smallestLength)
		{
			string tmpRecord = string.Empty;

			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					tmpRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					tmpRecord = _recordToBuild;
				}
			}
			else
			{
				tmpRecord = _recordToBuild;
			}

			return tmpRecord;
		}
		#endregion
	}

	/// <summary>
	/// Fixed part of 56 characters in six fields: rcoCaseNumber 24, rcoID 7, rcoCaseType 2,
	/// rcoOverRideType 2, rcoOrigCaseNumber 20 and rcoKeepEditFlag 1. VarPortion follows from
	/// offset 56.
	/// </summary>
	[Serializable]
	public class MSGRMSCaseOverRideString : IDisposable, IZalveroCommonObject
	{
		private bool _disposed;
		/// <summary>
		/// 56 = 24 + 7 + 2 + 2 + 20 + 1.
		/// </summary>
		private short _fixedRecordLength = 56;
		/// <summary>
		/// Seven entries, indices 0 to 6, with VarPortion last; the tRecBuffer loops stop at index
		/// 6.
		/// </summary>
		private int _fieldCount = 7;
		private bool _autoTrimFields = false;
		private string _rcoCaseNumber = string.Empty;
		private string _rcoID = string.Empty;
		private string _rcoCaseType = string.Empty;
		private string _rcoOverRideType = string.Empty;
		private string _rcoOrigCaseNumber = string.Empty;
		private string _rcoKeepEditFlag = string.Empty;
		private string _varPortion = string.Empty;
		#region ParseVariables
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;
		#endregion

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				tRecBuffer = tRecBuffer;
			}
		}
		public MSGRMSCaseOverRideString()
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
		#region Public properties
		public int tFieldCount
		{
			get { return _fieldCount; }
		}
		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}
		public string tRecBuffer
		{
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

				// Before any field is set, every field holds an empty string, which the padding
				// turns into a record of 56 spaces.
				return GetRecord(tFixedRecLen);
			}
			// A 55-character record fills the first five fields exactly. The cursor then points
			// past the end, so rcoKeepEditFlag and VarPortion come back empty, and the flag is
			// stored as " " when trimming is off.
			set
			{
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
		public string rcoCaseNumber
		{
			get { return _rcoCaseNumber; }
			set
			{
				// The widest field here, 24 characters, four more than rcoOrigCaseNumber.
				if (value.Length > 24)
					_rcoCaseNumber = value.Substring(0, 24);
				else
					_rcoCaseNumber = GetAutoTrimmedField(value, 24);

			}
		}
		public string rcoID
		{
			get { return _rcoID; }
			set
			{
				if (value.Length > 7)
					_rcoID = value.Substring(0, 7);
				else
					_rcoID = GetAutoTrimmedField(value, 7);

			}
		}
		public string rcoCaseType
		{
			get { return _rcoCaseType; }
			set
			{
				if (value.Length > 2)
					_rcoCaseType = value.Substring(0, 2);
				else
					_rcoCaseType = GetAutoTrimmedField(value, 2);

			}
		}
		public string rcoOverRideType
		{
			get { return _rcoOverRideType; }
			set
			{
				if (value.Length > 2)
					_rcoOverRideType = value.Substring(0, 2);
				else
					_rcoOverRideType = GetAutoTrimmedField(value, 2);

			}
		}
		public string rcoOrigCaseNumber
		{
			get { return _rcoOrigCaseNumber; }
			set
			{
				// A 24-character case number assigned here keeps only its first 20 characters.
				if (value.Length > 20)
					_rcoOrigCaseNumber = value.Substring(0, 20);
				else
					_rcoOrigCaseNumber = GetAutoTrimmedField(value, 20);

			}
		}
		public string rcoKeepEditFlag
		{
			get { return _rcoKeepEditFlag; }
			set
			{
				if (value.Length > 1)
					_rcoKeepEditFlag = value.Substring(0, 1);
				else
					_rcoKeepEditFlag = GetAutoTrimmedField(value, 1);

			}
		}
		public string VarPortion
		{
			get { return _varPortion; }
			set
			{
				_varPortion = value;
			}
		}
		#endregion
		#region Public methods

		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "rcoCaseNumber";
				case 1:
					return "rcoID";
				case 2:
					return "rcoCaseType";
				case 3:
					return "rcoOverRideType";
				case 4:
					return "rcoOrigCaseNumber";
				case 5:
					return "rcoKeepEditFlag";
				case 6:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "rcoCaseNumber":
					return 0;
				case "rcoID":
					return 1;
				case "rcoCaseType":
					return 2;
				case "rcoOverRideType":
					return 3;
				case "rcoOrigCaseNumber":
					return 4;
				case "rcoKeepEditFlag":
					return 5;
				case "VarPortion":
					return 6;
				default:
					return -1;
			}
		}
		/// <summary>
		/// Offsets 0, 24, 31, 33, 35, 55 and 56 are running sums of the lengths 24, 7, 2, 2, 20 and
		/// 1.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 24;
				case 2:
					return 31;
				case 3:
					return 33;
				case 4:
					return 35;
				case 5:
					return 55;
				case 6:
					return 56;
				default:
					return 0;
			}
		}
		/// <summary>
		/// 16328 + 56 = 16384.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 24;
				case 1:
					return 7;
				case 2:
					return 2;
				case 3:
					return 2;
				case 4:
					return 20;
				case 5:
					return 1;
				case 6:
					return 16328;
				default:
					return 0;
			}
		}
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return rcoCaseNumber;

				case 1:
					return rcoID;

				case 2:
					return rcoCaseType;

				case 3:
					return rcoOverRideType;

				case 4:
					return rcoOrigCaseNumber;

				case 5:
					return rcoKeepEditFlag;

				case 6:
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
					rcoCaseNumber = fieldValue;
					break;

				case 1:
					rcoID = fieldValue;
					break;

				case 2:
					rcoCaseType = fieldValue;
					break;

				case 3:
					rcoOverRideType = fieldValue;
					break;

				case 4:
					rcoOrigCaseNumber = fieldValue;
					break;

				case 5:
					rcoKeepEditFlag = fieldValue;
					break;

				case 6:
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
		#endregion
		#region Private Methods
		/// <summary>
		/// Example for rcoCaseType, 2 wide: "A" becomes "A " with trimming off and "A" with it on.
		/// " A" becomes "A" only when trimming is on.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			}

			return fieldValue.PadRight(fieldLength);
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
		/// The short cursor only advances through the fixed part, reaching at most 57. VarPortion
		/// sets it to -1 instead of advancing it, so a long VarPortion cannot push it past its
		/// range.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string returningString = string.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						returningString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						returningString = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}

			return returningString;
		}
		/// <summary>
		/// Setters cap every fixed field and the getter pads it, so a built record here is exactly
		/// 56 characters plus the length of VarPortion. The padding branch only matters for a build
		/// shorter than 56.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string tmpRecord = string.Empty;

			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					tmpRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					tmpRecord = _recordToBuild;
				}
			}
			else
			{
				tmpRecord = _recordToBuild;
			}

			return tmpRecord;
		}
		#endregion
	}
}
