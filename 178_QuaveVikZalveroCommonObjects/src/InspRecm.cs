/*
 * Maps one fixed-width text record onto nineteen string properties and back. Reading tRecBuffer
 * walks field numbers 0 to 18 through the tField lookup switches and pads each fixed field to its
 * width. It joins them into the 758-character fixed part and appends the VarPortion text; writing
 * tRecBuffer slices an incoming string in the same order. The build and split helpers keep their
 * progress in private fields, so each pass must begin with PrepAddToRecord or PrepGetField. Every
 * fixed-field setter cuts its value to the field width and then trims or pads it according to
 * AutoTrimFields, and tClearRec and tClone also go through those setters.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    [System.Serializable]
    public class InspRecm : System.IDisposable, IZalveroCommonObject
    {
        #region Public Properties

        /// <summary>
        /// Read by GetAutoTrimmedField on each fixed-field assignment. It defaults to false, so
        /// fields are padded to their full width.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// True makes the fixed-field setters trim values, false makes them pad. Changing it also
        /// re-applies the new mode to the values already held.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }

            set
            {
                _autoTrimFields = value;

                // Round-trips the current values through the record string so every field passes
                // through its setter again. For example, with Seq holding "12   " and the flag
                // turned on, the buffer yields "12   " and the setter stores "12"; turning the
                // flag off again stores "12   ".
                string passValue = this.tRecBuffer;
                this.tRecBuffer = passValue;
            }
        }

        /// <summary>
        /// Always 19: field numbers 0 to 18, with VarPortion last. Both buffer loops use it as
        /// their upper bound.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        /// <summary>
        /// 758, the combined width of fields 0 to 17. Reading tRecBuffer pads any shorter output up
        /// to this width.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// Reading builds the record from the current values. Writing slices a string by
        /// consecutive widths from tFieldLength and ignores tFieldStartPosition, so field order and
        /// widths alone define the layout.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string _returnValue = string.Empty;
                // Resets the shared build string; without it the text from an earlier read would
                // stay in front.
                PrepAddToRecord();

                for (short n = 0; n <= this.tFieldCount - 1; n++)
                {
                    if (tFieldName(n) != "VarPortion")
                    {
                        // The padding happens here because the -1 length makes AddToRecord append
                        // the text as it is. Setters keep each value within its width, so each
                        // fixed field adds exactly that width; for example, a trimmed Seq of "7"
                        // becomes "7    ".
                        AddToRecord(tGetFieldValue(n).PadRight(tFieldLength(n)), -1);
                    }
                    else if (tFieldName(n) == "VarPortion")
                    {
                        // VarPortion is appended unpadded and without a length limit; the width of
                        // 15626 listed for it is not applied here.
                        AddToRecord(tGetFieldValue(n), -1);
                    }
                }

                // Pads the result to at least 758 characters; a longer result, which comes from a
                // non-empty VarPortion, is returned whole.
                _returnValue = GetRecord(tFixedRecLen);

                return _returnValue;
            }

            set
            {
                // Stores the input and puts the cursor on its first character; the loop below then
                // consumes it field by field.
                PrepGetField(value);

                for (short n = 0; n <= this.tFieldCount - 1; n++)
                {
                    if (tFieldName(n) != "VarPortion")
                    {
                        // Each slice goes through the property setter, so AutoTrimFields applies.
                        // If the input ends inside a field, that field and all later ones get
                        // empty strings rather than partial text. With a 30-character input,
                        // InspectionNum takes characters 0 to 19 and Seq takes 20 to 24.
                        // Description's 200-character Substring then throws, and GetField returns
                        // empty from there on.
                        tSetFieldValue(n, GetField(tFieldLength(n)));
                    }
                    else if (tFieldName(n) == "VarPortion")
                    {
                        // Returns everything from index 758 onward. For an input of exactly 758
                        // characters, the cursor was already set to -1 after Filler, so VarPortion
                        // becomes empty.
                        tSetFieldValue(n, GetField(-1));
                    }
                }
            }
        }
        
        
        public string InspectionNum
        {
            get
            {
                return _inspectionNum;
            }

            set
            {
                // A null value throws here because Length is read first. Values over 20 characters
                // are cut and stored with no trimming, so leading spaces survive even when
                // AutoTrimFields is on. Shorter values go through GetAutoTrimmedField; "A1"
                // becomes "A1" plus 18 spaces when the flag is off and stays "A1" when it is on.
                if (value.Length > 20)
                {
                    _inspectionNum = value.Substring(0,20);
                }         
                else
                {
                    _inspectionNum = GetAutoTrimmedField(value, 20);
                }
            }
        }
        
        public string Seq
        {
            get
            {
                return _seq;
            }

            set
            {
                // This width must match tFieldLength(1). If it were larger, the value would come
                // out wider than 5, because PadRight in tRecBuffer never shortens text, and every
                // later field would shift.
                if (value.Length > 5)
                {
                    _seq = value.Substring(0,5);
                }         
                else
                {
                    _seq = GetAutoTrimmedField(value, 5);
                }
            }
        }
        
        public string Description
        {
            get
            {
                return _description;
            }

            set
            {
                // Same cut-then-trim-or-pad rule with a width of 200, which equals the gap between
                // Description's start at 25 and Location's start at 225.
                if (value.Length > 200)
                {
                    _description = value.Substring(0,200);
                }         
                else
                {
                    _description = GetAutoTrimmedField(value, 200);
                }
            }
        }
        
        public string Location
        {
            get
            {
                return _location;
            }

            set
            {
                if (value.Length > 200)
                {
                    _location = value.Substring(0,200);
                }         
                else
                {
                    _location = GetAutoTrimmedField(value, 200);
                }
            }
        }
        
        public string Filler2
        {
            get
            {
                return _filler2;
            }

            set
            {
                // A 3-character field between Location and ContactLastName. It is held and
                // round-tripped like any other text field.
                if (value.Length > 3)
                {
                    _filler2 = value.Substring(0,3);
                }         
                else
                {
                    _filler2 = GetAutoTrimmedField(value, 3);
                }
            }
        }
        
        public string ContactLastName
        {
            get
            {
                return _contactLastName;
            }

            set
            {
                if (value.Length > 20)
                {
                    _contactLastName = value.Substring(0,20);
                }         
                else
                {
                    _contactLastName = GetAutoTrimmedField(value, 20);
                }
            }
        }
        
        public string ContactFirstName
        {
            get
            {
                return _contactFirstName;
            }

            set
            {
                if (value.Length > 14)
                {
                    _contactFirstName = value.Substring(0,14);
                }         
                else
                {
                    _contactFirstName = GetAutoTrimmedField(value, 14);
                }
            }
        }
        
        public string ContactMiddleName
        {
            get
            {
                return _contactMiddleName;
            }

            set
            {
                if (value.Length > 14)
                {
                    _contactMiddleName = value.Substring(0,14);
                }         
                else
                {
                    _contactMiddleName = GetAutoTrimmedField(value, 14);
                }
            }
        }
        
        public string ContactNameQual
        {
            get
            {
                return _contactNameQual;
            }

            set
            {
                if (value.Length > 4)
                {
                    _contactNameQual = value.Substring(0,4);
                }         
                else
                {
                    _contactNameQual = GetAutoTrimmedField(value, 4);
                }
            }
        }
        
        public string RegBook
        {
            get
            {
                return _regBook;
            }

            set
            {
                if (value.Length > 10)
                {
                    _regBook = value.Substring(0,10);
                }         
                else
                {
                    _regBook = GetAutoTrimmedField(value, 10);
                }
            }
        }
        
        public string RegulationRefNum
        {
            get
            {
                return _regulationRefNum;
            }

            set
            {
                if (value.Length > 30)
                {
                    _regulationRefNum = value.Substring(0,30);
                }         
                else
                {
                    _regulationRefNum = GetAutoTrimmedField(value, 30);
                }
            }
        }
        
        public string CreatedDate
        {
            get
            {
                return _createdDate;
            }

            set
            {
                // Cut at 8 characters like the other fields; the text is stored as given and no
                // date format is checked.
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0,8);
                }         
                else
                {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        
        public string CreatedTime
        {
            get
            {
                return _createdTime;
            }

            set
            {
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0,4);
                }         
                else
                {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        
        public string CreatedID
        {
            get
            {
                return _createdID;
            }

            set
            {
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0,7);
                }         
                else
                {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        
        public string ModifiedDate
        {
            get
            {
                return _modifiedDate;
            }

            set
            {
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0,8);
                }         
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        
        public string ModifiedTime
        {
            get
            {
                return _modifiedTime;
            }

            set
            {
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0,4);
                }         
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        
        public string ModifiedID
        {
            get
            {
                return _modifiedID;
            }

            set
            {
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0,7);
                }         
                else
                {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        
        public string Filler
        {
            get
            {
                return _filler;
            }

            set
            {
                // With width 200 the fixed part ends at 758. Changing this width moves the point
                // where VarPortion is read.
                if (value.Length > 200)
                {
                    _filler = value.Substring(0,200);
                }         
                else
                {
                    _filler = GetAutoTrimmedField(value, 200);
                }
            }
        }

        #endregion

        #region Public Read/Write Only Properties

        /// <summary>
        /// Unlike the fixed fields, VarPortion stores the value exactly as given, with no length
        /// cap, trimming or padding, and a null value is accepted.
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

        #endregion

        #region Private Constant, Fields, Enumerations
        /// <summary>
        /// Must equal the sum of tFieldLength for fields 0 to 17, which is also
        /// tFieldStartPosition(18).
        /// </summary>
        private short _fixedRecordLength = 758;

        /// <summary>
        /// Must match the number of cases in the lookup switches, because the buffer loops visit
        /// fields 0 to _fieldCount - 1.
        /// </summary>
        private int _fieldCount = 19;

        #endregion

        #region Private Fields

        /// <summary>
        /// Backing values start as empty strings, so a new instance yields a tRecBuffer of 758
        /// spaces.
        /// </summary>
        private string _inspectionNum = string.Empty;

        private string _seq = string.Empty;

        private string _description = string.Empty;

        private string _location = string.Empty;

        private string _filler2 = string.Empty;

        private string _contactLastName = string.Empty;

        private string _contactFirstName = string.Empty;

        private string _contactMiddleName = string.Empty;

        private string _contactNameQual = string.Empty;

        private string _regBook = string.Empty;

        private string _regulationRefNum = string.Empty;

        private string _createdDate = string.Empty;

        private string _createdTime = string.Empty;

        private string _createdID = string.Empty;

        private string _modifiedDate = string.Empty;

        private string _modifiedTime = string.Empty;

        private string _modifiedID = string.Empty;

        private string _filler = string.Empty;

        private string _varPortion = string.Empty;

        #endregion

        #region Ctor & IDisposable pattern

		public InspRecm()
        {
		}

		public void Dispose() {
			// The private overload sets _disposed the first time only; SuppressFinalize then tells
			// the garbage collector not to finalize this object.
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		private bool _disposed = false;

		private void Dispose(bool disposing) {
			if( ! _disposed)
            { 
                _disposed = true;
			}
		}

		#endregion

        #region Public Methods: Properties Support

        /// <summary>
        /// Maps a field number to its property name; the buffer loops use this to find
        /// "VarPortion". Numbers outside 0 to 18 give an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            string _returnValue = string.Empty;

            switch (fieldNumber)
            {
                case 0:
                    _returnValue = "InspectionNum";
                    break;
                case 1:
                    _returnValue = "Seq";
                    break;
                case 2:
                    _returnValue = "Description";
                    break;
                case 3:
                    _returnValue = "Location";
                    break;
                case 4:
                    _returnValue = "Filler2";
                    break;
                case 5:
                    _returnValue = "ContactLastName";
                    break;
                case 6:
                    _returnValue = "ContactFirstName";
                    break;
                case 7:
                    _returnValue = "ContactMiddleName";
                    break;
                case 8:
                    _returnValue = "ContactNameQual";
                    break;
                case 9:
                    _returnValue = "RegBook";
                    break;
                case 10:
                    _returnValue = "RegulationRefNum";
                    break;
                case 11:
                    _returnValue = "CreatedDate";
                    break;
                case 12:
                    _returnValue = "CreatedTime";
                    break;
                case 13:
                    _returnValue = "CreatedID";
                    break;
                case 14:
                    _returnValue = "ModifiedDate";
                    break;
                case 15:
                    _returnValue = "ModifiedTime";
                    break;
                case 16:
                    _returnValue = "ModifiedID";
                    break;
                case 17:
                    _returnValue = "Filler";
                    break;
                case 18:
                    _returnValue = "VarPortion";
                    break;
                default:
                    _returnValue = string.Empty;
                    break;
            }

            return _returnValue;
        }

        /// <summary>
        /// Inverse of tFieldName. Matching is exact and case-sensitive, and an unknown name gives
        /// -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            short _returnValue = -1;

            switch (fieldName)
            {
                case "InspectionNum":
                    _returnValue = 0;
                    break;
                case "Seq":
                    _returnValue = 1;
                    break;
                case "Description":
                    _returnValue = 2;
                    break;
                case "Location":
                    _returnValue = 3;
                    break;
                case "Filler2":
                    _returnValue = 4;
                    break;
                case "ContactLastName":
                    _returnValue = 5;
                    break;
                case "ContactFirstName":
                    _returnValue = 6;
                    break;
                case "ContactMiddleName":
                    _returnValue = 7;
                    break;
                case "ContactNameQual":
                    _returnValue = 8;
                    break;
                case "RegBook":
                    _returnValue = 9;
                    break;
                case "RegulationRefNum":
                    _returnValue = 10;
                    break;
                case "CreatedDate":
                    _returnValue = 11;
                    break;
                case "CreatedTime":
                    _returnValue = 12;
                    break;
                case "CreatedID":
                    _returnValue = 13;
                    break;
                case "ModifiedDate":
                    _returnValue = 14;
                    break;
                case "ModifiedTime":
                    _returnValue = 15;
                    break;
                case "ModifiedID":
                    _returnValue = 16;
                    break;
                case "Filler":
                    _returnValue = 17;
                    break;
                case "VarPortion":
                    _returnValue = 18;
                    break;
                default:
                    _returnValue = -1;
                    break;
            }

            return _returnValue;
        }

        /// <summary>
        /// Zero-based offset of each field, equal to the running sum of the earlier widths: Seq
        /// starts at 20 because InspectionNum is 20 wide, and Description at 25, which is 20 + 5.
        /// Unknown numbers return 0, the same as field 0. tRecBuffer does not read these offsets,
        /// so they must be kept in step with tFieldLength by hand.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            short _returnValue = 0;

            switch (fieldNumber)
            {
                case 0:
                    _returnValue = 0;
                    break;
                case 1:
                    _returnValue = 20;
                    break;
                case 2:
                    _returnValue = 25;
                    break;
                case 3:
                    _returnValue = 225;
                    break;
                case 4:
                    _returnValue = 425;
                    break;
                case 5:
                    _returnValue = 428;
                    break;
                case 6:
                    _returnValue = 448;
                    break;
                case 7:
                    _returnValue = 462;
                    break;
                case 8:
                    _returnValue = 476;
                    break;
                case 9:
                    _returnValue = 480;
                    break;
                case 10:
                    _returnValue = 490;
                    break;
                case 11:
                    _returnValue = 520;
                    break;
                case 12:
                    _returnValue = 528;
                    break;
                case 13:
                    _returnValue = 532;
                    break;
                case 14:
                    _returnValue = 539;
                    break;
                case 15:
                    _returnValue = 547;
                    break;
                case 16:
                    _returnValue = 551;
                    break;
                case 17:
                    _returnValue = 558;
                    break;
                case 18:
                    _returnValue = 758;
                    break;
                default:
                    _returnValue = 0;
                    break;
            }

            return _returnValue;
        }

        /// <summary>
        /// Width of each field in characters. The widths for fields 0 to 17 drive padding and
        /// slicing in tRecBuffer, while VarPortion is read and written without its listed width.
        /// Unknown numbers give 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            short _returnValue = 0;

            switch (fieldNumber)
            {
                case 0:
                    _returnValue = 20;
                    break;
                case 1:
                    _returnValue = 5;
                    break;
                case 2:
                    _returnValue = 200;
                    break;
                case 3:
                    _returnValue = 200;
                    break;
                case 4:
                    _returnValue = 3;
                    break;
                case 5:
                    _returnValue = 20;
                    break;
                case 6:
                    _returnValue = 14;
                    break;
                case 7:
                    _returnValue = 14;
                    break;
                case 8:
                    _returnValue = 4;
                    break;
                case 9:
                    _returnValue = 10;
                    break;
                case 10:
                    _returnValue = 30;
                    break;
                case 11:
                    _returnValue = 8;
                    break;
                case 12:
                    _returnValue = 4;
                    break;
                case 13:
                    _returnValue = 7;
                    break;
                case 14:
                    _returnValue = 8;
                    break;
                case 15:
                    _returnValue = 4;
                    break;
                case 16:
                    _returnValue = 7;
                    break;
                case 17:
                    _returnValue = 200;
                    break;
                case 18:
                    _returnValue = 15626;
                    break;
                default:
                    _returnValue = 0;
                    break;
            }

            return _returnValue;
        }

        /// <summary>
        /// Returns the property value for a field number as currently stored, whether padded or
        /// trimmed. Unknown numbers give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            string _returnValue = string.Empty;

            switch (fieldNumber)
            {
                case 0:
                    _returnValue = this.InspectionNum;
                    break;
                case 1:
                    _returnValue = this.Seq;
                    break;
                case 2:
                    _returnValue = this.Description;
                    break;
                case 3:
                    _returnValue = this.Location;
                    break;
                case 4:
                    _returnValue = this.Filler2;
                    break;
                case 5:
                    _returnValue = this.ContactLastName;
                    break;
                case 6:
                    _returnValue = this.ContactFirstName;
                    break;
                case 7:
                    _returnValue = this.ContactMiddleName;
                    break;
                case 8:
                    _returnValue = this.ContactNameQual;
                    break;
                case 9:
                    _returnValue = this.RegBook;
                    break;
                case 10:
                    _returnValue = this.RegulationRefNum;
                    break;
                case 11:
                    _returnValue = this.CreatedDate;
                    break;
                case 12:
                    _returnValue = this.CreatedTime;
                    break;
                case 13:
                    _returnValue = this.CreatedID;
                    break;
                case 14:
                    _returnValue = this.ModifiedDate;
                    break;
                case 15:
                    _returnValue = this.ModifiedTime;
                    break;
                case 16:
                    _returnValue = this.ModifiedID;
                    break;
                case 17:
                    _returnValue = this.Filler;
                    break;
                case 18:
                    _returnValue = this.VarPortion;
                    break;
                default:
                    _returnValue = string.Empty;
                    break;
            }

            return _returnValue;
        }

        /// <summary>
        /// Writes through the property setters, so cutting and AutoTrimFields apply. Unknown
        /// numbers are ignored, and a null value throws for fields 0 to 17.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.InspectionNum = fieldValue;
                    break;
                case 1:
                    this.Seq = fieldValue;
                    break;
                case 2:
                    this.Description = fieldValue;
                    break;
                case 3:
                    this.Location = fieldValue;
                    break;
                case 4:
                    this.Filler2 = fieldValue;
                    break;
                case 5:
                    this.ContactLastName = fieldValue;
                    break;
                case 6:
                    this.ContactFirstName = fieldValue;
                    break;
                case 7:
                    this.ContactMiddleName = fieldValue;
                    break;
                case 8:
                    this.ContactNameQual = fieldValue;
                    break;
                case 9:
                    this.RegBook = fieldValue;
                    break;
                case 10:
                    this.RegulationRefNum = fieldValue;
                    break;
                case 11:
                    this.CreatedDate = fieldValue;
                    break;
                case 12:
                    this.CreatedTime = fieldValue;
                    break;
                case 13:
                    this.CreatedID = fieldValue;
                    break;
                case 14:
                    this.ModifiedDate = fieldValue;
                    break;
                case 15:
                    this.ModifiedTime = fieldValue;
                    break;
                case 16:
                    this.ModifiedID = fieldValue;
                    break;
                case 17:
                    this.Filler = fieldValue;
                    break;
                case 18:
                    this.VarPortion = fieldValue;
                    break;
            }
        }
        #endregion

        #region Public Methods: Common Functions Support

        public void tClearRec()
        {
            // Runs n up to 19 inclusive; 19 matches no case in tSetFieldValue and changes nothing.
            // With AutoTrimFields off, each fixed field becomes spaces of its width rather than an
            // empty string.
            for (short n = 0; n <= this.tFieldCount; n++)
            {
                tSetFieldValue(n, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer and parsing it here, so this instance's
        /// AutoTrimFields setting shapes the copy. A null source, a type with another name, or any
        /// exception clears every field as tClearRec does.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the simple type name. A same-named class from another
                    // namespace passes this check, but GetValue then throws because the property
                    // belongs to this type, and the catch clears the record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        this.tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Parsing an empty string makes the first GetField fail, so every field is
                        // then set from an empty string.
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

        #endregion

        #region Private Methods: Shared/Internal Implementation
        /// <summary>
        /// When AutoTrimFields is on, trims both ends of the value, so leading spaces are lost too.
        /// When it is off, pads to fieldLength; callers have already cut the value, so padding
        /// never has to shorten it.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            string _returnValue;

            if (this._autoTrimFields)
            {
                _returnValue = fieldValue.Trim();
            }
            else
            {
                _returnValue = fieldValue.PadRight(fieldLength);
            }

            return _returnValue;
        }

        /// <summary>
        /// Parse state shared by PrepGetField and GetField. It holds the input text, and
        /// _nextStartField is a 1-based cursor where -1 means no more data.
        /// </summary>
        private string _recordToSplit;

        private short _nextStartField;

        /// <summary>
        /// Holds the text built up by AddToRecord between PrepAddToRecord and GetRecord.
        /// </summary>
        private string _recordToBuild;

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Appends one piece of text. A positive length pads it, while zero or a negative length
        /// appends it unchanged; tRecBuffer always passes -1 and pads beforehand.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1; // strings are 1-based, arrays are 0-based
        }

        /// <summary>
        /// Returns the next fieldLength characters and moves the cursor past them. A length of zero
        /// or less returns the rest of the input and ends the parse. Once the cursor is -1, every
        /// call returns an empty string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string _returnValue = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Cursor value 1 maps to index 0. Substring throws if fewer than
                        // fieldLength characters remain, and the catch turns that into an empty
                        // result.
                        _returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;

                        // if record is shorter than expected don't allow exceptions
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            // For a 758-character input the cursor reaches 759 after Filler, so
                            // the parse stops here and later calls return empty strings.
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        _returnValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1; // signal that we're at the end of the string
                    }
                }
            }
            catch
            {
                _nextStartField = -1; // signal problem
                _returnValue = string.Empty;
            }

            return _returnValue;
        }

        /// <summary>
        /// Pads the built text with spaces up to smallestLength and never shortens it; a value of
        /// zero or less returns the text unchanged. For example, a 700-character build gets 58
        /// spaces to make 758, and the Substring keeps exactly that padded length.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string _returnValue = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    _returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    _returnValue = _recordToBuild;
                }
            }
            else
            {
                _returnValue = _recordToBuild;
            }

            return _returnValue;
        }

        #endregion
    }
}
