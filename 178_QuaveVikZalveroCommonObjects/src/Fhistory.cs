/*
 * Maps one fixed-width text record onto twenty string properties: nineteen fixed fields that fill
 * the first 152 characters, plus an unbounded trailing VarPortion. Lookup methods keyed by field
 * number give each field's name, offset, width and value. The tRecBuffer property uses them in
 * order 0 to 19: its getter joins the padded values into one string, and its setter slices a
 * string back into the fields. Each fixed-field setter cuts an overlong value to width, then pads
 * or trims a shorter one depending on AutoTrimFields. Private scratch fields carry state between
 * the Prep, Add and Get helpers, so each Prep call must run before its loop.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// This is the Fhistory class definition.
	/// </summary>
	[Serializable]
	public class Fhistory : IDisposable, IZalveroCommonObject
	{
		#region Public

		#region Constructors/Destructors/Overloaded Operators
		/// <summary>
		/// Class Constructor
		/// </summary>
		public Fhistory()
		{
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Disposes of this object.
		/// </summary>
		public void Dispose()
		{
			// Dispose(bool) only records the disposed flag; nothing else is released.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Changing the flag re-runs every stored value through its field setter, so existing
		/// values follow the new mode at once.
		/// </summary>
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				// Reads the rebuilt record and parses it back. The getter pads each field to full
				// width, and the setter hands each slice to GetAutoTrimmedField under the new
				// flag. For example, Station "AB" becomes "AB    " when trimming is turned off,
				// and "AB" again when it is turned back on.
				tRecBuffer = tRecBuffer;
			}
		}

		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}
		#endregion

		/// <summary>
		/// Always 20, covering field numbers 0 to 19 in the lookup methods.
		/// </summary>
		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		/// <summary>
		/// The widths of fields 0 to 18 add up to this 152. It is also the minimum length
		/// tRecBuffer returns.
		/// </summary>
		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}

		public string tRecBuffer
		{
			get
			{
				// Clears the build buffer; without this, text from the previous read would stay in
				// front.
				PrepAddToRecord();
				// Fixed fields are padded to their widths here, so the text before VarPortion is
				// exactly 152 characters. The setters keep every stored value within its width.
				// VarPortion is appended as it is.
				for (short counter = 0; counter <= tFieldCount - 1; counter++)
					if (tFieldName(counter) != "VarPortion")
						AddToRecord(tGetFieldValue(counter).PadRight(tFieldLength(counter)), -1);
					else if (tFieldName(counter) == "VarPortion")
						AddToRecord(tGetFieldValue(counter), -1);
				// Pads a short record out to 152 characters but never cuts a longer one, so
				// VarPortion text is kept.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Points the read cursor at the first character of the incoming string; fields
				// must then be read strictly in order.
				PrepGetField(value);
				// Each fixed field takes the next tFieldLength characters, and VarPortion takes
				// whatever remains. Once the input runs short, that field and every later one get
				// an empty value. A 100-character input fills fields 0 to 14 (which end at offset
				// 81), and Equipment onward come back empty. An input of exactly 152 characters
				// leaves VarPortion empty.
				for (short counter = 0; counter <= tFieldCount - 1; counter++)
					if (tFieldName(counter) != "VarPortion")
						tSetFieldValue(counter, GetField(tFieldLength(counter)));
					else if (tFieldName(counter) == "VarPortion")
						tSetFieldValue(counter, GetField(-1));
			}
		}

		#region Field Properties
		/// <summary>
		/// Every fixed-field property follows this pattern. The value must not be null, since
		/// Length is read first. A longer value is cut to width without trimming; a shorter one is
		/// trimmed or right-padded by GetAutoTrimmedField. For example, "ABCDEFGHI" stores
		/// "ABCDEFGH", and " AB" stores " AB" padded to 8 characters, or "AB" with AutoTrimFields
		/// on.
		/// </summary>
		public string ForDate
		{
			get { return _forDate; }
			set
			{
				if (value.Length > 8)
					_forDate = value.Substring(0, 8);
				else
					_forDate = GetAutoTrimmedField(value, 8);
			}
		}

		public string ForTime
		{
			get { return _forTime; }
			set
			{
				if (value.Length > 4)
					_forTime = value.Substring(0, 4);
				else
					_forTime = GetAutoTrimmedField(value, 4);
			}
		}

		public string IDorUnit
		{
			get { return _iDorUnit; }
			set
			{
				if (value.Length > 1)
					_iDorUnit = value.Substring(0, 1);
				else
					_iDorUnit = GetAutoTrimmedField(value, 1);
			}
		}

		public string Keycode
		{
			get { return _keycode; }
			set
			{
				if (value.Length > 7)
					_keycode = value.Substring(0, 7);
				else
					_keycode = GetAutoTrimmedField(value, 7);
			}
		}

		public string Unit
		{
			get { return _unit; }
			set
			{
				if (value.Length > 7)
					_unit = value.Substring(0, 7);
				else
					_unit = GetAutoTrimmedField(value, 7);
			}
		}

		public string ID
		{
			get { return _iD; }
			set
			{
				if (value.Length > 7)
					_iD = value.Substring(0, 7);
				else
					_iD = GetAutoTrimmedField(value, 7);
			}
		}

		public string DutyCode
		{
			get { return _dutyCode; }
			set
			{
				if (value.Length > 2)
					_dutyCode = value.Substring(0, 2);
				else
					_dutyCode = GetAutoTrimmedField(value, 2);
			}
		}

		public string Station
		{
			get { return _station; }
			set
			{
				if (value.Length > 6)
					_station = value.Substring(0, 6);
				else
					_station = GetAutoTrimmedField(value, 6);
			}
		}

		public string Action
		{
			get { return _action; }
			set
			{
				if (value.Length > 1)
					_action = value.Substring(0, 1);
				else
					_action = GetAutoTrimmedField(value, 1);
			}
		}

		public string CreatedDate
		{
			get { return _createdDate; }
			set
			{
				if (value.Length > 8)
					_createdDate = value.Substring(0, 8);
				else
					_createdDate = GetAutoTrimmedField(value, 8);
			}
		}

		public string CreatedTime
		{
			get { return _createdTime; }
			set
			{
				if (value.Length > 4)
					_createdTime = value.Substring(0, 4);
				else
					_createdTime = GetAutoTrimmedField(value, 4);
			}
		}

		public string CreatedID
		{
			get { return _createdID; }
			set
			{
				if (value.Length > 7)
					_createdID = value.Substring(0, 7);
				else
					_createdID = GetAutoTrimmedField(value, 7);
			}
		}

		public string ModifiedDate
		{
			get { return _modifiedDate; }
			set
			{
				if (value.Length > 8)
					_modifiedDate = value.Substring(0, 8);
				else
					_modifiedDate = GetAutoTrimmedField(value, 8);
			}
		}

		public string ModifiedTime
		{
			get { return _modifiedTime; }
			set
			{
				if (value.Length > 4)
					_modifiedTime = value.Substring(0, 4);
				else
					_modifiedTime = GetAutoTrimmedField(value, 4);
			}
		}

		public string ModifiedID
		{
			get { return _modifiedID; }
			set
			{
				if (value.Length > 7)
					_modifiedID = value.Substring(0, 7);
				else
					_modifiedID = GetAutoTrimmedField(value, 7);
			}
		}

		public string Equipment
		{
			get { return _equipment; }
			set
			{
				if (value.Length > 20)
					_equipment = value.Substring(0, 20);
				else
					_equipment = GetAutoTrimmedField(value, 20);
			}
		}

		public string Division
		{
			get { return _division; }
			set
			{
				if (value.Length > 2)
					_division = value.Substring(0, 2);
				else
					_division = GetAutoTrimmedField(value, 2);
			}
		}

		public string SubDivision
		{
			get { return _subDivision; }
			set
			{
				if (value.Length > 2)
					_subDivision = value.Substring(0, 2);
				else
					_subDivision = GetAutoTrimmedField(value, 2);
			}
		}

		/// <summary>
		/// A width of 47 makes the fixed part end exactly at offset 152.
		/// </summary>
		public string Filler
		{
			get { return _filler; }
			set
			{
				if (value.Length > 47)
					_filler = value.Substring(0, 47);
				else
					_filler = GetAutoTrimmedField(value, 47);
			}
		}

		/// <summary>
		/// No width limit and no trimming; this text is the tail of tRecBuffer after offset 152.
		/// </summary>
		public string VarPortion
		{
			get { return _varPortion; }
			set { _varPortion = value; }
		}
		#endregion

		/// <summary>
		/// Numbers outside 0 to 19 give an empty string. tRecBuffer compares these names with
		/// "VarPortion" to decide how to treat each field.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
					#region Field Definitions (Sorted by Field Number)
				case 0:
					return "ForDate";
				case 1:
					return "ForTime";
				case 2:
					return "IDorUnit";
				case 3:
					return "Keycode";
				case 4:
					return "Unit";
				case 5:
					return "ID";
				case 6:
					return "DutyCode";
				case 7:
					return "Station";
				case 8:
					return "Action";
				case 9:
					return "CreatedDate";
				case 10:
					return "CreatedTime";
				case 11:
					return "CreatedID";
				case 12:
					return "ModifiedDate";
				case 13:
					return "ModifiedTime";
				case 14:
					return "ModifiedID";
				case 15:
					return "Equipment";
				case 16:
					return "Division";
				case 17:
					return "SubDivision";
				case 18:
					return "Filler";
				case 19:
					return "VarPortion";
					#endregion
			}
			return string.Empty;
		}

		/// <summary>
		/// Inverse of tFieldName. Matching is case-sensitive, and an unknown name gives -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
					#region Field Definitions (Sorted by Field Number)
				case "ForDate":
					return 0;
				case "ForTime":
					return 1;
				case "IDorUnit":
					return 2;
				case "Keycode":
					return 3;
				case "Unit":
					return 4;
				case "ID":
					return 5;
				case "DutyCode":
					return 6;
				case "Station":
					return 7;
				case "Action":
					return 8;
				case "CreatedDate":
					return 9;
				case "CreatedTime":
					return 10;
				case "CreatedID":
					return 11;
				case "ModifiedDate":
					return 12;
				case "ModifiedTime":
					return 13;
				case "ModifiedID":
					return 14;
				case "Equipment":
					return 15;
				case "Division":
					return 16;
				case "SubDivision":
					return 17;
				case "Filler":
					return 18;
				case "VarPortion":
					return 19;
					#endregion
			}
			return -1;
		}

		/// <summary>
		/// Offsets are zero-based, and each one is the previous start plus the previous width
		/// (Keycode at 13 = IDorUnit at 12 + 1). An unknown number gives 0, the same as field 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
					#region Field Definitions (Sorted by Field Number)
				case 0:
					return 0;
				case 1:
					return 8;
				case 2:
					return 12;
				case 3:
					return 13;
				case 4:
					return 20;
				case 5:
					return 27;
				case 6:
					return 34;
				case 7:
					return 36;
				case 8:
					return 42;
				case 9:
					return 43;
				case 10:
					return 51;
				case 11:
					return 55;
				case 12:
					return 62;
				case 13:
					return 70;
				case 14:
					return 74;
				case 15:
					return 81;
				case 16:
					return 101;
				case 17:
					return 103;
				case 18:
					return 105;
				case 19:
					return 152;
					#endregion
			}
			return 0;
		}

		/// <summary>
		/// Fields 0 to 18 add up to 152. VarPortion reports 16384 - 152 = 16232, but tRecBuffer
		/// does not use a width for field 19. An unknown number gives 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
					#region Field Definitions (Sorted by Field Number)
				case 0:
					return 8;
				case 1:
					return 4;
				case 2:
					return 1;
				case 3:
					return 7;
				case 4:
					return 7;
				case 5:
					return 7;
				case 6:
					return 2;
				case 7:
					return 6;
				case 8:
					return 1;
				case 9:
					return 8;
				case 10:
					return 4;
				case 11:
					return 7;
				case 12:
					return 8;
				case 13:
					return 4;
				case 14:
					return 7;
				case 15:
					return 20;
				case 16:
					return 2;
				case 17:
					return 2;
				case 18:
					return 47;
				case 19:
					return 16384 - 152;
					#endregion
			}
			return 0;
		}

		/// <summary>
		/// Returns the values as the property setters stored them, so a fixed field is either full
		/// width or trimmed. An unknown number gives an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
					#region Field Definitions (Sorted by Field Number)
				case 0:
					return ForDate;
				case 1:
					return ForTime;
				case 2:
					return IDorUnit;
				case 3:
					return Keycode;
				case 4:
					return Unit;
				case 5:
					return ID;
				case 6:
					return DutyCode;
				case 7:
					return Station;
				case 8:
					return Action;
				case 9:
					return CreatedDate;
				case 10:
					return CreatedTime;
				case 11:
					return CreatedID;
				case 12:
					return ModifiedDate;
				case 13:
					return ModifiedTime;
				case 14:
					return ModifiedID;
				case 15:
					return Equipment;
				case 16:
					return Division;
				case 17:
					return SubDivision;
				case 18:
					return Filler;
				case 19:
					return VarPortion;
					#endregion
			}
			return string.Empty;
		}

		/// <summary>
		/// Assigns through the property setters, so width cutting and trimming apply; an unknown
		/// number changes nothing.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
					#region Field Definitions (Sorted by Field Number)
				case 0:
					ForDate = fieldValue;
					break;
				case 1:
					ForTime = fieldValue;
					break;
				case 2:
					IDorUnit = fieldValue;
					break;
				case 3:
					Keycode = fieldValue;
					break;
				case 4:
					Unit = fieldValue;
					break;
				case 5:
					ID = fieldValue;
					break;
				case 6:
					DutyCode = fieldValue;
					break;
				case 7:
					Station = fieldValue;
					break;
				case 8:
					Action = fieldValue;
					break;
				case 9:
					CreatedDate = fieldValue;
					break;
				case 10:
					CreatedTime = fieldValue;
					break;
				case 11:
					CreatedID = fieldValue;
					break;
				case 12:
					ModifiedDate = fieldValue;
					break;
				case 13:
					ModifiedTime = fieldValue;
					break;
				case 14:
					ModifiedID = fieldValue;
					break;
				case 15:
					Equipment = fieldValue;
					break;
				case 16:
					Division = fieldValue;
					break;
				case 17:
					SubDivision = fieldValue;
					break;
				case 18:
					Filler = fieldValue;
					break;
				case 19:
					VarPortion = fieldValue;
					break;
					#endregion
			}
		}

		/// <summary>
		/// Sending an empty string through the setters leaves each fixed field as spaces of full
		/// width, unless AutoTrimFields is on. VarPortion becomes empty.
		/// </summary>
		public void tClearRec()
		{
			for (short counter = 0; counter <= tFieldCount; counter++)
				tSetFieldValue(counter, string.Empty);
		}

		/// <summary>
		/// Clone a record object passed to this method by record name
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			// Copies by text: the source's tRecBuffer is read by reflection and parsed into this
			// instance. If the source is null, has another simple type name, or the read throws,
			// this record is reset from an empty buffer instead.
			try
			{
				if (sourceRecObj != null)
				{
					// Only simple type names are compared, not namespaces or assemblies.
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
						// The PropertyInfo comes from this instance's type, so GetValue throws if
						// the source is a different type that has the same name. The catch below
						// handles that case.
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

		#region Private
		#region Variables
		private bool _disposed;
		/// <summary>
		/// Read by GetAutoTrimmedField. Changing it through AutoTrimFields also re-normalizes the
		/// values already stored.
		/// </summary>
		private bool _autoTrimFields;
		private const short _fixedRecordLength = 152;
		private const int _fieldCount = 20;
		/// <summary>
		/// The string being sliced, set by PrepGetField and consumed by GetField.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// One-based read position in _recordToSplit. A value of -1 means the input is used up, and
		/// every later GetField returns empty.
		/// </summary>
		private short _nextStartField;
		/// <summary>
		/// Collects the record between PrepAddToRecord and GetRecord.
		/// </summary>
		private string _recordToBuild;
		private string _forDate = string.Empty;
		private string _forTime = string.Empty;
		private string _iDorUnit = string.Empty;
		private string _keycode = string.Empty;
		private string _unit = string.Empty;
		private string _iD = string.Empty;
		private string _dutyCode = string.Empty;
		private string _station = string.Empty;
		private string _action = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _equipment = string.Empty;
		private string _division = string.Empty;
		private string _subDivision = string.Empty;
		private string _filler = string.Empty;
		private string _varPortion = string.Empty;
		#endregion

		#region Utility

		/// <summary>
		/// With trimming on, whitespace is removed from both ends, so the result can be shorter
		/// than the width. Otherwise the value is right-padded with spaces and never cut; callers
		/// cut longer values first.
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
		/// A positive length pads the piece before appending it. tRecBuffer always passes -1
		/// because it pads each piece itself.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			else
				_recordToBuild = _recordToBuild + field;
		}

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// Any Substring failure, such as reading past the end or a null input, is caught: it
		/// returns empty and marks the cursor as used up. Example: with the cursor at 1 and length
		/// 8, it reads offsets 0 to 7 and moves to 9. If the input is only 8 long, 9 &gt; 8 sets
		/// the cursor to -1.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string getField = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						getField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);
						if (_nextStartField > _recordToSplit.Length)
							_nextStartField = -1;
					}
					else
					{
						// A length of zero or less takes everything from the cursor to the end.
						getField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}
			return getField;
		}

		/// <summary>
		/// A shorter record is padded with spaces to smallestLength, and the Substring keeps
		/// exactly that many characters. A non-positive smallestLength, or a record that is already
		/// long enough, is returned unchanged.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string temp = string.Empty;
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
					temp = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				else
					temp = _recordToBuild;
			}
			else
			{
				temp = _recordToBuild;
			}
			return temp;
		}
		#endregion
		#endregion
	}
}
