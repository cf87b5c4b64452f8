/*
 * Holds a record of 23 fixed-width text fields, DeptName through FILLER, and converts between them
 * and one flat 512-character string through tRecBuffer. Reading the buffer pads each field to its
 * tFieldLength and joins the fields in index order. Writing the buffer cuts the string into the
 * same widths with a 1-based cursor in _nextStartField. Every value passes through its property
 * setter, which truncates long values and pads or trims short ones according to AutoTrimFields.
 * The buffer code reaches fields only by number, so the name, length, start-position and get/set
 * tables must all describe the same layout.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Serialization covers every instance field, including the scratch state _recordToSplit,
	/// _nextStartField and _recordToBuild left from the last tRecBuffer get or set.
	/// </summary>
	[Serializable]
	public class CompanyString : IDisposable, IZalveroCommonObject
	{
		private bool _disposed;
		private bool _autoTrimFields = false;

		private string _recordToSplit;
		/// <summary>
		/// 1-based read position into _recordToSplit; -1 means the record is used up or a read
		/// failed, after which GetField returns empty strings.
		/// </summary>
		private short _nextStartField;
		private string _recordToBuild;

		/// <summary>
		/// Equals the sum of all 23 widths
		/// (60+25+25+25+2+10+25+14+14+14+1+1+3+3+3+61+60+1+1+7+5+1+151 = 512), so a built record
		/// already has this length.
		/// </summary>
		private short _fixedRecordLength = 512;
		/// <summary>
		/// tRecBuffer and tClearRec loop over indices 0 to tFieldCount-1, so this must equal the
		/// number of cases in the index tables.
		/// </summary>
		private int _fieldCount = 23;
		private string _deptName = string.Empty;
		private string _address1 = string.Empty;
		private string _address2 = string.Empty;
		private string _city = string.Empty;
		private string _state = string.Empty;
		private string _zip = string.Empty;
		private string _county = string.Empty;
		private string _phone = string.Empty;
		private string _faxNum = string.Empty;
		private string _bBS = string.Empty;
		private string _securityYN = string.Empty;
		private string _localAreaNetworkYN = string.Empty;
		private string _area = string.Empty;
		private string _exchange = string.Empty;
		private string _jur = string.Empty;
		private string _zalveRoRegString = string.Empty;
		private string _webSite = string.Empty;
		private string _useMailYN = string.Empty;
		private string _useSecondMailLogonYN = string.Empty;
		private string _returnID = string.Empty;
		private string _numInches = string.Empty;
		private string _useMilitaryTimeYN = string.Empty;
		private string _fILLER = string.Empty;
		#region Constructor
		public CompanyString()
		{
		}
		#endregion

		#region Disposal
		/// <summary>
		/// Dispose(bool) only sets _disposed, so a second call changes nothing.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{

		    if(!this._disposed)
		    {
		       this._disposed = true;

		    }
		}
		#endregion


		#region AutoTrimFields Property
		public bool AutoTrimFields 
		{
            get { return _autoTrimFields; }
            set {
                _autoTrimFields = value;
                // Round-trips the record through its own getter and setter so each stored value is
                // set again under the new mode: turning trimming on strips padding, turning it off
                // pads values back to width. The flag is assigned first so the setters see it.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

		#endregion

		#region Field Properties
		public string DeptName
		{
			get { return _deptName; }
			set
			{
				// A null value throws NullReferenceException. Over 60 characters keeps the first
				// 60 untouched, even with trimming on; shorter values are padded or trimmed by
				// GetAutoTrimmedField.
				if (value.Length > 60)
					_deptName = value.Substring(0, 60);
				else
					_deptName = this.GetAutoTrimmedField(value, 60);
			}
		}

		public string Address1
		{
			get { return _address1; }
			set
			{
				if (value.Length > 25)
					_address1 = value.Substring(0, 25);
				else
					_address1 = this.GetAutoTrimmedField(value, 25);
			}
		}

		public string Address2
		{
			get { return _address2; }
			set
			{
				if (value.Length > 25)
					_address2 = value.Substring(0, 25);
				else
					_address2 = this.GetAutoTrimmedField(value, 25);
			}
		}

		public string City
		{
			get { return _city; }
			set
			{
				if (value.Length > 25)
					_city = value.Substring(0, 25);
				else
					_city = this.GetAutoTrimmedField(value, 25);
			}
		}

		public string State
		{
			get { return _state; }
			set
			{
				// A value of 3 or more characters keeps only its first 2; an empty value becomes
				// two spaces unless trimming is on.
				if (value.Length > 2)
					_state = value.Substring(0, 2);
				else
					_state = this.GetAutoTrimmedField(value, 2);
			}
		}

		public string Zip
		{
			get { return _zip; }
			set
			{
				// "ABCDEFGHIJK" (11 characters) is stored as "ABCDEFGHIJ"; the truncating branch
				// never trims.
				if (value.Length > 10)
					_zip = value.Substring(0, 10);
				else
					_zip = this.GetAutoTrimmedField(value, 10);
			}
		}

		public string County
		{
			get { return _county; }
			set
			{
				if (value.Length > 25)
					_county = value.Substring(0, 25);
				else
					_county = this.GetAutoTrimmedField(value, 25);
			}
		}

		public string Phone
		{
			get { return _phone; }
			set
			{
				if (value.Length > 14)
					_phone = value.Substring(0, 14);
				else
					_phone = this.GetAutoTrimmedField(value, 14);
			}
		}

		public string FaxNum
		{
			get { return _faxNum; }
			set
			{
				if (value.Length > 14)
					_faxNum = value.Substring(0, 14);
				else
					_faxNum = this.GetAutoTrimmedField(value, 14);
			}
		}

		public string BBS
		{
			get { return _bBS; }
			set
			{
				if (value.Length > 14)
					_bBS = value.Substring(0, 14);
				else
					_bBS = this.GetAutoTrimmedField(value, 14);
			}
		}

		public string SecurityYN
		{
			get { return _securityYN; }
			set
			{
				// Width 1: "Yes" is stored as "Y", and an empty value becomes a single space
				// unless trimming is on.
				if (value.Length > 1)
					_securityYN = value.Substring(0, 1);
				else
					_securityYN = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string LocalAreaNetworkYN
		{
			get { return _localAreaNetworkYN; }
			set
			{
				if (value.Length > 1)
					_localAreaNetworkYN = value.Substring(0, 1);
				else
					_localAreaNetworkYN = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string Area
		{
			get { return _area; }
			set
			{
				if (value.Length > 3)
					_area = value.Substring(0, 3);
				else
					_area = this.GetAutoTrimmedField(value, 3);
			}
		}

		public string Exchange
		{
			get { return _exchange; }
			set
			{
				if (value.Length > 3)
					_exchange = value.Substring(0, 3);
				else
					_exchange = this.GetAutoTrimmedField(value, 3);
			}
		}

		public string Jur
		{
			get { return _jur; }
			set
			{
				if (value.Length > 3)
					_jur = value.Substring(0, 3);
				else
					_jur = this.GetAutoTrimmedField(value, 3);
			}
		}

		public string ZALVERORegString
		{
			get { return _zalveRoRegString; }
			set
			{
				// tFieldName and tFieldByName use the spelling ZALVERORegString, and tFieldByName
				// compares it case-sensitively.
				if (value.Length > 61)
					_zalveRoRegString = value.Substring(0, 61);
				else
					_zalveRoRegString = this.GetAutoTrimmedField(value, 61);
			}
		}

		public string WebSite
		{
			get { return _webSite; }
			set
			{
				if (value.Length > 60)
					_webSite = value.Substring(0, 60);
				else
					_webSite = this.GetAutoTrimmedField(value, 60);
			}
		}

		public string UseMailYN
		{
			get { return _useMailYN; }
			set
			{
				if (value.Length > 1)
					_useMailYN = value.Substring(0, 1);
				else
					_useMailYN = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string UseSecondMailLogonYN
		{
			get { return _useSecondMailLogonYN; }
			set
			{
				if (value.Length > 1)
					_useSecondMailLogonYN = value.Substring(0, 1);
				else
					_useSecondMailLogonYN = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string ReturnID
		{
			get { return _returnID; }
			set
			{
				if (value.Length > 7)
					_returnID = value.Substring(0, 7);
				else
					_returnID = this.GetAutoTrimmedField(value, 7);
			}
		}

		public string NumInches
		{
			get { return _numInches; }
			set
			{
				if (value.Length > 5)
					_numInches = value.Substring(0, 5);
				else
					_numInches = this.GetAutoTrimmedField(value, 5);
			}
		}

		public string UseMilitaryTimeYN
		{
			get { return _useMilitaryTimeYN; }
			set
			{
				if (value.Length > 1)
					_useMilitaryTimeYN = value.Substring(0, 1);
				else
					_useMilitaryTimeYN = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string FILLER
		{
			get { return _fILLER; }
			set
			{
				// The last field, occupying characters 362-512 of the record.
				if (value.Length > 151)
					_fILLER = value.Substring(0, 151);
				else
					_fILLER = this.GetAutoTrimmedField(value, 151);
			}
		}
		#endregion

		#region QuaveVik Custom
		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}

		/// <summary>
		/// The getter's result is always 512 characters, since each stored value is at most its
		/// width and is padded to it; e.g. with only State set to "X", the result is 135 spaces, "X
		/// ", then 375 spaces.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				string rec = string.Empty;

				this.PrepAddToRecord();

				for (short fieldNumber = 0; fieldNumber <= tFieldCount-1; fieldNumber++)
				{
					// No name from tFieldName equals "VarPortion", so each field is padded to its
					// width here.
					if (this.tFieldName(fieldNumber) != "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(fieldNumber).PadRight(this.tFieldLength(fieldNumber)),-1);
					}
					else if (this.tFieldName(fieldNumber) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(fieldNumber),-1);
					}

				}

				rec = this.GetRecord(this.tFixedRecLen);

				return rec;

			}
			set
			{
				// Resets the cursor to 1, so parsing starts at the first character whatever an
				// earlier parse left behind.
				this.PrepGetField(value);

				for (short fieldNumber = 0; fieldNumber <= tFieldCount-1; fieldNumber++)
				{
					if (this.tFieldName(fieldNumber) != "VarPortion")
					{
						// A short string loses the field that crosses its end and every field
						// after it, not just the missing characters: a 400-character string fills
						// fields 0-21 (characters 1-361), but FILLER needs characters 362-512, so
						// Substring throws and FILLER becomes empty.
						this.tSetFieldValue(fieldNumber,this.GetField(this.tFieldLength(fieldNumber)));
					}
					else if (this.tFieldName(fieldNumber) == "VarPortion")
					{
						this.tSetFieldValue(fieldNumber,this.GetField(-1));
					}

				}
			}
		}

		/// <summary>
		/// Unknown indices give an empty string.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch  (fieldNumber) 
			{
				case 0:
					return "DeptName";
				case 1:
					return "Address1";
				case 2:
					return "Address2";
				case 3:
					return "City";
				case 4:
					return "State";
				case 5:
					return "Zip";
				case 6:
					return "County";
				case 7:
					return "Phone";
				case 8:
					return "FaxNum";
				case 9:
					return "BBS";
				case 10:
					return "SecurityYN";
				case 11:
					return "LocalAreaNetworkYN";
				case 12:
					return "Area";
				case 13:
					return "Exchange";
				case 14:
					return "Jur";
				case 15:
					return "ZALVERORegString";
				case 16:
					return "WebSite";
				case 17:
					return "UseMailYN";
				case 18:
					return "UseSecondMailLogonYN";
				case 19:
					return "ReturnID";
				case 20:
					return "NumInches";
				case 21:
					return "UseMilitaryTimeYN";
				case 22:
					return "FILLER";
			default:
				return string.Empty;
			}
		}

		/// <summary>
		/// Matching is case-sensitive, so "deptname" gives -1, as does any name not listed.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "DeptName":
					return 0;
				case "Address1":
					return 1;
				case "Address2":
					return 2;
				case "City":
					return 3;
				case "State":
					return 4;
				case "Zip":
					return 5;
				case "County":
					return 6;
				case "Phone":
					return 7;
				case "FaxNum":
					return 8;
				case "BBS":
					return 9;
				case "SecurityYN":
					return 10;
				case "LocalAreaNetworkYN":
					return 11;
				case "Area":
					return 12;
				case "Exchange":
					return 13;
				case "Jur":
					return 14;
				case "ZALVERORegString":
					return 15;
				case "WebSite":
					return 16;
				case "UseMailYN":
					return 17;
				case "UseSecondMailLogonYN":
					return 18;
				case "ReturnID":
					return 19;
				case "NumInches":
					return 20;
				case "UseMilitaryTimeYN":
					return 21;
				case "FILLER":
					return 22;
			default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based offsets; each equals the previous offset plus the previous width (Zip: 135 +
		/// 2 = 137). tRecBuffer ignores this table and derives positions from tFieldLength, so
		/// editing one without the other makes them disagree.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 60;
				case 2:
					return 85;
				case 3:
					return 110;
				case 4:
					return 135;
				case 5:
					return 137;
				case 6:
					return 147;
				case 7:
					return 172;
				case 8:
					return 186;
				case 9:
					return 200;
				case 10:
					return 214;
				case 11:
					return 215;
				case 12:
					return 216;
				case 13:
					return 219;
				case 14:
					return 222;
				case 15:
					return 225;
				case 16:
					return 286;
				case 17:
					return 346;
				case 18:
					return 347;
				case 19:
					return 348;
				case 20:
					return 355;
				case 21:
					return 360;
				case 22:
					return 361;
			default:
					return 0;
			}
		}

		/// <summary>
		/// Widths used in both directions of tRecBuffer; each must match the limit in its property
		/// setter, or a stored value could outgrow its slot and shift every later field in the
		/// built record.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 60;
				case 1:
					return 25;
				case 2:
					return 25;
				case 3:
					return 25;
				case 4:
					return 2;
				case 5:
					return 10;
				case 6:
					return 25;
				case 7:
					return 14;
				case 8:
					return 14;
				case 9:
					return 14;
				case 10:
					return 1;
				case 11:
					return 1;
				case 12:
					return 3;
				case 13:
					return 3;
				case 14:
					return 3;
				case 15:
					return 61;
				case 16:
					return 60;
				case 17:
					return 1;
				case 18:
					return 1;
				case 19:
					return 7;
				case 20:
					return 5;
				case 21:
					return 1;
				case 22:
					return 151;
			default:
					return 0;
			}
		}

		/// <summary>
		/// Unknown indices give an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.DeptName;
				case 1:
					return this.Address1;
				case 2:
					return this.Address2;
				case 3:
					return this.City;
				case 4:
					return this.State;
				case 5:
					return this.Zip;
				case 6:
					return this.County;
				case 7:
					return this.Phone;
				case 8:
					return this.FaxNum;
				case 9:
					return this.BBS;
				case 10:
					return this.SecurityYN;
				case 11:
					return this.LocalAreaNetworkYN;
				case 12:
					return this.Area;
				case 13:
					return this.Exchange;
				case 14:
					return this.Jur;
				case 15:
					return this.ZALVERORegString;
				case 16:
					return this.WebSite;
				case 17:
					return this.UseMailYN;
				case 18:
					return this.UseSecondMailLogonYN;
				case 19:
					return this.ReturnID;
				case 20:
					return this.NumInches;
				case 21:
					return this.UseMilitaryTimeYN;
				case 22:
					return this.FILLER;
			default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Unknown indices are ignored. Each assignment goes through the property setter, so
		/// truncation and padding or trimming apply here too.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.DeptName = fieldValue;
					break;
				case 1:
					this.Address1 = fieldValue;
					break;
				case 2:
					this.Address2 = fieldValue;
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
					this.County = fieldValue;
					break;
				case 7:
					this.Phone = fieldValue;
					break;
				case 8:
					this.FaxNum = fieldValue;
					break;
				case 9:
					this.BBS = fieldValue;
					break;
				case 10:
					this.SecurityYN = fieldValue;
					break;
				case 11:
					this.LocalAreaNetworkYN = fieldValue;
					break;
				case 12:
					this.Area = fieldValue;
					break;
				case 13:
					this.Exchange = fieldValue;
					break;
				case 14:
					this.Jur = fieldValue;
					break;
				case 15:
					this.ZALVERORegString = fieldValue;
					break;
				case 16:
					this.WebSite = fieldValue;
					break;
				case 17:
					this.UseMailYN = fieldValue;
					break;
				case 18:
					this.UseSecondMailLogonYN = fieldValue;
					break;
				case 19:
					this.ReturnID = fieldValue;
					break;
				case 20:
					this.NumInches = fieldValue;
					break;
				case 21:
					this.UseMilitaryTimeYN = fieldValue;
					break;
				case 22:
					this.FILLER = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Clears through the setters, so with trimming off each field becomes spaces of its width
		/// and the buffer stays 512 characters.
		/// </summary>
		public void tClearRec()
		{
			for (short fieldNumber = 0; fieldNumber <= tFieldCount-1; fieldNumber++)
			{
				this.tSetFieldValue(fieldNumber, string.Empty);
			}
		}

		/// <summary>
		/// Copies by reading the source's record string and parsing it here, so the copy follows
		/// this instance's AutoTrimFields. Types match by simple Name only; null, another name or
		/// any exception clears this record through an empty buffer.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// The property is looked up on this instance's type and invoked on the
						// source object.
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj,null);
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
		/// Called only for values no longer than fieldLength: with trimming on, "  AB " becomes
		/// "AB"; otherwise the value is padded on the right to fieldLength.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{									  
			if (this._autoTrimFields)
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
		/// tRecBuffer always passes -1, so fields arrive already padded and are appended as they
		/// are.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
		    if (fieldLength > 0)
		    {
		        _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
		    }
		    else
		    {
		        _recordToBuild = _recordToBuild + field;
		    }
		}

		private void PrepGetField(string entireRecord)
		{
		    _recordToSplit = entireRecord;
		    _nextStartField = 1;
		}

		/// <summary>
		/// Reads fieldLength characters at the cursor and advances it; zero or less reads to the
		/// end. Any exception sets the cursor to -1 and yields an empty string.
		/// </summary>
		private string GetField(short fieldLength)
		{
		    string relField = string.Empty;
		    try
		    {
		        if (_nextStartField > 0)
		        {
		            if (fieldLength > 0)
		            {
		                relField = _recordToSplit.Substring(_nextStartField - 1,fieldLength);
		                _nextStartField += fieldLength;
		                // After FILLER on a 512-character string the cursor reaches 513, which is
		                // past the end, so it is set to -1.
		                if (_nextStartField > _recordToSplit.Length)
		                {
		                    _nextStartField = -1;
		                }
		            }
		            else
		            {
		                relField = _recordToSplit.Substring(_nextStartField - 1);
		                _nextStartField = -1;
		            }
		        }
		    }
		    catch 
		    {
		        _nextStartField = -1;
		        return string.Empty;
		    }
		    return relField;
		}

		/// <summary>
		/// Pads a short record but never truncates; since a built record here is always exactly 512
		/// characters, it comes back unchanged.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
		   string newRecord = string.Empty;

		   if (_recordToBuild.Length < smallestLength)
		   {
		       if (smallestLength > 0)
		       {
		           newRecord = (_recordToBuild.PadRight(smallestLength)).Substring(0,smallestLength);
		       }
		       else
		       {
		           newRecord = _recordToBuild;
		       }
		   }
		   else
		   {
		       newRecord = _recordToBuild;
		   }
		   return newRecord;
		}
		#endregion
	}
}
