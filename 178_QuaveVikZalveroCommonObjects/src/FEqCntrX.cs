using System;
using System.Reflection;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Fixed-width record of 10 fields totalling 534 characters. Fields are packed and unpacked
	/// strictly in field-number order, so the name, length, start, get and set tables must stay in
	/// step with each other.
	/// </summary>
	[Serializable()]
	public class FEqCntrX : IDisposable, IZalveroCommonObject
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
		/// Read cursor for GetField. It is 1-based, unlike the 0-based tFieldStartPosition. A value
		/// of -1 means the input ran out, and every later field reads as empty.
		/// </summary>
		private Int16 _nextStartField = 0;
		private string _recordToBuild = null;
		/// <summary>
		/// This is the sum of the field widths: 2+10+8+8+4+7+8+4+7+476 = 534. Changing a width
		/// without changing this gives tRecBuffer records of the wrong length.
		/// </summary>
		private Int16 _fixedRecordLength = 534;
		private Int32 _fieldCount = 10;
		private string _equipCategory = string.Empty;
		private string _equipID = string.Empty;
		private string _expireDate = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _filler = string.Empty;
		#endregion // Fields.

		#region [ Constructors ]

		public FEqCntrX()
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
                // The flag has to be stored before the round trip below, because each field setter
                // reads it. Turning it on trims every field, and turning it off pads every field
                // back out to its width.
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
                        // Each value is padded to its width before it is appended, so trimmed
                        // fields still land at their fixed offsets.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Null or short input is not rejected. Once GetField fails, the failing field and
                // every one after it come back empty. For example, a 30-character record fills
                // fields 0 to 3. CreatedTime (offset 28, width 4) and the fields after it come
                // back empty, and the 2 characters at 28-29 are dropped.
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

		public String EquipCategory
		{
			get
			{
				return _equipCategory;
			}
			// A value longer than the width is cut without trimming, even with AutoTrimFields on,
			// so "A   " is stored as "A ". Shorter or equal values are trimmed or padded to 2. A
			// null value throws, because Length is read first.
			set
			{
				//EquipCategory length is always 2
				if (value.Length > 2) { _equipCategory = value.Substring(0, 2); } else { _equipCategory = GetAutoTrimmedField(value, 2); }
			}
		}	// EquipCategory property.

		public String EquipID
		{
			get
			{
				return _equipID;
			}
			set
			{
				//EquipID length is always 10
				if (value.Length > 10) { _equipID = value.Substring(0, 10); } else { _equipID = GetAutoTrimmedField(value, 10); }
			}
		}	// EquipID property.

		public String ExpireDate
		{
			get
			{
				return _expireDate;
			}
			set
			{
				//ExpireDate length is always 8
				if (value.Length > 8) { _expireDate = value.Substring(0, 8); } else { _expireDate = GetAutoTrimmedField(value, 8); }
			}
		}	// ExpireDate property.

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
				//Filler length is always 476
				if (value.Length > 476) { _filler = value.Substring(0, 476); } else { _filler = GetAutoTrimmedField(value, 476); }
			}
		}	// Filler property.

		#endregion // Properties.

		#region [ Methods ]

		/// <summary>
		/// Field numbers run 0-9 in record order. Any other number gives an empty name.
		/// </summary>
		public string tFieldName(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
			    case 0:
			        return "EquipCategory";
			    case 1:
			        return "EquipID";
			    case 2:
			        return "ExpireDate";
			    case 3:
			        return "CreatedDate";
			    case 4:
			        return "CreatedTime";
			    case 5:
			        return "CreatedID";
			    case 6:
			        return "ModifiedDate";
			    case 7:
			        return "ModifiedTime";
			    case 8:
			        return "ModifiedID";
			    case 9:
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
				case "EquipCategory":
					return 0;
				case "EquipID":
					return 1;
				case "ExpireDate":
					return 2;
				case "CreatedDate":
					return 3;
				case "CreatedTime":
					return 4;
				case "CreatedID":
					return 5;
				case "ModifiedDate":
					return 6;
				case "ModifiedTime":
					return 7;
				case "ModifiedID":
					return 8;
				case "Filler":
					return 9;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Offsets are 0-based, each being the previous offset plus the previous width (EquipID at
		/// 0+2 = 2, Filler at 51+7 = 58). Packing and unpacking walk the fields in order and don't
		/// read this table, so it must be kept in step by hand. Out-of-range numbers also give 0.
		/// </summary>
		public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
			    case 0:
			        return 0;
			    case 1:
			        return 2;
			    case 2:
			        return 12;
			    case 3:
			        return 20;
			    case 4:
			        return 28;
			    case 5:
			        return 32;
			    case 6:
			        return 39;
			    case 7:
			        return 47;
			    case 8:
			        return 51;
			    case 9:
			        return 58;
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
			        return 2;
			    case 1:
			        return 10;
			    case 2:
			        return 8;
			    case 3:
			        return 8;
			    case 4:
			        return 4;
			    case 5:
			        return 7;
			    case 6:
			        return 8;
			    case 7:
			        return 4;
			    case 8:
			        return 7;
			    case 9:
			        return 476;
				default:
					return 0;
            }	// End Switch statement.
		}

		public string tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
			    case 0:
			        return this.EquipCategory;
			    case 1:
			        return this.EquipID;
			    case 2:
			        return this.ExpireDate;
			    case 3:
			        return this.CreatedDate;
			    case 4:
			        return this.CreatedTime;
			    case 5:
			        return this.CreatedID;
			    case 6:
			        return this.ModifiedDate;
			    case 7:
			        return this.ModifiedTime;
			    case 8:
			        return this.ModifiedID;
			    case 9:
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
			        this.EquipCategory = fieldValue;
			        break;
			    case 1:
			        this.EquipID = fieldValue;
			        break;
			    case 2:
			        this.ExpireDate = fieldValue;
			        break;
			    case 3:
			        this.CreatedDate = fieldValue;
			        break;
			    case 4:
			        this.CreatedTime = fieldValue;
			        break;
			    case 5:
			        this.CreatedID = fieldValue;
			        break;
			    case 6:
			        this.ModifiedDate = fieldValue;
			        break;
			    case 7:
			        this.ModifiedTime = fieldValue;
			        break;
			    case 8:
			        this.ModifiedID = fieldValue;
			        break;
			    case 9:
			        this.Filler = fieldValue;
			        break;
                default:
			        break;
            }	// End Switch statement.
		}

		/// <summary>
		/// With AutoTrimFields off, each field becomes spaces of its width. With it on, each field
		/// becomes an empty string. tRecBuffer then gives 534 spaces either way.
		/// </summary>
		public void tClearRec()
        {
			for (Int16 i = 0; i <= (this.tFieldCount - 1) ; i++)
			{
				tSetFieldValue(i, string.Empty);
			}	// End For loop.
		}	// End tClearRec() sub.

		/// <summary>
		/// Only the simple type name is compared, not the namespace. The copy passes through the
		/// fixed-width string, so this object's AutoTrimFields setting shapes the copied values,
		/// not the source's. A null source, a mismatched name or any exception clears this record.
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
					// The property is looked up on this type and read from the source. GetValue
					// throws for a same-named type from elsewhere, which lands in the catch.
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
		/// This is only reached for values no longer than fieldLength. Trim removes leading spaces
		/// as well as trailing ones.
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
		/// A length of zero or less appends the field unchanged. tRecBuffer always passes -1 after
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
		/// Substring throws when fewer than fieldLength characters remain or the record is null.
		/// The catch returns an empty field and sets the cursor to -1, which stops all further
		/// reads.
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
						// A field ending exactly at the last character pushes the cursor past
						// Length, which also marks the input as used up. With 534-character input,
						// the cursor is 535 after Filler.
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
		/// returned untouched, and so is any record when smallestLength is zero or less.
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
