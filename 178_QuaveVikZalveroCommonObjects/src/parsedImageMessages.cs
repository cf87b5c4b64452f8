/*
 * Both classes read and write one fixed-width text record made of sixteen fixed-width fields
 * followed by a variable-length tail held in VarPortion. Reading tRecBuffer pads each field to its
 * length and joins them in index order, then appends VarPortion. Assigning tRecBuffer does the
 * reverse: it walks the incoming string left to right with a cursor and hands each slice to the
 * matching property. The index-based members (tFieldName, tFieldLength, tGetFieldValue,
 * tSetFieldValue) all switch on the same index, 0 to 16, and must stay in step. The V2 class
 * differs only in ImageLen being 8 characters instead of 5, which moves every later field by 3.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Fixed part is 208 characters. Each property setter keeps its value at most as long as its
	/// field: longer input is cut, shorter input is padded or trimmed depending on AutoTrimFields.
	/// </summary>
	[Serializable()]
	public class MsgStateParsedImageString : System.IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// False means short values are blank-padded to their full field width; true means values
		/// that fit are stored trimmed.
		/// </summary>
		private bool _autoTrimFields = false;

		/// <summary>
		/// Equals the sum of the sixteen fixed field lengths
		/// (1+10+10+8+5+30+20+30+10+8+1+3+3+9+10+50 = 208), which is also the offset where
		/// VarPortion starts.
		/// </summary>
		private short _fixedRecordLength = 208;
		/// <summary>
		/// Includes VarPortion, so the buffer loops visit indexes 0 through 16.
		/// </summary>
		private int _fieldCount = 17; //Count of fields in this record
		/// <summary>
		/// The string being parsed during a tRecBuffer assignment. It is used together with
		/// _nextStartField by PrepGetField and GetField.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// One-based read cursor into _recordToSplit; -1 means the record is used up, and every
		/// later GetField call returns an empty string.
		/// </summary>
		private short _nextStartField;
		/// <summary>
		/// Scratch string that the tRecBuffer getter builds up through PrepAddToRecord and
		/// AddToRecord. Both this and the cursor fields live on the instance, so one tRecBuffer
		/// read or write must finish before another starts on the same object.
		/// </summary>
		private string _recordToBuild;
		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				// The flag is set first, and then the record is rebuilt and reparsed so that every
				// stored field passes back through its setter under the new mode. Turning trimming
				// on strips the padding from each field, and turning it off pads each field back
				// to full width. VarPortion comes back unchanged because its setter does no
				// trimming.
				this._autoTrimFields = value;
				string oldBuffer = tRecBuffer;
				tRecBuffer = oldBuffer;
			}
		}

		public int tFieldCount
		{
			get
			{
				return this._fieldCount;
			}
		}

		public short tFixedRecLen
		{
			get
			{
				return this._fixedRecordLength;
			}
		}


		/// <summary>
		/// The serialized form of the whole record: fixed fields in index order, then VarPortion.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				// Resets the build buffer so each read starts from an empty string. Without this,
				// repeated reads would keep appending to the previous result.
				PrepAddToRecord();
				for (short i = 0; i <= (tFieldCount - 1); i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						// Padding here restores full width even when AutoTrimFields has stored a
						// trimmed value. For example, a NameSuffix stored as "JR" is written as
						// "JR" plus 8 blanks, which keeps every later field at its offset.
						AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						// The tail is appended exactly as stored, with no padding or cutting, so
						// the record length is 208 plus the length of VarPortion.
						AddToRecord(this.tGetFieldValue(i), -1);
					}
				}
				// Because every fixed field was already padded to its width, the joined string is
				// at least 208 characters. GetRecord pads only when the string is shorter and
				// never cuts it.
				return GetRecord(this.tFixedRecLen);
			}
			set
			{

				// Parsing sets fields purely by consuming tFieldLength characters in index order;
				// tFieldStartPosition is not consulted.
				PrepGetField(value);
				for (short i = 0; i <= (tFieldCount - 1); i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						// A record that is too short gives this field, and every field after it,
						// an empty slice. The setter then turns that into blanks, or into an empty
						// string in trim mode.
						this.tSetFieldValue(i, GetField(this.tFieldLength(i)));
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						// Passing -1 takes everything left after offset 208. For a 210-character
						// input VarPortion gets the last 2 characters; for exactly 208 characters
						// the cursor is already -1, so it gets an empty string.
						this.tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}

		//================================
		//Field: ImageType
		//Field Name: Image Type
		//Field Length: 1
		//Field Type: String(1-char string(includes null| blank padded))
		//Field Values:
		//================================
		private string _imageType = string.Empty;
		/// <summary>
		/// Every fixed-field property below follows the same setter rule with its own width. Input
		/// longer than the width keeps only its first characters and is not trimmed. Input that
		/// fits goes through GetAutoTrimmedField. A null value throws when its Length is read.
		/// </summary>
		public string ImageType
		{
			get
			{
				return _imageType;
			}
			set
			{
				// For example, "XY" is cut to "X", while "" becomes " " in pad mode or "" in trim
				// mode.
				if (value.Length > 1)
				{
					_imageType = value.Substring(0, 1);
				}
				else
				{
					_imageType = GetAutoTrimmedField(value, 1);
				}
			}
		}
		//================================
		//Field: ImageNCICnumber
		//Field Name: Image NCIC Number
		//Field Length: 10
		//Field Type: String(10-char string(includes null| blank padded))
		//Field Values:
		//================================
		private string _imageNCICnumber = string.Empty;
		public string ImageNCICnumber
		{
			get
			{
				return _imageNCICnumber;
			}
			set
			{
				if (value.Length > 10)
				{
					_imageNCICnumber = value.Substring(0, 10);
				}
				else
				{
					_imageNCICnumber = GetAutoTrimmedField(value, 10);
				}
			}
		}
		//================================
		//Field: NCICRefNumber
		//Field Name: NCIC Number
		//Field Length: 10
		//Field Type: String(10-char string(includes null| blank padded))
		//Field Values:
		//================================
		private string _nCICRefNumber = string.Empty;
		public string NCICRefNumber
		{
			get
			{
				return _nCICRefNumber;
			}
			set
			{
				if (value.Length > 10)
				{
					_nCICRefNumber = value.Substring(0, 10);
				}
				else
				{
					_nCICRefNumber = GetAutoTrimmedField(value, 10);
				}
			}
		}

		//================================
		//Field: DateOfImage
		//Field Name: Date of Image
		//Field Length: 8
		//Field Type: String
		//Field Values:
		//================================
		private string _dateOfImage = string.Empty;
		/// <summary>
		/// An 8-character slot; the setter applies no date format check, only the length rule.
		/// </summary>
		public string DateOfImage
		{
			get
			{
				return _dateOfImage;
			}
			set
			{
				if (value.Length > 8)
				{
					_dateOfImage = value.Substring(0, 8);
				}
				else
				{
					_dateOfImage = GetAutoTrimmedField(value, 8);
				}
			}
		}
		//================================
		//Field: ImageLen
		//Field Name: Image Length
		//Field Length: 5
		//Field Type: String(5-char string(includes null| blank padded))
		//Field Values:
		//================================
		private string _imageLen = string.Empty;
		/// <summary>
		/// Five characters wide here; in the V2 class this same field is 8 wide, and every offset
		/// after it moves accordingly.
		/// </summary>
		public string ImageLen
		{
			get
			{
				return _imageLen;
			}
			set
			{
				if (value.Length > 5)
				{
					_imageLen = value.Substring(0, 5);
				}
				else
				{
					_imageLen = GetAutoTrimmedField(value, 5);
				}
			}
		}
		//================================
		//Field: NameFirst
		//Field Name: Name First
		//Field Length: 30
		//Field Type: String(30-char string(includes null| blank padded))
		//Field Values:
		//================================
		private string _nameFirst = string.Empty;
		/// <summary>
		/// Offset 34 to 63 in the record.
		/// </summary>
		public string NameFirst
		{
			get
			{
				return _nameFirst;
			}
			set
			{
				if (value.Length > 30)
				{
					_nameFirst = value.Substring(0, 30);
				}
				else
				{
					_nameFirst = GetAutoTrimmedField(value, 30);
				}
			}
		}
		//================================
		//Field: NameMiddle
		//Field Name: Name Middle
		//Field Length: 20
		//Field Type: String(20-char string(includes null| blank padded))
		//Field Values:
		//================================
		private string _nameMiddle = string.Empty;
		public string NameMiddle
		{
			get
			{
				return _nameMiddle;
			}
			set
			{
				if (value.Length > 20)
				{
					_nameMiddle = value.Substring(0, 20);
				}
				else
				{
					_nameMiddle = GetAutoTrimmedField(value, 20);
				}
			}
		}
		//================================
		//Field: NameLast
		//Field Name: Name Last
		//Field Length: 30
		//Field Type: String(30-char string(includes null| blank padded))
		//Field Values:
		//================================
		private string _nameLast = string.Empty;
		public string NameLast
		{
			get
			{
				return _nameLast;
			}
			set
			{
				if (value.Length > 30)
				{
					_nameLast = value.Substring(0, 30);
				}
				else
				{
					_nameLast = GetAutoTrimmedField(value, 30);
				}
			}
		}
		//================================
		//Field: NameSuffix
		//Field Name: Name Suffix
		//Field Length: 10
		//Field Type: String(10-char string(includes null| blank padded))
		//Field Values:
		//================================
		private string _nameSuffix = string.Empty;
		public string NameSuffix
		{
			get
			{
				return _nameSuffix;
			}
			set
			{
				if (value.Length > 10)
				{
					_nameSuffix = value.Substring(0, 10);
				}
				else
				{
					_nameSuffix = GetAutoTrimmedField(value, 10);
				}
			}
		}
		//================================
		//Field: DOB
		//Field Name: Date of Birth
		//Field Length: 8
		//Field Type: String
		//Field Values:
		//================================
		private string _dOB = string.Empty;
		public string DOB
		{
			get
			{
				return _dOB;
			}
			set
			{
				if (value.Length > 8)
				{
					_dOB = value.Substring(0, 8);
				}
				else
				{
					_dOB = GetAutoTrimmedField(value, 8);
				}
			}
		}
		//================================
		//Field: Race
		//Field Name: Race
		//Field Length: 1
		//Field Type: String
		//Field Values:
		//================================
		private string _race = string.Empty;
		public string Race
		{
			get
			{
				return _race;
			}
			set
			{
				if (value.Length > 1)
				{
					_race = value.Substring(0, 1);
				}
				else
				{
					_race = GetAutoTrimmedField(value, 1);
				}
			}
		}
		//================================
		//Field: Height
		//Field Name: Height
		//Field Length: 3
		//Field Type: String
		//Field Values:
		//================================
		private string _height = string.Empty;
		public string Height
		{
			get
			{
				return _height;
			}
			set
			{
				if (value.Length > 3)
				{
					_height = value.Substring(0, 3);
				}
				else
				{
					_height = GetAutoTrimmedField(value, 3);
				}
			}
		}
		//================================
		//Field: Weight
		//Field Name: Weight
		//Field Length: 3
		//Field Type: String
		//Field Values:
		//================================
		private string _weight = string.Empty;
		public string Weight
		{
			get
			{
				return _weight;
			}
			set
			{
				if (value.Length > 3)
				{
					_weight = value.Substring(0, 3);
				}
				else
				{
					_weight = GetAutoTrimmedField(value, 3);
				}
			}
		}
		//================================
		//Field: SSN
		//Field Name: Social Security Number
		//Field Length: 9
		//Field Type: String(9-char string(includes null| blank padded))
		//Field Values:
		//================================
		private string _sSN = string.Empty;
		/// <summary>
		/// Nine characters wide, ending at offset 147; no format check is applied beyond the length
		/// rule.
		/// </summary>
		public string SSN
		{
			get
			{
				return _sSN;
			}
			set
			{
				if (value.Length > 9)
				{
					_sSN = value.Substring(0, 9);
				}
				else
				{
					_sSN = GetAutoTrimmedField(value, 9);
				}
			}
		}
		//================================
		//Field: ImageStatus
		//Field Name: Image Status
		//Field Length: 10
		//Field Type: String(10-char string(includes null| blank padded))
		//Field Values:
		//================================
		private string _imageStatus = string.Empty;
		public string ImageStatus
		{
			get
			{
				return _imageStatus;
			}
			set
			{
				if (value.Length > 10)
				{
					_imageStatus = value.Substring(0, 10);
				}
				else
				{
					_imageStatus = GetAutoTrimmedField(value, 10);
				}
			}
		}
		//================================
		//Field: ImageDesc
		//Field Name: Image Description
		//Field Length: 50
		//Field Type: String(50-char string(includes null| blank padded))
		//Field Values:
		//================================
		private string _imageDesc = string.Empty;
		/// <summary>
		/// Last fixed field, covering offsets 158 to 207. Its end sets where VarPortion begins.
		/// </summary>
		public string ImageDesc
		{
			get
			{
				return _imageDesc;
			}
			set
			{
				if (value.Length > 50)
				{
					_imageDesc = value.Substring(0, 50);
				}
				else
				{
					_imageDesc = GetAutoTrimmedField(value, 50);
				}
			}
		}
		//================================
		//Field: VarPortion
		//Field Name:
		//Field Length: 16176
		//Field Type: String
		//Field Values:
		//================================
		private string _varPortion = string.Empty;
		/// <summary>
		/// Stored exactly as given, with no length limit, padding or trimming, and regardless of
		/// AutoTrimFields. Assigning null here is accepted, unlike the fixed fields.
		/// </summary>
		public string VarPortion
		{
			get
			{
				return _varPortion;
			}
			set
			{
				_varPortion = value;
			}
		}


		public MsgStateParsedImageString() : base()
		{
		}

		private bool _disposed; //To detect redundant calls

		/// <summary>
		/// Calls the private overload and suppresses finalization.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Only records that disposal happened; there is nothing in the instance to release.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
			}
			this._disposed = true;
		}

		/// <summary>
		/// Maps an index to the property name that tRecBuffer uses to pick fixed versus variable
		/// handling. An unknown index returns an empty string, which the buffer loops treat as a
		/// fixed field.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "ImageType";
				case 1:
					return "ImageNCICnumber";
				case 2:
					return "NCICRefNumber";
				case 3:
					return "DateOfImage";
				case 4:
					return "ImageLen";
				case 5:
					return "NameFirst";
				case 6:
					return "NameMiddle";
				case 7:
					return "NameLast";
				case 8:
					return "NameSuffix";
				case 9:
					return "DOB";
				case 10:
					return "Race";
				case 11:
					return "Height";
				case 12:
					return "Weight";
				case 13:
					return "SSN";
				case 14:
					return "ImageStatus";
				case 15:
					return "ImageDesc";
				case 16:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Inverse of tFieldName; an unrecognized name returns -1. The match is case-sensitive and
		/// exact.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "ImageType":
					return 0;
				case "ImageNCICnumber":
					return 1;
				case "NCICRefNumber":
					return 2;
				case "DateOfImage":
					return 3;
				case "ImageLen":
					return 4;
				case "NameFirst":
					return 5;
				case "NameMiddle":
					return 6;
				case "NameLast":
					return 7;
				case "NameSuffix":
					return 8;
				case "DOB":
					return 9;
				case "Race":
					return 10;
				case "Height":
					return 11;
				case "Weight":
					return 12;
				case "SSN":
					return 13;
				case "ImageStatus":
					return 14;
				case "ImageDesc":
					return 15;
				case "VarPortion":
					return 16;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based character offsets within the record; an unknown index returns 0. Each value
		/// must equal the sum of the earlier field lengths (NameFirst at 34 = 1+10+10+8+5), because
		/// parsing uses only the lengths in order.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 1;
				case 2:
					return 11;
				case 3:
					return 21;
				case 4:
					return 29;
				case 5:
					return 34;
				case 6:
					return 64;
				case 7:
					return 84;
				case 8:
					return 114;
				case 9:
					return 124;
				case 10:
					return 132;
				case 11:
					return 133;
				case 12:
					return 136;
				case 13:
					return 139;
				case 14:
					return 148;
				case 15:
					return 158;
				case 16:
					// VarPortion starts right after the fixed part, at tFixedRecLen.
					return 208;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Widths used to pad when building and to slice when parsing; an unknown index returns 0.
		/// Changing one width here also requires changing the matching property setter,
		/// tFieldStartPosition and _fixedRecordLength.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 1;
				case 1:
					return 10;
				case 2:
					return 10;
				case 3:
					return 8;
				case 4:
					return 5;
				case 5:
					return 30;
				case 6:
					return 20;
				case 7:
					return 30;
				case 8:
					return 10;
				case 9:
					return 8;
				case 10:
					return 1;
				case 11:
					return 3;
				case 12:
					return 3;
				case 13:
					return 9;
				case 14:
					return 10;
				case 15:
					return 50;
				case 16:
					// 208 + 16176 = 16384. tRecBuffer never passes this length for VarPortion, and
					// the tail is neither padded nor cut to it.
					return 16176;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Index-based read used by the tRecBuffer getter; an unknown index returns an empty
		/// string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.ImageType;
				case 1:
					return this.ImageNCICnumber;
				case 2:
					return this.NCICRefNumber;
				case 3:
					return this.DateOfImage;
				case 4:
					return this.ImageLen;
				case 5:
					return this.NameFirst;
				case 6:
					return this.NameMiddle;
				case 7:
					return this.NameLast;
				case 8:
					return this.NameSuffix;
				case 9:
					return this.DOB;
				case 10:
					return this.Race;
				case 11:
					return this.Height;
				case 12:
					return this.Weight;
				case 13:
					return this.SSN;
				case 14:
					return this.ImageStatus;
				case 15:
					return this.ImageDesc;
				case 16:
					return this.VarPortion;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Index-based write that goes through each property setter, so truncation and trimming
		/// apply. An index outside 0 to 16 matches no case and changes nothing.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.ImageType = fieldValue;
					break;
				case 1:
					this.ImageNCICnumber = fieldValue;
					break;
				case 2:
					this.NCICRefNumber = fieldValue;
					break;
				case 3:
					this.DateOfImage = fieldValue;
					break;
				case 4:
					this.ImageLen = fieldValue;
					break;
				case 5:
					this.NameFirst = fieldValue;
					break;
				case 6:
					this.NameMiddle = fieldValue;
					break;
				case 7:
					this.NameLast = fieldValue;
					break;
				case 8:
					this.NameSuffix = fieldValue;
					break;
				case 9:
					this.DOB = fieldValue;
					break;
				case 10:
					this.Race = fieldValue;
					break;
				case 11:
					this.Height = fieldValue;
					break;
				case 12:
					this.Weight = fieldValue;
					break;
				case 13:
					this.SSN = fieldValue;
					break;
				case 14:
					this.ImageStatus = fieldValue;
					break;
				case 15:
					this.ImageDesc = fieldValue;
					break;
				case 16:
					this.VarPortion = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Sends an empty string to each field. Fixed fields end up all blanks in pad mode, or
		/// empty in trim mode, and VarPortion becomes empty. The loop runs to tFieldCount
		/// inclusive, and that final index matches no case in tSetFieldValue.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= tFieldCount; i++)
			{
				this.tSetFieldValue(i, string.Empty);
			}
		}

		/// <summary>
		/// Copies another record by passing its serialized buffer through this instance's parser.
		/// The copy is therefore trimmed or padded according to this object's AutoTrimFields, not
		/// the source's.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Compares only the simple type names. A same-named type from another
					// namespace passes this check, but GetValue then throws, and the catch blanks
					// the record.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// Reads the source's tRecBuffer through reflection on this type's
						// property, then parses it into this instance.
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						// A different type clears this record by parsing an empty buffer: the
						// first slice fails, so every field is set from an empty string.
						this.tRecBuffer = string.Empty;
					}
				}
				else
				{
					this.tRecBuffer = string.Empty;
				}
			}
			catch 
			{
				// Any failure, such as the reflection call throwing, leaves the record cleared in
				// the same way.
				this.tRecBuffer = string.Empty;
			}
		}

		/// <summary>
		/// Applied only to values that already fit their width. For example, with width 10 the
		/// input " AB " becomes "AB" when trimming and " AB " plus 6 blanks when padding. Trim
		/// strips both ends, so leading blanks are lost in trim mode.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
			{
				//  If user wants trimmed fields
				return fieldValue.Trim();
			}
			else
			{
				//  Default behavior (blank pad short fields)
				return fieldValue.PadRight(fieldLength);
			}
		}

		/// <summary>
		/// Must be called before the AddToRecord calls of one build.
		/// </summary>
		private void PrepAddToRecord()
		{
			this._recordToBuild = string.Empty;
		}

		/// <summary>
		/// The buffer getter always passes -1 and pads its fields itself, so this method's own
		/// padding branch is not reached from that path.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
			}
			else
			{
				this._recordToBuild = this._recordToBuild + field;
			}
		}

		/// <summary>
		/// Arms the cursor at position 1 (one-based) for a fresh left-to-right pass. Every GetField
		/// call depends on this having run first.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			this._nextStartField = 1;
		}

		/// <summary>
		/// Returns the next slice and advances the cursor. Once the cursor is -1 it keeps returning
		/// an empty string without touching the record.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string getfield = string.Empty;

			try
			{
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Substring throws if fewer than fieldLength characters remain, or if the
						// record is null; the catch below handles both.
						getfield = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField += fieldLength;
						// Marks the record as used up once the cursor passes the end. For a
						// 208-character input the cursor reaches 209 after ImageDesc, so the tail
						// gets an empty string.
						if (this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						// A zero or negative length means "the rest of the record", and the slice
						// ends the pass.
						getfield = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				// A short record leaves the field in progress empty and stops parsing. For
				// example, with 100 characters NameLast needs offsets 84 to 113, the call fails,
				// and NameLast through VarPortion all get empty strings.
				this._nextStartField = -1;
				return string.Empty;
			}

			return getfield;
		}

		/// <summary>
		/// Pads the built record to at least smallestLength. Longer records are returned whole, so
		/// VarPortion is never cut here.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string getrecord = string.Empty;
			// A zero or negative minimum returns the buffer as is.
			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					getrecord = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					getrecord = this._recordToBuild;
				}
			}
			else
			{
				getrecord = this._recordToBuild;
			}

			return getrecord;
		}
	}

	/// <summary>
	/// Same layout and behavior as the class above, except that ImageLen is 8 characters wide. That
	/// makes the fixed part 211 characters and moves every field from NameFirst onward by 3.
	/// </summary>
	[Serializable()]
	public class MsgStateParsedImageV2String : System.IDisposable, IZalveroCommonObject
	{
		private bool _autoTrimFields = false;

		/// <summary>
		/// 1+10+10+8+8+30+20+30+10+8+1+3+3+9+10+50 = 211, the offset where VarPortion starts.
		/// </summary>
		private short _fixedRecordLength = 211;
		private int _fieldCount = 17; //Count of fields in this record
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;
		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				// Reparses the current buffer under the new mode, exactly as in the first class.
				this._autoTrimFields = value;
				string oldBuffer = tRecBuffer;
				tRecBuffer = oldBuffer;
			}
		}

		public int tFieldCount
		{
			get
			{
				return this._fieldCount;
			}
		}

		public short tFixedRecLen
		{
			get
			{
				return this._fixedRecordLength;
			}
		}


		/// <summary>
		/// Build and parse follow the same index-order pass as the first class, using the widths
		/// from this class's tFieldLength.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				PrepAddToRecord();
				for (short i = 0; i <= (tFieldCount - 1); i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						AddToRecord(this.tGetFieldValue(i), -1);
					}
				}
				return GetRecord(this.tFixedRecLen);
			}
			set
			{

				PrepGetField(value);
				for (short i = 0; i <= (tFieldCount - 1); i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						// A record shorter than 211 characters leaves the failing field and all
						// later fields empty before their setters pad them.
						this.tSetFieldValue(i, GetField(this.tFieldLength(i)));
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						// The tail is whatever follows offset 211; a 211-character input gives an
						// empty VarPortion.
						this.tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}

		//================================
		//Field: ImageType
		//Field Name: Image Type
		//Field Length: 1
		//Field Type: String(1-char string(includes null| blank padded))
		//Field Values:
		//================================
		private string _imageType = string.Empty;
		public string ImageType
		{
			get
			{
				return _imageType;
			}
			set
			{
				if (value.Length > 1)
				{
					_imageType = value.Substring(0, 1);
				}
				else
				{
					_imageType = GetAutoTrimmedField(value, 1);
				}
			}
		}
		//================================
		//Field: ImageNCICnumber
		//Field Name: Image NCIC Number
		//Field Length: 10
		//Field Type: String(10-char string(includes null| blank padded))
		//Field Values:
		//================================
		private string _imageNCICnumber = string.Empty;
		public string ImageNCICnumber
		{
			get
			{
				return _imageNCICnumber;
			}
			set
			{
				if (value.Length > 10)
				{
					_imageNCICnumber = value.Substring(0, 10);
				}
				else
				{
					_imageNCICnumber = GetAutoTrimmedField(value, 10);
				}
			}
		}
		//================================
		//Field: NCICRefNumber
		//Field Name: NCIC Number
		//Field Length: 10
		//Field Type: String(10-char string(includes null| blank padded))
		//Field Values:
		//================================
		private string _nCICRefNumber = string.Empty;
		public string NCICRefNumber
		{
			get
			{
				return _nCICRefNumber;
			}
			set
			{
				if (value.Length > 10)
				{
					_nCICRefNumber = value.Substring(0, 10);
				}
				else
				{
					_nCICRefNumber = GetAutoTrimmedField(value, 10);
				}
			}
		}

		//================================
		//Field: DateOfImage
		//Field Name: Date of Image
		//Field Length: 8
		//Field Type: String
		//Field Values:
		//================================
		private string _dateOfImage = string.Empty;
		public string DateOfImage
		{
			get
			{
				return _dateOfImage;
			}
			set
			{
				if (value.Length > 8)
				{
					_dateOfImage = value.Substring(0, 8);
				}
				else
				{
					_dateOfImage = GetAutoTrimmedField(value, 8);
				}
			}
		}
		//================================
		//Field: ImageLen
		//Field Name: Image Length
		//Field Length: 8
		//Field Type: String(8-char string(includes null| blank padded))
		//Field Values:
		//================================
		private string _imageLen = string.Empty;
		/// <summary>
		/// Eight characters wide in this class, against 5 in MsgStateParsedImageString, and the
		/// source of the 3-character shift in later offsets.
		/// </summary>
		public string ImageLen
		{
			get
			{
				return _imageLen;
			}
			set
			{
				if (value.Length > 8)
				{
					_imageLen = value.Substring(0, 8);
				}
				else
				{
					_imageLen = GetAutoTrimmedField(value, 8);
				}
			}
		}
		//================================
		//Field: NameFirst
		//Field Name: Name First
		//Field Length: 30
		//Field Type: String(30-char string(includes null| blank padded))
		//Field Values:
		//================================
		private string _nameFirst = string.Empty;
		public string NameFirst
		{
			get
			{
				return _nameFirst;
			}
			set
			{
				if (value.Length > 30)
				{
					_nameFirst = value.Substring(0, 30);
				}
				else
				{
					_nameFirst = GetAutoTrimmedField(value, 30);
				}
			}
		}
		//================================
		//Field: NameMiddle
		//Field Name: Name Middle
		//Field Length: 20
		//Field Type: String(20-char string(includes null| blank padded))
		//Field Values:
		//================================
		private string _nameMiddle = string.Empty;
		public string NameMiddle
		{
			get
			{
				return _nameMiddle;
			}
			set
			{
				if (value.Length > 20)
				{
					_nameMiddle = value.Substring(0, 20);
				}
				else
				{
					_nameMiddle = GetAutoTrimmedField(value, 20);
				}
			}
		}
		//================================
		//Field: NameLast
		//Field Name: Name Last
		//Field Length: 30
		//Field Type: String(30-char string(includes null| blank padded))
		//Field Values:
		//================================
		private string _nameLast = string.Empty;
		public string NameLast
		{
			get
			{
				return _nameLast;
			}
			set
			{
				if (value.Length > 30)
				{
					_nameLast = value.Substring(0, 30);
				}
				else
				{
					_nameLast = GetAutoTrimmedField(value, 30);
				}
			}
		}
		//================================
		//Field: NameSuffix
		//Field Name: Name Suffix
		//Field Length: 10
		//Field Type: String(10-char string(includes null| blank padded))
		//Field Values:
		//================================
		private string _nameSuffix = string.Empty;
		public string NameSuffix
		{
			get
			{
				return _nameSuffix;
			}
			set
			{
				if (value.Length > 10)
				{
					_nameSuffix = value.Substring(0, 10);
				}
				else
				{
					_nameSuffix = GetAutoTrimmedField(value, 10);
				}
			}
		}
		//================================
		//Field: DOB
		//Field Name: Date of Birth
		//Field Length: 8
		//Field Type: String
		//Field Values:
		//================================
		private string _dOB = string.Empty;
		public string DOB
		{
			get
			{
				return _dOB;
			}
			set
			{
				if (value.Length > 8)
				{
					_dOB = value.Substring(0, 8);
				}
				else
				{
					_dOB = GetAutoTrimmedField(value, 8);
				}
			}
		}
		//================================
		//Field: Race
		//Field Name: Race
		//Field Length: 1
		//Field Type: String
		//Field Values:
		//================================
		private string _race = string.Empty;
		public string Race
		{
			get
			{
				return _race;
			}
			set
			{
				if (value.Length > 1)
				{
					_race = value.Substring(0, 1);
				}
				else
				{
					_race = GetAutoTrimmedField(value, 1);
				}
			}
		}
		//================================
		//Field: Height
		//Field Name: Height
		//Field Length: 3
		//Field Type: String
		//Field Values:
		//================================
		private string _height = string.Empty;
		public string Height
		{
			get
			{
				return _height;
			}
			set
			{
				if (value.Length > 3)
				{
					_height = value.Substring(0, 3);
				}
				else
				{
					_height = GetAutoTrimmedField(value, 3);
				}
			}
		}
		//================================
		//Field: Weight
		//Field Name: Weight
		//Field Length: 3
		//Field Type: String
		//Field Values:
		//================================
		private string _weight = string.Empty;
		public string Weight
		{
			get
			{
				return _weight;
			}
			set
			{
				if (value.Length > 3)
				{
					_weight = value.Substring(0, 3);
				}
				else
				{
					_weight = GetAutoTrimmedField(value, 3);
				}
			}
		}
		//================================
		//Field: SSN
		//Field Name: Social Security Number
		//Field Length: 9
		//Field Type: String(9-char string(includes null| blank padded))
		//Field Values:
		//================================
		private string _sSN = string.Empty;
		public string SSN
		{
			get
			{
				return _sSN;
			}
			set
			{
				if (value.Length > 9)
				{
					_sSN = value.Substring(0, 9);
				}
				else
				{
					_sSN = GetAutoTrimmedField(value, 9);
				}
			}
		}
		//================================
		//Field: ImageStatus
		//Field Name: Image Status
		//Field Length: 10
		//Field Type: String(10-char string(includes null| blank padded))
		//Field Values:
		//================================
		private string _imageStatus = string.Empty;
		public string ImageStatus
		{
			get
			{
				return _imageStatus;
			}
			set
			{
				if (value.Length > 10)
				{
					_imageStatus = value.Substring(0, 10);
				}
				else
				{
					_imageStatus = GetAutoTrimmedField(value, 10);
				}
			}
		}
		//================================
		//Field: ImageDesc
		//Field Name: Image Description
		//Field Length: 50
		//Field Type: String(50-char string(includes null| blank padded))
		//Field Values:
		//================================
		private string _imageDesc = string.Empty;
		/// <summary>
		/// Covers offsets 161 to 210, the end of the fixed part.
		/// </summary>
		public string ImageDesc
		{
			get
			{
				return _imageDesc;
			}
			set
			{
				if (value.Length > 50)
				{
					_imageDesc = value.Substring(0, 50);
				}
				else
				{
					_imageDesc = GetAutoTrimmedField(value, 50);
				}
			}
		}
		//================================
		//Field: VarPortion
		//Field Name:
		//Field Length: 16173
		//Field Type: String
		//Field Values:
		//================================
		private string _varPortion = string.Empty;
		/// <summary>
		/// Stored unmodified, with no limit; the reported width 16173 is never applied.
		/// </summary>
		public string VarPortion
		{
			get
			{
				return _varPortion;
			}
			set
			{
				_varPortion = value;
			}
		}


		public MsgStateParsedImageV2String() : base()
		{
		}

		private bool _disposed; //To detect redundant calls

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Only sets the disposed flag.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
			}
			this._disposed = true;
		}

		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "ImageType";
				case 1:
					return "ImageNCICnumber";
				case 2:
					return "NCICRefNumber";
				case 3:
					return "DateOfImage";
				case 4:
					return "ImageLen";
				case 5:
					return "NameFirst";
				case 6:
					return "NameMiddle";
				case 7:
					return "NameLast";
				case 8:
					return "NameSuffix";
				case 9:
					return "DOB";
				case 10:
					return "Race";
				case 11:
					return "Height";
				case 12:
					return "Weight";
				case 13:
					return "SSN";
				case 14:
					return "ImageStatus";
				case 15:
					return "ImageDesc";
				case 16:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}

		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "ImageType":
					return 0;
				case "ImageNCICnumber":
					return 1;
				case "NCICRefNumber":
					return 2;
				case "DateOfImage":
					return 3;
				case "ImageLen":
					return 4;
				case "NameFirst":
					return 5;
				case "NameMiddle":
					return 6;
				case "NameLast":
					return 7;
				case "NameSuffix":
					return 8;
				case "DOB":
					return 9;
				case "Race":
					return 10;
				case "Height":
					return 11;
				case "Weight":
					return 12;
				case "SSN":
					return 13;
				case "ImageStatus":
					return 14;
				case "ImageDesc":
					return 15;
				case "VarPortion":
					return 16;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Offsets from NameFirst (37) onward are 3 higher than in the first class. Each value must
		/// stay equal to the running sum of the lengths in tFieldLength.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 1;
				case 2:
					return 11;
				case 3:
					return 21;
				case 4:
					return 29;
				case 5:
					return 37;
				case 6:
					return 67;
				case 7:
					return 87;
				case 8:
					return 117;
				case 9:
					return 127;
				case 10:
					return 135;
				case 11:
					return 136;
				case 12:
					return 139;
				case 13:
					return 142;
				case 14:
					return 151;
				case 15:
					return 161;
				case 16:
					// Matches _fixedRecordLength, 211.
					return 211;
				default:
					return 0;
			}
		}

		/// <summary>
		/// The only change from the first class is index 4 returning 8. Any further width change
		/// must also update the matching property setter, the offsets and _fixedRecordLength.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 1;
				case 1:
					return 10;
				case 2:
					return 10;
				case 3:
					return 8;
				case 4:
					return 8;
				case 5:
					return 30;
				case 6:
					return 20;
				case 7:
					return 30;
				case 8:
					return 10;
				case 9:
					return 8;
				case 10:
					return 1;
				case 11:
					return 3;
				case 12:
					return 3;
				case 13:
					return 9;
				case 14:
					return 10;
				case 15:
					return 50;
				case 16:
					// 211 + 16173 = 16384, the same total as the first class. It is not enforced
					// during build or parse.
					return 16173;
				default:
					return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.ImageType;
				case 1:
					return this.ImageNCICnumber;
				case 2:
					return this.NCICRefNumber;
				case 3:
					return this.DateOfImage;
				case 4:
					return this.ImageLen;
				case 5:
					return this.NameFirst;
				case 6:
					return this.NameMiddle;
				case 7:
					return this.NameLast;
				case 8:
					return this.NameSuffix;
				case 9:
					return this.DOB;
				case 10:
					return this.Race;
				case 11:
					return this.Height;
				case 12:
					return this.Weight;
				case 13:
					return this.SSN;
				case 14:
					return this.ImageStatus;
				case 15:
					return this.ImageDesc;
				case 16:
					return this.VarPortion;
				default:
					return string.Empty;
			}
		}

		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.ImageType = fieldValue;
					break;
				case 1:
					this.ImageNCICnumber = fieldValue;
					break;
				case 2:
					this.NCICRefNumber = fieldValue;
					break;
				case 3:
					this.DateOfImage = fieldValue;
					break;
				case 4:
					this.ImageLen = fieldValue;
					break;
				case 5:
					this.NameFirst = fieldValue;
					break;
				case 6:
					this.NameMiddle = fieldValue;
					break;
				case 7:
					this.NameLast = fieldValue;
					break;
				case 8:
					this.NameSuffix = fieldValue;
					break;
				case 9:
					this.DOB = fieldValue;
					break;
				case 10:
					this.Race = fieldValue;
					break;
				case 11:
					this.Height = fieldValue;
					break;
				case 12:
					this.Weight = fieldValue;
					break;
				case 13:
					this.SSN = fieldValue;
					break;
				case 14:
					this.ImageStatus = fieldValue;
					break;
				case 15:
					this.ImageDesc = fieldValue;
					break;
				case 16:
					this.VarPortion = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Runs one index past 16, which matches no case. Fixed fields end up blanks in pad mode,
		/// or empty in trim mode.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= tFieldCount; i++)
			{
				this.tSetFieldValue(i, string.Empty);
			}
		}

		/// <summary>
		/// A source whose simple type name matches is copied through its buffer; any mismatch or
		/// reflection failure clears this record instead.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						this.tRecBuffer = string.Empty;
					}
				}
				else
				{
					this.tRecBuffer = string.Empty;
				}
			}
			catch 
			{
				this.tRecBuffer = string.Empty;
			}
		}

		/// <summary>
		/// Trims both ends when AutoTrimFields is on; otherwise pads to the field width.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
			{
				//  If user wants trimmed fields
				return fieldValue.Trim();
			}
			else
			{
				//  Default behavior (blank pad short fields)
				return fieldValue.PadRight(fieldLength);
			}
		}

		private void PrepAddToRecord()
		{
			this._recordToBuild = string.Empty;
		}

		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
			}
			else
			{
				this._recordToBuild = this._recordToBuild + field;
			}
		}

		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			this._nextStartField = 1;
		}

		/// <summary>
		/// Same cursor slicing as the first class. A failed Substring sets the cursor to -1, so
		/// that field and all later ones return empty strings.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string getfield = string.Empty;

			try
			{
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						getfield = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField += fieldLength;
						if (this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						getfield = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				this._nextStartField = -1;
				return string.Empty;
			}

			return getfield;
		}

		/// <summary>
		/// Pads only records shorter than 211 characters; longer ones, which carry a VarPortion,
		/// are returned unchanged.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string getrecord = string.Empty;
			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					getrecord = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					getrecord = this._recordToBuild;
				}
			}
			else
			{
				getrecord = this._recordToBuild;
			}

			return getrecord;
		}
	}
}
