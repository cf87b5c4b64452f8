/*
 * Converts between one flat, fixed-width text record and a set of named string fields, in three
 * classes built the same way. Each field lives in a private string whose setter cuts overlong
 * input to the field's width and either pads shorter input with trailing spaces or trims it,
 * depending on AutoTrimFields. Reading tRecBuffer joins the fields in index order and pads the
 * result up to tFixedRecLen. Writing it moves a one-based cursor through the string and passes
 * each slice to tSetFieldValue. The index lookups for name, width and value must agree with
 * tFieldCount, because both record loops go by index. MSGHazardQueryString ends with a VarPortion
 * field that takes whatever text follows its fixed fields.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
	//***Start MSGGangVehicleQueryString
	[System.Serializable()]
	public class MSGGangVehicleQueryString: System.IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Records that Dispose has run; the private Dispose sets it only on the first call.
		/// </summary>
		private bool _disposed = false;
		/// <summary>
		/// Chooses the rule every field setter applies to values no longer than the field: false
		/// pads them with spaces to full width, true trims white space from both ends.
		/// </summary>
		private bool _autoTrimFields = false;
		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				// After the flag changes, the record is read out and parsed back in, so every
				// stored field passes through its setter again under the new rule. Example:
				// OfficerID holds "AB" plus five spaces. With trimming turned on, the rebuilt
				// record starts with those 7 characters and GetField(7) returns them. Their length
				// is not over 7, so the value is trimmed to "AB".
				_autoTrimFields = value;
				//to refresh full record
				tRecBuffer = tRecBuffer;
			}
		}
		//***Start public properties

		public int tFieldCount
		{
			get
			{
				return _fieldCount;
			}
		}
		/// <summary>
		/// 130 is the sum of the 18 widths in tFieldLength:
		/// 7+25+1+1+2+12+10+1+1+4+4+4+2+3+30+1+1+21.
		/// </summary>
		public short tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			}
		}
		/// <summary>
		/// The getter builds into the instance buffer _recordToBuild and the setter reads through
		/// the instance cursor _recordToSplit and _nextStartField, so the two directions must not
		/// interleave on one instance.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				PrepAddToRecord();
				// Each fixed field is padded here to its width, and AddToRecord gets -1 so it adds
				// no padding of its own. PadRight never shortens, so a field stays at its width
				// only because its setter already cut it to that width.
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					// No field in this class is named VarPortion, so every field takes the padded
					// branch.
					if (tFieldName(i) != "VarPortion")
						AddToRecord(this.tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					else if (tFieldName(i) == "VarPortion")
						AddToRecord(this.tGetFieldValue(i), -1);
				}
				// The padded fields already make up 130 characters, so GetRecord returns the built
				// string as it is.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Resets the read cursor to position 1 of the incoming string; the loop then takes
				// slices in field order, so field i begins where field i-1 ended.
				PrepGetField(value);
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					// A record shorter than 130 leaves later fields empty. For a 40-character
					// record, the first five fields fill positions 1 to 36. PlateNumber then asks
					// for 37 to 48, Substring throws, GetField returns empty, and every later
					// field also gets empty, which the setters then pad or trim.
					if (tFieldName(i) != "VarPortion")
						tSetFieldValue(i, GetField(tFieldLength(i)));
					else if (tFieldName(i) == "VarPortion")
						tSetFieldValue(i, GetField(-1));
				}
			}
		}

		//Fixed Length Record Parameter

		private short _fixedRecordLength = 130;
		/// <summary>
		/// Must equal the number of cases in tFieldName, tFieldLength, tGetFieldValue and
		/// tSetFieldValue. The record loops run indices 0 to tFieldCount-1, and an index with no
		/// case yields an empty name, zero width and no value.
		/// </summary>
		private int _fieldCount = 18;

		/// <summary>
		/// Starts as an empty string rather than padded, so a new object's property reads back
		/// empty, while tRecBuffer still renders it as 7 spaces.
		/// </summary>
		private string _officerID = string.Empty;
		/// <summary>
		/// Officer ID
		/// </summary>
		public string OfficerID
		{
			get
			{
				return _officerID;
			}
			set
			{
				// Setter rule shared by the fixed fields: input longer than the width is cut to
				// its first characters without trimming, even when AutoTrimFields is on. Shorter
				// or equal input goes to GetAutoTrimmedField. A null value throws on value.Length.
				// Example: "ABCDEFGHI" becomes "ABCDEFG"; "AB" becomes "AB" plus five spaces, or
				// stays "AB" when trimming is on.
				if (value.Length > 7)
					_officerID = value.Substring(0, 7);
				else
					_officerID = GetAutoTrimmedField(value, 7);
			}
		}
		private string _vIN = string.Empty;
		/// <summary>
		/// VIN
		/// </summary>
		public string VIN
		{
			get
			{
				return _vIN;
			}
			set
			{
				// 25 matches tFieldLength(1) and the gap between start offsets 7 and 32.
				if (value.Length > 25)
					_vIN = value.Substring(0, 25);
				else
					_vIN = GetAutoTrimmedField(value, 25);
			}
		}
		private string _vINMatchType = string.Empty;
		/// <summary>
		/// VIN Match Type
		/// </summary>
		public string VINMatchType
		{
			get
			{
				return _vINMatchType;
			}
			set
			{
				// Single-character field; with trimming on, a lone space is stored as an empty
				// string, and tRecBuffer writes a space back in its place.
				if (value.Length > 1)
					_vINMatchType = value.Substring(0, 1);
				else
					_vINMatchType = GetAutoTrimmedField(value, 1);
			}
		}
		private string _vINSearchPastMembers = string.Empty;
		/// <summary>
		/// VIN Search Past Members
		/// </summary>
		public string VINSearchPastMembers
		{
			get
			{
				return _vINSearchPastMembers;
			}
			set
			{
				if (value.Length > 1)
					_vINSearchPastMembers = value.Substring(0, 1);
				else
					_vINSearchPastMembers = GetAutoTrimmedField(value, 1);
			}
		}
		private string _plateState = string.Empty;
		/// <summary>
		/// Plate State
		/// </summary>
		public string PlateState
		{
			get
			{
				return _plateState;
			}
			set
			{
				if (value.Length > 2)
					_plateState = value.Substring(0, 2);
				else
					_plateState = GetAutoTrimmedField(value, 2);
			}
		}
		private string _plateNumber = string.Empty;
		/// <summary>
		/// License Plate Number
		/// </summary>
		public string PlateNumber
		{
			get
			{
				return _plateNumber;
			}
			set
			{
				if (value.Length > 12)
					_plateNumber = value.Substring(0, 12);
				else
					_plateNumber = GetAutoTrimmedField(value, 12);
			}
		}
		private string _plateType = string.Empty;
		/// <summary>
		/// Plate Type
		/// </summary>
		public string PlateType
		{
			get
			{
				return _plateType;
			}
			set
			{
				if (value.Length > 10)
					_plateType = value.Substring(0, 10);
				else
					_plateType = GetAutoTrimmedField(value, 10);
			}
		}
		private string _plateMatchType = string.Empty;
		/// <summary>
		/// Plate Match Type
		/// </summary>
		public string PlateMatchType
		{
			get
			{
				return _plateMatchType;
			}
			set
			{
				if (value.Length > 1)
					_plateMatchType = value.Substring(0, 1);
				else
					_plateMatchType = GetAutoTrimmedField(value, 1);
			}
		}
		private string _plateSearchPastMembers = string.Empty;
		/// <summary>
		/// Plate Search Past Members
		/// </summary>
		public string PlateSearchPastMembers
		{
			get
			{
				return _plateSearchPastMembers;
			}
			set
			{
				if (value.Length > 1)
					_plateSearchPastMembers = value.Substring(0, 1);
				else
					_plateSearchPastMembers = GetAutoTrimmedField(value, 1);
			}
		}
		private string _vehYearFrom = string.Empty;
		/// <summary>
		/// Vehicle Year From
		/// </summary>
		public string VehYearFrom
		{
			get
			{
				return _vehYearFrom;
			}
			set
			{
				// Kept as text; nothing checks that the four characters are digits or that
				// VehYearFrom is not after VehYearTo.
				if (value.Length > 4)
					_vehYearFrom = value.Substring(0, 4);
				else
					_vehYearFrom = GetAutoTrimmedField(value, 4);
			}
		}
		private string _vehYearTo = string.Empty;
		/// <summary>
		/// Vehicle Year To
		/// </summary>
		public string VehYearTo
		{
			get
			{
				return _vehYearTo;
			}
			set
			{
				if (value.Length > 4)
					_vehYearTo = value.Substring(0, 4);
				else
					_vehYearTo = GetAutoTrimmedField(value, 4);
			}
		}
		private string _vehMake = string.Empty;
		/// <summary>
		/// Vehicle Make
		/// </summary>
		public string VehMake
		{
			get
			{
				return _vehMake;
			}
			set
			{
				if (value.Length > 4)
					_vehMake = value.Substring(0, 4);
				else
					_vehMake = GetAutoTrimmedField(value, 4);
			}
		}
		private string _vehStyle = string.Empty;
		/// <summary>
		/// Vehicle Style
		/// </summary>
		public string VehStyle
		{
			get
			{
				return _vehStyle;
			}
			set
			{
				if (value.Length > 2)
					_vehStyle = value.Substring(0, 2);
				else
					_vehStyle = GetAutoTrimmedField(value, 2);
			}
		}
		private string _vehColor = string.Empty;
		/// <summary>
		/// Vehicle Color
		/// </summary>
		public string VehColor
		{
			get
			{
				return _vehColor;
			}
			set
			{
				if (value.Length > 3)
					_vehColor = value.Substring(0, 3);
				else
					_vehColor = GetAutoTrimmedField(value, 3);
			}
		}
		private string _vehModel = string.Empty;
		/// <summary>
		/// Vehicle Model
		/// </summary>
		public string VehModel
		{
			get
			{
				return _vehModel;
			}
			set
			{
				// The widest field of this record, covering offsets 77 to 106.
				if (value.Length > 30)
					_vehModel = value.Substring(0, 30);
				else
					_vehModel = GetAutoTrimmedField(value, 30);
			}
		}
		private string _vehMatchType = string.Empty;
		/// <summary>
		/// Vehicle Match Type
		/// </summary>
		public string VehMatchType
		{
			get
			{
				return _vehMatchType;
			}
			set
			{
				if (value.Length > 1)
					_vehMatchType = value.Substring(0, 1);
				else
					_vehMatchType = GetAutoTrimmedField(value, 1);
			}
		}
		private string _vehSearchPastMembers = string.Empty;
		/// <summary>
		/// Vehicle Search Past Members
		/// </summary>
		public string VehSearchPastMembers
		{
			get
			{
				return _vehSearchPastMembers;
			}
			set
			{
				if (value.Length > 1)
					_vehSearchPastMembers = value.Substring(0, 1);
				else
					_vehSearchPastMembers = GetAutoTrimmedField(value, 1);
			}
		}
		private string _filler = string.Empty;
		/// <summary>
		/// Filler
		/// </summary>
		public string Filler
		{
			get
			{
				return _filler;
			}
			set
			{
				// The last 21 characters, offsets 109 to 129, close the 130-character record.
				if (value.Length > 21)
					_filler = value.Substring(0, 21);
				else
					_filler = GetAutoTrimmedField(value, 21);
			}
		}
		//*** End Field Properties

		public MSGGangVehicleQueryString()
		{
		}

		//***Start Functions

		//***Start Dispose
		/// <summary>
		/// IDisposable interface.
		/// </summary>
		public void Dispose()
		{
			// Runs the private Dispose and then tells the garbage collector not to call a
			// finalizer for this object.
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// Only the first call changes state; later calls find the flag set and do nothing.
			if (!this._disposed)
			{
				this._disposed = true;
			}
		}
		//***End Dispose

		//***Start tFieldName
		/*
    '   tFieldName
    '
    '   returns the field name.
    '
    '   argument:
    '           (fieldNumber short) the field number
    '
    '   returns:
    '           field name
    */
		public string tFieldName(short fieldNumber)
		{
			// Indices 0 to 17 return the property names, which tFieldByName maps back. Negative
			// indices and indices of 18 or more fall to default and return an empty string.
			string result = System.String.Empty;

			switch (fieldNumber)
			{
				case 0:
					result = "OfficerID";
					break;
				case 1:
					result = "VIN";
					break;
				case 2:
					result = "VINMatchType";
					break;
				case 3:
					result = "VINSearchPastMembers";
					break;
				case 4:
					result = "PlateState";
					break;
				case 5:
					result = "PlateNumber";
					break;
				case 6:
					result = "PlateType";
					break;
				case 7:
					result = "PlateMatchType";
					break;
				case 8:
					result = "PlateSearchPastMembers";
					break;
				case 9:
					result = "VehYearFrom";
					break;
				case 10:
					result = "VehYearTo";
					break;
				case 11:
					result = "VehMake";
					break;
				case 12:
					result = "VehStyle";
					break;
				case 13:
					result = "VehColor";
					break;
				case 14:
					result = "VehModel";
					break;
				case 15:
					result = "VehMatchType";
					break;
				case 16:
					result = "VehSearchPastMembers";
					break;
				case 17:
					result = "Filler";
					break;
				default:
					break;
			}
			return result;
		}

		//***End tFieldName

		//***Start tFieldByName
		/*
    '   tFiedlByName
    '
    '   returns the field index.
    '
    '   argument:
    '           (fieldName string) the field name
    '
    '
    '   returns:
    '           field index (-1 if bad name)
    */
		public short tFieldByName(string fieldName)
		{
			// Starts at -1, so any name not listed returns -1. That includes a name in a different
			// letter case, because the string switch compares exactly, and it includes null.
			short result = -1;
			switch (fieldName)
			{
				case "OfficerID":
					result = 0;
					break;
				case "VIN":
					result = 1;
					break;
				case "VINMatchType":
					result = 2;
					break;
				case "VINSearchPastMembers":
					result = 3;
					break;
				case "PlateState":
					result = 4;
					break;
				case "PlateNumber":
					result = 5;
					break;
				case "PlateType":
					result = 6;
					break;
				case "PlateMatchType":
					result = 7;
					break;
				case "PlateSearchPastMembers":
					result = 8;
					break;
				case "VehYearFrom":
					result = 9;
					break;
				case "VehYearTo":
					result = 10;
					break;
				case "VehMake":
					result = 11;
					break;
				case "VehStyle":
					result = 12;
					break;
				case "VehColor":
					result = 13;
					break;
				case "VehModel":
					result = 14;
					break;
				case "VehMatchType":
					result = 15;
					break;
				case "VehSearchPastMembers":
					result = 16;
					break;
				case "Filler":
					result = 17;
					break;
			}
			return result;
		}

		//***End tFieldByName

		//***Start tFieldStartPosition
		/*
    '   tFiedlStartPosition
    '
    '   returns the field start position.
    '
    '   argument:
    '           (fieldNumber short) the field number
    '
    '   returns:
    '           field start position
    */
		public short tFieldStartPosition(short fieldNumber)
		{
			// Offsets are zero-based, and each is the previous offset plus the previous width, for
			// example VIN at 7 = 0+7 and VINMatchType at 32 = 7+25. tRecBuffer does not use them;
			// it walks the widths with a cursor. An unknown index also returns 0, the same as
			// field 0.
			short result = 0;

			switch (fieldNumber)
			{
				case 0:
					result = 0;
					break;
				case 1:
					result = 7;
					break;
				case 2:
					result = 32;
					break;
				case 3:
					result = 33;
					break;
				case 4:
					result = 34;
					break;
				case 5:
					result = 36;
					break;
				case 6:
					result = 48;
					break;
				case 7:
					result = 58;
					break;
				case 8:
					result = 59;
					break;
				case 9:
					result = 60;
					break;
				case 10:
					result = 64;
					break;
				case 11:
					result = 68;
					break;
				case 12:
					result = 72;
					break;
				case 13:
					result = 74;
					break;
				case 14:
					result = 77;
					break;
				case 15:
					result = 107;
					break;
				case 16:
					result = 108;
					break;
				case 17:
					result = 109;
					break;
				default:
					break;
			}
			return result;
		}

		//***End tFieldStartPosition

		//***Start tFieldLength
		/*
    '   tFieldLength
    '
    '   returns the field length.
    '
    '   argument:
    '           (fieldNumber short) the field number
    '
    '   returns:
    '
    '           field length
    */
		public short tFieldLength(short fieldNumber)
		{
			// Both directions of tRecBuffer slice by these widths. Changing one without the
			// matching setter limit, start offsets and _fixedRecordLength shifts every later
			// field. An unknown index returns 0.
			short result = 0;
			switch (fieldNumber)
			{
				case 0:
					result = 7;
					break;
				case 1:
					result = 25;
					break;
				case 2:
					result = 1;
					break;
				case 3:
					result = 1;
					break;
				case 4:
					result = 2;
					break;
				case 5:
					result = 12;
					break;
				case 6:
					result = 10;
					break;
				case 7:
					result = 1;
					break;
				case 8:
					result = 1;
					break;
				case 9:
					result = 4;
					break;
				case 10:
					result = 4;
					break;
				case 11:
					result = 4;
					break;
				case 12:
					result = 2;
					break;
				case 13:
					result = 3;
					break;
				case 14:
					result = 30;
					break;
				case 15:
					result = 1;
					break;
				case 16:
					result = 1;
					break;
				case 17:
					result = 21;
					break;
				default:
					break;
			}
			return result;
		}
		//***End tFieldLength

		//***Start tGetFieldValue
		/*
    '   tGetFieldValue
    '
    '   returns the field value.
    '
    '   argument:
    '           (fieldNumber short) the field number
    '
    '   returns:
    '           field value
    */
		public string tGetFieldValue(short fieldNumber)
		{
			// Returns the value as its setter stored it, already cut, padded or trimmed; an
			// unknown index returns an empty string.
			string fieldValue = System.String.Empty;

			switch (fieldNumber)
			{
				case 0:
					fieldValue = this.OfficerID;
					break;
				case 1:
					fieldValue = this.VIN;
					break;
				case 2:
					fieldValue = this.VINMatchType;
					break;
				case 3:
					fieldValue = this.VINSearchPastMembers;
					break;
				case 4:
					fieldValue = this.PlateState;
					break;
				case 5:
					fieldValue = this.PlateNumber;
					break;
				case 6:
					fieldValue = this.PlateType;
					break;
				case 7:
					fieldValue = this.PlateMatchType;
					break;
				case 8:
					fieldValue = this.PlateSearchPastMembers;
					break;
				case 9:
					fieldValue = this.VehYearFrom;
					break;
				case 10:
					fieldValue = this.VehYearTo;
					break;
				case 11:
					fieldValue = this.VehMake;
					break;
				case 12:
					fieldValue = this.VehStyle;
					break;
				case 13:
					fieldValue = this.VehColor;
					break;
				case 14:
					fieldValue = this.VehModel;
					break;
				case 15:
					fieldValue = this.VehMatchType;
					break;
				case 16:
					fieldValue = this.VehSearchPastMembers;
					break;
				case 17:
					fieldValue = this.Filler;
					break;
				default:
					break;
			}
			return fieldValue;
		}

		//***End tGetFieldValue

		//***Start tSetFieldValue
		/*
    '   tSetFieldValue
    '
    '   set the field value.
    '
    '   arguments:
    '           (fieldNumber short) the field number
    '           (fieldValue string) the field value
    '
    */
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Assigns through the properties so the width limit and trim rule apply; an unknown
			// index matches no case and changes nothing.
			switch (fieldNumber)
			{
				case 0:
					OfficerID = fieldValue;
					break;
				case 1:
					VIN = fieldValue;
					break;
				case 2:
					VINMatchType = fieldValue;
					break;
				case 3:
					VINSearchPastMembers = fieldValue;
					break;
				case 4:
					PlateState = fieldValue;
					break;
				case 5:
					PlateNumber = fieldValue;
					break;
				case 6:
					PlateType = fieldValue;
					break;
				case 7:
					PlateMatchType = fieldValue;
					break;
				case 8:
					PlateSearchPastMembers = fieldValue;
					break;
				case 9:
					VehYearFrom = fieldValue;
					break;
				case 10:
					VehYearTo = fieldValue;
					break;
				case 11:
					VehMake = fieldValue;
					break;
				case 12:
					VehStyle = fieldValue;
					break;
				case 13:
					VehColor = fieldValue;
					break;
				case 14:
					VehModel = fieldValue;
					break;
				case 15:
					VehMatchType = fieldValue;
					break;
				case 16:
					VehSearchPastMembers = fieldValue;
					break;
				case 17:
					Filler = fieldValue;
					break;
				default:
					break;
			}
		}

		//***End tSetFieldValue

		//***Start tClearRec
		/*
    '   tClearRec
    '
    '   clears the record, set empty values.
    '
    '   arguments:
    '			none
    '
    '
    '   returns:
    '			none
    */
		public void tClearRec()
		{
			// Passes an empty string to each setter, which stores it as full-width spaces or, with
			// trimming on, as an empty string.
			for (short index = 0; index <= tFieldCount - 1; index++)
				this.tSetFieldValue(index, string.Empty);
		}

		//***End tClearRec

		//***Start tClone
		/// <summary>
		/// Copies the record of another object of the same type.
		/// </summary>
		/// <param name="sourceRecObj">the object to copy from</param>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Compares only the simple type name, not the namespace. It then reads the
					// source's tRecBuffer by reflection and parses it into this object. The fields
					// are re-parsed under this object's AutoTrimFields, not the source's.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
						tRecBuffer =
							(string)
								(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj,
									null));
					else
						tRecBuffer = string.Empty;
				}
				else
					tRecBuffer = string.Empty;
			}
			catch
			{
				// Any exception, such as reflection failing on a different type that shares the
				// simple name, ends here. An empty record parses to empty fields, so a null,
				// mismatched or failing source clears this object instead of leaving it as it was.
				tRecBuffer = string.Empty;
			}
		}
		//***End tClone

		//code added for Auto trim fields
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// Reached only for values no longer than fieldLength. Trim also strips leading white
			// space, so " X" in a 2-wide field is stored as "X", and tRecBuffer pads it back to "X
			// " when the record is built.
			if (_autoTrimFields)
				return fieldValue.Trim();
			return fieldValue.PadRight(fieldLength);
		}
		//end of AutoTrimFields additions

		#region BuildFields

		private string _recordToBuild = string.Empty;

		private void PrepAddToRecord()
		{
			// Must run before the AddToRecord calls of one build; the buffer is an instance field
			// and would otherwise still hold the previous record.
			_recordToBuild = string.Empty;
		}

		private void AddToRecord(string field, short fieldLength)
		{
			// A positive fieldLength pads the piece to that width; the tRecBuffer getter passes -1
			// because it pads each piece itself.
			if (fieldLength > 0)
			{
				_recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild += field;
			}
		}

		#endregion
		#region SplitFields

		/// <summary>
		/// Holds the string being parsed between successive GetField calls.
		/// </summary>
		private string _recordToSplit = string.Empty;
		/// <summary>
		/// One-based position of the next character to read. -1 marks the record as used up, after
		/// which GetField returns empty on every call until PrepGetField resets it.
		/// </summary>
		private short _nextStartField = 1;

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		private string GetField(short fieldLength)
		{
			string result = string.Empty;
			try
			{
				// Once the cursor is -1, every remaining field reads as empty without touching the
				// string.
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Substring takes a zero-based index, hence the -1 on the one-based
						// cursor. Example: OfficerID reads Substring(0, 7) and moves the cursor to
						// 8, and VIN then reads Substring(7, 25).
						result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// Moving past the end marks the record as fully read. For a 130-character
						// record the cursor goes from 110 to 131 after Filler and becomes -1.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// A length of zero or less takes everything from the cursor to the end,
						// which is how a VarPortion field is read, and closes the record.
						result = _recordToSplit.Substring((_nextStartField - 1));
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// Covers a slice that runs past the end, or a null record. The field that crosses
				// the end is dropped whole rather than partly filled, and the cursor is closed.
				_nextStartField = -1;
				return string.Empty;
			}
			return result;
		}
		#endregion
		#region FinalizeBuilding
		private string GetRecord(short smallestLength)
		{
			string result = string.Empty;
			// A shorter build is padded with spaces to exactly smallestLength. A build at or above
			// that length is returned without being cut.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					result = _recordToBuild;
				}
			}
			else
			{
				result = _recordToBuild;
			}
			return result;
		}
		#endregion
	}
	//***End MSGGangVehicleQueryString

	//***Start MsgGrpC
	[System.Serializable()]
    public class MsgGrpC : System.IDisposable, IZalveroCommonObject
	{
		private bool _disposed = false;
		/// <summary>
		/// The same short-value switch as the other record classes: false pads to width, true
		/// trims.
		/// </summary>
		private bool _autoTrimFields = false;
		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				// Re-parsing the current record applies the new rule to values already stored,
				// including the 512-character Filler.
				_autoTrimFields = value;
				//to refresh full record
				tRecBuffer = tRecBuffer;
			}
		}
		//***Start public properties

		public int tFieldCount
		{
			get
			{
				return _fieldCount;
			}
		}
		/// <summary>
		/// 577 = 10+10+1+10+8+4+10+8+4+512, the widths in tFieldLength.
		/// </summary>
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
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					// All ten fields have a fixed width, so the record is their padded values
					// joined in index order.
					if (tFieldName(i) != "VarPortion")
						AddToRecord(this.tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					else if (tFieldName(i) == "VarPortion")
						AddToRecord(this.tGetFieldValue(i), -1);
				}
				return GetRecord(tFixedRecLen);
			}
			set
			{
				PrepGetField(value);
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					// A 65-character record fills fields 0 to 8 exactly. The cursor then reaches
					// 66, is set to -1, and Filler becomes empty.
					if (tFieldName(i) != "VarPortion")
						tSetFieldValue(i, GetField(tFieldLength(i)));
					else if (tFieldName(i) == "VarPortion")
						tSetFieldValue(i, GetField(-1));
				}
			}
		}

		//Fixed Length Record Parameter

		private short _fixedRecordLength = 577;
		/// <summary>
		/// Ten fields, indices 0 to 9; tRecBuffer and tClearRec stop at 9.
		/// </summary>
		private int _fieldCount = 10;

		private string _groupID = string.Empty;
		/// <summary>
		/// Group ID
		/// </summary>
		public string GroupID
		{
			get
			{
				return _groupID;
			}
			set
			{
				// Cut or padded to 10 characters, the same width as ContactID, CreatedID and
				// ModifiedID.
				if (value.Length > 10)
					_groupID = value.Substring(0, 10);
				else
					_groupID = GetAutoTrimmedField(value, 10);
			}
		}
		private string _contactID = string.Empty;
		/// <summary>
		/// Contact ID
		/// </summary>
		public string ContactID
		{
			get
			{
				return _contactID;
			}
			set
			{
				if (value.Length > 10)
					_contactID = value.Substring(0, 10);
				else
					_contactID = GetAutoTrimmedField(value, 10);
			}
		}
		private string _activeYN = string.Empty;
		/// <summary>
		/// Active Y/N
		/// </summary>
		public string ActiveYN
		{
			get
			{
				return _activeYN;
			}
			set
			{
				// Cut to one character; nothing here checks that it is Y or N.
				if (value.Length > 1)
					_activeYN = value.Substring(0, 1);
				else
					_activeYN = GetAutoTrimmedField(value, 1);
			}
		}
		private string _createdID = string.Empty;
		/// <summary>
		/// Created ID
		/// </summary>
		public string CreatedID
		{
			get
			{
				return _createdID;
			}
			set
			{
				if (value.Length > 10)
					_createdID = value.Substring(0, 10);
				else
					_createdID = GetAutoTrimmedField(value, 10);
			}
		}
		private string _createdDate = string.Empty;
		/// <summary>
		/// Created Date
		/// </summary>
		public string CreatedDate
		{
			get
			{
				return _createdDate;
			}
			set
			{
				// At most 8 characters of text; no date format is checked, and the same holds for
				// ModifiedDate.
				if (value.Length > 8)
					_createdDate = value.Substring(0, 8);
				else
					_createdDate = GetAutoTrimmedField(value, 8);
			}
		}
		private string _createdTime = string.Empty;
		/// <summary>
		/// Created Time
		/// </summary>
		public string CreatedTime
		{
			get
			{
				return _createdTime;
			}
			set
			{
				// Four characters, matching tFieldLength(5) and the gap between offsets 39 and 43.
				if (value.Length > 4)
					_createdTime = value.Substring(0, 4);
				else
					_createdTime = GetAutoTrimmedField(value, 4);
			}
		}
		private string _modifiedID = string.Empty;
		/// <summary>
		/// Modified ID
		/// </summary>
		public string ModifiedID
		{
			get
			{
				return _modifiedID;
			}
			set
			{
				if (value.Length > 10)
					_modifiedID = value.Substring(0, 10);
				else
					_modifiedID = GetAutoTrimmedField(value, 10);
			}
		}
		private string _modifiedDate = string.Empty;
		/// <summary>
		/// Modified Date
		/// </summary>
		public string ModifiedDate
		{
			get
			{
				return _modifiedDate;
			}
			set
			{
				if (value.Length > 8)
					_modifiedDate = value.Substring(0, 8);
				else
					_modifiedDate = GetAutoTrimmedField(value, 8);
			}
		}
		private string _modifiedTime = string.Empty;
		/// <summary>
		/// Modified Time
		/// </summary>
		public string ModifiedTime
		{
			get
			{
				return _modifiedTime;
			}
			set
			{
				if (value.Length > 4)
					_modifiedTime = value.Substring(0, 4);
				else
					_modifiedTime = GetAutoTrimmedField(value, 4);
			}
		}
		private string _filler = string.Empty;
		/// <summary>
		/// Filler
		/// </summary>
		public string Filler
		{
			get
			{
				return _filler;
			}
			set
			{
				// Always fills offsets 65 to 576 of the record, because tRecBuffer pads it to 512
				// even when it is empty.
				if (value.Length > 512)
					_filler = value.Substring(0, 512);
				else
					_filler = GetAutoTrimmedField(value, 512);
			}
		}
		//*** End Field Properties

		public MsgGrpC()
		{
		}

		//***Start Functions

		//***Start Dispose
		/// <summary>
		/// IDisposable interface.
		/// </summary>
		public void Dispose()
		{
			// Calls the private Dispose and then suppresses finalization for this object.
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// Repeated calls leave the object as the first call left it.
			if (!this._disposed)
			{
				this._disposed = true;
			}
		}
		//***End Dispose

		//***Start tFieldName
		/*
    '   tFieldName
    '
    '   returns the field name.
    '
    '   argument:
    '           (fieldNumber short) the field number
    '
    '   returns:
    '           field name
    */
		public string tFieldName(short fieldNumber)
		{
			// Indices 0 to 9 give the ten property names; any other index returns an empty string.
			string result = System.String.Empty;

			switch (fieldNumber)
			{
				case 0:
					result = "GroupID";
					break;
				case 1:
					result = "ContactID";
					break;
				case 2:
					result = "ActiveYN";
					break;
				case 3:
					result = "CreatedID";
					break;
				case 4:
					result = "CreatedDate";
					break;
				case 5:
					result = "CreatedTime";
					break;
				case 6:
					result = "ModifiedID";
					break;
				case 7:
					result = "ModifiedDate";
					break;
				case 8:
					result = "ModifiedTime";
					break;
				case 9:
					result = "Filler";
					break;
				default:
					break;
			}
			return result;
		}

		//***End tFieldName

		//***Start tFieldByName
		/*
    '   tFiedlByName
    '
    '   returns the field index.
    '
    '   argument:
    '           (fieldName string) the field name
    '
    '
    '   returns:
    '           field index (-1 if bad name)
    */
		public short tFieldByName(string fieldName)
		{
			// Unknown or differently cased names give -1; passed on to the index methods, -1
			// returns empty values and sets nothing.
			short result = -1;
			switch (fieldName)
			{
				case "GroupID":
					result = 0;
					break;
				case "ContactID":
					result = 1;
					break;
				case "ActiveYN":
					result = 2;
					break;
				case "CreatedID":
					result = 3;
					break;
				case "CreatedDate":
					result = 4;
					break;
				case "CreatedTime":
					result = 5;
					break;
				case "ModifiedID":
					result = 6;
					break;
				case "ModifiedDate":
					result = 7;
					break;
				case "ModifiedTime":
					result = 8;
					break;
				case "Filler":
					result = 9;
					break;
			}
			return result;
		}

		//***End tFieldByName

		//***Start tFieldStartPosition
		/*
    '   tFiedlStartPosition
    '
    '   returns the field start position.
    '
    '   argument:
    '           (fieldNumber short) the field number
    '
    '   returns:
    '           field start position
    */
		public short tFieldStartPosition(short fieldNumber)
		{
			// Zero-based offsets: GroupID 0, ContactID 10, ActiveYN 20, CreatedID 21, and so on to
			// Filler at 65, each being the prior offset plus the prior width.
			short result = 0;

			switch (fieldNumber)
			{
				case 0:
					result = 0;
					break;
				case 1:
					result = 10;
					break;
				case 2:
					result = 20;
					break;
				case 3:
					result = 21;
					break;
				case 4:
					result = 31;
					break;
				case 5:
					result = 39;
					break;
				case 6:
					result = 43;
					break;
				case 7:
					result = 53;
					break;
				case 8:
					result = 61;
					break;
				case 9:
					result = 65;
					break;
				default:
					break;
			}
			return result;
		}

		//***End tFieldStartPosition

		//***Start tFieldLength
		/*
    '   tFieldLength
    '
    '   returns the field length.
    '
    '   argument:
    '           (fieldNumber short) the field number
    '
    '   returns:
    '
    '           field length
    */
		public short tFieldLength(short fieldNumber)
		{
			// The same numbers serve as the setters' cut limits and as the slice widths in
			// tRecBuffer.
			short result = 0;
			switch (fieldNumber)
			{
				case 0:
					result = 10;
					break;
				case 1:
					result = 10;
					break;
				case 2:
					result = 1;
					break;
				case 3:
					result = 10;
					break;
				case 4:
					result = 8;
					break;
				case 5:
					result = 4;
					break;
				case 6:
					result = 10;
					break;
				case 7:
					result = 8;
					break;
				case 8:
					result = 4;
					break;
				case 9:
					result = 512;
					break;
				default:
					break;
			}
			return result;
		}
		//***End tFieldLength

		//***Start tGetFieldValue
		/*
    '   tGetFieldValue
    '
    '   returns the field value.
    '
    '   argument:
    '           (fieldNumber short) the field number
    '
    '   returns:
    '           field value
    */
		public string tGetFieldValue(short fieldNumber)
		{
			// Returns what the matching setter stored; an index outside 0 to 9 returns an empty
			// string.
			string fieldValue = System.String.Empty;

			switch (fieldNumber)
			{
				case 0:
					fieldValue = this.GroupID;
					break;
				case 1:
					fieldValue = this.ContactID;
					break;
				case 2:
					fieldValue = this.ActiveYN;
					break;
				case 3:
					fieldValue = this.CreatedID;
					break;
				case 4:
					fieldValue = this.CreatedDate;
					break;
				case 5:
					fieldValue = this.CreatedTime;
					break;
				case 6:
					fieldValue = this.ModifiedID;
					break;
				case 7:
					fieldValue = this.ModifiedDate;
					break;
				case 8:
					fieldValue = this.ModifiedTime;
					break;
				case 9:
					fieldValue = this.Filler;
					break;
				default:
					break;
			}
			return fieldValue;
		}

		//***End tGetFieldValue

		//***Start tSetFieldValue
		/*
    '   tSetFieldValue
    '
    '   set the field value.
    '
    '   arguments:
    '           (fieldNumber short) the field number
    '           (fieldValue string) the field value
    '
    */
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Routes each value through its property so the width rules apply; an index outside 0
			// to 9 is ignored.
			switch (fieldNumber)
			{
				case 0:
					GroupID = fieldValue;
					break;
				case 1:
					ContactID = fieldValue;
					break;
				case 2:
					ActiveYN = fieldValue;
					break;
				case 3:
					CreatedID = fieldValue;
					break;
				case 4:
					CreatedDate = fieldValue;
					break;
				case 5:
					CreatedTime = fieldValue;
					break;
				case 6:
					ModifiedID = fieldValue;
					break;
				case 7:
					ModifiedDate = fieldValue;
					break;
				case 8:
					ModifiedTime = fieldValue;
					break;
				case 9:
					Filler = fieldValue;
					break;
				default:
					break;
			}
		}

		//***End tSetFieldValue

		//***Start tClearRec
		/*
    '   tClearRec
    '
    '   clears the record, set empty values.
    '
    '   arguments:
    '			none
    '
    '
    '   returns:
    '			none
    */
		public void tClearRec()
		{
			// Empties all ten fields through their setters, so with trimming off the record still
			// renders as 577 spaces.
			for (short index = 0; index <= tFieldCount - 1; index++)
				this.tSetFieldValue(index, string.Empty);
		}

		//***End tClearRec

		//***Start tClone
		/// <summary>
		/// Copies the record of another object of the same type.
		/// </summary>
		/// <param name="sourceRecObj">the object to copy from</param>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Matches on the simple type name only; the source's record is parsed under
					// this object's trim setting.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
						tRecBuffer =
							(string)
								(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj,
									null));
					else
						tRecBuffer = string.Empty;
				}
				else
					tRecBuffer = string.Empty;
			}
			catch
			{
				// A failed copy also clears every field instead of keeping the old values.
				tRecBuffer = string.Empty;
			}
		}
		//***End tClone

		//code added for Auto trim fields
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// Reached only for input no longer than fieldLength, since longer input is cut in the
			// property setter first.
			if (_autoTrimFields)
				return fieldValue.Trim();
			return fieldValue.PadRight(fieldLength);
		}
		//end of AutoTrimFields additions

		#region BuildFields

		private string _recordToBuild = string.Empty;

		private void PrepAddToRecord()
		{
			// Clears the shared build buffer so one build does not carry over into the next.
			_recordToBuild = string.Empty;
		}

		private void AddToRecord(string field, short fieldLength)
		{
			// The tRecBuffer getter passes -1, so this method only appends and never pads.
			if (fieldLength > 0)
			{
				_recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild += field;
			}
		}

		#endregion
		#region SplitFields

		/// <summary>
		/// The string being sliced by GetField during one tRecBuffer assignment.
		/// </summary>
		private string _recordToSplit = string.Empty;
		/// <summary>
		/// One-based read position, or -1 once the record is used up.
		/// </summary>
		private short _nextStartField = 1;

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		private string GetField(short fieldLength)
		{
			string result = string.Empty;
			try
			{
				// A closed cursor gives an empty string for every remaining field.
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// The one-based cursor is shifted to Substring's zero-based index; for
						// example ContactID reads Substring(10, 10) with the cursor at 11.
						result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// At 577 characters, the cursor moves from 66 to 578 after Filler and is
						// closed.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// Takes the rest of the string when a zero or negative length is passed,
						// then closes the cursor.
						result = _recordToSplit.Substring((_nextStartField - 1));
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// A slice crossing the end of the string, or a null string, yields empty and stops
				// all later reads.
				_nextStartField = -1;
				return string.Empty;
			}
			return result;
		}
		#endregion
		#region FinalizeBuilding
		private string GetRecord(short smallestLength)
		{
			string result = string.Empty;
			// Pads a short build to 577 with spaces; equal or longer builds pass through
			// unchanged.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					result = _recordToBuild;
				}
			}
			else
			{
				result = _recordToBuild;
			}
			return result;
		}
		#endregion
	}
	//***End MsgGrpC

	//***Start MSGHazardQueryString
	[System.Serializable()]
	public class MSGHazardQueryString: System.IDisposable, IZalveroCommonObject
	{
		private bool _disposed = false;
		private bool _autoTrimFields = false;
		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				// Re-parsing also passes VarPortion back through its setter, which neither trims
				// nor pads it, so only the four fixed fields change form.
				_autoTrimFields = value;
				//to refresh full record
				tRecBuffer = tRecBuffer;
			}
		}
		//***Start public properties

		public int tFieldCount
		{
			get
			{
				return _fieldCount;
			}
		}
		/// <summary>
		/// 38 covers only the fixed part, 3+25+4+6; VarPortion follows it, so a built record is at
		/// least 38 characters and may be longer.
		/// </summary>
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
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					// Here field 4 is named VarPortion and is appended as stored, without padding,
					// after the four padded fixed fields.
					if (tFieldName(i) != "VarPortion")
						AddToRecord(this.tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					else if (tFieldName(i) == "VarPortion")
						AddToRecord(this.tGetFieldValue(i), -1);
				}
				// The fixed part already fills 38, so nothing is padded; a non-empty VarPortion
				// makes the result longer, and it is kept whole.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				PrepGetField(value);
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					// VarPortion is read with GetField(-1), taking the rest of the string. A
					// 50-character record gives hqJur 1-3, hqStreetName 4-28, hqStreetSuf 29-32,
					// hqStreetNum 33-38, and VarPortion the last 12 characters. A 38-character
					// record closes the cursor after hqStreetNum, so VarPortion becomes empty.
					if (tFieldName(i) != "VarPortion")
						tSetFieldValue(i, GetField(tFieldLength(i)));
					else if (tFieldName(i) == "VarPortion")
						tSetFieldValue(i, GetField(-1));
				}
			}
		}

		//Fixed Length Record Parameter

		private short _fixedRecordLength = 38;
		/// <summary>
		/// Five fields, the last of them variable in length.
		/// </summary>
		private int _fieldCount = 5;

		private string _hqJur = string.Empty;
		/// <summary>
		/// Jurisdiction
		/// </summary>
		public string hqJur
		{
			get
			{
				return _hqJur;
			}
			set
			{
				// Three characters, the first slice of the record.
				if (value.Length > 3)
					_hqJur = value.Substring(0, 3);
				else
					_hqJur = GetAutoTrimmedField(value, 3);
			}
		}
		private string _hqStreetName = string.Empty;
		/// <summary>
		/// Street Name
		/// </summary>
		public string hqStreetName
		{
			get
			{
				return _hqStreetName;
			}
			set
			{
				if (value.Length > 25)
					_hqStreetName = value.Substring(0, 25);
				else
					_hqStreetName = GetAutoTrimmedField(value, 25);
			}
		}
		private string _hqStreetSuf = string.Empty;
		/// <summary>
		/// Street Suffix
		/// </summary>
		public string hqStreetSuf
		{
			get
			{
				return _hqStreetSuf;
			}
			set
			{
				if (value.Length > 4)
					_hqStreetSuf = value.Substring(0, 4);
				else
					_hqStreetSuf = GetAutoTrimmedField(value, 4);
			}
		}
		private string _hqStreetNum = string.Empty;
		/// <summary>
		/// Street Number
		/// </summary>
		public string hqStreetNum
		{
			get
			{
				return _hqStreetNum;
			}
			set
			{
				if (value.Length > 6)
					_hqStreetNum = value.Substring(0, 6);
				else
					_hqStreetNum = GetAutoTrimmedField(value, 6);
			}
		}
		private string _varPortion = string.Empty;
		/// <summary>
		/// VarPortion
		/// </summary>
		public string VarPortion
		{
			get
			{
				return _varPortion;
			}
			set
			{
				// Stored exactly as given, with no width limit and no trim or pad rule; this is
				// the only setter here that does not read value.Length.
				_varPortion = value;
			}
		}
		//*** End Field Properties

		public MSGHazardQueryString()
		{
		}

		//***Start Functions

		//***Start Dispose
		/// <summary>
		/// IDisposable interface.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				this._disposed = true;
			}
		}
		//***End Dispose

		//***Start tFieldName
		/*
    '   tFieldName
    '
    '   returns the field name.
    '
    '   argument:
    '           (fieldNumber short) the field number
    '
    '   returns:
    '           field name
    */
		public string tFieldName(short fieldNumber)
		{
			string result = System.String.Empty;

			switch (fieldNumber)
			{
				case 0:
					result = "hqJur";
					break;
				case 1:
					result = "hqStreetName";
					break;
				case 2:
					result = "hqStreetSuf";
					break;
				case 3:
					result = "hqStreetNum";
					break;
				case 4:
					// This is the name tRecBuffer tests to switch to unpadded writing and
					// read-to-end parsing.
					result = "VarPortion";
					break;
				default:
					break;
			}
			return result;
		}

		//***End tFieldName

		//***Start tFieldByName
		/*
    '   tFiedlByName
    '
    '   returns the field index.
    '
    '   argument:
    '           (fieldName string) the field name
    '
    '
    '   returns:
    '           field index (-1 if bad name)
    */
		public short tFieldByName(string fieldName)
		{
			// Exact, case-sensitive match; "varportion" in lower case, for example, gives -1.
			short result = -1;
			switch (fieldName)
			{
				case "hqJur":
					result = 0;
					break;
				case "hqStreetName":
					result = 1;
					break;
				case "hqStreetSuf":
					result = 2;
					break;
				case "hqStreetNum":
					result = 3;
					break;
				case "VarPortion":
					result = 4;
					break;
			}
			return result;
		}

		//***End tFieldByName

		//***Start tFieldStartPosition
		/*
    '   tFiedlStartPosition
    '
    '   returns the field start position.
    '
    '   argument:
    '           (fieldNumber short) the field number
    '
    '   returns:
    '           field start position
    */
		public short tFieldStartPosition(short fieldNumber)
		{
			short result = 0;

			switch (fieldNumber)
			{
				case 0:
					result = 0;
					break;
				case 1:
					result = 3;
					break;
				case 2:
					result = 28;
					break;
				case 3:
					result = 32;
					break;
				case 4:
					// VarPortion starts at offset 38, right after the six characters of
					// hqStreetNum at 32.
					result = 38;
					break;
				default:
					break;
			}
			return result;
		}

		//***End tFieldStartPosition

		//***Start tFieldLength
		/*
    '   tFieldLength
    '
    '   returns the field length.
    '
    '   argument:
    '           (fieldNumber short) the field number
    '
    '   returns:
    '
    '           field length
    */
		public short tFieldLength(short fieldNumber)
		{
			short result = 0;
			switch (fieldNumber)
			{
				case 0:
					result = 3;
					break;
				case 1:
					result = 25;
					break;
				case 2:
					result = 4;
					break;
				case 3:
					result = 6;
					break;
				case 4:
					// tRecBuffer does not use this width; it writes and reads VarPortion by its
					// name, with no fixed length.
					result = 16346;
					break;
				default:
					break;
			}
			return result;
		}
		//***End tFieldLength

		//***Start tGetFieldValue
		/*
    '   tGetFieldValue
    '
    '   returns the field value.
    '
    '   argument:
    '           (fieldNumber short) the field number
    '
    '   returns:
    '           field value
    */
		public string tGetFieldValue(short fieldNumber)
		{
			string fieldValue = System.String.Empty;

			switch (fieldNumber)
			{
				case 0:
					fieldValue = this.hqJur;
					break;
				case 1:
					fieldValue = this.hqStreetName;
					break;
				case 2:
					fieldValue = this.hqStreetSuf;
					break;
				case 3:
					fieldValue = this.hqStreetNum;
					break;
				case 4:
					// Returns VarPortion as stored, which can be longer than any fixed field.
					fieldValue = this.VarPortion;
					break;
				default:
					break;
			}
			return fieldValue;
		}

		//***End tGetFieldValue

		//***Start tSetFieldValue
		/*
    '   tSetFieldValue
    '
    '   set the field value.
    '
    '   arguments:
    '           (fieldNumber short) the field number
    '           (fieldValue string) the field value
    '
    */
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					hqJur = fieldValue;
					break;
				case 1:
					hqStreetName = fieldValue;
					break;
				case 2:
					hqStreetSuf = fieldValue;
					break;
				case 3:
					hqStreetNum = fieldValue;
					break;
				case 4:
					// Goes through the VarPortion setter, which keeps the value unchanged.
					VarPortion = fieldValue;
					break;
				default:
					break;
			}
		}

		//***End tSetFieldValue

		//***Start tClearRec
		/*
    '   tClearRec
    '
    '   clears the record, set empty values.
    '
    '   arguments:
    '			none
    '
    '
    '   returns:
    '			none
    */
		public void tClearRec()
		{
			// Runs index 0 through tFieldCount, one past the last field. tSetFieldValue has no
			// case for 5 and does nothing there, so the five fields end empty, with VarPortion as
			// an empty string.
			for (short index = 0; index <= tFieldCount; index++)
				this.tSetFieldValue(index, string.Empty);
		}

		//***End tClearRec

		//***Start tClone
		/// <summary>
		/// Copies the record of another object of the same type.
		/// </summary>
		/// <param name="sourceRecObj">the object to copy from</param>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Compares simple type names only, then parses the source's record, VarPortion
					// included, into this object.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
						tRecBuffer =
							(string)
								(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj,
									null));
					else
						tRecBuffer = string.Empty;
				}
				else
					tRecBuffer = string.Empty;
			}
			catch
			{
				// Clears the fixed fields and VarPortion when the copy fails.
				tRecBuffer = string.Empty;
			}
		}
		//***End tClone

		//code added for Auto trim fields
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// Never applied to VarPortion, whose setter skips this helper.
			if (_autoTrimFields)
				return fieldValue.Trim();
			return fieldValue.PadRight(fieldLength);
		}
		//end of AutoTrimFields additions

		#region BuildFields

		private string _recordToBuild = string.Empty;

		private void PrepAddToRecord()
		{
			// Resets the shared buffer before each build.
			_recordToBuild = string.Empty;
		}

		private void AddToRecord(string field, short fieldLength)
		{
			// Always -1 from tRecBuffer here, so VarPortion and the already padded fixed fields
			// are appended as they are.
			if (fieldLength > 0)
			{
				_recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild += field;
			}
		}

		#endregion
		#region SplitFields

		private string _recordToSplit = string.Empty;
		/// <summary>
		/// One-based read position; -1 after the record is used up.
		/// </summary>
		private short _nextStartField = 1;

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		private string GetField(short fieldLength)
		{
			string result = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// For example, hqStreetName reads Substring(3, 25) with the cursor at 4,
						// then moves the cursor to 29.
						result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// Used for VarPortion: takes all characters from the cursor onward,
						// possibly none, and closes the cursor.
						result = _recordToSplit.Substring((_nextStartField - 1));
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// A fixed field crossing the end of a short record is dropped, and VarPortion then
				// reads as empty.
				_nextStartField = -1;
				return string.Empty;
			}
			return result;
		}
		#endregion
		#region FinalizeBuilding
		private string GetRecord(short smallestLength)
		{
			string result = string.Empty;
			// Only a build under 38 characters would be padded; longer builds that carry
			// VarPortion text are returned in full.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					result = _recordToBuild;
				}
			}
			else
			{
				result = _recordToBuild;
			}
			return result;
		}
		#endregion
	}
	//***End MSGHazardQueryString
}
