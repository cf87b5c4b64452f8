using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable()]
	public class Decal : IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Total width of one record. It equals the Filler start (461) plus the Filler length (18),
		/// so it must be updated together with the start and length tables when a field is added or
		/// resized.
		/// </summary>
		private short _fixedRecordLength = 479;
		/// <summary>
		/// Must equal the highest case number in the field switches plus one (50 + 1). Loops over
		/// fields stop at this count, so a new field beyond it is never written or read.
		/// </summary>
		private int _fieldCount = 51;

		//fields
		private string _decalNum = string.Empty;
		private string _lotCode = string.Empty;
		private string _personDesignation = string.Empty;
		private string _personType = string.Empty;
		private string _lastName = string.Empty;
		private string _firstName = string.Empty;
		private string _middleName = string.Empty;
		private string _nameQual = string.Empty;
		private string _streetNum = string.Empty;
		private string _streetName = string.Empty;
		private string _streetSuf = string.Empty;
		private string _streetApt = string.Empty;
		private string _jur = string.Empty;
		private string _city = string.Empty;
		private string _state = string.Empty;
		private string _zip = string.Empty;
		private string _homeTel = string.Empty;
		private string _sSN = string.Empty;
		private string _dOB = string.Empty;
		private string _sex = string.Empty;
		private string _campusOfficeResidence = string.Empty;
		private string _campusTel = string.Empty;
		private string _campusExt = string.Empty;
		private string _studentID = string.Empty;
		private string _yearGraduating = string.Empty;
		private string _year = string.Empty;
		private string _make = string.Empty;
		private string _style = string.Empty;
		private string _model = string.Empty;
		private string _color1 = string.Empty;
		private string _color2 = string.Empty;
		private string _vIN = string.Empty;
		private string _regState = string.Empty;
		private string _regNum = string.Empty;
		private string _plateType = string.Empty;
		private string _regExpDate = string.Empty;
		private string _decalCost = string.Empty;
		private string _purchaseDate = string.Empty;
		private string _purchaseTime = string.Empty;
		private string _expDate = string.Empty;
		private string _troop = string.Empty;
		private string _barracks = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _streetPreDir = string.Empty;
		private string _streetPostDir = string.Empty;
		private string _filler = string.Empty;

		/// <summary>
		/// Holds the text being parsed and the next read position. Both are per instance, so two
		/// conversions running at once on one instance would mix their state.
		/// </summary>
		private string _recordToSplit; //Used by GetField
		private short _nextStartField; //Used by GetField
		/// <summary>
		/// Builds up the outgoing record. It is reset by PrepAddToRecord at the start of each
		/// tRecBuffer get.
		/// </summary>
		private string _recordToBuild; //Used by AddToRecord

		//fields
		private bool _disposed;
		/// <summary>
		/// Defaults to false. Setters then pad every value to its field length, so stored values
		/// keep trailing spaces.
		/// </summary>
		private bool _autoTrimFields;
		//*********************************
		//RECORD PROPERTIES
		//*********************************
		/// <summary>
		/// determines whether the fields of this class will automatically be trimmed
		/// when the tSetFieldValue method is used.
		/// </summary>
		public bool AutoTrimFields
		{
			get { return _autoTrimFields;
			}
			set { _autoTrimFields = value;
				// Writes the record out and reads it back in so that every stored field passes
				// through its setter again under the new setting. The flag is assigned first so
				// the re-read uses the new mode. Turning trimming on strips the padding, and
				// turning it off pads the values back out.
				tRecBuffer = tRecBuffer;
			}
		}
		
		/// <summary>
		/// Returns a System.String containing all the fields in a Fixed-Length format. 
		/// </summary>
		public string tRecBuffer
		{
			// Each field contributes exactly its own length, because the setters cap every value
			// at that length and it is padded here. The result is therefore always 479 characters.
			get
			{
				string record = string.Empty;
				this.PrepAddToRecord();
				for (short j = 0; j <= tFieldCount - 1; j++)
				{
				//Only pad if not Variable Length and if not 'VarPortion'
                if (tFieldName(j) != "VarPortion")
                {
                    // The value is already padded to the field length, so a length of 0 is passed
                    // and AddToRecord appends it unchanged.
                    this.AddToRecord(this.tGetFieldValue(j).PadRight(tFieldLength(j)), 0);
                }
                //If 'VarPortion' if a regular Field, just add to record
                else if (tFieldName(j) == "VarPortion")
                {
                    this.AddToRecord(this.tGetFieldValue(j), -1);
                }
			}
				// Pads the record to 479 if it is shorter. A longer record is returned whole.
				return this.GetRecord(tFixedRecLen);
			}
			set
			{
				// Resets the read cursor to the first character. Without this, a second assignment
				// would continue from where the previous parse stopped.
				this.PrepGetField(value);
				for (short j = 0; j <= tFieldCount - 1; j++)
				{
						//Read a fixed length if not 'VarPortion'
				if (tFieldName(j) != "VarPortion")
				{
					// Fields are read one after another by length alone; tFieldStartPosition is
					// not consulted. The field order and lengths must therefore describe
					// contiguous columns. Values go through the property setters, so the current
					// AutoTrimFields mode applies.
					this.tSetFieldValue(j, this.GetField(tFieldLength(j)));
				}
				//If 'VarPortion', read the rest of the record
				else if (tFieldName(j) == "VarPortion")
				{
					this.tSetFieldValue(j, this.GetField(-1));
				}
				}
			}
		}
		
		/// <summary>
		/// An Integer field that identifies the number of fields of this record.
		/// </summary>
		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}

		//*********************************
		//RECORD METHODS
		//*********************************

		/// <summary>
		/// This method uses a field number, a zero-based index value, as an input parameter and then
		/// returns a string containing the field name for the specified field number. 
		/// </summary>
		/// <param name="fieldNumber"></param>
		public string tFieldName(short fieldNumber)
		{
			// Maps a zero-based field number to its name. Any number outside 0 to 50 yields an
			// empty string.
			switch (fieldNumber)
			{
				case 0:
					return "DecalNum";
				case 1:
					return "LotCode";
				case 2:
					return "PersonDesignation";
				case 3:
					return "PersonType";
				case 4:
					return "LastName";
				case 5:
					return "FirstName";
				case 6:
					return "MiddleName";
				case 7:
					return "NameQual";
				case 8:
					return "StreetNum";
				case 9:
					return "StreetName";
				case 10:
					return "StreetSuf";
				case 11:
					return "StreetApt";
				case 12:
					return "Jur";
				case 13:
					return "City";
				case 14:
					return "State";
				case 15:
					return "Zip";
				case 16:
					return "HomeTel";
				case 17:
					return "SSN";
				case 18:
					return "DOB";
				case 19:
					return "Sex";
				case 20:
					return "CampusOfficeResidence";
				case 21:
					return "CampusTel";
				case 22:
					return "CampusExt";
				case 23:
					return "StudentID";
				case 24:
					return "YearGraduating";
				case 25:
					return "Year";
				case 26:
					return "Make";
				case 27:
					return "Style";
				case 28:
					return "Model";
				case 29:
					return "Color1";
				case 30:
					return "Color2";
				case 31:
					return "VIN";
				case 32:
					return "RegState";
				case 33:
					return "RegNum";
				case 34:
					return "PlateType";
				case 35:
					return "RegExpDate";
				case 36:
					return "DecalCost";
				case 37:
					return "PurchaseDate";
				case 38:
					return "PurchaseTime";
				case 39:
					return "ExpDate";
				case 40:
					return "Troop";
				case 41:
					return "Barracks";
				case 42:
					return "CreatedDate";
				case 43:
					return "CreatedTime";
				case 44:
					return "CreatedID";
				case 45:
					return "ModifiedDate";
				case 46:
					return "ModifiedTime";
				case 47:
					return "ModifiedID";
				case 48:
					return "StreetPreDir";
				case 49:
					return "StreetPostDir";
				case 50:
					return "Filler";
			}
			return string.Empty;
		}

		/// <summary>
		/// Returns an Integer that identifies the fields ordinal position. Ordinal positions are zero-based index values. For
		/// example, the first field of any record has an ordinal position of 0.
		/// </summary>
		/// <param name="fieldName"></param>
		public short tFieldByName(string fieldName)
		{
			// Matching is exact and case-sensitive, so "decalnum" is not found.
			switch (fieldName)
			{
				case "DecalNum":
					return 0;
				case "LotCode":
					return 1;
				case "PersonDesignation":
					return 2;
				case "PersonType":
					return 3;
				case "LastName":
					return 4;
				case "FirstName":
					return 5;
				case "MiddleName":
					return 6;
				case "NameQual":
					return 7;
				case "StreetNum":
					return 8;
				case "StreetName":
					return 9;
				case "StreetSuf":
					return 10;
				case "StreetApt":
					return 11;
				case "Jur":
					return 12;
				case "City":
					return 13;
				case "State":
					return 14;
				case "Zip":
					return 15;
				case "HomeTel":
					return 16;
				case "SSN":
					return 17;
				case "DOB":
					return 18;
				case "Sex":
					return 19;
				case "CampusOfficeResidence":
					return 20;
				case "CampusTel":
					return 21;
				case "CampusExt":
					return 22;
				case "StudentID":
					return 23;
				case "YearGraduating":
					return 24;
				case "Year":
					return 25;
				case "Make":
					return 26;
				case "Style":
					return 27;
				case "Model":
					return 28;
				case "Color1":
					return 29;
				case "Color2":
					return 30;
				case "VIN":
					return 31;
				case "RegState":
					return 32;
				case "RegNum":
					return 33;
				case "PlateType":
					return 34;
				case "RegExpDate":
					return 35;
				case "DecalCost":
					return 36;
				case "PurchaseDate":
					return 37;
				case "PurchaseTime":
					return 38;
				case "ExpDate":
					return 39;
				case "Troop":
					return 40;
				case "Barracks":
					return 41;
				case "CreatedDate":
					return 42;
				case "CreatedTime":
					return 43;
				case "CreatedID":
					return 44;
				case "ModifiedDate":
					return 45;
				case "ModifiedTime":
					return 46;
				case "ModifiedID":
					return 47;
				case "StreetPreDir":
					return 48;
				case "StreetPostDir":
					return 49;
				case "Filler":
					return 50;
			}
			// -1 means the name is unknown. Passing it on to tGetFieldValue yields an empty
			// string, and passing it to tSetFieldValue does nothing.
			return -1;
		}

		/// <summary>
		/// Returns the starting position of a field based upon the field number passed in. The field number is a zero-based value.
		/// </summary>
		/// <param name="fieldNumber"></param>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Zero-based offsets where each start is the previous start plus the previous length.
			// For example, Zip at 148 is State at 146 plus 2, and HomeTel at 158 is 148 plus 10.
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 20;
				case 2:
					return 23;
				case 3:
					return 24;
				case 4:
					return 25;
				case 5:
					return 45;
				case 6:
					return 59;
				case 7:
					return 73;
				case 8:
					return 78;
				case 9:
					return 84;
				case 10:
					return 109;
				case 11:
					return 113;
				case 12:
					return 118;
				case 13:
					return 121;
				case 14:
					return 146;
				case 15:
					return 148;
				case 16:
					return 158;
				case 17:
					return 172;
				case 18:
					return 183;
				case 19:
					return 191;
				case 20:
					return 192;
				case 21:
					return 242;
				case 22:
					return 256;
				case 23:
					return 263;
				case 24:
					return 283;
				case 25:
					return 291;
				case 26:
					return 295;
				case 27:
					return 299;
				case 28:
					return 301;
				case 29:
					return 331;
				case 30:
					return 334;
				case 31:
					return 337;
				case 32:
					return 354;
				case 33:
					return 356;
				case 34:
					return 368;
				case 35:
					return 378;
				case 36:
					return 386;
				case 37:
					return 393;
				case 38:
					return 401;
				case 39:
					return 405;
				case 40:
					return 413;
				case 41:
					return 416;
				case 42:
					return 419;
				case 43:
					return 427;
				case 44:
					return 431;
				case 45:
					return 438;
				case 46:
					return 446;
				case 47:
					return 450;
				case 48:
					return 457;
				case 49:
					return 459;
				case 50:
					return 461;
			}
			// An unknown field number returns 0, which cannot be told apart from the start of
			// field 0.
			return 0;
		}

		/// <summary>
		/// Returns the field length of a field based upon the field number passed in. The field number is a zero-based value.
		/// </summary>
		/// <param name="fieldNumber"></param>
		public short tFieldLength(short fieldNumber)
		{
			// These lengths must match the truncation limits in the matching property setters, or
			// the record width drifts from 479.
			switch (fieldNumber)
			{
				case 0:
					return 20;
				case 1:
					return 3;
				case 2:
					return 1;
				case 3:
					return 1;
				case 4:
					return 20;
				case 5:
					return 14;
				case 6:
					return 14;
				case 7:
					return 5;
				case 8:
					return 6;
				case 9:
					return 25;
				case 10:
					return 4;
				case 11:
					return 5;
				case 12:
					return 3;
				case 13:
					return 25;
				case 14:
					return 2;
				case 15:
					return 10;
				case 16:
					return 14;
				case 17:
					return 11;
				case 18:
					return 8;
				case 19:
					return 1;
				case 20:
					return 50;
				case 21:
					return 14;
				case 22:
					return 7;
				case 23:
					return 20;
				case 24:
					return 8;
				case 25:
					return 4;
				case 26:
					return 4;
				case 27:
					return 2;
				case 28:
					return 30;
				case 29:
					return 3;
				case 30:
					return 3;
				case 31:
					return 17;
				case 32:
					return 2;
				case 33:
					return 12;
				case 34:
					return 10;
				case 35:
					return 8;
				case 36:
					return 7;
				case 37:
					return 8;
				case 38:
					return 4;
				case 39:
					return 8;
				case 40:
					return 3;
				case 41:
					return 3;
				case 42:
					return 8;
				case 43:
					return 4;
				case 44:
					return 7;
				case 45:
					return 8;
				case 46:
					return 4;
				case 47:
					return 7;
				case 48:
					return 2;
				case 49:
					return 2;
				case 50:
					return 18;
			}
			// An unknown field number returns 0. GetField treats a length of 0 or less as "read to
			// the end of the record".
			return 0;
		}
		
		/// <summary>
		/// This method returns the value of a specific field using the field number as its input value. 
		/// </summary>
		/// <param name="fieldNumber">A zero-based index value that identifies a particular field.</param>
		public string tGetFieldValue(short fieldNumber)
		{
			// Returns the stored value as the setter left it, which is padded unless
			// AutoTrimFields is on. Numbers outside 0 to 50 return an empty string.
			switch (fieldNumber)
			{
				case 0:
					return DecalNum;
				case 1:
					return LotCode;
				case 2:
					return PersonDesignation;
				case 3:
					return PersonType;
				case 4:
					return LastName;
				case 5:
					return FirstName;
				case 6:
					return MiddleName;
				case 7:
					return NameQual;
				case 8:
					return StreetNum;
				case 9:
					return StreetName;
				case 10:
					return StreetSuf;
				case 11:
					return StreetApt;
				case 12:
					return Jur;
				case 13:
					return City;
				case 14:
					return State;
				case 15:
					return Zip;
				case 16:
					return HomeTel;
				case 17:
					return SSN;
				case 18:
					return DOB;
				case 19:
					return Sex;
				case 20:
					return CampusOfficeResidence;
				case 21:
					return CampusTel;
				case 22:
					return CampusExt;
				case 23:
					return StudentID;
				case 24:
					return YearGraduating;
				case 25:
					return Year;
				case 26:
					return Make;
				case 27:
					return Style;
				case 28:
					return Model;
				case 29:
					return Color1;
				case 30:
					return Color2;
				case 31:
					return VIN;
				case 32:
					return RegState;
				case 33:
					return RegNum;
				case 34:
					return PlateType;
				case 35:
					return RegExpDate;
				case 36:
					return DecalCost;
				case 37:
					return PurchaseDate;
				case 38:
					return PurchaseTime;
				case 39:
					return ExpDate;
				case 40:
					return Troop;
				case 41:
					return Barracks;
				case 42:
					return CreatedDate;
				case 43:
					return CreatedTime;
				case 44:
					return CreatedID;
				case 45:
					return ModifiedDate;
				case 46:
					return ModifiedTime;
				case 47:
					return ModifiedID;
				case 48:
					return StreetPreDir;
				case 49:
					return StreetPostDir;
				case 50:
					return Filler;
			}
			return String.Empty;
		}

		/// <summary>
		/// This method sets the value of a specific field using the field number as one if its input values. 
		/// </summary>
		/// <param name="fieldNumber">A zero-based index value that identifies a particular field.</param>
		/// <param name="fieldValue"></param>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Numbers outside 0 to 50 are ignored without error. A null fieldValue throws from the
			// property setter, because the setter reads value.Length.
			switch (fieldNumber)
			{
				case 0:
					DecalNum = fieldValue;
					break;
				case 1:
					LotCode = fieldValue;
					break;
				case 2:
					PersonDesignation = fieldValue;
					break;
				case 3:
					PersonType = fieldValue;
					break;
				case 4:
					LastName = fieldValue;
					break;
				case 5:
					FirstName = fieldValue;
					break;
				case 6:
					MiddleName = fieldValue;
					break;
				case 7:
					NameQual = fieldValue;
					break;
				case 8:
					StreetNum = fieldValue;
					break;
				case 9:
					StreetName = fieldValue;
					break;
				case 10:
					StreetSuf = fieldValue;
					break;
				case 11:
					StreetApt = fieldValue;
					break;
				case 12:
					Jur = fieldValue;
					break;
				case 13:
					City = fieldValue;
					break;
				case 14:
					State = fieldValue;
					break;
				case 15:
					Zip = fieldValue;
					break;
				case 16:
					HomeTel = fieldValue;
					break;
				case 17:
					SSN = fieldValue;
					break;
				case 18:
					DOB = fieldValue;
					break;
				case 19:
					Sex = fieldValue;
					break;
				case 20:
					CampusOfficeResidence = fieldValue;
					break;
				case 21:
					CampusTel = fieldValue;
					break;
				case 22:
					CampusExt = fieldValue;
					break;
				case 23:
					StudentID = fieldValue;
					break;
				case 24:
					YearGraduating = fieldValue;
					break;
				case 25:
					Year = fieldValue;
					break;
				case 26:
					Make = fieldValue;
					break;
				case 27:
					Style = fieldValue;
					break;
				case 28:
					Model = fieldValue;
					break;
				case 29:
					Color1 = fieldValue;
					break;
				case 30:
					Color2 = fieldValue;
					break;
				case 31:
					VIN = fieldValue;
					break;
				case 32:
					RegState = fieldValue;
					break;
				case 33:
					RegNum = fieldValue;
					break;
				case 34:
					PlateType = fieldValue;
					break;
				case 35:
					RegExpDate = fieldValue;
					break;
				case 36:
					DecalCost = fieldValue;
					break;
				case 37:
					PurchaseDate = fieldValue;
					break;
				case 38:
					PurchaseTime = fieldValue;
					break;
				case 39:
					ExpDate = fieldValue;
					break;
				case 40:
					Troop = fieldValue;
					break;
				case 41:
					Barracks = fieldValue;
					break;
				case 42:
					CreatedDate = fieldValue;
					break;
				case 43:
					CreatedTime = fieldValue;
					break;
				case 44:
					CreatedID = fieldValue;
					break;
				case 45:
					ModifiedDate = fieldValue;
					break;
				case 46:
					ModifiedTime = fieldValue;
					break;
				case 47:
					ModifiedID = fieldValue;
					break;
				case 48:
					StreetPreDir = fieldValue;
					break;
				case 49:
					StreetPostDir = fieldValue;
					break;
				case 50:
					Filler = fieldValue;
					break;
			}
		}
		
		/// <summary>
		/// This method clears the record's fields, resetting each field to an empty string.
		/// </summary>
		public void tClearRec()
		{
			// Each field goes through its setter. With AutoTrimFields off, a cleared field holds
			// spaces of its full length rather than an empty string.
			for (short n = 0; n <= tFieldCount - 1; n++)
			{
				this.tSetFieldValue(n, String.Empty);
			}
		}

		/// <summary>
		/// This method behaves like the tRecBuffer Property except in that it receives a record object as an input parameter.
		/// This method basically allows you to copy the values of the “source” records tRecBuffer property into the “this” or “destination” records
		/// tRecBuffer property. 
		/// </summary>
		/// <param name="sourceRecObj"></param>
		public void tClone(Object sourceRecObj)
		{
			// Any failure while copying leaves this record cleared rather than partly copied.
			try
			{
				if (sourceRecObj != null)
				{
					// Types are compared by simple name only. A derived type has a different name
					// and is therefore treated as a mismatch.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// The copy goes through the fixed-width text, so the source values are
						// re-cut and re-trimmed by this record's setters and AutoTrimFields mode.
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						// Assigning an empty buffer makes the first read fail, which empties every
						// field. This is how a mismatched or null source clears the record.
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

		///<summary>
		/// This method trims the field value if the AutoTrimField property is set to true
		/// </summary>
		/// <param name="fieldValue"></param>
		/// <returns>a trimmed field value or a padded field value of the proper lenght</returns>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// Trim removes both leading and trailing whitespace. For example, " SMITH " becomes
			// "SMITH" with trimming on. With trimming off it becomes " SMITH " padded to 20
			// characters.
			if(_autoTrimFields)
				return fieldValue.Trim();	
			else
				return fieldValue.PadRight(fieldLength);
		}

		//*********************************
		//IDisposable METHODS 
		//*********************************
		public void Dispose()
		{
			// The only effect is setting the disposed flag. No other member checks that flag, so
			// the object behaves the same after Dispose.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// There are no resources to release. The disposing argument is not used.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				this._disposed = true;
			}
		}//end dispose

		//*********************************
		//RECORD HELPER METHODS
		//*********************************

		/// <summary>
		/// This method is used internally.
		/// </summary>
		private void PrepAddToRecord()
		{
			// Must run before any AddToRecord call, or the new record would be appended to the
			// previous one.
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// This method is used internally.
		/// </summary>
		/// <param name="field"></param>
		/// <param name="fieldLength"></param>
		private void AddToRecord(string field, short fieldLength)
		{
			// A positive length pads the field to that length. A length of 0 or less appends the
			// field unchanged.
			if (fieldLength > 0)
			{
				this._recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				this._recordToBuild += field;
			}
		}

		/// <summary>
		/// This method is used internally.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			// The cursor is one-based: 1 is the first character, and -1 means the end was reached
			// or a read failed.
			this._recordToSplit = entireRecord;
			this._nextStartField = 1;
		}

		/// <summary>
		/// This method is used internally.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string getFieldResp = string.Empty;
			try
			{
				// Once the cursor is -1, every later call returns an empty string. For a truncated
				// record, all fields after the break come back empty.
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Throws when the record is shorter than the cursor plus the length, or
						// when it is null. The catch then turns the whole field into an empty
						// string rather than a partial one.
						getFieldResp = this._recordToSplit.Substring(_nextStartField - 1, fieldLength);
						this._nextStartField += fieldLength;
						// For a 479-character record, reading Filler moves the cursor to 480,
						// which is past the end, so it becomes -1.
						if (this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						// A length of 0 or less takes everything from the cursor to the end of the
						// record.
						getFieldResp = _recordToSplit.Substring(_nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				// Stops further reads so that no field is taken from a misaligned position.
				this._nextStartField = -1;
				return string.Empty;
			}
			return getFieldResp;
		}

		/// <summary>
		/// This method is used internally.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string record = string.Empty;
			// A built record is never truncated here. Only a shorter one is padded.
			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// After PadRight the length is at least smallestLength, so the Substring keeps
					// exactly smallestLength characters.
					record =
						this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					record = this._recordToBuild;
				}
			}
			else
			{
				record = this._recordToBuild;
			}
			return record;
		}
		
		/// <summary>
		/// All field properties follow the same rule. A value longer than the field is cut to the
		/// field length, and a shorter one is trimmed or padded by GetAutoTrimmedField. A null
		/// value throws on value.Length.
		/// </summary>
		public string DecalNum
		{
			get { return _decalNum; }
			set
			{
				// The cut does not trim, even with AutoTrimFields on. For example, a LotCode of "
				// ABCD" is stored as "  A".
				if (value.Length > 20)
				{
					_decalNum = value.Substring(0,20);
				}//end if "decalNum" greater than 20
				else
				{
					_decalNum = GetAutoTrimmedField(value, 20);
				}//end else "decalNum" not greater than 20
			}
		}//end DecalNum property
		
		public string LotCode
		{
			get { return _lotCode; }
			set
			{
				if (value.Length > 3)
				{
					_lotCode = value.Substring(0,3);
				}//end if "lotCode" greater than 3
				else
				{
					_lotCode = GetAutoTrimmedField(value, 3);
				}//end else "lotCode" not greater than 3
			}
		}//end LotCode property
		
		public string PersonDesignation
		{
			get { return _personDesignation; }
			set
			{
				if (value.Length > 1)
				{
					_personDesignation = value.Substring(0,1);
				}//end if "personDesignation" greater than 1
				else
				{
					_personDesignation = GetAutoTrimmedField(value, 1);
				}//end else "personDesignation" not greater than 1
			}
		}//end PersonDesignation property
		
		public string PersonType
		{
			get { return _personType; }
			set
			{
				if (value.Length > 1)
				{
					_personType = value.Substring(0,1);
				}//end if "personType" greater than 1
				else
				{
					_personType = GetAutoTrimmedField(value, 1);
				}//end else "personType" not greater than 1
			}
		}//end PersonType property
		
		public string LastName
		{
			get { return _lastName; }
			set
			{
				if (value.Length > 20)
				{
					_lastName = value.Substring(0,20);
				}//end if "lastName" greater than 20
				else
				{
					_lastName = GetAutoTrimmedField(value, 20);
				}//end else "lastName" not greater than 20
			}
		}//end LastName property
		
		public string FirstName
		{
			get { return _firstName; }
			set
			{
				if (value.Length > 14)
				{
					_firstName = value.Substring(0,14);
				}//end if "firstName" greater than 14
				else
				{
					_firstName = GetAutoTrimmedField(value, 14);
				}//end else "firstName" not greater than 14
			}
		}//end FirstName property
		
		public string MiddleName
		{
			get { return _middleName; }
			set
			{
				if (value.Length > 14)
				{
					_middleName = value.Substring(0,14);
				}//end if "middleName" greater than 14
				else
				{
					_middleName = GetAutoTrimmedField(value, 14);
				}//end else "middleName" not greater than 14
			}
		}//end MiddleName property
		
		public string NameQual
		{
			get { return _nameQual; }
			set
			{
				if (value.Length > 5)
				{
					_nameQual = value.Substring(0,5);
				}//end if "nameQual" greater than 5
				else
				{
					_nameQual = GetAutoTrimmedField(value, 5);
				}//end else "nameQual" not greater than 5
			}
		}//end NameQual property
		
		public string StreetNum
		{
			get { return _streetNum; }
			set
			{
				if (value.Length > 6)
				{
					_streetNum = value.Substring(0,6);
				}//end if "streetNum" greater than 6
				else
				{
					_streetNum = GetAutoTrimmedField(value, 6);
				}//end else "streetNum" not greater than 6
			}
		}//end StreetNum property
		
		public string StreetName
		{
			get { return _streetName; }
			set
			{
				if (value.Length > 25)
				{
					_streetName = value.Substring(0,25);
				}//end if "streetName" greater than 25
				else
				{
					_streetName = GetAutoTrimmedField(value, 25);
				}//end else "streetName" not greater than 25
			}
		}//end StreetName property
		
		public string StreetSuf
		{
			get { return _streetSuf; }
			set
			{
				if (value.Length > 4)
				{
					_streetSuf = value.Substring(0,4);
				}//end if "streetSuf" greater than 4
				else
				{
					_streetSuf = GetAutoTrimmedField(value, 4);
				}//end else "streetSuf" not greater than 4
			}
		}//end StreetSuf property
		
		public string StreetApt
		{
			get { return _streetApt; }
			set
			{
				if (value.Length > 5)
				{
					_streetApt = value.Substring(0,5);
				}//end if "streetApt" greater than 5
				else
				{
					_streetApt = GetAutoTrimmedField(value, 5);
				}//end else "streetApt" not greater than 5
			}
		}//end StreetApt property
		
		public string Jur
		{
			get { return _jur; }
			set
			{
				if (value.Length > 3)
				{
					_jur = value.Substring(0,3);
				}//end if "jur" greater than 3
				else
				{
					_jur = GetAutoTrimmedField(value, 3);
				}//end else "jur" not greater than 3
			}
		}//end Jur property
		
		public string City
		{
			get { return _city; }
			set
			{
				if (value.Length > 25)
				{
					_city = value.Substring(0,25);
				}//end if "city" greater than 25
				else
				{
					_city = GetAutoTrimmedField(value, 25);
				}//end else "city" not greater than 25
			}
		}//end City property
		
		public string State
		{
			get { return _state; }
			set
			{
				if (value.Length > 2)
				{
					_state = value.Substring(0,2);
				}//end if "state" greater than 2
				else
				{
					_state = GetAutoTrimmedField(value, 2);
				}//end else "state" not greater than 2
			}
		}//end State property
		
		public string Zip
		{
			get { return _zip; }
			set
			{
				if (value.Length > 10)
				{
					_zip = value.Substring(0,10);
				}//end if "zip" greater than 10
				else
				{
					_zip = GetAutoTrimmedField(value, 10);
				}//end else "zip" not greater than 10
			}
		}//end Zip property
		
		public string HomeTel
		{
			get { return _homeTel; }
			set
			{
				if (value.Length > 14)
				{
					_homeTel = value.Substring(0,14);
				}//end if "homeTel" greater than 14
				else
				{
					_homeTel = GetAutoTrimmedField(value, 14);
				}//end else "homeTel" not greater than 14
			}
		}//end HomeTel property
		
		public string SSN
		{
			get { return _sSN; }
			set
			{
				if (value.Length > 11)
				{
					_sSN = value.Substring(0,11);
				}//end if "sSN" greater than 11
				else
				{
					_sSN = GetAutoTrimmedField(value, 11);
				}//end else "sSN" not greater than 11
			}
		}//end SSN property
		
		public string DOB
		{
			get { return _dOB; }
			set
			{
				if (value.Length > 8)
				{
					_dOB = value.Substring(0,8);
				}//end if "dOB" greater than 8
				else
				{
					_dOB = GetAutoTrimmedField(value, 8);
				}//end else "dOB" not greater than 8
			}
		}//end DOB property
		
		public string Sex
		{
			get { return _sex; }
			set
			{
				if (value.Length > 1)
				{
					_sex = value.Substring(0,1);
				}//end if "sex" greater than 1
				else
				{
					_sex = GetAutoTrimmedField(value, 1);
				}//end else "sex" not greater than 1
			}
		}//end Sex property
		
		public string CampusOfficeResidence
		{
			get { return _campusOfficeResidence; }
			set
			{
				if (value.Length > 50)
				{
					_campusOfficeResidence = value.Substring(0,50);
				}//end if "campusOfficeResidence" greater than 50
				else
				{
					_campusOfficeResidence = GetAutoTrimmedField(value, 50);
				}//end else "campusOfficeResidence" not greater than 50
			}
		}//end CampusOfficeResidence property
		
		public string CampusTel
		{
			get { return _campusTel; }
			set
			{
				if (value.Length > 14)
				{
					_campusTel = value.Substring(0,14);
				}//end if "campusTel" greater than 14
				else
				{
					_campusTel = GetAutoTrimmedField(value, 14);
				}//end else "campusTel" not greater than 14
			}
		}//end CampusTel property
		
		public string CampusExt
		{
			get { return _campusExt; }
			set
			{
				if (value.Length > 7)
				{
					_campusExt = value.Substring(0,7);
				}//end if "campusExt" greater than 7
				else
				{
					_campusExt = GetAutoTrimmedField(value, 7);
				}//end else "campusExt" not greater than 7
			}
		}//end CampusExt property
		
		public string StudentID
		{
			get { return _studentID; }
			set
			{
				if (value.Length > 20)
				{
					_studentID = value.Substring(0,20);
				}//end if "studentID" greater than 20
				else
				{
					_studentID = GetAutoTrimmedField(value, 20);
				}//end else "studentID" not greater than 20
			}
		}//end StudentID property
		
		public string YearGraduating
		{
			get { return _yearGraduating; }
			set
			{
				if (value.Length > 8)
				{
					_yearGraduating = value.Substring(0,8);
				}//end if "yearGraduating" greater than 8
				else
				{
					_yearGraduating = GetAutoTrimmedField(value, 8);
				}//end else "yearGraduating" not greater than 8
			}
		}//end YearGraduating property
		
		public string Year
		{
			get { return _year; }
			set
			{
				if (value.Length > 4)
				{
					_year = value.Substring(0,4);
				}//end if "year" greater than 4
				else
				{
					_year = GetAutoTrimmedField(value, 4);
				}//end else "year" not greater than 4
			}
		}//end Year property
		
		public string Make
		{
			get { return _make; }
			set
			{
				if (value.Length > 4)
				{
					_make = value.Substring(0,4);
				}//end if "make" greater than 4
				else
				{
					_make = GetAutoTrimmedField(value, 4);
				}//end else "make" not greater than 4
			}
		}//end Make property
		
		public string Style
		{
			get { return _style; }
			set
			{
				if (value.Length > 2)
				{
					_style = value.Substring(0,2);
				}//end if "style" greater than 2
				else
				{
					_style = GetAutoTrimmedField(value, 2);
				}//end else "style" not greater than 2
			}
		}//end Style property
		
		public string Model
		{
			get { return _model; }
			set
			{
				if (value.Length > 30)
				{
					_model = value.Substring(0,30);
				}//end if "model" greater than 30
				else
				{
					_model = GetAutoTrimmedField(value, 30);
				}//end else "model" not greater than 30
			}
		}//end Model property
		
		public string Color1
		{
			get { return _color1; }
			set
			{
				if (value.Length > 3)
				{
					_color1 = value.Substring(0,3);
				}//end if "color1" greater than 3
				else
				{
					_color1 = GetAutoTrimmedField(value, 3);
				}//end else "color1" not greater than 3
			}
		}//end Color1 property
		
		public string Color2
		{
			get { return _color2; }
			set
			{
				if (value.Length > 3)
				{
					_color2 = value.Substring(0,3);
				}//end if "color2" greater than 3
				else
				{
					_color2 = GetAutoTrimmedField(value, 3);
				}//end else "color2" not greater than 3
			}
		}//end Color2 property
		
		public string VIN
		{
			get { return _vIN; }
			set
			{
				if (value.Length > 17)
				{
					_vIN = value.Substring(0,17);
				}//end if "vIN" greater than 17
				else
				{
					_vIN = GetAutoTrimmedField(value, 17);
				}//end else "vIN" not greater than 17
			}
		}//end VIN property
		
		public string RegState
		{
			get { return _regState; }
			set
			{
				if (value.Length > 2)
				{
					_regState = value.Substring(0,2);
				}//end if "regState" greater than 2
				else
				{
					_regState = GetAutoTrimmedField(value, 2);
				}//end else "regState" not greater than 2
			}
		}//end RegState property
		
		public string RegNum
		{
			get { return _regNum; }
			set
			{
				if (value.Length > 12)
				{
					_regNum = value.Substring(0,12);
				}//end if "regNum" greater than 12
				else
				{
					_regNum = GetAutoTrimmedField(value, 12);
				}//end else "regNum" not greater than 12
			}
		}//end RegNum property
		
		public string PlateType
		{
			get { return _plateType; }
			set
			{
				if (value.Length > 10)
				{
					_plateType = value.Substring(0,10);
				}//end if "plateType" greater than 10
				else
				{
					_plateType = GetAutoTrimmedField(value, 10);
				}//end else "plateType" not greater than 10
			}
		}//end PlateType property
		
		public string RegExpDate
		{
			get { return _regExpDate; }
			set
			{
				if (value.Length > 8)
				{
					_regExpDate = value.Substring(0,8);
				}//end if "regExpDate" greater than 8
				else
				{
					_regExpDate = GetAutoTrimmedField(value, 8);
				}//end else "regExpDate" not greater than 8
			}
		}//end RegExpDate property
		
		public string DecalCost
		{
			get { return _decalCost; }
			set
			{
				if (value.Length > 7)
				{
					_decalCost = value.Substring(0,7);
				}//end if "decalCost" greater than 7
				else
				{
					_decalCost = GetAutoTrimmedField(value, 7);
				}//end else "decalCost" not greater than 7
			}
		}//end DecalCost property
		
		public string PurchaseDate
		{
			get { return _purchaseDate; }
			set
			{
				if (value.Length > 8)
				{
					_purchaseDate = value.Substring(0,8);
				}//end if "purchaseDate" greater than 8
				else
				{
					_purchaseDate = GetAutoTrimmedField(value, 8);
				}//end else "purchaseDate" not greater than 8
			}
		}//end PurchaseDate property
		
		public string PurchaseTime
		{
			get { return _purchaseTime; }
			set
			{
				if (value.Length > 4)
				{
					_purchaseTime = value.Substring(0,4);
				}//end if "purchaseTime" greater than 4
				else
				{
					_purchaseTime = GetAutoTrimmedField(value, 4);
				}//end else "purchaseTime" not greater than 4
			}
		}//end PurchaseTime property
		
		public string ExpDate
		{
			get { return _expDate; }
			set
			{
				if (value.Length > 8)
				{
					_expDate = value.Substring(0,8);
				}//end if "expDate" greater than 8
				else
				{
					_expDate = GetAutoTrimmedField(value, 8);
				}//end else "expDate" not greater than 8
			}
		}//end ExpDate property
		
		public string Troop
		{
			get { return _troop; }
			set
			{
				if (value.Length > 3)
				{
					_troop = value.Substring(0,3);
				}//end if "troop" greater than 3
				else
				{
					_troop = GetAutoTrimmedField(value, 3);
				}//end else "troop" not greater than 3
			}
		}//end Troop property
		
		public string Barracks
		{
			get { return _barracks; }
			set
			{
				if (value.Length > 3)
				{
					_barracks = value.Substring(0,3);
				}//end if "barracks" greater than 3
				else
				{
					_barracks = GetAutoTrimmedField(value, 3);
				}//end else "barracks" not greater than 3
			}
		}//end Barracks property
		
		public string CreatedDate
		{
			get { return _createdDate; }
			set
			{
				if (value.Length > 8)
				{
					_createdDate = value.Substring(0,8);
				}//end if "createdDate" greater than 8
				else
				{
					_createdDate = GetAutoTrimmedField(value, 8);
				}//end else "createdDate" not greater than 8
			}
		}//end CreatedDate property
		
		public string CreatedTime
		{
			get { return _createdTime; }
			set
			{
				if (value.Length > 4)
				{
					_createdTime = value.Substring(0,4);
				}//end if "createdTime" greater than 4
				else
				{
					_createdTime = GetAutoTrimmedField(value, 4);
				}//end else "createdTime" not greater than 4
			}
		}//end CreatedTime property
		
		public string CreatedID
		{
			get { return _createdID; }
			set
			{
				if (value.Length > 7)
				{
					_createdID = value.Substring(0,7);
				}//end if "createdID" greater than 7
				else
				{
					_createdID = GetAutoTrimmedField(value, 7);
				}//end else "createdID" not greater than 7
			}
		}//end CreatedID property
		
		public string ModifiedDate
		{
			get { return _modifiedDate; }
			set
			{
				if (value.Length > 8)
				{
					_modifiedDate = value.Substring(0,8);
				}//end if "modifiedDate" greater than 8
				else
				{
					_modifiedDate = GetAutoTrimmedField(value, 8);
				}//end else "modifiedDate" not greater than 8
			}
		}//end ModifiedDate property
		
		public string ModifiedTime
		{
			get { return _modifiedTime; }
			set
			{
				if (value.Length > 4)
				{
					_modifiedTime = value.Substring(0,4);
				}//end if "modifiedTime" greater than 4
				else
				{
					_modifiedTime = GetAutoTrimmedField(value, 4);
				}//end else "modifiedTime" not greater than 4
			}
		}//end ModifiedTime property
		
		public string ModifiedID
		{
			get { return _modifiedID; }
			set
			{
				if (value.Length > 7)
				{
					_modifiedID = value.Substring(0,7);
				}//end if "modifiedID" greater than 7
				else
				{
					_modifiedID = GetAutoTrimmedField(value, 7);
				}//end else "modifiedID" not greater than 7
			}
		}//end ModifiedID property
		
		public string StreetPreDir
		{
			get { return _streetPreDir; }
			set
			{
				if (value.Length > 2)
				{
					_streetPreDir = value.Substring(0,2);
				}//end if "streetPreDir" greater than 2
				else
				{
					_streetPreDir = GetAutoTrimmedField(value, 2);
				}//end else "streetPreDir" not greater than 2
			}
		}//end StreetPreDir property
		
		public string StreetPostDir
		{
			get { return _streetPostDir; }
			set
			{
				if (value.Length > 2)
				{
					_streetPostDir = value.Substring(0,2);
				}//end if "streetPostDir" greater than 2
				else
				{
					_streetPostDir = GetAutoTrimmedField(value, 2);
				}//end else "streetPostDir" not greater than 2
			}
		}//end StreetPostDir property
		
		public string Filler
		{
			get { return _filler; }
			set
			{
				// Filler is the last field, from 461 to 479. Its 18 characters complete the fixed
				// record length.
				if (value.Length > 18)
				{
					_filler = value.Substring(0,18);
				}//end if "filler" greater than 18
				else
				{
					_filler = GetAutoTrimmedField(value, 18);
				}//end else "filler" not greater than 18
			}
		}//end Filler property
	}
}
