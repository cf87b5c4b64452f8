/*
 * Holds one fixed-width record of 124 characters made of five text fields, and converts between
 * those fields and the record string. The setters cap each value at its width and then either pad
 * it with spaces or trim it, as AutoTrimFields decides. Reading tRecBuffer pads each value to its
 * width and joins them in field order. Writing tRecBuffer cuts the string back into fields with a
 * cursor shared by PrepGetField and GetField, so a too-short string leaves the trailing fields
 * empty. The numbered t-methods give name, offset, width and value for each field, for generic
 * access.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;
    using System.Reflection;

	[Serializable()]
    public class FingrLog : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;

        /// <summary>
        /// This is 8+6+20+26+64 = 124, the sum of the widths in tFieldLength, so GetRecord never
        /// has to pad a built record.
        /// </summary>
        private short _fixedRecordLength = 124;
		/// <summary>
		/// It must agree with the five cases in each numbered switch, since every field loop stops
		/// at this count minus 1.
		/// </summary>
		private int _fieldCount = 5;
        private bool _autoTrimFields;

        private string _actionDate = string.Empty;
        private string _actionTime = string.Empty;
        private string _arrestNum = string.Empty;
        private string _actionDesc = string.Empty;
        private string _filler = string.Empty;

        public FingrLog()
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
                // Sends every field through its setter again under the new mode by building the
                // record and parsing it back. With trimming turned on, an ActionTime of "930   "
                // becomes "930"; with it off, the value is padded back to six characters.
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
				// Clears any build left over from an earlier read.
				PrepAddToRecord();

                for (short fieldCounter = 0; fieldCounter <= tFieldCount - 1; fieldCounter++)
                {
                    if (tFieldName(fieldCounter) != "VarPortion")
                    {
                        // Each value is at most its width, so padding here makes every field
                        // contribute exactly its width; 124 characters come out in total.
                        this.AddToRecord(tGetFieldValue(fieldCounter).PadRight(tFieldLength(fieldCounter)), -1);
                    }
                    else
                    {
                        if (tFieldName(fieldCounter) == "VarPortion")
                        {
                            // Only a field named VarPortion would be appended without padding; no
                            // field here has that name.
                            this.AddToRecord(tGetFieldValue(fieldCounter), -1);
                        }
                    }
                }

                return this.GetRecord(tFixedRecLen);
            }
            set
            {
                // Restarts the cursor at character 1 of the new string; a null string leaves all
                // five fields empty.
                PrepGetField(value);
                for (short fieldCounter = 0; fieldCounter <= tFieldCount - 1; fieldCounter++)
                {
                    if (tFieldName(fieldCounter) != "VarPortion")
                    {
                        // A string shorter than 124 leaves the fields that do not fit empty. For
                        // example, with 30 characters, ActionDate and ActionTime are filled, the
                        // 20-character ArrestNum read at offset 14 fails, and ArrestNum,
                        // ActionDesc and Filler become empty.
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

        public string ActionDate
        {
            set
            {
                // A value over 8 characters keeps its first 8 and skips trimming, even in
                // AutoTrimFields mode. Shorter values are padded or trimmed, and null throws on
                // Length.
                if (value.Length > 8)
                {
                    _actionDate = value.Substring(0, 8);
                }
                else
                {
                    _actionDate = GetAutoTrimmedField(value, 8);
                }
            }
            get { return _actionDate; }
        }

        public string ActionTime
        {
            set
            {
                // Same rule with a width of 6.
                if (value.Length > 6)
                {
                    _actionTime = value.Substring(0, 6);
                }
                else
                {
                    _actionTime = GetAutoTrimmedField(value, 6);
                }
            }
            get { return _actionTime; }
        }

        public string ArrestNum
        {
            set
            {
                // Same rule with a width of 20.
                if (value.Length > 20)
                {
                    _arrestNum = value.Substring(0, 20);
                }
                else
                {
                    _arrestNum = GetAutoTrimmedField(value, 20);
                }
            }
            get { return _arrestNum; }
        }

        public string ActionDesc
        {
            set
            {
                if (value.Length > 26)
                {
                    _actionDesc = value.Substring(0, 26);
                }
                else
                {
                    _actionDesc = GetAutoTrimmedField(value, 26);
                }
            }
            get { return _actionDesc; }
        }

        public string Filler
        {
            set
            {
                // Same rule with a width of 64, the widest field and the last 64 characters of the
                // record.
                if (value.Length > 64)
                {
                    _filler = value.Substring(0, 64);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 64);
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
		  			return "ActionDate";
		  		case 1:
		  			return "ActionTime";
		  		case 2:
		  			return "ArrestNum";
		  		case 3:
		  			return "ActionDesc";
		  		case 4:
		  			return "Filler";
		  		// Numbers outside 0-4 give an empty name.
		  		default:
		  			return string.Empty;
			 }
		 }

		// Used for webservice design-time
		public short tFieldByName(string fieldName)
		{ switch (fieldName)
			 {
		  		case "ActionDate":
		  			return 0;
		  		case "ActionTime":
		  			return 1;
		  		case "ArrestNum":
		  			return 2;
		  		case "ActionDesc":
		  			return 3;
		  		case "Filler":
		  			return 4;
		  		// An unmatched or differently cased name gives -1.
		  		default:
		  			return -1;
			 }
		 }

		// Used for webservice design-time
		public short tFieldStartPosition(short fieldNumber)
		{
		  switch (fieldNumber)
			 {
		  		// Each offset is the one before plus the width before it; for example, ArrestNum
		  		// starts at 14 = 8 + 6 and Filler at 60 = 34 + 26.
		  		case 0:
		  			return 0;
		  		case 1:
		  			return 8;
		  		case 2:
		  			return 14;
		  		case 3:
		  			return 34;
		  		case 4:
		  			return 60;
		  		// An unknown number gives 0, which cannot be told apart from field 0.
		  		default:
		  			return 0;
			 }
		 }

		// Used for webservice design-time
		public short tFieldLength(short fieldNumber)
		{
		  switch (fieldNumber)
			 {
		  		// Widths must stay in step with the setters, the start offsets and
		  		// _fixedRecordLength.
		  		case 0:
		  			return 8;
		  		case 1:
		  			return 6;
		  		case 2:
		  			return 20;
		  		case 3:
		  			return 26;
		  		case 4:
		  			return 64;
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
		  			return this.ActionDate;
		  		case 1:
		  			return this.ActionTime;
		  		case 2:
		  			return this.ArrestNum;
		  		case 3:
		  			return this.ActionDesc;
		  		case 4:
		  			return this.Filler;
		  		default:
		  			return string.Empty;
			 }
		 }

		// Used for webservice design-time
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{ switch (fieldNumber)
			 {
		  		// Values assigned by number pass through the same truncation, padding and trimming
		  		// as the properties; numbers outside 0-4 do nothing.
		  		case 0:
		  			this.ActionDate = fieldValue;
		  			break;
		  		case 1:
		  			this.ActionTime = fieldValue;
		  			break;
		  		case 2:
		  			this.ArrestNum = fieldValue;
		  			break;
		  		case 3:
		  			this.ActionDesc = fieldValue;
		  			break;
		  		case 4:
		  			this.Filler = fieldValue;
		  			break;
			 }
		 }

		// Used for webservice design-time
		public void tClearRec()
		{
			for (short fieldCounter = 0; fieldCounter <= tFieldCount - 1; fieldCounter++)
			{
				// Leaves each field as blanks of its width, or empty when AutoTrimFields is on.
				tSetFieldValue(fieldCounter, string.Empty);
			}
		}

        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only simple type names are compared. A same-named type from another
                    // namespace passes, the reflective read then throws, and the catch leaves this
                    // record cleared.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // The source's record string is re-parsed here, so this instance's trim
                        // mode decides how the copied values are stored.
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
            // Trimming strips both ends; padding only ever receives values within the width, so it
            // yields exactly fieldLength characters.
            return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        #region FormatRecord

        /// <summary>
        /// This build buffer belongs to a single tRecBuffer read; overlapping reads on one instance
        /// would mix their output.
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
        /// This is the 1-based cursor for GetField; -1 means no more reads.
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
                        // A read past the end throws, and the catch below returns empty and stops
                        // the cursor.
                        tempResult = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField += fieldLength;

                        // After the last field, the cursor is 125, which is past a 124-character
                        // string, so later reads return empty.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Any length of zero or less returns everything from the cursor onward.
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

            // Pads a short build to exactly smallestLength and returns a longer one uncut.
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
