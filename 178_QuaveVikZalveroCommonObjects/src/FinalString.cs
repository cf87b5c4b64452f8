/*
 * Holds one fixed-width record of 57 characters split into nine text fields, and converts between
 * the field values and that single record string. Each property setter cuts its input to the
 * field's width, or otherwise pads it with spaces or trims it, depending on AutoTrimFields.
 * Reading tRecBuffer joins the fields in field-number order through PrepAddToRecord, AddToRecord
 * and GetRecord. Writing it walks the same order through PrepGetField and GetField, which share a
 * 1-based cursor into the incoming string. The t-prefixed members describe the layout by field
 * number, and tClone and tClearRec go through the same record path.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;
    using System.Reflection;

	[Serializable()]
    public class FinalString : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;

        /// <summary>
        /// Equals the sum of the nine widths in tFieldLength (8+4+8+4+8+4+5+8+8 = 57), so a built
        /// record is already this long and GetRecord adds nothing.
        /// </summary>
        private short _fixedRecordLength = 57;
		/// <summary>
		/// Every loop runs fields 0 to this count minus 1, so it must match the cases in
		/// tFieldName, tFieldLength, tGetFieldValue and tSetFieldValue.
		/// </summary>
		private int _fieldCount = 9;
        /// <summary>
        /// When true, setters store trimmed values; when false, they store values right-padded to
        /// full width. It starts false.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Each value starts empty, so an unset field comes out as blanks in the built record.
        /// </summary>
        private string _dateLogFinalized = string.Empty;
        private string _timeLogFinalized = string.Empty;
        private string _dateOtherFinalized = string.Empty;
        private string _timeOtherFinalized = string.Empty;
        private string _dateArchived = string.Empty;
        private string _timeArchived = string.Empty;
        private string _lastVolume = string.Empty;
        private string _dateSealed = string.Empty;
        private string _datePurged = string.Empty;

        public FinalString()
        {
        }

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only the first call changes anything, and it only sets the flag; there is nothing else
		/// to release.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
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
                // Builds the record from the current values and parses it straight back, so every
                // field passes through its setter again under the new mode. For example, a stored
                // "12  " becomes "12" when trimming is turned on, and "12" becomes "12  " when it
                // is turned off.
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
				// Starts from an empty buffer so the output of an earlier read is not appended to.
				PrepAddToRecord();

                // Fields are added in number order, which is what puts each one at its
                // tFieldStartPosition offset.
                for (short fieldCounter = 0; fieldCounter <= tFieldCount - 1; fieldCounter++)
                {
                    if (tFieldName(fieldCounter) != "VarPortion")
                    {
                        // PadRight widens a value but never shortens it. The setters already cap
                        // values at the field width, so each field adds exactly its width, and
                        // trimmed values get their trailing blanks back here.
                        this.AddToRecord(tGetFieldValue(fieldCounter).PadRight(tFieldLength(fieldCounter)), -1);
                    }
                    else
                    {
                        if (tFieldName(fieldCounter) == "VarPortion")
                        {
                            // A field named VarPortion would be appended unpadded; none of this
                            // class's field names is VarPortion.
                            this.AddToRecord(tGetFieldValue(fieldCounter), -1);
                        }
                    }
                }

                // Leaves a 57-character build unchanged; a shorter build would be space-padded to
                // 57.
                return this.GetRecord(tFixedRecLen);
            }
            set
            {
                // Sets the cursor to the first character of the new record. A null record makes
                // every field empty, because the first Substring throws inside GetField's catch.
                PrepGetField(value);
                for (short fieldCounter = 0; fieldCounter <= tFieldCount - 1; fieldCounter++)
                {
                    if (tFieldName(fieldCounter) != "VarPortion")
                    {
                        // Each field takes the next run of characters of its width. If too few
                        // characters remain, that field and every later one get an empty string,
                        // which the setter then pads or trims. Example: a 10-character record
                        // fills DateLogFinalized from characters 0-7, the 4-character read at
                        // offset 8 fails, and TimeLogFinalized onward become empty.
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

        public string DateLogFinalized
        {
            set
            {
                // A value longer than 8 keeps its first 8 characters and is stored without
                // trimming, even when AutoTrimFields is on; shorter values go through
                // GetAutoTrimmedField. A null value throws, because Length is read first.
                if (value.Length > 8)
                {
                    _dateLogFinalized = value.Substring(0, 8);
                }
                else
                {
                    _dateLogFinalized = GetAutoTrimmedField(value, 8);
                }
            }
            get { return _dateLogFinalized; }
        }

        public string TimeLogFinalized
        {
            set
            {
                // Same rule as DateLogFinalized, with a width of 4.
                if (value.Length > 4)
                {
                    _timeLogFinalized = value.Substring(0, 4);
                }
                else
                {
                    _timeLogFinalized = GetAutoTrimmedField(value, 4);
                }
            }
            get { return _timeLogFinalized; }
        }

        public string DateOtherFinalized
        {
            set
            {
                if (value.Length > 8)
                {
                    _dateOtherFinalized = value.Substring(0, 8);
                }
                else
                {
                    _dateOtherFinalized = GetAutoTrimmedField(value, 8);
                }
            }
            get { return _dateOtherFinalized; }
        }

        public string TimeOtherFinalized
        {
            set
            {
                if (value.Length > 4)
                {
                    _timeOtherFinalized = value.Substring(0, 4);
                }
                else
                {
                    _timeOtherFinalized = GetAutoTrimmedField(value, 4);
                }
            }
            get { return _timeOtherFinalized; }
        }

        public string DateArchived
        {
            set
            {
                if (value.Length > 8)
                {
                    _dateArchived = value.Substring(0, 8);
                }
                else
                {
                    _dateArchived = GetAutoTrimmedField(value, 8);
                }
            }
            get { return _dateArchived; }
        }

        public string TimeArchived
        {
            set
            {
                if (value.Length > 4)
                {
                    _timeArchived = value.Substring(0, 4);
                }
                else
                {
                    _timeArchived = GetAutoTrimmedField(value, 4);
                }
            }
            get { return _timeArchived; }
        }

        public string LastVolume
        {
            set
            {
                // Same rule with a width of 5, the only field of that width in this record.
                if (value.Length > 5)
                {
                    _lastVolume = value.Substring(0, 5);
                }
                else
                {
                    _lastVolume = GetAutoTrimmedField(value, 5);
                }
            }
            get { return _lastVolume; }
        }

        public string DateSealed
        {
            set
            {
                if (value.Length > 8)
                {
                    _dateSealed = value.Substring(0, 8);
                }
                else
                {
                    _dateSealed = GetAutoTrimmedField(value, 8);
                }
            }
            get { return _dateSealed; }
        }

        public string DatePurged
        {
            set
            {
                if (value.Length > 8)
                {
                    _datePurged = value.Substring(0, 8);
                }
                else
                {
                    _datePurged = GetAutoTrimmedField(value, 8);
                }
            }
            get { return _datePurged; }
        }

        #endregion properties

		#region methods

		// Used for webservice design-time
		public string tFieldName(short fieldNumber)
		{ switch (fieldNumber)
			 {
		  		case 0:
		  			return "DateLogFinalized";
		  		case 1:
		  			return "TimeLogFinalized";
		  		case 2:
		  			return "DateOtherFinalized";
		  		case 3:
		  			return "TimeOtherFinalized";
		  		case 4:
		  			return "DateArchived";
		  		case 5:
		  			return "TimeArchived";
		  		case 6:
		  			return "LastVolume";
		  		case 7:
		  			return "DateSealed";
		  		case 8:
		  			return "DatePurged";
		  		// Numbers outside 0-8 give an empty name.
		  		default:
		  			return string.Empty;
			 }
		 }

		// Used for webservice design-time
		public short tFieldByName(string fieldName)
		{ switch (fieldName)
			 {
		  		case "DateLogFinalized":
		  			return 0;
		  		case "TimeLogFinalized":
		  			return 1;
		  		case "DateOtherFinalized":
		  			return 2;
		  		case "TimeOtherFinalized":
		  			return 3;
		  		case "DateArchived":
		  			return 4;
		  		case "TimeArchived":
		  			return 5;
		  		case "LastVolume":
		  			return 6;
		  		case "DateSealed":
		  			return 7;
		  		case "DatePurged":
		  			return 8;
		  		// Matching is exact and case-sensitive; any other name gives -1.
		  		default:
		  			return -1;
			 }
		 }

		// Used for webservice design-time
		public short tFieldStartPosition(short fieldNumber)
		{
		  switch (fieldNumber)
			 {
		  		// Offsets are zero-based, and each one is the previous offset plus the previous
		  		// width; for example, LastVolume starts at 36 = 32 + 4.
		  		case 0:
		  			return 0;
		  		case 1:
		  			return 8;
		  		case 2:
		  			return 12;
		  		case 3:
		  			return 20;
		  		case 4:
		  			return 24;
		  		case 5:
		  			return 32;
		  		case 6:
		  			return 36;
		  		case 7:
		  			return 41;
		  		case 8:
		  			return 49;
		  		default:
		  			// An unknown number also gives 0, the same as field 0, so this result alone
		  			// cannot show that a number was valid.
		  			return 0;
			 }
		 }

		// Used for webservice design-time
		public short tFieldLength(short fieldNumber)
		{
		  switch (fieldNumber)
			 {
		  		// These widths are what the setters cut to and what tRecBuffer pads to. Changing
		  		// one means changing the matching setter, the later start offsets and
		  		// _fixedRecordLength together.
		  		case 0:
		  			return 8;
		  		case 1:
		  			return 4;
		  		case 2:
		  			return 8;
		  		case 3:
		  			return 4;
		  		case 4:
		  			return 8;
		  		case 5:
		  			return 4;
		  		case 6:
		  			return 5;
		  		case 7:
		  			return 8;
		  		case 8:
		  			return 8;
		  		default:
		  			// Width 0 for an unknown number would make GetField return the whole rest of
		  			// the record.
		  			return 0;
			 }
		 }

		// Used for webservice design-time
		public string tGetFieldValue(short fieldNumber)
		{ switch (fieldNumber)
			 {
		  		case 0:
		  			return this.DateLogFinalized;
		  		case 1:
		  			return this.TimeLogFinalized;
		  		case 2:
		  			return this.DateOtherFinalized;
		  		case 3:
		  			return this.TimeOtherFinalized;
		  		case 4:
		  			return this.DateArchived;
		  		case 5:
		  			return this.TimeArchived;
		  		case 6:
		  			return this.LastVolume;
		  		case 7:
		  			return this.DateSealed;
		  		case 8:
		  			return this.DatePurged;
		  		default:
		  			return string.Empty;
			 }
		 }

		// Used for webservice design-time
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{ switch (fieldNumber)
			 {
		  		// Goes through the property setters, so values set by number are cut, padded or
		  		// trimmed the same way; numbers outside 0-8 are ignored.
		  		case 0:
		  			this.DateLogFinalized = fieldValue;
		  			break;
		  		case 1:
		  			this.TimeLogFinalized = fieldValue;
		  			break;
		  		case 2:
		  			this.DateOtherFinalized = fieldValue;
		  			break;
		  		case 3:
		  			this.TimeOtherFinalized = fieldValue;
		  			break;
		  		case 4:
		  			this.DateArchived = fieldValue;
		  			break;
		  		case 5:
		  			this.TimeArchived = fieldValue;
		  			break;
		  		case 6:
		  			this.LastVolume = fieldValue;
		  			break;
		  		case 7:
		  			this.DateSealed = fieldValue;
		  			break;
		  		case 8:
		  			this.DatePurged = fieldValue;
		  			break;
			 }
		 }

		// Used for webservice design-time
		public void tClearRec()
		{
			for (short fieldCounter = 0; fieldCounter <= tFieldCount - 1; fieldCounter++)
			{
				// Clearing through the setters leaves each field as spaces of its full width when
				// AutoTrimFields is off, or empty when it is on.
				tSetFieldValue(fieldCounter, string.Empty);
			}
		}

        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared, not the namespace. A same-named type
                    // from another namespace passes, the reflective read below then throws, and
                    // the catch clears this record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Copies by parsing the source's built record string, so values are
                        // re-stored under this instance's AutoTrimFields; the source's setting
                        // itself is not copied.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // Parsing an empty string makes every field empty, because the first GetField
                    // read fails.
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
            // Trim removes leading as well as trailing whitespace. The padded branch only sees
            // values no longer than fieldLength, so its result is always exactly that width.
            return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        #region FormatRecord

        /// <summary>
        /// Holds the record during one tRecBuffer read. It is shared by PrepAddToRecord and
        /// AddToRecord, so two builds on one instance must not overlap.
        /// </summary>
        private string _recordToBuild;

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // A positive width pads the piece here; tRecBuffer passes -1 because it pads before
            // calling.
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
        /// This is a 1-based position of the next unread character. It becomes -1 once the record
        /// is used up or a read fails, after which every call returns empty.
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
                        // Substring throws when fewer than fieldLength characters remain; the
                        // catch turns that into an empty result and stops later reads.
                        tempResult = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField += fieldLength;

                        // Reaching exactly the end also stops reads: after the 57th character the
                        // cursor is 58, which is past a 57-character string.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Any fieldLength of zero or less, not only -1, takes the rest of the
                        // record.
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

            // Only a short build is padded, and the Substring after PadRight keeps exactly
            // smallestLength characters. A longer build is returned whole rather than cut, and a
            // smallestLength of zero or less leaves the build unchanged.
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
