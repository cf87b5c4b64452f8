using System;
using System.Reflection;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Fixed-width record of 16 fields totalling 300 characters. Fields are packed and unpacked
	/// strictly in field-number order, so the name, length, start, get and set tables must stay in
	/// step with each other.
	/// </summary>
	[Serializable()]
	public class FFCodesX : IDisposable, IZalveroCommonObject
	{
		#region [Comments]
		/**************************************
		Transposed file record extension.
		**************************************/
		#endregion

		#region [ Fields ]
		private bool _disposed = false;
		private bool _autoTrimFields = false;
		private string _recordToSplit = null;
		/// <summary>
		/// Read cursor for GetField. It is 1-based, unlike tFieldStartPosition's 0-based offsets. A
		/// value of -1 means the input ran out, and later fields read as empty.
		/// </summary>
		private Int16 _nextStartField = 0;
		private string _recordToBuild = null;
		/// <summary>
		/// This is the sum of the widths: 7 + 6×1 + 3+3 + 8+4+7 + 8+4+7 + 243 = 300. It must change
		/// with any width.
		/// </summary>
		private Int16 _fixedRecordLength = 300;
		private Int32 _fieldCount = 16;
		private string _iD = string.Empty;
		private string _race1 = string.Empty;
		private string _race2 = string.Empty;
		private string _race3 = string.Empty;
		private string _race4 = string.Empty;
		private string _race5 = string.Empty;
		private string _race6 = string.Empty;
		private string _height = string.Empty;
		private string _weight = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _filler = string.Empty;
		#endregion // Fields.

		#region [ Constructors ]

		public FFCodesX()
		{
		}
        #endregion // Constructors.

        #region [ Public Methods ]

        /// <summary>
        /// Dispose only sets _disposed. Nothing checks the flag, so the object stays usable
        /// afterwards.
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
        #endregion // Public Methods.

        #region [ Properties ]
        /// <summary>
        /// This value indicates if the fields will automatically
        /// be trimmed when setting values or not.  The use case
        /// for having this as true is to automatically remove any unwanted padding
        /// and save on space and transmission as a result
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }

            set
            {
                // The flag has to be stored before the round trip below, because every field
                // setter reads it. Turning it on trims all 16 fields, and turning it off pads them
                // back to their widths.
                _autoTrimFields = value;
                //By setting the tRecBuffer to itself, it will trigger
                //auto trimming.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// This value indicates the total number of fields in the record.
        /// </summary>
        public Int32 tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }
        /// <summary>
        /// This value indicates the total length of the fixed portion of the record.
        /// </summary>
        public Int16 tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }
        /// <summary>
        /// This method could be used for returning and/or passing an
        /// entire record.
        /// It will return the entire record when retrieving.
        /// The string parameter will split-up the entire string and
        /// put the values into their appropriate fields when setting.
        /// </summary>
        public String tRecBuffer
        {
            get
            {
                PrepAddToRecord();

                for (Int16 i = 0; i <= (tFieldCount - 1); i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Padding each value to its width keeps trimmed fields at their fixed
                        // offsets.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

                // The result is padded to 300 characters. A longer result is returned unchanged.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // For example, a 15-character record fills ID through Race6, which is 13
                // characters. Height (offset 13, width 3) needs 16 characters, so Height, Weight
                // and every later field come back empty, and the 2 characters at 13-14 are
                // dropped. Null input empties every field.
                PrepGetField(value);

                for (Int16 i = 0; i <= (tFieldCount - 1); i++)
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

		public String ID
		{
			get
			{
				return _iD;
			}
			set
			{
				//ID length is always 7
				if (value.Length > 7) { _iD = value.Substring(0, 7); } else { _iD = GetAutoTrimmedField(value, 7); }
			}
		}	// ID property.

		public String Race1
		{
			get
			{
				return _race1;
			}
			// Only the first character of a longer value is kept. With AutoTrimFields on, a blank
			// " " is stored as an empty string. With it off, it stays " ". A null value throws,
			// because Length is read first.
			set
			{
				//Race1 length is always 1
				if (value.Length > 1) { _race1 = value.Substring(0, 1); } else { _race1 = GetAutoTrimmedField(value, 1); }
			}
		}	// Race1 property.

		public String Race2
		{
			get
			{
				return _race2;
			}
			set
			{
				//Race2 length is always 1
				if (value.Length > 1) { _race2 = value.Substring(0, 1); } else { _race2 = GetAutoTrimmedField(value, 1); }
			}
		}	// Race2 property.

		public String Race3
		{
			get
			{
				return _race3;
			}
			set
			{
				//Race3 length is always 1
				if (value.Length > 1) { _race3 = value.Substring(0, 1); } else { _race3 = GetAutoTrimmedField(value, 1); }
			}
		}	// Race3 property.

		public String Race4
		{
			get
			{
				return _race4;
			}
			set
			{
				//Race4 length is always 1
				if (value.Length > 1) { _race4 = value.Substring(0, 1); } else { _race4 = GetAutoTrimmedField(value, 1); }
			}
		}	// Race4 property.

		public String Race5
		{
			get
			{
				return _race5;
			}
			set
			{
				//Race5 length is always 1
				if (value.Length > 1) { _race5 = value.Substring(0, 1); } else { _race5 = GetAutoTrimmedField(value, 1); }
			}
		}	// Race5 property.

		public String Race6
		{
			get
			{
				return _race6;
			}
			set
			{
				//Race6 length is always 1
				if (value.Length > 1) { _race6 = value.Substring(0, 1); } else { _race6 = GetAutoTrimmedField(value, 1); }
			}
		}	// Race6 property.

		public String Height
		{
			get
			{
				return _height;
			}
			// A longer value is cut to 3 characters without trimming, so with AutoTrimFields on,
			// "12 4" is stored as "12 ".
			set
			{
				//Height length is always 3
				if (value.Length > 3) { _height = value.Substring(0, 3); } else { _height = GetAutoTrimmedField(value, 3); }
			}
		}	// Height property.

		public String Weight
		{
			get
			{
				return _weight;
			}
			set
			{
				//Weight length is always 3
				if (value.Length > 3) { _weight = value.Substring(0, 3); } else { _weight = GetAutoTrimmedField(value, 3); }
			}
		}	// Weight property.

		public String CreatedDate
		{
			get
			{
				return _createdDate;
			}
			set
			{
				//CreatedDate length is always 8
				if (value.Length > 8) { _createdDate = value.Substring(0, 8); } else { _createdDate = GetAutoTrimmedField(value, 8); }
			}
		}	// CreatedDate property.

		public String CreatedTime
		{
			get
			{
				return _createdTime;
			}
			set
			{
				//CreatedTime length is always 4
				if (value.Length > 4) { _createdTime = value.Substring(0, 4); } else { _createdTime = GetAutoTrimmedField(value, 4); }
			}
		}	// CreatedTime property.

		public String CreatedID
		{
			get
			{
				return _createdID;
			}
			set
			{
				//CreatedID length is always 7
				if (value.Length > 7) { _createdID = value.Substring(0, 7); } else { _createdID = GetAutoTrimmedField(value, 7); }
			}
		}	// CreatedID property.

		public String ModifiedDate
		{
			get
			{
				return _modifiedDate;
			}
			set
			{
				//ModifiedDate length is always 8
				if (value.Length > 8) { _modifiedDate = value.Substring(0, 8); } else { _modifiedDate = GetAutoTrimmedField(value, 8); }
			}
		}	// ModifiedDate property.

		public String ModifiedTime
		{
			get
			{
				return _modifiedTime;
			}
			set
			{
				//ModifiedTime length is always 4
				if (value.Length > 4) { _modifiedTime = value.Substring(0, 4); } else { _modifiedTime = GetAutoTrimmedField(value, 4); }
			}
		}	// ModifiedTime property.

		public String ModifiedID
		{
			get
			{
				return _modifiedID;
			}
			set
			{
				//ModifiedID length is always 7
				if (value.Length > 7) { _modifiedID = value.Substring(0, 7); } else { _modifiedID = GetAutoTrimmedField(value, 7); }
			}
		}	// ModifiedID property.

		public String Filler
		{
			get
			{
				return _filler;
			}
			set
			{
				//Filler length is always 243
				if (value.Length > 243) { _filler = value.Substring(0, 243); } else { _filler = GetAutoTrimmedField(value, 243); }
			}
		}	// Filler property.

		#endregion // Properties.

		#region [ Methods ]

		/// <summary>
		/// Field numbers run 0-15 in record order. Any other number gives an empty name.
		/// </summary>
		public string tFieldName(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
			    case 0:
			        return "ID";
			    case 1:
			        return "Race1";
			    case 2:
			        return "Race2";
			    case 3:
			        return "Race3";
			    case 4:
			        return "Race4";
			    case 5:
			        return "Race5";
			    case 6:
			        return "Race6";
			    case 7:
			        return "Height";
			    case 8:
			        return "Weight";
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
			        return "Filler";
                default:
 			        return string.Empty;
			}
		}

		/// <summary>
		/// The match is exact and case-sensitive. Unknown names give -1.
		/// </summary>
		public Int16 tFieldByName(string fieldName)
        {
			switch (fieldName)
			{
				case "ID":
					return 0;
				case "Race1":
					return 1;
				case "Race2":
					return 2;
				case "Race3":
					return 3;
				case "Race4":
					return 4;
				case "Race5":
					return 5;
				case "Race6":
					return 6;
				case "Height":
					return 7;
				case "Weight":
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
				case "Filler":
					return 15;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Offsets are 0-based. Race1 to Race6 take 7 to 12, Height starts at 12+1 = 13, and Filler
		/// starts at 50+7 = 57. Packing and unpacking don't read this table, so it must be kept in
		/// step with tFieldLength by hand. Out-of-range numbers also give 0.
		/// </summary>
		public Int16 tFieldStartPosition(Int16 fieldNumber)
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
			        return 9;
			    case 4:
			        return 10;
			    case 5:
			        return 11;
			    case 6:
			        return 12;
			    case 7:
			        return 13;
			    case 8:
			        return 16;
			    case 9:
			        return 19;
			    case 10:
			        return 27;
			    case 11:
			        return 31;
			    case 12:
			        return 38;
			    case 13:
			        return 46;
			    case 14:
			        return 50;
			    case 15:
			        return 57;
				default:
					return 0;
            }	// End Switch statement.
		}

		/// <summary>
		/// These widths drive both packing and unpacking. Out-of-range numbers give 0.
		/// </summary>
		public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
			    case 0:
			        return 7;
			    case 1:
			        return 1;
			    case 2:
			        return 1;
			    case 3:
			        return 1;
			    case 4:
			        return 1;
			    case 5:
			        return 1;
			    case 6:
			        return 1;
			    case 7:
			        return 3;
			    case 8:
			        return 3;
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
			        return 243;
				default:
					return 0;
            }	// End Switch statement.
		}

		public string tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
			    case 0:
			        return this.ID;
			    case 1:
			        return this.Race1;
			    case 2:
			        return this.Race2;
			    case 3:
			        return this.Race3;
			    case 4:
			        return this.Race4;
			    case 5:
			        return this.Race5;
			    case 6:
			        return this.Race6;
			    case 7:
			        return this.Height;
			    case 8:
			        return this.Weight;
			    case 9:
			        return this.CreatedDate;
			    case 10:
			        return this.CreatedTime;
			    case 11:
			        return this.CreatedID;
			    case 12:
			        return this.ModifiedDate;
			    case 13:
			        return this.ModifiedTime;
			    case 14:
			        return this.ModifiedID;
			    case 15:
			        return this.Filler;
				default:
					return string.Empty;
            }	// End Switch statement.
		}

		/// <summary>
		/// This goes through the property setters, so truncation and auto-trim apply. Unknown
		/// numbers are ignored.
		/// </summary>
		public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
			    case 0:
			        this.ID = fieldValue;
			        break;
			    case 1:
			        this.Race1 = fieldValue;
			        break;
			    case 2:
			        this.Race2 = fieldValue;
			        break;
			    case 3:
			        this.Race3 = fieldValue;
			        break;
			    case 4:
			        this.Race4 = fieldValue;
			        break;
			    case 5:
			        this.Race5 = fieldValue;
			        break;
			    case 6:
			        this.Race6 = fieldValue;
			        break;
			    case 7:
			        this.Height = fieldValue;
			        break;
			    case 8:
			        this.Weight = fieldValue;
			        break;
			    case 9:
			        this.CreatedDate = fieldValue;
			        break;
			    case 10:
			        this.CreatedTime = fieldValue;
			        break;
			    case 11:
			        this.CreatedID = fieldValue;
			        break;
			    case 12:
			        this.ModifiedDate = fieldValue;
			        break;
			    case 13:
			        this.ModifiedTime = fieldValue;
			        break;
			    case 14:
			        this.ModifiedID = fieldValue;
			        break;
			    case 15:
			        this.Filler = fieldValue;
			        break;
                default:
			        break;
            }	// End Switch statement.
		}

		/// <summary>
		/// With AutoTrimFields off, each field becomes spaces of its width. With it on, each field
		/// becomes an empty string. tRecBuffer then gives 300 spaces either way.
		/// </summary>
		public void tClearRec()
        {
			for (Int16 i = 0; i <= (this.tFieldCount - 1) ; i++)
			{
				tSetFieldValue(i, string.Empty);
			}	// End For loop.
		}	// End tClearRec() sub.

		/// <summary>
		/// Only the simple type name is compared. The copy goes through the 300-character string,
		/// so this object's AutoTrimFields setting applies to the copied values. A null source, a
		/// mismatched name or any exception clears this record.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			//If the class types don't match, this will throw an error
			try
			{
				//Check for empty and compare class names to prove they are the same
				//Once that is proved, the transposed record is retrieved by calling
				//the tRecBuffer GET (using reflection).  When it is retrieved,
				//it will be set on this object via the tRecBuffer SET.
				if(sourceRecObj != null &&
					sourceRecObj.GetType().Name == this.GetType().Name)
				{
					// The property comes from this type, so GetValue throws for a same-named type
					// from elsewhere, and the catch clears the record.
					this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
		#endregion // Methods.

		#region [ Private Methods ]

		/// <summary>
		/// This is only reached for values no longer than fieldLength. Trim strips both ends.
		/// </summary>
		private string GetAutoTrimmedField(String fieldValue, Int16 fieldLength)
		{
			if (this._autoTrimFields)
			{
				//Trim if auto trim
				return fieldValue.Trim();
			}
			else
			{
				//Pad right to fill fixed space out
				return fieldValue.PadRight(fieldLength);
			}
		}

		private void PrepAddToRecord()
		{
			this._recordToBuild = string.Empty;
		}

		/// <summary>
		/// A length of zero or less appends the field as given. tRecBuffer always passes -1 after
		/// padding the field itself.
		/// </summary>
		private void AddToRecord(string field, Int16 fieldLength)
		{
			if (fieldLength > 0)
			{
				//Add to record by padding right to fixed length
				this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
			}
			else
			{
				//Add to record without doing anything (no fixed length to fill out)
				this._recordToBuild = this._recordToBuild + field;
			}
		}

		private void PrepGetField(String entireRecord)
		{
			this._recordToSplit = entireRecord;
			this._nextStartField = 1;
		}

		/// <summary>
		/// Substring throws when the record is null or too short for fieldLength. The catch returns
		/// an empty field and sets the cursor to -1, so every later call also returns an empty
		/// field.
		/// </summary>
		private String GetField(Int16 fieldLength)
		{
			String returnVal = string.Empty;

			try
			{
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						//This field has a fixed length
						returnVal = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField = (Int16)(this._nextStartField + fieldLength);
						// A field ending on the last character also marks the input used up. With
						// 300-character input, the cursor is 301 after Filler.
						if (this._nextStartField > this._recordToSplit.Length) { this._nextStartField = -1; }
					}
					else
					{
						//This field has a variable length (the last one) so just get the remainder of the record
						returnVal = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}	// End if statement.
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}
			return returnVal;
		}

		/// <summary>
		/// A shorter built record is padded to exactly smallestLength characters. A longer one is
		/// returned as built, and so is any record when smallestLength is zero or less.
		/// </summary>
		private string GetRecord(Int16 smallestLength)
		{
			string returnVal = string.Empty;

			if (this._recordToBuild.Length < smallestLength)
			{
				//Fill the record to the fixed length
				if (smallestLength > 0)
				{
					returnVal = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					returnVal = this._recordToBuild;
				}	// End if statement.
			}
			else
			{
				//Return the record as is
				returnVal = this._recordToBuild;
			}

			return returnVal;
		}

        #endregion // Private Methods.


	}	// End Class
}	// End Namespace
