using System;
using System.Linq;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects
{
	///<summary>
	///Purpose: This class provides the definition and field access to the TM051 - GangLocs record layout.
	///</summary>
	[Serializable()]
	public class GangLocs : IDisposable, IZalveroCommonObject
	{
		#region Public Constructors
		public GangLocs()
		{
		}
		#endregion

		#region Dispose/Finalize
		private bool _disposed;
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		private void Dispose(bool disposing)
		{
			//Take care of unmanaged code first.
			if (!_disposed)
			{
			}

			//Take care of managed type.
			_disposed = true;
		}
		#endregion

		#region Private Member Variables
		private bool _autoTrimFields;
		/// <summary>
		/// Must equal the sum of the widths in tFieldLength. The last field, Filler, starts at 337
		/// and is 96 wide, and 337 + 96 = 433. This record has no variable-length portion.
		/// </summary>
		private short _fixedRecordLength = 433;
		/// <summary>
		/// Fields are numbered 0 to 23, with Filler last. The tRecBuffer loops and tClearRec visit
		/// exactly these numbers, so this count must match the cases in the field switches.
		/// </summary>
		private int _fieldCount = 24;
		private string _gangLocationGUID = string.Empty;
		private string _gangGUID = string.Empty;
		private string _jur = string.Empty;
		private string _city = string.Empty;
		private string _state = string.Empty;
		private string _zip = string.Empty;
		private string _streetNum = string.Empty;
		private string _streetName = string.Empty;
		private string _streetSuf = string.Empty;
		private string _streetApt = string.Empty;
		private string _siteNumber = string.Empty;
		private string _location = string.Empty;
		private string _latitude = string.Empty;
		private string _longitude = string.Empty;
		private string _primaryLocationYN = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _streetPreDir = string.Empty;
		private string _streetPostDir = string.Empty;
		private string _filler = string.Empty;
		#endregion

		#region Public Properties
		/// <summary>
		/// AutoTrimFields - physically trims field lengths down to what is populated.  Physical length is returned to default after an operation on the Rec Buffer.
		/// </summary>
		public bool AutoTrimFields
		{
			set
			{
				// The flag must be stored before the round trip below, so that every setter
				// reformats its field under the new mode. For example, turning the flag on makes a
				// State of "C " come back as "C", and turning it off pads it back to two
				// characters.
				this._autoTrimFields = value;
				//Pass it through a trimmer.
				this.tRecBuffer = this.tRecBuffer;
			}
			get
			{
				return this._autoTrimFields;
			}
		}
		
		/// <summary>
		/// Returns the number of possible fields in this object.
		/// </summary>
		public int tFieldCount
		{
			get
			{
				return this._fieldCount;
			}
		}

		/// <summary>
		/// Returns the fixed length portion of this object.  Does not include variable length portions.
		/// </summary>
		public short tFixedRecLen
		{
			get
			{
				return this._fixedRecordLength;
			}
		}

		/// <summary>
		/// Implementation of RecBuffer property for moving data between the fields within this GangLocs
		/// object and the complete fixed and variable calculated string representation.
		/// </summary>
		public string tRecBuffer
		{
			set
			{
				// Resets the 1-based read cursor. A null or too-short buffer does not throw here;
				// the failing field and every field after it are set from an empty string.
				this.PrepGetField(value);
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					//Handle populating the fields of this GangLocs.
					if (this.tFieldName(i) != "VarPortion")
					{
						// Fields are cut strictly in order. For a 100-character buffer, fields 0
						// to 5 (ending at 104) are read, and StreetNum (104 to 110) and everything
						// after it come out blank.
						this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						// No field here is named VarPortion, so this branch never runs. Any
						// characters after the 433rd are dropped when the buffer is split.
						this.tSetFieldValue(i, this.GetField(-1));

					}
				}
			}

			get
			{
				//Setup internal mechanism to collect all fields of this specific GangLocs.
				this.PrepAddToRecord();

				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					//Handle populating the fields of this GangLocs.
					if (this.tFieldName(i) != "VarPortion")
					{
						// The value is padded to its width here, so -1 tells AddToRecord not to
						// pad a second time. The setters cap every value at its width, so the 24
						// fields add up to exactly 433 characters.
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						// Never reached, because tFieldName returns no "VarPortion" for this
						// record.
						this.AddToRecord(this.tGetFieldValue(i), -1);

					}
				}

				// Because every field is already exactly its width, the result is always 433
				// characters.
				return this.GetRecord(this.tFixedRecLen);
			}
		}

		/// <summary>
		/// Implementation of the GangLocationGUID field accessor.
		/// </summary>
		public string GangLocationGUID
		{
			set
			{
				// A null value throws NullReferenceException here. An overlong value is cut to the
				// width but not trimmed, even with AutoTrimFields on. Any other value is trimmed
				// or padded by GetAutoTrimmedField. For example, "AB" stored in a width of 32
				// becomes "AB" plus 30 spaces when AutoTrimFields is off. The other setters follow
				// the same rule with their own widths.
				if (value.Length > 32)
				{
					this._gangLocationGUID = value.Substring(0, (32));
				}
				else
				{
					this._gangLocationGUID = this.GetAutoTrimmedField(value, 32);
				}
			}
			get
			{
				return this._gangLocationGUID;
			}
		}

		/// <summary>
		/// Implementation of the GangGUID field accessor.
		/// </summary>
		public string GangGUID
		{
			set
			{
				if (value.Length > 32)
				{
					this._gangGUID = value.Substring(0, (32));
				}
				else
				{
					this._gangGUID = this.GetAutoTrimmedField(value, 32);
				}
			}
			get
			{
				return this._gangGUID;
			}
		}

		/// <summary>
		/// Implementation of the Jur field accessor.
		/// </summary>
		public string Jur
		{
			set
			{
				if (value.Length > 3)
				{
					this._jur = value.Substring(0, (3));
				}
				else
				{
					this._jur = this.GetAutoTrimmedField(value, 3);
				}
			}
			get
			{
				return this._jur;
			}
		}

		/// <summary>
		/// Implementation of the City field accessor.
		/// </summary>
		public string City
		{
			set
			{
				if (value.Length > 25)
				{
					this._city = value.Substring(0, (25));
				}
				else
				{
					this._city = this.GetAutoTrimmedField(value, 25);
				}
			}
			get
			{
				return this._city;
			}
		}

		/// <summary>
		/// Implementation of the State field accessor.
		/// </summary>
		public string State
		{
			set
			{
				if (value.Length > 2)
				{
					this._state = value.Substring(0, (2));
				}
				else
				{
					this._state = this.GetAutoTrimmedField(value, 2);
				}
			}
			get
			{
				return this._state;
			}
		}

		/// <summary>
		/// Implementation of the Zip field accessor.
		/// </summary>
		public string Zip
		{
			set
			{
				if (value.Length > 10)
				{
					this._zip = value.Substring(0, (10));
				}
				else
				{
					this._zip = this.GetAutoTrimmedField(value, 10);
				}
			}
			get
			{
				return this._zip;
			}
		}

		/// <summary>
		/// Implementation of the StreetNum field accessor.
		/// </summary>
		public string StreetNum
		{
			set
			{
				if (value.Length > 6)
				{
					this._streetNum = value.Substring(0, (6));
				}
				else
				{
					this._streetNum = this.GetAutoTrimmedField(value, 6);
				}
			}
			get
			{
				return this._streetNum;
			}
		}

		/// <summary>
		/// Implementation of the StreetName field accessor.
		/// </summary>
		public string StreetName
		{
			set
			{
				if (value.Length > 25)
				{
					this._streetName = value.Substring(0, (25));
				}
				else
				{
					this._streetName = this.GetAutoTrimmedField(value, 25);
				}
			}
			get
			{
				return this._streetName;
			}
		}

		/// <summary>
		/// Implementation of the StreetSuf field accessor.
		/// </summary>
		public string StreetSuf
		{
			set
			{
				if (value.Length > 4)
				{
					this._streetSuf = value.Substring(0, (4));
				}
				else
				{
					this._streetSuf = this.GetAutoTrimmedField(value, 4);
				}
			}
			get
			{
				return this._streetSuf;
			}
		}

		/// <summary>
		/// Implementation of the StreetApt field accessor.
		/// </summary>
		public string StreetApt
		{
			set
			{
				if (value.Length > 5)
				{
					this._streetApt = value.Substring(0, (5));
				}
				else
				{
					this._streetApt = this.GetAutoTrimmedField(value, 5);
				}
			}
			get
			{
				return this._streetApt;
			}
		}

		/// <summary>
		/// Implementation of the SiteNumber field accessor.
		/// </summary>
		public string SiteNumber
		{
			set
			{
				if (value.Length > 10)
				{
					this._siteNumber = value.Substring(0, (10));
				}
				else
				{
					this._siteNumber = this.GetAutoTrimmedField(value, 10);
				}
			}
			get
			{
				return this._siteNumber;
			}
		}

		/// <summary>
		/// Implementation of the Location field accessor.
		/// </summary>
		public string Location
		{
			set
			{
				if (value.Length > 100)
				{
					this._location = value.Substring(0, (100));
				}
				else
				{
					this._location = this.GetAutoTrimmedField(value, 100);
				}
			}
			get
			{
				return this._location;
			}
		}

		/// <summary>
		/// Implementation of the Latitude field accessor.
		/// </summary>
		public string Latitude
		{
			set
			{
				if (value.Length > 20)
				{
					this._latitude = value.Substring(0, (20));
				}
				else
				{
					this._latitude = this.GetAutoTrimmedField(value, 20);
				}
			}
			get
			{
				return this._latitude;
			}
		}

		/// <summary>
		/// Implementation of the Longitude field accessor.
		/// </summary>
		public string Longitude
		{
			set
			{
				if (value.Length > 20)
				{
					this._longitude = value.Substring(0, (20));
				}
				else
				{
					this._longitude = this.GetAutoTrimmedField(value, 20);
				}
			}
			get
			{
				return this._longitude;
			}
		}

		/// <summary>
		/// Implementation of the PrimaryLocationYN field accessor.
		/// </summary>
		public string PrimaryLocationYN
		{
			set
			{
				// The width is one character, so "YES" is stored as "Y", and a value that is only
				// a space becomes an empty string under AutoTrimFields.
				if (value.Length > 1)
				{
					this._primaryLocationYN = value.Substring(0, (1));
				}
				else
				{
					this._primaryLocationYN = this.GetAutoTrimmedField(value, 1);
				}
			}
			get
			{
				return this._primaryLocationYN;
			}
		}

		/// <summary>
		/// Implementation of the CreatedDate field accessor.
		/// </summary>
		public string CreatedDate
		{
			set
			{
				if (value.Length > 8)
				{
					this._createdDate = value.Substring(0, (8));
				}
				else
				{
					this._createdDate = this.GetAutoTrimmedField(value, 8);
				}
			}
			get
			{
				return this._createdDate;
			}
		}

		/// <summary>
		/// Implementation of the CreatedTime field accessor.
		/// </summary>
		public string CreatedTime
		{
			set
			{
				if (value.Length > 4)
				{
					this._createdTime = value.Substring(0, (4));
				}
				else
				{
					this._createdTime = this.GetAutoTrimmedField(value, 4);
				}
			}
			get
			{
				return this._createdTime;
			}
		}

		/// <summary>
		/// Implementation of the CreatedID field accessor.
		/// </summary>
		public string CreatedID
		{
			set
			{
				if (value.Length > 7)
				{
					this._createdID = value.Substring(0, (7));
				}
				else
				{
					this._createdID = this.GetAutoTrimmedField(value, 7);
				}
			}
			get
			{
				return this._createdID;
			}
		}

		/// <summary>
		/// Implementation of the ModifiedDate field accessor.
		/// </summary>
		public string ModifiedDate
		{
			set
			{
				if (value.Length > 8)
				{
					this._modifiedDate = value.Substring(0, (8));
				}
				else
				{
					this._modifiedDate = this.GetAutoTrimmedField(value, 8);
				}
			}
			get
			{
				return this._modifiedDate;
			}
		}

		/// <summary>
		/// Implementation of the ModifiedTime field accessor.
		/// </summary>
		public string ModifiedTime
		{
			set
			{
				if (value.Length > 4)
				{
					this._modifiedTime = value.Substring(0, (4));
				}
				else
				{
					this._modifiedTime = this.GetAutoTrimmedField(value, 4);
				}
			}
			get
			{
				return this._modifiedTime;
			}
		}

		/// <summary>
		/// Implementation of the ModifiedID field accessor.
		/// </summary>
		public string ModifiedID
		{
			set
			{
				if (value.Length > 7)
				{
					this._modifiedID = value.Substring(0, (7));
				}
				else
				{
					this._modifiedID = this.GetAutoTrimmedField(value, 7);
				}
			}
			get
			{
				return this._modifiedID;
			}
		}

		/// <summary>
		/// Implementation of the StreetPreDir field accessor.
		/// </summary>
		public string StreetPreDir
		{
			set
			{
				if (value.Length > 2)
				{
					// StreetPreDir and StreetPostDir sit after ModifiedID in the layout, not next
					// to the other street fields. The order of the field numbers decides where
					// each field appears in the buffer.
					this._streetPreDir = value.Substring(0, (2));
				}
				else
				{
					this._streetPreDir = this.GetAutoTrimmedField(value, 2);
				}
			}
			get
			{
				return this._streetPreDir;
			}
		}

		/// <summary>
		/// Implementation of the StreetPostDir field accessor.
		/// </summary>
		public string StreetPostDir
		{
			set
			{
				if (value.Length > 2)
				{
					this._streetPostDir = value.Substring(0, (2));
				}
				else
				{
					this._streetPostDir = this.GetAutoTrimmedField(value, 2);
				}
			}
			get
			{
				return this._streetPostDir;
			}
		}

		/// <summary>
		/// Implementation of the Filler field accessor.
		/// </summary>
		public string Filler
		{
			set
			{
				// Filler is the last field, and its width of 96 fills the record out to 433.
				// Widening any other field without shrinking this one changes the record length.
				if (value.Length > 96)
				{
					this._filler = value.Substring(0, (96));
				}
				else
				{
					this._filler = this.GetAutoTrimmedField(value, 96);
				}
			}
			get
			{
				return this._filler;
			}
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Implementation of the FieldName function for returning the name of a field based on the field number.
		/// </summary>
		/// <param name="fieldNumber">The zero based number that represents a field.</param>
		public string tFieldName(short fieldNumber)
		{
			// These names must match the cases in tFieldByName. Because none of them is
			// "VarPortion", tRecBuffer treats every field as fixed-width. An unknown number gives
			// an empty string.
			string fieldName = string.Empty;

			switch (fieldNumber)
			{
				case 0:
					fieldName = "GangLocationGUID";
					break;
				case 1:
					fieldName = "GangGUID";
					break;
				case 2:
					fieldName = "Jur";
					break;
				case 3:
					fieldName = "City";
					break;
				case 4:
					fieldName = "State";
					break;
				case 5:
					fieldName = "Zip";
					break;
				case 6:
					fieldName = "StreetNum";
					break;
				case 7:
					fieldName = "StreetName";
					break;
				case 8:
					fieldName = "StreetSuf";
					break;
				case 9:
					fieldName = "StreetApt";
					break;
				case 10:
					fieldName = "SiteNumber";
					break;
				case 11:
					fieldName = "Location";
					break;
				case 12:
					fieldName = "Latitude";
					break;
				case 13:
					fieldName = "Longitude";
					break;
				case 14:
					fieldName = "PrimaryLocationYN";
					break;
				case 15:
					fieldName = "CreatedDate";
					break;
				case 16:
					fieldName = "CreatedTime";
					break;
				case 17:
					fieldName = "CreatedID";
					break;
				case 18:
					fieldName = "ModifiedDate";
					break;
				case 19:
					fieldName = "ModifiedTime";
					break;
				case 20:
					fieldName = "ModifiedID";
					break;
				case 21:
					fieldName = "StreetPreDir";
					break;
				case 22:
					fieldName = "StreetPostDir";
					break;
				case 23:
					fieldName = "Filler";
					break;
				default:
					fieldName = string.Empty;
					break;
			}

			return fieldName;
		}

		/// <summary>
		/// Implementation of the FieldNameByNum function for returning the zero based number of a field based on the field name.
		/// </summary>
		/// <param name="fieldName">The name of the field.</param>
		public short tFieldByName(string fieldName)
		{
			// The match is exact and case-sensitive. An unknown name gives -1, which every other
			// field method treats as no field.
			short fieldNumber = -1;

			switch (fieldName)
			{
				case "GangLocationGUID":
					fieldNumber = 0;
					break;
				case "GangGUID":
					fieldNumber = 1;
					break;
				case "Jur":
					fieldNumber = 2;
					break;
				case "City":
					fieldNumber = 3;
					break;
				case "State":
					fieldNumber = 4;
					break;
				case "Zip":
					fieldNumber = 5;
					break;
				case "StreetNum":
					fieldNumber = 6;
					break;
				case "StreetName":
					fieldNumber = 7;
					break;
				case "StreetSuf":
					fieldNumber = 8;
					break;
				case "StreetApt":
					fieldNumber = 9;
					break;
				case "SiteNumber":
					fieldNumber = 10;
					break;
				case "Location":
					fieldNumber = 11;
					break;
				case "Latitude":
					fieldNumber = 12;
					break;
				case "Longitude":
					fieldNumber = 13;
					break;
				case "PrimaryLocationYN":
					fieldNumber = 14;
					break;
				case "CreatedDate":
					fieldNumber = 15;
					break;
				case "CreatedTime":
					fieldNumber = 16;
					break;
				case "CreatedID":
					fieldNumber = 17;
					break;
				case "ModifiedDate":
					fieldNumber = 18;
					break;
				case "ModifiedTime":
					fieldNumber = 19;
					break;
				case "ModifiedID":
					fieldNumber = 20;
					break;
				case "StreetPreDir":
					fieldNumber = 21;
					break;
				case "StreetPostDir":
					fieldNumber = 22;
					break;
				case "Filler":
					fieldNumber = 23;
					break;
			}

			return fieldNumber;
		}

		/// <summary>
		/// Implementation of the FieldStartPosition function for returning the position within a calculated fixed length ZALVERO message where the data of the specified field begins.
		/// </summary>
		/// <param name="fieldNumber">The zero based number that represents a field.</param>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Offsets are zero-based, and each one is the previous start plus the previous length
			// (for example, State is 67 + 25 = 92, and StreetPreDir is 326 + 7 = 333). The reading
			// cursor in GetField is 1-based. An unknown number gives 0.
			short fieldStartPosition = 0;

			switch (fieldNumber)
			{
				case 0:
					fieldStartPosition = 0;
					break;
				case 1:
					fieldStartPosition = 32;
					break;
				case 2:
					fieldStartPosition = 64;
					break;
				case 3:
					fieldStartPosition = 67;
					break;
				case 4:
					fieldStartPosition = 92;
					break;
				case 5:
					fieldStartPosition = 94;
					break;
				case 6:
					fieldStartPosition = 104;
					break;
				case 7:
					fieldStartPosition = 110;
					break;
				case 8:
					fieldStartPosition = 135;
					break;
				case 9:
					fieldStartPosition = 139;
					break;
				case 10:
					fieldStartPosition = 144;
					break;
				case 11:
					fieldStartPosition = 154;
					break;
				case 12:
					fieldStartPosition = 254;
					break;
				case 13:
					fieldStartPosition = 274;
					break;
				case 14:
					fieldStartPosition = 294;
					break;
				case 15:
					fieldStartPosition = 295;
					break;
				case 16:
					fieldStartPosition = 303;
					break;
				case 17:
					fieldStartPosition = 307;
					break;
				case 18:
					fieldStartPosition = 314;
					break;
				case 19:
					fieldStartPosition = 322;
					break;
				case 20:
					fieldStartPosition = 326;
					break;
				case 21:
					fieldStartPosition = 333;
					break;
				case 22:
					fieldStartPosition = 335;
					break;
				case 23:
					fieldStartPosition = 337;
					break;
			}
			return fieldStartPosition;
		}

		/// <summary>
		/// Implementation of the FieldLength function for returning the length of field.
		/// </summary>
		/// <param name="fieldNumber">The zero based number that represents a field.</param>
		public short tFieldLength(short fieldNumber)
		{
			// An unknown number gives 0. Passing 0 to GetField would take the whole rest of the
			// buffer, so only numbers 0 to 23 are used.
			short fieldLength = 0;

			switch (fieldNumber)
			{
				case 0:
					fieldLength = 32;
					break;
				case 1:
					fieldLength = 32;
					break;
				case 2:
					fieldLength = 3;
					break;
				case 3:
					fieldLength = 25;
					break;
				case 4:
					fieldLength = 2;
					break;
				case 5:
					fieldLength = 10;
					break;
				case 6:
					fieldLength = 6;
					break;
				case 7:
					fieldLength = 25;
					break;
				case 8:
					fieldLength = 4;
					break;
				case 9:
					fieldLength = 5;
					break;
				case 10:
					fieldLength = 10;
					break;
				case 11:
					fieldLength = 100;
					break;
				case 12:
					fieldLength = 20;
					break;
				case 13:
					fieldLength = 20;
					break;
				case 14:
					fieldLength = 1;
					break;
				case 15:
					fieldLength = 8;
					break;
				case 16:
					fieldLength = 4;
					break;
				case 17:
					fieldLength = 7;
					break;
				case 18:
					fieldLength = 8;
					break;
				case 19:
					fieldLength = 4;
					break;
				case 20:
					fieldLength = 7;
					break;
				case 21:
					fieldLength = 2;
					break;
				case 22:
					fieldLength = 2;
					break;
				case 23:
					fieldLength = 96;
					break;
			}

			return fieldLength;
		}
		
		/// <summary>
		/// Implementation of the GetFieldValue property for returning the value of a field represented by the zero based field number.
		/// </summary>
		/// <param name="fieldNumber">The zero based number that represents a field.</param>
		public string tGetFieldValue(short fieldNumber)
		{
			// An unknown number gives an empty string rather than an error.
			string fieldValue = string.Empty;

			switch (fieldNumber)
			{
				case 0:
					fieldValue = this.GangLocationGUID;
					break;
				case 1:
					fieldValue = this.GangGUID;
					break;
				case 2:
					fieldValue = this.Jur;
					break;
				case 3:
					fieldValue = this.City;
					break;
				case 4:
					fieldValue = this.State;
					break;
				case 5:
					fieldValue = this.Zip;
					break;
				case 6:
					fieldValue = this.StreetNum;
					break;
				case 7:
					fieldValue = this.StreetName;
					break;
				case 8:
					fieldValue = this.StreetSuf;
					break;
				case 9:
					fieldValue = this.StreetApt;
					break;
				case 10:
					fieldValue = this.SiteNumber;
					break;
				case 11:
					fieldValue = this.Location;
					break;
				case 12:
					fieldValue = this.Latitude;
					break;
				case 13:
					fieldValue = this.Longitude;
					break;
				case 14:
					fieldValue = this.PrimaryLocationYN;
					break;
				case 15:
					fieldValue = this.CreatedDate;
					break;
				case 16:
					fieldValue = this.CreatedTime;
					break;
				case 17:
					fieldValue = this.CreatedID;
					break;
				case 18:
					fieldValue = this.ModifiedDate;
					break;
				case 19:
					fieldValue = this.ModifiedTime;
					break;
				case 20:
					fieldValue = this.ModifiedID;
					break;
				case 21:
					fieldValue = this.StreetPreDir;
					break;
				case 22:
					fieldValue = this.StreetPostDir;
					break;
				case 23:
					fieldValue = this.Filler;
					break;
				default:
					fieldValue = string.Empty;
					break;
			}
			return fieldValue;
		}


		/// <summary>
		/// Implementation of the SetFieldValue method for setting the value of a field represented by the zero based field number.
		/// </summary>
		/// <param name="fieldNumber">The zero based number that represents a field.</param>
		/// <param name="fieldValue">The value to insert into the specified field.</param>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// An unknown number is ignored and no field changes.
			switch (fieldNumber)
			{
				case 0:
					this.GangLocationGUID = fieldValue;
					break;
				case 1:
					this.GangGUID = fieldValue;
					break;
				case 2:
					this.Jur = fieldValue;
					break;
				case 3:
					this.City = fieldValue;
					break;
				case 4:
					this.State = fieldValue;
					break;
				case 5:
					this.Zip = fieldValue;
					break;
				case 6:
					this.StreetNum = fieldValue;
					break;
				case 7:
					this.StreetName = fieldValue;
					break;
				case 8:
					this.StreetSuf = fieldValue;
					break;
				case 9:
					this.StreetApt = fieldValue;
					break;
				case 10:
					this.SiteNumber = fieldValue;
					break;
				case 11:
					this.Location = fieldValue;
					break;
				case 12:
					this.Latitude = fieldValue;
					break;
				case 13:
					this.Longitude = fieldValue;
					break;
				case 14:
					this.PrimaryLocationYN = fieldValue;
					break;
				case 15:
					this.CreatedDate = fieldValue;
					break;
				case 16:
					this.CreatedTime = fieldValue;
					break;
				case 17:
					this.CreatedID = fieldValue;
					break;
				case 18:
					this.ModifiedDate = fieldValue;
					break;
				case 19:
					this.ModifiedTime = fieldValue;
					break;
				case 20:
					this.ModifiedID = fieldValue;
					break;
				case 21:
					this.StreetPreDir = fieldValue;
					break;
				case 22:
					this.StreetPostDir = fieldValue;
					break;
				case 23:
					this.Filler = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Clears the data from the present GangLocs object, leaving the fields ready for any copy operations.
		/// </summary>
		public void tClearRec()
		{
			//Clear all fields.
			for (short i = 0; i <= this.tFieldCount - 1; i++)
			{
				// Clearing goes through the setters, so with AutoTrimFields off each field becomes
				// spaces of its full width, and tRecBuffer still yields 433 characters. With
				// AutoTrimFields on, each field becomes an empty string.
				this.tSetFieldValue(i, string.Empty);
			}
		}

		/// <summary>
		/// Clones the passed in object sourceRecObj to the present GangLocs object
		/// </summary>
		/// <param name="sourceRecObj">A GangLocs type object to be copied into the present GangLocs object.</param>
		public void tClone(Object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the simple type name is compared. The copy passes through the source's
					// text form, so the values are reformatted under this object's AutoTrimFields,
					// and that flag itself is not copied.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// If the type names match but the types differ, reading the property
						// through this type's PropertyInfo throws, and the catch below blanks the
						// record.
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
				// Any failure while reading the source leaves every field blank, the same as a
				// null or mismatched source.
				this.tRecBuffer = string.Empty;
			}
		}
		#endregion

		#region Private Methods

		//AutoTrim functionality
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// Trim strips leading as well as trailing whitespace, so a value such as " 12" becomes
			// "12". This is reached only for values no longer than the field width.
			if (this._autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}
		
		//Functions used for building the fixed length recordbuffer of this GangLocs object.
		private string _recordToBuild = string.Empty;
		/// <summary>
		/// The build and split state below is shared per instance. Each use of tRecBuffer resets
		/// it, so two uses on one object at the same time would mix their results.
		/// </summary>
		private void PrepAddToRecord()
		{
			this._recordToBuild = string.Empty;
		}
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				// The callers here pass -1 and pad the values themselves, so this branch only
				// applies to a positive length.
				this._recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				this._recordToBuild += field;
			}
		}

		//Functions used for splitting a recordbuffer into the individual data elements of this GangLocs object.
		private string _recordToSplit;
		private short _nextStartField;
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			// The cursor is 1-based. A value of 0 or less stops all further reads, which then
			// return empty strings.
			this._nextStartField = 1;
		}
		private string GetField(short fieldLength)
		{
			string field = string.Empty;

			try
			{
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// A field running past the end of the buffer makes Substring throw, and
						// the catch below handles it. A null buffer throws here as well.
						field = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField += fieldLength;
						// A field that ends exactly at the end of the buffer also disables the
						// cursor. For a 433-character buffer, the cursor reaches 434 after Filler.
						if (this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						//fieldLength is not positive, take everything left.
						field = this._recordToSplit.Substring(this._nextStartField - 1);
						// Only reached for a non-positive length, which no field of this record
						// has.
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				//Encountered an exceptional condition while attempting to perform a substring operation.
				//This will occur when there is not enough information to properly build the object with actual values.
				this._nextStartField = -1;  //Disable further work.
				// Once the cursor is disabled, every later field of this split receives an empty
				// string.
				return string.Empty;
			}

			return field;
		}

		//Return the recordbuffer representation of this GangLocs object.
		private string GetRecord(short smallestLength)
		{
			string recordBuffer = string.Empty;

			// Padding applies only when the built record is short. A longer record is returned
			// unchanged.
			if (this._recordToBuild.Length < smallestLength)
			{
				//Record representation is smaller than the known minimum size. (Not completely populated - pad with spaces.)
				if (smallestLength > 0)
				{
					recordBuffer = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					recordBuffer = this._recordToBuild;
				}
			}
			else
			{
				//Record representation is greater than or equal to the known minimum size.
				recordBuffer = this._recordToBuild;
			}

			return recordBuffer;
		}
		#endregion
	}
}
