/*
 * Holds one fixed-width record of 177 characters split into seven text fields, and converts
 * between those fields and the record string. Each setter caps its value at the field width, then
 * pads it with spaces or trims it according to AutoTrimFields. Reading tRecBuffer pads each field
 * and joins them in field order; writing it walks the same order with the cursor in PrepGetField
 * and GetField. The numbered t-methods map a field number to its name, offset, width and value.
 * tClone and tClearRec reuse those paths to copy or blank a record.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;
    using System.Reflection;

	[Serializable()]
    public class Fips : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;

        /// <summary>
        /// Matches 1+5+5+60+5+1+100 = 177, the total of the widths in tFieldLength.
        /// </summary>
        private short _fixedRecordLength = 177;
		/// <summary>
		/// It must equal the seven cases in each numbered switch, because every loop over fields
		/// ends at this count minus 1.
		/// </summary>
		private int _fieldCount = 7;
        /// <summary>
        /// Starts false, so values are space-padded to full width until this is turned on.
        /// </summary>
        private bool _autoTrimFields;

        private string _codeType = string.Empty;
        private string _within = string.Empty;
        private string _code = string.Empty;
        private string _desc = string.Empty;
        private string _additionalCode = string.Empty;
        private string _activeYN = string.Empty;
        private string _filler = string.Empty;

        public Fips()
        {
        }

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				// Only the first call sets the flag; nothing is released.
				_disposed = true;
			}
		}
        
        #region properties

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set 
            { 
                _autoTrimFields = value;
                // Parses the freshly built record back into the fields so they pick up the new
                // mode. For example, turning trimming off makes an empty CodeType a single space,
                // and turning it on makes a padded Desc lose its trailing blanks.
                tRecBuffer = tRecBuffer;
            }
        }

		// Used for webservice design-time
		public int tFieldCount
		{
			get { return _fieldCount; }
		 }

		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}

        public string tRecBuffer
        {
            get
            {
				// Empties the build buffer so each read starts from nothing.
				PrepAddToRecord();

                for (short fieldCounter = 0; fieldCounter <= tFieldCount - 1; fieldCounter++)
                {
                    if (tFieldName(fieldCounter) != "VarPortion")
                    {
                        // Every value is already within its width, so padding here gives each
                        // field exactly its width and the build totals 177.
                        this.AddToRecord(tGetFieldValue(fieldCounter).PadRight(tFieldLength(fieldCounter)), -1);
                    }
                    else
                    {
                        if (tFieldName(fieldCounter) == "VarPortion")
                        {
                            // This path appends unpadded and is taken only for a field named
                            // VarPortion, which this class does not have.
                            this.AddToRecord(tGetFieldValue(fieldCounter), -1);
                        }
                    }
                }

                // A full 177-character build is returned as it is.
                return this.GetRecord(tFixedRecLen);
            }
            set
            {
                // Puts the cursor on the first character; a null string makes each field empty.
                PrepGetField(value);
                for (short fieldCounter = 0; fieldCounter <= tFieldCount - 1; fieldCounter++)
                {
                    if (tFieldName(fieldCounter) != "VarPortion")
                    {
                        // Fields are cut in order until one no longer fits, and from then on every
                        // field gets an empty string. For example, with 20 characters, CodeType,
                        // Within and Code are filled, the 60-character Desc read at offset 11
                        // fails, and Desc through Filler become empty.
                        tSetFieldValue(fieldCounter, GetField(tFieldLength(fieldCounter)));
                    }
                    else
                    {
                        if (tFieldName(fieldCounter) == "VarPortion")
                        {
                            tSetFieldValue(fieldCounter, GetField(-1));
                        }
                    }
                }
            }
        }

        public string CodeType
        {
            set
            {
                // A value over one character keeps only its first character, so "Yes" would be
                // stored as "Y". An empty value becomes " " when AutoTrimFields is off, and null
                // throws on Length.
                if (value.Length > 1)
                {
                    _codeType = value.Substring(0, 1);
                }
                else
                {
                    _codeType = GetAutoTrimmedField(value, 1);
                }
            }
            get { return _codeType; }
        }

        public string Within
        {
            set
            {
                if (value.Length > 5)
                {
                    _within = value.Substring(0, 5);
                }
                else
                {
                    _within = GetAutoTrimmedField(value, 5);
                }
            }
            get { return _within; }
        }

        public string Code
        {
            set
            {
                // Same rule with a width of 5.
                if (value.Length > 5)
                {
                    _code = value.Substring(0, 5);
                }
                else
                {
                    _code = GetAutoTrimmedField(value, 5);
                }
            }
            get { return _code; }
        }

        public string Desc
        {
            set
            {
                // Desc keeps at most 60 characters; a truncated value is not trimmed, even in trim
                // mode.
                if (value.Length > 60)
                {
                    _desc = value.Substring(0, 60);
                }
                else
                {
                    _desc = GetAutoTrimmedField(value, 60);
                }
            }
            get { return _desc; }
        }

        public string AdditionalCode
        {
            set
            {
                if (value.Length > 5)
                {
                    _additionalCode = value.Substring(0, 5);
                }
                else
                {
                    _additionalCode = GetAutoTrimmedField(value, 5);
                }
            }
            get { return _additionalCode; }
        }

        public string ActiveYN
        {
            set
            {
                // Like CodeType, this field is one character wide.
                if (value.Length > 1)
                {
                    _activeYN = value.Substring(0, 1);
                }
                else
                {
                    _activeYN = GetAutoTrimmedField(value, 1);
                }
            }
            get { return _activeYN; }
        }

        public string Filler
        {
            set
            {
                // Same rule with a width of 100; Filler is the last 100 characters of the record.
                if (value.Length > 100)
                {
                    _filler = value.Substring(0, 100);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 100);
                }
            }
            get { return _filler; }
        }

        #endregion properties

		#region methods

		// Used for webservice design-time
		public string tFieldName(short fieldNumber)
		{ switch (fieldNumber)
			 {
		  		case 0:
		  			return "CodeType";
		  		case 1:
		  			return "Within";
		  		case 2:
		  			return "Code";
		  		case 3:
		  			return "Desc";
		  		case 4:
		  			return "AdditionalCode";
		  		case 5:
		  			return "ActiveYN";
		  		case 6:
		  			return "Filler";
		  		// Numbers outside 0-6 give an empty name.
		  		default:
		  			return string.Empty;
			 }
		 }

		// Used for webservice design-time
		public short tFieldByName(string fieldName)
		{ switch (fieldName)
			 {
		  		case "CodeType":
		  			return 0;
		  		case "Within":
		  			return 1;
		  		case "Code":
		  			return 2;
		  		case "Desc":
		  			return 3;
		  		case "AdditionalCode":
		  			return 4;
		  		case "ActiveYN":
		  			return 5;
		  		case "Filler":
		  			return 6;
		  		// Only exact, case-sensitive names match; anything else gives -1.
		  		default:
		  			return -1;
			 }
		 }

		// Used for webservice design-time
		public short tFieldStartPosition(short fieldNumber)
		{
		  switch (fieldNumber)
			 {
		  		// Offsets are zero-based and cumulative; for example, Desc starts at 11 = 6 + 5
		  		// and AdditionalCode at 71 = 11 + 60.
		  		case 0:
		  			return 0;
		  		case 1:
		  			return 1;
		  		case 2:
		  			return 6;
		  		case 3:
		  			return 11;
		  		case 4:
		  			return 71;
		  		case 5:
		  			return 76;
		  		case 6:
		  			return 77;
		  		// An unknown number gives 0, the same as CodeType.
		  		default:
		  			return 0;
			 }
		 }

		// Used for webservice design-time
		public short tFieldLength(short fieldNumber)
		{
		  switch (fieldNumber)
			 {
		  		// The setters and the start offsets repeat these widths, and _fixedRecordLength is
		  		// their sum, so all of them must change together.
		  		case 0:
		  			return 1;
		  		case 1:
		  			return 5;
		  		case 2:
		  			return 5;
		  		case 3:
		  			return 60;
		  		case 4:
		  			return 5;
		  		case 5:
		  			return 1;
		  		case 6:
		  			return 100;
		  		// A width of 0 from an unknown number would make GetField take the rest of the
		  		// record.
		  		default:
		  			return 0;
			 }
		 }

		// Used for webservice design-time
		public string tGetFieldValue(short fieldNumber)
		{ switch (fieldNumber)
			 {
		  		case 0:
		  			return this.CodeType;
		  		case 1:
		  			return this.Within;
		  		case 2:
		  			return this.Code;
		  		case 3:
		  			return this.Desc;
		  		case 4:
		  			return this.AdditionalCode;
		  		case 5:
		  			return this.ActiveYN;
		  		case 6:
		  			return this.Filler;
		  		default:
		  			return string.Empty;
			 }
		 }

		// Used for webservice design-time
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{ switch (fieldNumber)
			 {
		  		// Goes through the property setters, so the same truncation and padding apply;
		  		// numbers outside 0-6 are ignored.
		  		case 0:
		  			this.CodeType = fieldValue;
		  			break;
		  		case 1:
		  			this.Within = fieldValue;
		  			break;
		  		case 2:
		  			this.Code = fieldValue;
		  			break;
		  		case 3:
		  			this.Desc = fieldValue;
		  			break;
		  		case 4:
		  			this.AdditionalCode = fieldValue;
		  			break;
		  		case 5:
		  			this.ActiveYN = fieldValue;
		  			break;
		  		case 6:
		  			this.Filler = fieldValue;
		  			break;
			 }
		 }

		// Used for webservice design-time
		public void tClearRec()
		{
			for (short fieldCounter = 0; fieldCounter <= tFieldCount - 1; fieldCounter++)
			{
				// Each field ends up as spaces of its width, or empty when trimming is on.
				tSetFieldValue(fieldCounter, string.Empty);
			}
		}

        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // The match is on the simple type name only. If a same-named type from another
                    // namespace passes, the reflective read throws and the catch clears this
                    // record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Copies the source's record string and parses it with this instance's
                        // trim mode.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                tRecBuffer = string.Empty;
            }
        }

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim removes leading spaces too, so a Code stored as " 12" would come back as "12"
            // and be padded on the right in the record.
            return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        #region FormatRecord

        /// <summary>
        /// This buffer is shared by the build helpers for one tRecBuffer read at a time.
        /// </summary>
        private string _recordToBuild;

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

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

        #endregion

        #region GetField

        private string _recordToSplit;
        /// <summary>
        /// This 1-based cursor into _recordToSplit becomes -1 when the record is exhausted or a
        /// read fails.
        /// </summary>
        private short _nextStartField;

        // Populates two vars to use in GetField
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        // If -1 is passed in as fieldLength, returns the rest of the record
        // and resets _nextStartField, preventing any further GetField calls.
        // Returns "" if out of fields.
        private string GetField(short fieldLength)
        {
            var tempResult = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when fewer than fieldLength characters remain; the catch then
                        // returns empty and stops the cursor.
                        tempResult = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField += fieldLength;

                        // After Filler, the cursor is 178, which is past a 177-character string,
                        // so reads stop.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Any length of zero or less returns the remainder from the cursor.
                        tempResult = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }

            return tempResult;
        }

        #endregion

        #region GetRecord

        private string GetRecord(short smallestLength)
        {
            var retVal = string.Empty;

            // Only a build shorter than smallestLength is padded, and a longer one is not cut.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    retVal = _recordToBuild;
                }
            }
            else
            {
                retVal = _recordToBuild;
            }

            return retVal;
        }

        #endregion

        #endregion methods
    }
}
