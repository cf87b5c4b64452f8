namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Provides a class object based on the Contacts record memory structure.
	/// </summary>

	#region Using

	using System;
	using System.Reflection;

	#endregion

	/// <summary>
	/// Each instance holds one 566-character record of 41 fixed-width fields. The field tables
	/// below and the widths in the property setters describe the same layout and must change
	/// together.
	/// </summary>
	[System.Serializable()]
	public class Contacts : System.IDisposable, IZalveroCommonObject
	{
		private bool _disposed = false;



		private bool _autoTrimFields = false;

		/// <summary>
		/// Gets or sets wether this object should auto TRIM fields of empty space or not.
		/// </summary>
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			// Reassigning the buffer to itself runs every field through the string form and back,
			// so stored values follow the new mode at once. Turning it on trims them; turning it
			// off pads them back to their widths.
			set
			{ _autoTrimFields = value; tRecBuffer = tRecBuffer; }
		}

		/// <summary>
		/// 566 is the start of Filler2 (519) plus its length (47), which is the sum of all 41 field
		/// lengths. GetRecord pads to this length.
		/// </summary>
		private Int16 _fixedRecordLength = 566;

		/// <summary>
		/// Gets this record file object's total field count.
		/// </summary>
		public Int32 tFieldCount
		{
			get { return _fieldCount; }
		}

		/// <summary>
		/// This must equal the number of cases in each field table, since the loops run from 0 to
		/// 40.
		/// </summary>
		private Int32 _fieldCount = 41;

		/// <summary>
		/// Gets this record file object's conservative fixed length.
		/// </summary>
		public Int16 tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}

		/// <summary>
		/// Gets or sets this record file object's entire record buffer.
		/// </summary>
		/// <remarks>
		/// If the record buffer's length is shorter than the fixed record length, the record buffer will automatically be
		/// right padded with spaces, if the record buffer's length is greater than the fixed record length,
		/// it is still returned in its entirety.
		/// </remarks>
		public string tRecBuffer
		{
			// Setters keep each value no longer than its width, so padding each one to
			// tFieldLength gives exactly 566 characters, in field-number order.
			get
			{
				PrepAddToRecord();
				for (Int16 i = 0; i <= tFieldCount - 1; i++)
				{
					if (tFieldName(i) != "VarPortion")
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					else if (tFieldName(i) == "VarPortion")
						AddToRecord(tGetFieldValue(i), -1);
				}
				return GetRecord(tFixedRecLen);
			}

			// Fields are read in order using tFieldLength alone, not tFieldStartPosition. Once the
			// input runs out, the field that would cross the end gets an empty value rather than a
			// partial one, and so does every later field. For example, with a 10-character input,
			// ID takes characters 0 to 6, Seq needs 7 to 10 and gets empty, and so does everything
			// after it. A null or empty input empties every field. Characters past 566 are
			// dropped.
			set
			{
				PrepGetField(value);
				for (Int16 i = 0; i <= tFieldCount - 1; i++)
				{
					if (tFieldName(i) != "VarPortion")
						tSetFieldValue(i, GetField(tFieldLength(i)));
					else if (tFieldName(i) == "VarPortion")
						tSetFieldValue(i, GetField(-1));
				}
			}
		}

		private string _iD = string.Empty;
		/// <summary>Gets or sets the ID field's value.</summary>
		public string ID
		{
			get { return _iD; }
			set
			{
				// Input longer than the width is cut to 7 characters and kept as is, even with
				// AutoTrimFields on, so spaces inside the first 7 survive. Shorter input goes
				// through GetAutoTrimmedField. A null value throws at value.Length. Every field
				// setter below follows this rule with its own width, which must match
				// tFieldLength.
				if (value.Length > 7)
					_iD = value.Substring(0, 7);
				else
					_iD = GetAutoTrimmedField(value, 7);
			}
		}
		private string _seq = string.Empty;
		/// <summary>Gets or sets the Seq field's value.</summary>
		public string Seq
		{
			get { return _seq; }
			set
			{
				if (value.Length > 4)
					_seq = value.Substring(0, 4);
				else
					_seq = GetAutoTrimmedField(value, 4);
			}
		}
		private string _locationNum = string.Empty;
		/// <summary>Gets or sets the LocationNum field's value.</summary>
		public string LocationNum
		{
			get { return _locationNum; }
			set
			{
				if (value.Length > 2)
					_locationNum = value.Substring(0, 2);
				else
					_locationNum = GetAutoTrimmedField(value, 2);
			}
		}
		private string _primaryYN = string.Empty;
		/// <summary>Gets or sets the PrimaryYN field's value.</summary>
		public string PrimaryYN
		{
			get { return _primaryYN; }
			set
			{
				if (value.Length > 1)
					_primaryYN = value.Substring(0, 1);
				else
					_primaryYN = GetAutoTrimmedField(value, 1);
			}
		}
		private string _title = string.Empty;
		/// <summary>Gets or sets the Title field's value.</summary>
		public string Title
		{
			get { return _title; }
			set
			{
				if (value.Length > 40)
					_title = value.Substring(0, 40);
				else
					_title = GetAutoTrimmedField(value, 40);
			}
		}
		private string _lastName = string.Empty;
		/// <summary>Gets or sets the LastName field's value.</summary>
		public string LastName
		{
			get { return _lastName; }
			set
			{
				if (value.Length > 20)
					_lastName = value.Substring(0, 20);
				else
					_lastName = GetAutoTrimmedField(value, 20);
			}
		}
		private string _firstName = string.Empty;
		/// <summary>Gets or sets the FirstName field's value.</summary>
		public string FirstName
		{
			get { return _firstName; }
			set
			{
				if (value.Length > 14)
					_firstName = value.Substring(0, 14);
				else
					_firstName = GetAutoTrimmedField(value, 14);
			}
		}
		private string _middleName = string.Empty;
		/// <summary>Gets or sets the MiddleName field's value.</summary>
		public string MiddleName
		{
			get { return _middleName; }
			set
			{
				if (value.Length > 14)
					_middleName = value.Substring(0, 14);
				else
					_middleName = GetAutoTrimmedField(value, 14);
			}
		}
		private string _nameSuf = string.Empty;
		/// <summary>Gets or sets the NameSuf field's value.</summary>
		public string NameSuf
		{
			get { return _nameSuf; }
			set
			{
				if (value.Length > 10)
					_nameSuf = value.Substring(0, 10);
				else
					_nameSuf = GetAutoTrimmedField(value, 10);
			}
		}
		private string _phone1 = string.Empty;
		/// <summary>Gets or sets the Phone1 field's value.</summary>
		public string Phone1
		{
			get { return _phone1; }
			set
			{
				if (value.Length > 16)
					_phone1 = value.Substring(0, 16);
				else
					_phone1 = GetAutoTrimmedField(value, 16);
			}
		}
		private string _phone1Ext = string.Empty;
		/// <summary>Gets or sets the Phone1Ext field's value.</summary>
		public string Phone1Ext
		{
			get { return _phone1Ext; }
			set
			{
				if (value.Length > 10)
					_phone1Ext = value.Substring(0, 10);
				else
					_phone1Ext = GetAutoTrimmedField(value, 10);
			}
		}
		private string _phone1Com = string.Empty;
		/// <summary>Gets or sets the Phone1Com field's value.</summary>
		public string Phone1Com
		{
			get { return _phone1Com; }
			set
			{
				if (value.Length > 20)
					_phone1Com = value.Substring(0, 20);
				else
					_phone1Com = GetAutoTrimmedField(value, 20);
			}
		}
		private string _phone2 = string.Empty;
		/// <summary>Gets or sets the Phone2 field's value.</summary>
		public string Phone2
		{
			get { return _phone2; }
			set
			{
				if (value.Length > 16)
					_phone2 = value.Substring(0, 16);
				else
					_phone2 = GetAutoTrimmedField(value, 16);
			}
		}
		private string _phone2Ext = string.Empty;
		/// <summary>Gets or sets the Phone2Ext field's value.</summary>
		public string Phone2Ext
		{
			get { return _phone2Ext; }
			set
			{
				if (value.Length > 10)
					_phone2Ext = value.Substring(0, 10);
				else
					_phone2Ext = GetAutoTrimmedField(value, 10);
			}
		}
		private string _phone2Com = string.Empty;
		/// <summary>Gets or sets the Phone2Com field's value.</summary>
		public string Phone2Com
		{
			get { return _phone2Com; }
			set
			{
				if (value.Length > 20)
					_phone2Com = value.Substring(0, 20);
				else
					_phone2Com = GetAutoTrimmedField(value, 20);
			}
		}
		private string _phone3 = string.Empty;
		/// <summary>Gets or sets the Phone3 field's value.</summary>
		public string Phone3
		{
			get { return _phone3; }
			set
			{
				if (value.Length > 16)
					_phone3 = value.Substring(0, 16);
				else
					_phone3 = GetAutoTrimmedField(value, 16);
			}
		}
		private string _phone3Ext = string.Empty;
		/// <summary>Gets or sets the Phone3Ext field's value.</summary>
		public string Phone3Ext
		{
			get { return _phone3Ext; }
			set
			{
				if (value.Length > 10)
					_phone3Ext = value.Substring(0, 10);
				else
					_phone3Ext = GetAutoTrimmedField(value, 10);
			}
		}
		private string _phone3Com = string.Empty;
		/// <summary>Gets or sets the Phone3Com field's value.</summary>
		public string Phone3Com
		{
			get { return _phone3Com; }
			set
			{
				if (value.Length > 20)
					_phone3Com = value.Substring(0, 20);
				else
					_phone3Com = GetAutoTrimmedField(value, 20);
			}
		}
		private string _phone4 = string.Empty;
		/// <summary>Gets or sets the Phone4 field's value.</summary>
		public string Phone4
		{
			get { return _phone4; }
			set
			{
				if (value.Length > 16)
					_phone4 = value.Substring(0, 16);
				else
					_phone4 = GetAutoTrimmedField(value, 16);
			}
		}
		private string _phone4Ext = string.Empty;
		/// <summary>Gets or sets the Phone4Ext field's value.</summary>
		public string Phone4Ext
		{
			get { return _phone4Ext; }
			set
			{
				if (value.Length > 10)
					_phone4Ext = value.Substring(0, 10);
				else
					_phone4Ext = GetAutoTrimmedField(value, 10);
			}
		}
		private string _phone4Com = string.Empty;
		/// <summary>Gets or sets the Phone4Com field's value.</summary>
		public string Phone4Com
		{
			get { return _phone4Com; }
			set
			{
				if (value.Length > 20)
					_phone4Com = value.Substring(0, 20);
				else
					_phone4Com = GetAutoTrimmedField(value, 20);
			}
		}
		private string _phone5 = string.Empty;
		/// <summary>Gets or sets the Phone5 field's value.</summary>
		public string Phone5
		{
			get { return _phone5; }
			set
			{
				if (value.Length > 16)
					_phone5 = value.Substring(0, 16);
				else
					_phone5 = GetAutoTrimmedField(value, 16);
			}
		}
		private string _phone5Ext = string.Empty;
		/// <summary>Gets or sets the Phone5Ext field's value.</summary>
		public string Phone5Ext
		{
			get { return _phone5Ext; }
			set
			{
				if (value.Length > 10)
					_phone5Ext = value.Substring(0, 10);
				else
					_phone5Ext = GetAutoTrimmedField(value, 10);
			}
		}
		private string _phone5Com = string.Empty;
		/// <summary>Gets or sets the Phone5Com field's value.</summary>
		public string Phone5Com
		{
			get { return _phone5Com; }
			set
			{
				if (value.Length > 20)
					_phone5Com = value.Substring(0, 20);
				else
					_phone5Com = GetAutoTrimmedField(value, 20);
			}
		}
		private string _emailAddress = string.Empty;
		/// <summary>Gets or sets the EmailAddress field's value.</summary>
		public string EmailAddress
		{
			get { return _emailAddress; }
			set
			{
				if (value.Length > 60)
					_emailAddress = value.Substring(0, 60);
				else
					_emailAddress = GetAutoTrimmedField(value, 60);
			}
		}
		private string _filler1 = string.Empty;
		/// <summary>Gets or sets the Filler1 field's value.</summary>
		public string Filler1
		{
			get { return _filler1; }
			set
			{
				if (value.Length > 20)
					_filler1 = value.Substring(0, 20);
				else
					_filler1 = GetAutoTrimmedField(value, 20);
			}
		}
		private string _createDateOnScreen = string.Empty;
		/// <summary>Gets or sets the CreateDateOnScreen field's value.</summary>
		public string CreateDateOnScreen
		{
			get { return _createDateOnScreen; }
			set
			{
				if (value.Length > 8)
					_createDateOnScreen = value.Substring(0, 8);
				else
					_createDateOnScreen = GetAutoTrimmedField(value, 8);
			}
		}
		private string _owner1 = string.Empty;
		/// <summary>Gets or sets the Owner1 field's value.</summary>
		public string Owner1
		{
			get { return _owner1; }
			set
			{
				if (value.Length > 7)
					_owner1 = value.Substring(0, 7);
				else
					_owner1 = GetAutoTrimmedField(value, 7);
			}
		}
		private string _owner2 = string.Empty;
		/// <summary>Gets or sets the Owner2 field's value.</summary>
		public string Owner2
		{
			get { return _owner2; }
			set
			{
				if (value.Length > 7)
					_owner2 = value.Substring(0, 7);
				else
					_owner2 = GetAutoTrimmedField(value, 7);
			}
		}
		private string _owner3 = string.Empty;
		/// <summary>Gets or sets the Owner3 field's value.</summary>
		public string Owner3
		{
			get { return _owner3; }
			set
			{
				if (value.Length > 7)
					_owner3 = value.Substring(0, 7);
				else
					_owner3 = GetAutoTrimmedField(value, 7);
			}
		}
		private string _owner4 = string.Empty;
		/// <summary>Gets or sets the Owner4 field's value.</summary>
		public string Owner4
		{
			get { return _owner4; }
			set
			{
				if (value.Length > 7)
					_owner4 = value.Substring(0, 7);
				else
					_owner4 = GetAutoTrimmedField(value, 7);
			}
		}
		private string _owner5 = string.Empty;
		/// <summary>Gets or sets the Owner5 field's value.</summary>
		public string Owner5
		{
			get { return _owner5; }
			set
			{
				if (value.Length > 7)
					_owner5 = value.Substring(0, 7);
				else
					_owner5 = GetAutoTrimmedField(value, 7);
			}
		}
		private string _aorI = string.Empty;
		/// <summary>Gets or sets the AorI field's value.</summary>
		public string AorI
		{
			get { return _aorI; }
			set
			{
				if (value.Length > 1)
					_aorI = value.Substring(0, 1);
				else
					_aorI = GetAutoTrimmedField(value, 1);
			}
		}
		private string _namePre = string.Empty;
		/// <summary>Gets or sets the NamePre field's value.</summary>
		public string NamePre
		{
			get { return _namePre; }
			set
			{
				if (value.Length > 15)
					_namePre = value.Substring(0, 15);
				else
					_namePre = GetAutoTrimmedField(value, 15);
			}
		}
		private string _createdDate = string.Empty;
		/// <summary>Gets or sets the CreatedDate field's value.</summary>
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
		private string _createdTime = string.Empty;
		/// <summary>Gets or sets the CreatedTime field's value.</summary>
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
		private string _createdID = string.Empty;
		/// <summary>Gets or sets the CreatedID field's value.</summary>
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
		private string _modifiedDate = string.Empty;
		/// <summary>Gets or sets the ModifiedDate field's value.</summary>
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
		private string _modifiedTime = string.Empty;
		/// <summary>Gets or sets the ModifiedTime field's value.</summary>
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
		private string _modifiedID = string.Empty;
		/// <summary>Gets or sets the ModifiedID field's value.</summary>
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
		private string _filler2 = string.Empty;
		/// <summary>Gets or sets the Filler2 field's value.</summary>
		public string Filler2
		{
			get { return _filler2; }
			set
			{
				if (value.Length > 47)
					_filler2 = value.Substring(0, 47);
				else
					_filler2 = GetAutoTrimmedField(value, 47);
			}
		}

		/// <summary>
		/// Initializes a new instance of the Contacts class.
		/// </summary>
		public Contacts()
		{
		}

		/// <summary>
		/// Cleans up associated resources in a timely fashion.
		/// </summary>
		public void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}

		/// <summary>
		/// Disposes of the resources used by this instance.
		/// </summary>
		private void Dispose(bool disposing)
		{
			// This only sets the flag, so repeated calls do nothing more.
			if ( !_disposed )
			{
				_disposed = true;
			}
		}

		/// <summary>
		/// Gets the record field name represented by the field number.
		/// </summary>
		/// <param name="fieldNumber">A record field number.</param>
		/// <returns>A record field's name as string data type.</returns>
		/// <remarks>This indexer is zero based where zero represents the first available field.</remarks>
		public string tFieldName(Int16 fieldNumber)
		{
			// The order of these names sets the order of fields in the record string. Numbers
			// outside 0 to 40 return an empty string.
			switch (fieldNumber)
			{
				case 0: return "ID";
				case 1: return "Seq";
				case 2: return "LocationNum";
				case 3: return "PrimaryYN";
				case 4: return "Title";
				case 5: return "LastName";
				case 6: return "FirstName";
				case 7: return "MiddleName";
				case 8: return "NameSuf";
				case 9: return "Phone1";
				case 10: return "Phone1Ext";
				case 11: return "Phone1Com";
				case 12: return "Phone2";
				case 13: return "Phone2Ext";
				case 14: return "Phone2Com";
				case 15: return "Phone3";
				case 16: return "Phone3Ext";
				case 17: return "Phone3Com";
				case 18: return "Phone4";
				case 19: return "Phone4Ext";
				case 20: return "Phone4Com";
				case 21: return "Phone5";
				case 22: return "Phone5Ext";
				case 23: return "Phone5Com";
				case 24: return "EmailAddress";
				case 25: return "Filler1";
				case 26: return "CreateDateOnScreen";
				case 27: return "Owner1";
				case 28: return "Owner2";
				case 29: return "Owner3";
				case 30: return "Owner4";
				case 31: return "Owner5";
				case 32: return "AorI";
				case 33: return "NamePre";
				case 34: return "CreatedDate";
				case 35: return "CreatedTime";
				case 36: return "CreatedID";
				case 37: return "ModifiedDate";
				case 38: return "ModifiedTime";
				case 39: return "ModifiedID";
				case 40: return "Filler2";
			}
			return string.Empty;
		}

		/// <summary>
		/// Gets a record field number represented by the field name.
		/// </summary>
		/// <param name="fieldName">A record field name.</param>
		/// <returns>A record field's number as Int16 data type.</returns>
		/// <remarks>This indexer is zero based where zero represents the first available field.</remarks>
		public Int16 tFieldByName(string fieldName)
		{
			// The match is case-sensitive, and an unknown name returns -1.
			switch (fieldName)
			{
				case "ID": return 0;
				case "Seq": return 1;
				case "LocationNum": return 2;
				case "PrimaryYN": return 3;
				case "Title": return 4;
				case "LastName": return 5;
				case "FirstName": return 6;
				case "MiddleName": return 7;
				case "NameSuf": return 8;
				case "Phone1": return 9;
				case "Phone1Ext": return 10;
				case "Phone1Com": return 11;
				case "Phone2": return 12;
				case "Phone2Ext": return 13;
				case "Phone2Com": return 14;
				case "Phone3": return 15;
				case "Phone3Ext": return 16;
				case "Phone3Com": return 17;
				case "Phone4": return 18;
				case "Phone4Ext": return 19;
				case "Phone4Com": return 20;
				case "Phone5": return 21;
				case "Phone5Ext": return 22;
				case "Phone5Com": return 23;
				case "EmailAddress": return 24;
				case "Filler1": return 25;
				case "CreateDateOnScreen": return 26;
				case "Owner1": return 27;
				case "Owner2": return 28;
				case "Owner3": return 29;
				case "Owner4": return 30;
				case "Owner5": return 31;
				case "AorI": return 32;
				case "NamePre": return 33;
				case "CreatedDate": return 34;
				case "CreatedTime": return 35;
				case "CreatedID": return 36;
				case "ModifiedDate": return 37;
				case "ModifiedTime": return 38;
				case "ModifiedID": return 39;
				case "Filler2": return 40;
			}
			return -1;
		}

		/// <summary>
		/// Gets the record field start position using the supplied field number.
		/// </summary>
		/// <param name="fieldNumber">A record field number.</param>
		/// <returns>A record field's start position as Int16 data type.</returns>
		/// <remarks>This indexer is zero based where zero represents the first available field.</remarks>
		public Int16 tFieldStartPosition(Int16 fieldNumber)
		{
			// Each start is the previous start plus the previous length; for example, LastName
			// starts at 54 = 14 + 40. tRecBuffer does not use these values, so they must be kept
			// in step with tFieldLength by hand. Unknown numbers return 0, which is also the start
			// of ID.
			switch (fieldNumber)
			{
				case 0: return 0;
				case 1: return 7;
				case 2: return 11;
				case 3: return 13;
				case 4: return 14;
				case 5: return 54;
				case 6: return 74;
				case 7: return 88;
				case 8: return 102;
				case 9: return 112;
				case 10: return 128;
				case 11: return 138;
				case 12: return 158;
				case 13: return 174;
				case 14: return 184;
				case 15: return 204;
				case 16: return 220;
				case 17: return 230;
				case 18: return 250;
				case 19: return 266;
				case 20: return 276;
				case 21: return 296;
				case 22: return 312;
				case 23: return 322;
				case 24: return 342;
				case 25: return 402;
				case 26: return 422;
				case 27: return 430;
				case 28: return 437;
				case 29: return 444;
				case 30: return 451;
				case 31: return 458;
				case 32: return 465;
				case 33: return 466;
				case 34: return 481;
				case 35: return 489;
				case 36: return 493;
				case 37: return 500;
				case 38: return 508;
				case 39: return 512;
				case 40: return 519;
			}
			return 0;
		}

		/// <summary>
		/// Gets the record field length using the supplied field number.
		/// </summary>
		/// <param name="fieldNumber">A record field number.</param>
		/// <returns>A record field's length as Int16 data type.</returns>
		/// <remarks>This indexer is zero based where zero represents the first available field.</remarks>
		public Int16 tFieldLength(Int16 fieldNumber)
		{
			// Unknown numbers return 0.
			switch (fieldNumber)
			{
				case 0: return 7;
				case 1: return 4;
				case 2: return 2;
				case 3: return 1;
				case 4: return 40;
				case 5: return 20;
				case 6: return 14;
				case 7: return 14;
				case 8: return 10;
				case 9: return 16;
				case 10: return 10;
				case 11: return 20;
				case 12: return 16;
				case 13: return 10;
				case 14: return 20;
				case 15: return 16;
				case 16: return 10;
				case 17: return 20;
				case 18: return 16;
				case 19: return 10;
				case 20: return 20;
				case 21: return 16;
				case 22: return 10;
				case 23: return 20;
				case 24: return 60;
				case 25: return 20;
				case 26: return 8;
				case 27: return 7;
				case 28: return 7;
				case 29: return 7;
				case 30: return 7;
				case 31: return 7;
				case 32: return 1;
				case 33: return 15;
				case 34: return 8;
				case 35: return 4;
				case 36: return 7;
				case 37: return 8;
				case 38: return 4;
				case 39: return 7;
				case 40: return 47;
			}
			return 0;
		}

		/// <summary>
		/// Gets a record's field value using the supplied field number.
		/// </summary>
		/// <param name="fieldNumber">A record field number.</param>
		/// <returns>A record field's value as string data type.</returns>
		/// <remarks>This indexer is zero based where zero represents the first available field.</remarks>
		public string tGetFieldValue(Int16 fieldNumber)
		{
			// Numbers outside 0 to 40 return an empty string.
			switch (fieldNumber)
			{
				case 0: return ID;
				case 1: return Seq;
				case 2: return LocationNum;
				case 3: return PrimaryYN;
				case 4: return Title;
				case 5: return LastName;
				case 6: return FirstName;
				case 7: return MiddleName;
				case 8: return NameSuf;
				case 9: return Phone1;
				case 10: return Phone1Ext;
				case 11: return Phone1Com;
				case 12: return Phone2;
				case 13: return Phone2Ext;
				case 14: return Phone2Com;
				case 15: return Phone3;
				case 16: return Phone3Ext;
				case 17: return Phone3Com;
				case 18: return Phone4;
				case 19: return Phone4Ext;
				case 20: return Phone4Com;
				case 21: return Phone5;
				case 22: return Phone5Ext;
				case 23: return Phone5Com;
				case 24: return EmailAddress;
				case 25: return Filler1;
				case 26: return CreateDateOnScreen;
				case 27: return Owner1;
				case 28: return Owner2;
				case 29: return Owner3;
				case 30: return Owner4;
				case 31: return Owner5;
				case 32: return AorI;
				case 33: return NamePre;
				case 34: return CreatedDate;
				case 35: return CreatedTime;
				case 36: return CreatedID;
				case 37: return ModifiedDate;
				case 38: return ModifiedTime;
				case 39: return ModifiedID;
				case 40: return Filler2;
			}
			return string.Empty;
		}
		/// <summary>
		/// Sets a record's field value using the supplied field number.
		/// </summary>
		/// <param name="fieldNumber">A record field number.</param>
		/// <remarks>This indexer is zero based where zero represents the first available field.</remarks>
		/// <param name="fieldValue">The desired field value to set.</param>
		public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				// Unknown field numbers are ignored without error.
				default: break;
				case 0:
					ID = fieldValue;
					break;
				case 1:
					Seq = fieldValue;
					break;
				case 2:
					LocationNum = fieldValue;
					break;
				case 3:
					PrimaryYN = fieldValue;
					break;
				case 4:
					Title = fieldValue;
					break;
				case 5:
					LastName = fieldValue;
					break;
				case 6:
					FirstName = fieldValue;
					break;
				case 7:
					MiddleName = fieldValue;
					break;
				case 8:
					NameSuf = fieldValue;
					break;
				case 9:
					Phone1 = fieldValue;
					break;
				case 10:
					Phone1Ext = fieldValue;
					break;
				case 11:
					Phone1Com = fieldValue;
					break;
				case 12:
					Phone2 = fieldValue;
					break;
				case 13:
					Phone2Ext = fieldValue;
					break;
				case 14:
					Phone2Com = fieldValue;
					break;
				case 15:
					Phone3 = fieldValue;
					break;
				case 16:
					Phone3Ext = fieldValue;
					break;
				case 17:
					Phone3Com = fieldValue;
					break;
				case 18:
					Phone4 = fieldValue;
					break;
				case 19:
					Phone4Ext = fieldValue;
					break;
				case 20:
					Phone4Com = fieldValue;
					break;
				case 21:
					Phone5 = fieldValue;
					break;
				case 22:
					Phone5Ext = fieldValue;
					break;
				case 23:
					Phone5Com = fieldValue;
					break;
				case 24:
					EmailAddress = fieldValue;
					break;
				case 25:
					Filler1 = fieldValue;
					break;
				case 26:
					CreateDateOnScreen = fieldValue;
					break;
				case 27:
					Owner1 = fieldValue;
					break;
				case 28:
					Owner2 = fieldValue;
					break;
				case 29:
					Owner3 = fieldValue;
					break;
				case 30:
					Owner4 = fieldValue;
					break;
				case 31:
					Owner5 = fieldValue;
					break;
				case 32:
					AorI = fieldValue;
					break;
				case 33:
					NamePre = fieldValue;
					break;
				case 34:
					CreatedDate = fieldValue;
					break;
				case 35:
					CreatedTime = fieldValue;
					break;
				case 36:
					CreatedID = fieldValue;
					break;
				case 37:
					ModifiedDate = fieldValue;
					break;
				case 38:
					ModifiedTime = fieldValue;
					break;
				case 39:
					ModifiedID = fieldValue;
					break;
				case 40:
					Filler2 = fieldValue;
					break;
			}
		}
		/// <summary>
		/// Clears all fields in a record.
		/// </summary>
		public void tClearRec()
		{
			// Each field gets an empty string, which the setters pad to its width unless auto-trim
			// is on, so a cleared record still serializes as 566 spaces.
			for (Int16 i = 0; i <= tFieldCount - 1; i++)
				this.tSetFieldValue(i, string.Empty);
		}

		/// <summary>
		/// Clone a record from another record matching the supplied source record.
		/// </summary>
		/// <param name="sourceRecObj">Source record's object.</param>
		public void tClone(object sourceRecObj)
		{
			try
			{
				// Clone by type name first...
				if (sourceRecObj != null)
				{
					// This matches on the simple type name only, so a derived class has a
					// different name and falls through to clearing.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// Copying through the string form means this object's AutoTrimFields, not
						// the source's, decides trimming. If the source is not an instance of this
						// type, GetValue throws and the catch clears this record.
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
						return;
					}
				}
				// Otherwise, clear everything...
				tRecBuffer = string.Empty;
			}
			// On errors, just clear everything...
			catch (Exception)
			{
				tRecBuffer = string.Empty;
			}
		}

		#region Helper Methods


		string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
		{
			// Trim removes spaces at both ends, so with auto-trim a value may be shorter than its
			// width. Without it, "12" stored in ID becomes "12" followed by five spaces.
			if (_autoTrimFields == true)
				return fieldValue.Trim();
			else
				return fieldValue.PadRight(fieldLength);
		}

		/// <summary>
		/// This build state and the split state below live on the instance, so two tRecBuffer reads
		/// or writes on one object at the same time would mix their data.
		/// </summary>
		private string _recordToBuild = string.Empty;

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
			return;
		}

		private void AddToRecord(string field, Int16 fieldLength)
		{
			// A zero or negative length appends the field unchanged; tRecBuffer passes -1 because
			// it pads each field itself.
			if (fieldLength > 0)
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			else
				_recordToBuild = _recordToBuild + field;
			return;
		}

		private string _recordToSplit = string.Empty;
		/// <summary>
		/// This is the 1-based position of the next unread character. A value of -1 marks the input
		/// as used up, after which GetField returns empty.
		/// </summary>
		private Int16 _nextStartField = 1;

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			// Positions are 1-based, so 1 is the first character.
			_nextStartField = Convert.ToInt16(1);
			return;
		}

		private string GetField(Int16 fieldLength)
		{
			string retVal = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Substring throws when fewer than fieldLength characters remain; the
						// catch then marks the input as used up.
						retVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = Convert.ToInt16(_nextStartField + fieldLength);
						// For example, with a 566-character record the next start after Filler2 is
						// 567, past the end, so reading stops.
						if (_nextStartField > _recordToSplit.Length)
							_nextStartField = -1;
					}
					else
					{
						// A length of zero or less takes the rest of the input.
						retVal = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
				return retVal;
			}
			catch (Exception)
			{
				// After any failure, every later field reads as empty instead of resuming from
				// some other position.
				_nextStartField = -1;
			}
			return string.Empty;
		}

		private string GetRecord(Int16 smallestLength)
		{
			string retVal = string.Empty;

			// Is smallest length greater than the record length...
			if (_recordToBuild.Length < smallestLength)
			{
				// Should we build the record with fixed length consideration...
				if (smallestLength > 0)
					retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				// No fixed length consideration (2nd clause)...
				else
					retVal = _recordToBuild;
			}
			// Otherwise record build is greater than or equal to smallest length...
			else
				retVal = _recordToBuild;

			return retVal;
		}

		#endregion


	}
}
