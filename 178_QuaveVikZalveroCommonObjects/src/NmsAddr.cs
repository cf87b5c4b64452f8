using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// NmsAddr data record implementation.
	/// </summary>
	[Serializable]
	public class NmsAddr : IDisposable, IZalveroCommonObject
	{
		#region Constructors and Destructors

		/// <summary>
		/// Initializes a new instance of the <see cref="NmsAddr"/> class.
		/// </summary>
		public NmsAddr()
		{
		}

		/// <summary>
		/// Performs application-defined tasks associated with freeing, releasing, 
		/// or resetting unmanaged resources.
		/// </summary>
		public void Dispose()
		{
			// Dispose of unmanaged resources.
			Dispose(true);

			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Implementation of Dispose pattern.
		/// </summary>
		private void Dispose(bool disposing)
		{
			// Repeat calls return here. No finalizer is declared and nothing is held, so disposing
			// only sets this flag.
			if (_disposed) return;
			_disposed = true;
		}

		#endregion

		#region Private Variables

		private bool _disposed;
		/// <summary>
		/// The record length must equal Filler's start plus its width: 369 + 69 = 438. Changing any
		/// field width means updating its property setter, tFieldLength, every later start in
		/// tFieldStartPosition and this constant together.
		/// </summary>
		private const short _fixedRecordLength = 438;
		/// <summary>
		/// The loops run field numbers 0 to _fieldCount - 1. A new field needs a case under the
		/// same number in tFieldName, tFieldByName, tFieldStartPosition, tFieldLength,
		/// tGetFieldValue and tSetFieldValue.
		/// </summary>
		private const int _fieldCount = 25;
		private bool _autoTrimFields;
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;

		private string _sSN = string.Empty;
		private string _seq = string.Empty;
		private string _addressType = string.Empty;
		private string _primary = string.Empty;
		private string _aorI = string.Empty;
		private string _streetNum = string.Empty;
		private string _streetName = string.Empty;
		private string _streetSuf = string.Empty;
		private string _streetApt = string.Empty;
		private string _jur = string.Empty;
		private string _city = string.Empty;
		private string _state = string.Empty;
		private string _zip = string.Empty;
		private string _streetPreDir = string.Empty;
		private string _streetPostDir = string.Empty;
		private string _addressLine1 = string.Empty;
		private string _addressLine2 = string.Empty;
		private string _comments = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _filler = string.Empty;

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets a value indicating whether to automatically trim the fields.
		/// </summary>
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			// The flag is written first, then the record is read out and written back so that
			// every field is stored again under the new mode. Turning trimming on strips the
			// padding from stored values. Turning it off pads them back to full width. If the two
			// statements were swapped, the fields would be stored again under the old mode.
			set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
		}

		/// <summary>
		/// Gets the number of fields.
		/// </summary>
		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		/// <summary>
		/// Gets the fixed length of the record.
		/// </summary>
		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}

		/// <summary>
		/// Get or set the entire record.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				// The record is rebuilt from the current field values on every read, in
				// field-number order. Nothing is kept between reads.
				PrepAddToRecord();
				for (short cnt = 0; cnt <= (tFieldCount - 1); cnt++)
				{
					if (tFieldName(cnt) != "VarPortion")
					{
						// Each value is padded to its field width here, and AddToRecord gets -1 so
						// it appends without padding again. Setters never store more than the
						// width, so each field adds exactly tFieldLength characters and lands at
						// its tFieldStartPosition.
						AddToRecord(tGetFieldValue(cnt).PadRight(tFieldLength(cnt)), -1);
					}
					else if (tFieldName(cnt) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(cnt), -1);
					}
				}
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// This resets the read cursor to the first character. Fields are then consumed in
				// field-number order, so the numbering is also the layout order.
				PrepGetField(value);
				for (short cnt = 0; cnt <= (tFieldCount - 1); cnt++)
				{
					if (tFieldName(cnt) != "VarPortion")
					{
						tSetFieldValue(cnt, GetField(tFieldLength(cnt)));
					}
					else if (tFieldName(cnt) == "VarPortion")
					{
						tSetFieldValue(cnt, GetField(-1));
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the S s N.
		/// </summary>
		public string SSN
		{
			get { return _sSN; }
			// This rule holds for every field setter. A value longer than the field is cut to
			// exactly the field width and is never trimmed, even with AutoTrimFields on, so a
			// 12-character value that starts with a space keeps that space in its first 11
			// characters. A value that fits is trimmed when AutoTrimFields is on and right-padded
			// to the width when it is off. A null value throws on value.Length, but the record
			// setter and tClearRec only pass non-null strings.
			set { if (value.Length > 11) _sSN = value.Substring(0, 11); else _sSN = GetAutoTrimmedField(value, 11); }
		}

		/// <summary>
		/// Gets or sets the seq.
		/// </summary>
		public string Seq
		{
			get { return _seq; }
			set { if (value.Length > 2) _seq = value.Substring(0, 2); else _seq = GetAutoTrimmedField(value, 2); }
		}

		/// <summary>
		/// Gets or sets the type of the address.
		/// </summary>
		public string AddressType
		{
			get { return _addressType; }
			set { if (value.Length > 2) _addressType = value.Substring(0, 2); else _addressType = GetAutoTrimmedField(value, 2); }
		}

		/// <summary>
		/// Gets or sets the primary.
		/// </summary>
		public string Primary
		{
			get { return _primary; }
			set { if (value.Length > 1) _primary = value.Substring(0, 1); else _primary = GetAutoTrimmedField(value, 1); }
		}

		/// <summary>
		/// Gets or sets the A or I.
		/// </summary>
		public string AorI
		{
			get { return _aorI; }
			set { if (value.Length > 1) _aorI = value.Substring(0, 1); else _aorI = GetAutoTrimmedField(value, 1); }
		}

		/// <summary>
		/// Gets or sets the street num.
		/// </summary>
		public string StreetNum
		{
			get { return _streetNum; }
			set { if (value.Length > 6) _streetNum = value.Substring(0, 6); else _streetNum = GetAutoTrimmedField(value, 6); }
		}

		/// <summary>
		/// Gets or sets the name of the street.
		/// </summary>
		public string StreetName
		{
			get { return _streetName; }
			set { if (value.Length > 25) _streetName = value.Substring(0, 25); else _streetName = GetAutoTrimmedField(value, 25); }
		}

		/// <summary>
		/// Gets or sets from ms address record - StreetSuf.
		/// </summary>
		public string StreetSuf
		{
			get { return _streetSuf; }
			set { if (value.Length > 4) _streetSuf = value.Substring(0, 4); else _streetSuf = GetAutoTrimmedField(value, 4); }
		}

		/// <summary>
		/// Gets or sets from ms address record - StreetApt.
		/// </summary>
		public string StreetApt
		{
			get { return _streetApt; }
			set { if (value.Length > 5) _streetApt = value.Substring(0, 5); else _streetApt = GetAutoTrimmedField(value, 5); }
		}

		/// <summary>
		/// Gets or sets the jur.
		/// </summary>
		public string Jur
		{
			get { return _jur; }
			set { if (value.Length > 3) _jur = value.Substring(0, 3); else _jur = GetAutoTrimmedField(value, 3); }
		}

		/// <summary>
		/// Gets or sets the city.
		/// </summary>
		public string City
		{
			get { return _city; }
			set { if (value.Length > 25) _city = value.Substring(0, 25); else _city = GetAutoTrimmedField(value, 25); }
		}

		/// <summary>
		/// Gets or sets the state.
		/// </summary>
		public string State
		{
			get { return _state; }
			set { if (value.Length > 2) _state = value.Substring(0, 2); else _state = GetAutoTrimmedField(value, 2); }
		}

		/// <summary>
		/// Gets or sets the zip.
		/// </summary>
		public string Zip
		{
			get { return _zip; }
			set { if (value.Length > 10) _zip = value.Substring(0, 10); else _zip = GetAutoTrimmedField(value, 10); }
		}

		/// <summary>
		/// Gets or sets from ms address record - StreetPreDir.
		/// </summary>
		public string StreetPreDir
		{
			get { return _streetPreDir; }
			set { if (value.Length > 2) _streetPreDir = value.Substring(0, 2); else _streetPreDir = GetAutoTrimmedField(value, 2); }
		}

		/// <summary>
		/// Gets or sets from ms address record - StreetPostDir.
		/// </summary>
		public string StreetPostDir
		{
			get { return _streetPostDir; }
			set { if (value.Length > 2) _streetPostDir = value.Substring(0, 2); else _streetPostDir = GetAutoTrimmedField(value, 2); }
		}

		/// <summary>
		/// Gets or sets the address line1.
		/// </summary>
		public string AddressLine1
		{
			get { return _addressLine1; }
			set { if (value.Length > 75) _addressLine1 = value.Substring(0, 75); else _addressLine1 = GetAutoTrimmedField(value, 75); }
		}

		/// <summary>
		/// Gets or sets from ms address record - AddressLine2.
		/// </summary>
		public string AddressLine2
		{
			get { return _addressLine2; }
			set { if (value.Length > 75) _addressLine2 = value.Substring(0, 75); else _addressLine2 = GetAutoTrimmedField(value, 75); }
		}

		/// <summary>
		/// Gets or sets from ms address record - Comments.
		/// </summary>
		public string Comments
		{
			get { return _comments; }
			set { if (value.Length > 80) _comments = value.Substring(0, 80); else _comments = GetAutoTrimmedField(value, 80); }
		}

		/// <summary>
		/// Gets or sets the modified date.
		/// </summary>
		public string ModifiedDate
		{
			get { return _modifiedDate; }
			set { if (value.Length > 8) _modifiedDate = value.Substring(0, 8); else _modifiedDate = GetAutoTrimmedField(value, 8); }
		}

		/// <summary>
		/// Gets or sets the modified time.
		/// </summary>
		public string ModifiedTime
		{
			get { return _modifiedTime; }
			set { if (value.Length > 4) _modifiedTime = value.Substring(0, 4); else _modifiedTime = GetAutoTrimmedField(value, 4); }
		}

		/// <summary>
		/// Gets or sets the modified ID.
		/// </summary>
		public string ModifiedID
		{
			get { return _modifiedID; }
			set { if (value.Length > 7) _modifiedID = value.Substring(0, 7); else _modifiedID = GetAutoTrimmedField(value, 7); }
		}

		/// <summary>
		/// Gets or sets the created date.
		/// </summary>
		public string CreatedDate
		{
			get { return _createdDate; }
			set { if (value.Length > 8) _createdDate = value.Substring(0, 8); else _createdDate = GetAutoTrimmedField(value, 8); }
		}

		/// <summary>
		/// Gets or sets the created time.
		/// </summary>
		public string CreatedTime
		{
			get { return _createdTime; }
			set { if (value.Length > 4) _createdTime = value.Substring(0, 4); else _createdTime = GetAutoTrimmedField(value, 4); }
		}

		/// <summary>
		/// Gets or sets the created ID.
		/// </summary>
		public string CreatedID
		{
			get { return _createdID; }
			set { if (value.Length > 7) _createdID = value.Substring(0, 7); else _createdID = GetAutoTrimmedField(value, 7); }
		}

		/// <summary>
		/// Gets or sets the filler.
		/// </summary>
		public string Filler
		{
			get { return _filler; }
			set { if (value.Length > 69) _filler = value.Substring(0, 69); else _filler = GetAutoTrimmedField(value, 69); }
		}

		#endregion

		#region Interface Implementation

		/// <summary>
		/// Returns the name of the specified field number.
		/// </summary>
		/// <param name="fieldNumber">The field number.</param>
		/// <returns></returns>
		public string tFieldName(short fieldNumber)
		{
			// An unknown number returns an empty string.
			string tempName = "";
			switch ((int) fieldNumber)
			{
			case 0:
				{
					tempName = "SSN";
					break;
				}
			case 1:
				{
					tempName = "Seq";
					break;
				}
			case 2:
				{
					tempName = "AddressType";
					break;
				}
			case 3:
				{
					tempName = "Primary";
					break;
				}
			case 4:
				{
					tempName = "AorI";
					break;
				}
			case 5:
				{
					tempName = "StreetNum";
					break;
				}
			case 6:
				{
					tempName = "StreetName";
					break;
				}
			case 7:
				{
					tempName = "StreetSuf";
					break;
				}
			case 8:
				{
					tempName = "StreetApt";
					break;
				}
			case 9:
				{
					tempName = "Jur";
					break;
				}
			case 10:
				{
					tempName = "City";
					break;
				}
			case 11:
				{
					tempName = "State";
					break;
				}
			case 12:
				{
					tempName = "Zip";
					break;
				}
			case 13:
				{
					tempName = "StreetPreDir";
					break;
				}
			case 14:
				{
					tempName = "StreetPostDir";
					break;
				}
			case 15:
				{
					tempName = "AddressLine1";
					break;
				}
			case 16:
				{
					tempName = "AddressLine2";
					break;
				}
			case 17:
				{
					tempName = "Comments";
					break;
				}
			case 18:
				{
					tempName = "ModifiedDate";
					break;
				}
			case 19:
				{
					tempName = "ModifiedTime";
					break;
				}
			case 20:
				{
					tempName = "ModifiedID";
					break;
				}
			case 21:
				{
					tempName = "CreatedDate";
					break;
				}
			case 22:
				{
					tempName = "CreatedTime";
					break;
				}
			case 23:
				{
					tempName = "CreatedID";
					break;
				}
			case 24:
				{
					tempName = "Filler";
					break;
				}
			}
			return tempName;
		}

		/// <summary>
		/// Returns the corresponding field number for the given field name.
		/// </summary>
		/// <param name="fieldName">The name of the field.</param>
		/// <returns></returns>
		public short tFieldByName(string fieldName)
		{
			// Matching is exact and case-sensitive. An unknown or null name returns -1.
			short returnNum = -1;
			switch (fieldName)
			{
			case "SSN":
				{
					returnNum = 0;
					break;
				}
			case "Seq":
				{
					returnNum = 1;
					break;
				}
			case "AddressType":
				{
					returnNum = 2;
					break;
				}
			case "Primary":
				{
					returnNum = 3;
					break;
				}
			case "AorI":
				{
					returnNum = 4;
					break;
				}
			case "StreetNum":
				{
					returnNum = 5;
					break;
				}
			case "StreetName":
				{
					returnNum = 6;
					break;
				}
			case "StreetSuf":
				{
					returnNum = 7;
					break;
				}
			case "StreetApt":
				{
					returnNum = 8;
					break;
				}
			case "Jur":
				{
					returnNum = 9;
					break;
				}
			case "City":
				{
					returnNum = 10;
					break;
				}
			case "State":
				{
					returnNum = 11;
					break;
				}
			case "Zip":
				{
					returnNum = 12;
					break;
				}
			case "StreetPreDir":
				{
					returnNum = 13;
					break;
				}
			case "StreetPostDir":
				{
					returnNum = 14;
					break;
				}
			case "AddressLine1":
				{
					returnNum = 15;
					break;
				}
			case "AddressLine2":
				{
					returnNum = 16;
					break;
				}
			case "Comments":
				{
					returnNum = 17;
					break;
				}
			case "ModifiedDate":
				{
					returnNum = 18;
					break;
				}
			case "ModifiedTime":
				{
					returnNum = 19;
					break;
				}
			case "ModifiedID":
				{
					returnNum = 20;
					break;
				}
			case "CreatedDate":
				{
					returnNum = 21;
					break;
				}
			case "CreatedTime":
				{
					returnNum = 22;
					break;
				}
			case "CreatedID":
				{
					returnNum = 23;
					break;
				}
			case "Filler":
				{
					returnNum = 24;
					break;
				}
			}
			return returnNum;
		}

		/// <summary>
		/// Returns the starting position of a given field number.
		/// </summary>
		/// <param name="fieldNumber">The field number.</param>
		/// <returns></returns>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Offsets are 0-based, and each equals the previous start plus the previous width:
			// City at 60 is Jur's 57 + 3. An unknown number returns 0, the same as SSN.
			short tempLen = 0;
			switch ((int) fieldNumber)
			{
			case 0:
				{
					tempLen = 0;
					break;
				}
			case 1:
				{
					tempLen = 11;
					break;
				}
			case 2:
				{
					tempLen = 13;
					break;
				}
			case 3:
				{
					tempLen = 15;
					break;
				}
			case 4:
				{
					tempLen = 16;
					break;
				}
			case 5:
				{
					tempLen = 17;
					break;
				}
			case 6:
				{
					tempLen = 23;
					break;
				}
			case 7:
				{
					tempLen = 48;
					break;
				}
			case 8:
				{
					tempLen = 52;
					break;
				}
			case 9:
				{
					tempLen = 57;
					break;
				}
			case 10:
				{
					tempLen = 60;
					break;
				}
			case 11:
				{
					tempLen = 85;
					break;
				}
			case 12:
				{
					tempLen = 87;
					break;
				}
			case 13:
				{
					tempLen = 97;
					break;
				}
			case 14:
				{
					tempLen = 99;
					break;
				}
			case 15:
				{
					tempLen = 101;
					break;
				}
			case 16:
				{
					tempLen = 176;
					break;
				}
			case 17:
				{
					tempLen = 251;
					break;
				}
			case 18:
				{
					tempLen = 331;
					break;
				}
			case 19:
				{
					tempLen = 339;
					break;
				}
			case 20:
				{
					tempLen = 343;
					break;
				}
			case 21:
				{
					tempLen = 350;
					break;
				}
			case 22:
				{
					tempLen = 358;
					break;
				}
			case 23:
				{
					tempLen = 362;
					break;
				}
			case 24:
				{
					tempLen = 369;
					break;
				}
			}
			return tempLen;
		}

		/// <summary>
		/// Returns the length of a given field number.
		/// </summary>
		/// <param name="fieldNumber">The field number.</param>
		/// <returns></returns>
		public short tFieldLength(short fieldNumber)
		{
			// An unknown number returns a width of 0.
			short tempLen = 0;
			switch ((int) fieldNumber)
			{
			case 0:
				{
					tempLen = 11;
					break;
				}
			case 1:
				{
					tempLen = 2;
					break;
				}
			case 2:
				{
					tempLen = 2;
					break;
				}
			case 3:
				{
					tempLen = 1;
					break;
				}
			case 4:
				{
					tempLen = 1;
					break;
				}
			case 5:
				{
					tempLen = 6;
					break;
				}
			case 6:
				{
					tempLen = 25;
					break;
				}
			case 7:
				{
					tempLen = 4;
					break;
				}
			case 8:
				{
					tempLen = 5;
					break;
				}
			case 9:
				{
					tempLen = 3;
					break;
				}
			case 10:
				{
					tempLen = 25;
					break;
				}
			case 11:
				{
					tempLen = 2;
					break;
				}
			case 12:
				{
					tempLen = 10;
					break;
				}
			case 13:
				{
					tempLen = 2;
					break;
				}
			case 14:
				{
					tempLen = 2;
					break;
				}
			case 15:
				{
					tempLen = 75;
					break;
				}
			case 16:
				{
					tempLen = 75;
					break;
				}
			case 17:
				{
					tempLen = 80;
					break;
				}
			case 18:
				{
					tempLen = 8;
					break;
				}
			case 19:
				{
					tempLen = 4;
					break;
				}
			case 20:
				{
					tempLen = 7;
					break;
				}
			case 21:
				{
					tempLen = 8;
					break;
				}
			case 22:
				{
					tempLen = 4;
					break;
				}
			case 23:
				{
					tempLen = 7;
					break;
				}
			case 24:
				{
					tempLen = 69;
					break;
				}
			}
			return tempLen;
		}

		/// <summary>
		/// Returns a field as a string data type.
		/// </summary>
		/// <param name="fieldNumber">The field number.</param>
		/// <returns></returns>
		public string tGetFieldValue(short fieldNumber)
		{
			// An unknown number returns an empty string.
			string tempVal = "";
			switch ((int) fieldNumber)
			{
			case 0:
				{
					tempVal = SSN;
					break;
				}
			case 1:
				{
					tempVal = Seq;
					break;
				}
			case 2:
				{
					tempVal = AddressType;
					break;
				}
			case 3:
				{
					tempVal = Primary;
					break;
				}
			case 4:
				{
					tempVal = AorI;
					break;
				}
			case 5:
				{
					tempVal = StreetNum;
					break;
				}
			case 6:
				{
					tempVal = StreetName;
					break;
				}
			case 7:
				{
					tempVal = StreetSuf;
					break;
				}
			case 8:
				{
					tempVal = StreetApt;
					break;
				}
			case 9:
				{
					tempVal = Jur;
					break;
				}
			case 10:
				{
					tempVal = City;
					break;
				}
			case 11:
				{
					tempVal = State;
					break;
				}
			case 12:
				{
					tempVal = Zip;
					break;
				}
			case 13:
				{
					tempVal = StreetPreDir;
					break;
				}
			case 14:
				{
					tempVal = StreetPostDir;
					break;
				}
			case 15:
				{
					tempVal = AddressLine1;
					break;
				}
			case 16:
				{
					tempVal = AddressLine2;
					break;
				}
			case 17:
				{
					tempVal = Comments;
					break;
				}
			case 18:
				{
					tempVal = ModifiedDate;
					break;
				}
			case 19:
				{
					tempVal = ModifiedTime;
					break;
				}
			case 20:
				{
					tempVal = ModifiedID;
					break;
				}
			case 21:
				{
					tempVal = CreatedDate;
					break;
				}
			case 22:
				{
					tempVal = CreatedTime;
					break;
				}
			case 23:
				{
					tempVal = CreatedID;
					break;
				}
			case 24:
				{
					tempVal = Filler;
					break;
				}
			}
			return tempVal;
		}

		/// <summary>
		/// Sets a field using a string value.
		/// </summary>
		/// <param name="fieldNumber">The field number.</param>
		/// <param name="fieldValue">The field value.</param>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// An unknown number is ignored and no field changes.
			switch ((int) fieldNumber)
			{
			case 0:
				{
					SSN = fieldValue;
					break;
				}
			case 1:
				{
					Seq = fieldValue;
					break;
				}
			case 2:
				{
					AddressType = fieldValue;
					break;
				}
			case 3:
				{
					Primary = fieldValue;
					break;
				}
			case 4:
				{
					AorI = fieldValue;
					break;
				}
			case 5:
				{
					StreetNum = fieldValue;
					break;
				}
			case 6:
				{
					StreetName = fieldValue;
					break;
				}
			case 7:
				{
					StreetSuf = fieldValue;
					break;
				}
			case 8:
				{
					StreetApt = fieldValue;
					break;
				}
			case 9:
				{
					Jur = fieldValue;
					break;
				}
			case 10:
				{
					City = fieldValue;
					break;
				}
			case 11:
				{
					State = fieldValue;
					break;
				}
			case 12:
				{
					Zip = fieldValue;
					break;
				}
			case 13:
				{
					StreetPreDir = fieldValue;
					break;
				}
			case 14:
				{
					StreetPostDir = fieldValue;
					break;
				}
			case 15:
				{
					AddressLine1 = fieldValue;
					break;
				}
			case 16:
				{
					AddressLine2 = fieldValue;
					break;
				}
			case 17:
				{
					Comments = fieldValue;
					break;
				}
			case 18:
				{
					ModifiedDate = fieldValue;
					break;
				}
			case 19:
				{
					ModifiedTime = fieldValue;
					break;
				}
			case 20:
				{
					ModifiedID = fieldValue;
					break;
				}
			case 21:
				{
					CreatedDate = fieldValue;
					break;
				}
			case 22:
				{
					CreatedTime = fieldValue;
					break;
				}
			case 23:
				{
					CreatedID = fieldValue;
					break;
				}
			case 24:
				{
					Filler = fieldValue;
					break;
				}
			}
		}

		/// <summary>
		/// Clears the data of this record
		/// </summary>
		public void tClearRec()
		{
			// Clearing goes through the setters. With AutoTrimFields off, each field becomes
			// spaces of its full width, and with it on, each becomes empty. Either way tRecBuffer
			// then reads back as 438 spaces.
			for (short cnt = 0; cnt <= (tFieldCount - 1); cnt++)
			{
				tSetFieldValue(cnt, string.Empty);
			}
		}

		/// <summary>
		/// Clone the specified record object.
		/// </summary>
		/// <param name="sourceRecObj">The source rec obj.</param>
		public void tClone(object sourceRecObj)
		{
			// Only the simple type name is compared, so a derived type or any other type blanks
			// this record. The source buffer is copied as a string, so this record's own
			// AutoTrimFields decides how the copied values are stored. Any exception is swallowed
			// and also leaves the record blank. This includes GetValue rejecting a same-named type
			// from another namespace, because the property is looked up on this type.
			try
			{
				//  See if we have something to clone.
				//  ----------------------------------
				if (sourceRecObj != null)
				{
					//  Ensure that this is the same object type.
					//  -----------------------------------------
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
						//  Clone this object.
						//  -------------------
						tRecBuffer = (string) GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						//  Un-expected object type, so blank out this object.
						//  --------------------------------------------------
						tRecBuffer = string.Empty;
					}
				}
				else
				{
					//  Nothing to clone, so blank out this object.
					//  -------------------------------------------
					tRecBuffer = string.Empty;
				}
			}
			catch
			{
				//  Error, so blank out this object.
				//  --------------------------------
				tRecBuffer = string.Empty;
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Gets the auto trimmed field.
		/// </summary>
		/// <param name="fieldValue">The field value.</param>
		/// <param name="fieldLength">Length of the field.</param>
		/// <returns></returns>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// Trim removes whitespace at both ends, not just trailing padding. Callers cut longer
			// values before calling, so padding only ever widens a value.
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}

		/// <summary>
		/// Preps the add to record.
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = String.Empty;
		}

		/// <summary>
		/// Adds to record.
		/// </summary>
		/// <param name="field">The field.</param>
		/// <param name="fieldLength">Length of the field.</param>
		private void AddToRecord(string field, short fieldLength)
		{
			// tRecBuffer always passes -1, because its values arrive already padded.
			if (fieldLength > 0)
			{
				_recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild += field;
			}
		}

		/// <summary>
		/// Preps the get field.
		/// </summary>
		/// <param name="entireRecord">The entire record.</param>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			// The cursor is 1-based. A value of 0 or less means the input is used up.
			_nextStartField = 1;
		}

		/// <summary>
		/// Gets the field.
		/// </summary>
		/// <param name="fieldLength">Length of the field.</param>
		/// <returns></returns>
		private string GetField(short fieldLength)
		{
			string returnField = String.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// The cursor is 1-based while tFieldStartPosition is 0-based, hence the
						// minus one. For example, StreetName is read with the cursor at 24 as
						// Substring(23, 25), covering offsets 23 to 47, and the cursor then moves
						// to 49.
						returnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// Once a field ends exactly at the end of the input, the cursor becomes -1
						// and every later field reads as empty. For a full 438-character record
						// this happens after Filler, at cursor 439.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// A length of 0 or less takes the rest of the input as one field.
						returnField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// If a field runs past the end of the input, Substring throws, and that field and
				// every later one come back empty rather than partial. For example, with 100
				// characters, fields 0 to 13 fill, but StreetPostDir needs offsets 99 and 100, so
				// it and everything after it are blank. A null record also lands here, which
				// blanks every field.
				_nextStartField = -1;
				return string.Empty;
			}
			return returnField;
		}

		/// <summary>
		/// Gets the record.
		/// </summary>
		/// <param name="smallestLength">The smallest length.</param>
		/// <returns></returns>
		private string GetRecord(short smallestLength)
		{
			string tempRecord = String.Empty;
			// A shorter build is space-padded to the fixed length. A longer one is returned uncut.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					tempRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					tempRecord = _recordToBuild;
				}
			}
			else
			{
				tempRecord = _recordToBuild;
			}
			return tempRecord;
		}
		#endregion
	}
}
