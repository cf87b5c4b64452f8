/*
 * Maps a 9-character text record onto three string fields, EmployeeID, KindOfPreference and Value,
 * and back. Reading tRecBuffer pads each value to its width and joins them in index order. Writing
 * it cuts the string left to right with a one-based cursor and passes each piece through its
 * property setter. The setters cut long values and pad or trim short ones according to
 * AutoTrimFields, and changing that flag re-parses the whole record.
 */
using System;


namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable()]
	public class UserPref : IDisposable, IZalveroCommonObject
	{
        bool _disposed = false;
        bool _autoTrimFields = false;
        
        /// <summary>
        /// Text being parsed and the one-based position of its next unread character; the position
        /// becomes -1 once the text is used up or a read fails.
        /// </summary>
        string _recordToSplit;      // used for the tRecBuffer.set function
        short _nextStartField;      // used for the tRecBuffer.set function
        string _recordToBuild;      // used for the tRecBuffer.get function
        #region Properties
        
        public bool AutoTrimFields {
            get {return _autoTrimFields;}
            // The self-assignment builds the record from the current values and parses it back, so
            // all three fields pass through their setters under the new mode. The flag is stored
            // first so the re-parse sees it.
            set {_autoTrimFields = value; tRecBuffer = tRecBuffer;}
        }
        
   		public int tFieldCount {
            get {return _fieldCount;}
        }
   		public short tFixedRecLen {
            get {return _fixedRecordLength;}
        }
        public string tRecBuffer {
            get {
                PrepAddToRecord();
                for ( short ix = 0; ix <= tFieldCount - 1; ix++ )
                {
                    if (tFieldName(ix) != "VarPortion") {
                        // Widths 4 + 1 + 4 = 9 equal tFixedRecLen, so a build from fitting values
                        // needs no extra padding. AddToRecord gets -1 because padding already
                        // happened here.
                        AddToRecord(tGetFieldValue(ix).PadRight(tFieldLength(ix)), -1);
                    }
                    else if (tFieldName(ix) == "VarPortion") {
                        AddToRecord(tGetFieldValue(ix), -1);
                    }
                }
                // Pads a shorter build to 9 characters but never cuts a longer one.
                return GetRecord(tFixedRecLen);
            }
            set {
                // Parsing "0042A12  " gives EmployeeID "0042", KindOfPreference "A" and Value "12
                // ". The cursor then reaches 10, which is past 9, so it becomes -1.
                PrepGetField(value);
                for ( short ix = 0; ix <= tFieldCount - 1; ix++ )
                {
                    if (tFieldName(ix) != "VarPortion") {
                        // A 6-character input such as "0042A1" yields "0042" and "A", then an
                        // empty Value, because Substring(5, 4) throws and GetField returns empty.
                        tSetFieldValue(ix, GetField(tFieldLength(ix)));
                    }
                    else if (tFieldName(ix) == "VarPortion") {
                        tSetFieldValue(ix, GetField(-1));
                    }
                }
            }
        }
        #endregion

        #region Fields
        /// <summary>
        /// Record width, equal to the end of Value: 5 + 4 = 9.
        /// </summary>
        short _fixedRecordLength = 9;
        int _fieldCount = 3;
        string _employeeID = string.Empty;
        string _kindOfPreference = string.Empty;
        string _value = string.Empty;
        #endregion
        
        public UserPref()
        {
        }
        
		#region Properties
   		public string EmployeeID {
            get {return _employeeID; }
            set {
                // Each setter cuts a longer value without trimming; for example, "123456" becomes
                // "1234". A shorter value is padded, so "7" becomes "7   ", or stays "7" when
                // trimming. The value must not be null, because Length is read first.
                if (value.Length>4) _employeeID = value.Substring(0, 4);
                else  _employeeID = GetAutoTrimmedField(value, 4);
            }
        }
   		public string KindOfPreference {
            get {return _kindOfPreference; }
            set {
                if (value.Length>1) _kindOfPreference = value.Substring(0, 1);
                else  _kindOfPreference = GetAutoTrimmedField(value, 1);
            }
        }
   		public string Value {
            get {return _value; }
            set {
                if (value.Length>4) _value = value.Substring(0, 4);
                else  _value = GetAutoTrimmedField(value, 4);
            }
        }
		#endregion
		
        public void Dispose() {
			// Dispose(true) sets _disposed, and GC.SuppressFinalize skips finalization for this
			// object.
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		
        private void Dispose(bool disposing) {
			_disposed = true;
		}

        /// <summary>
        /// Index-to-name map. An unknown index gives an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
        	switch (fieldNumber) {
        		case 0:
        			return "EmployeeID" ;
        		case 1:
        			return "KindOfPreference" ;
        		case 2:
        			return "Value" ;
        		default:
        			return "";
        	}
        }
        
        /// <summary>
        /// Exact, case-sensitive inverse of tFieldName. An unknown name gives -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
        	switch (fieldName) {
        		case "EmployeeID":
        			return 0 ;
        		case "KindOfPreference":
        			return 1 ;
        		case "Value":
        			return 2 ;
        		default:
        			return -1;
        	}
        }
        
        /// <summary>
        /// Each start is the previous start plus the previous length: 0, 0 + 4 = 4, 4 + 1 = 5. An
        /// unknown index gives 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
        	switch (fieldNumber) {
        		case 0:
        			return 0 ;
        		case 1:
        			return 4 ;
        		case 2:
        			return 5 ;
        		default:
        			return 0;
        	}
        }
        
        /// <summary>
        /// Widths matching the setter limits. An unknown index gives 0, which GetField treats as
        /// read-to-end.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
        	switch (fieldNumber) {
        		case 0:
        			return 4 ;
        		case 1:
        			return 1 ;
        		case 2:
        			return 4 ;
        		default:
        			return 0;
        	}
        }
        
        public string tGetFieldValue(short fieldNumber)
        {  
        	switch (fieldNumber) {
        		case 0:
        			return EmployeeID ;
        		case 1:
        			return KindOfPreference ;
        		case 2:
        			return Value ;
        		default:
        			return "";
        	}
        }

        /// <summary>
        /// Assigns through the setters so the width rules apply. Other indexes are ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {

        	switch (fieldNumber) {
        		case 0:
        			EmployeeID = fieldValue;
        			break;
        		case 1:
        			KindOfPreference = fieldValue;
        			break;
        		case 2:
        			Value = fieldValue;
        			break;
        	}

        }
        
        public void tClearRec()
        {
        	// Leaves each field as spaces of its width, or empty when trimming; the tRecBuffer
        	// getter then returns 9 spaces.
        	for ( short ix = 0; ix <= tFieldCount-1; ix++ )
                tSetFieldValue(ix, string.Empty);
        }         

        /// <summary>
        /// Copies another instance through its tRecBuffer, matching types by short Name only. A
        /// null source, another type, or any exception parses an empty string instead, which makes
        /// every field empty.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if ((sourceRecObj != null))
                {
                    if ((sourceRecObj.GetType().Name == GetType().Name))
                    {
                        this.tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        this.tRecBuffer = string.Empty;		// clear the record
                    }
                }
                else
                {
                    this.tRecBuffer = string.Empty;		// clear the record
                }
            }
            catch { this.tRecBuffer = string.Empty; }		// clear the record
        }
   
        // Used for the fields that are "Char Types"
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim removes whitespace at both ends; otherwise the value is space-padded to
            // fieldLength.
            if (_autoTrimFields)
               return fieldValue.Trim();
            else
               return fieldValue.PadRight(fieldLength);
        }
        
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // The getter passes -1, so each piece is appended unchanged.
            if (fieldLength > 0)                // if the field is fixed-length, field must be padded
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            else                                // else its a variable field, do not pad
                _recordToBuild = _recordToBuild + field;
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string fieldValue = string.Empty;
            try
            {
                // A cursor of 0 or less means an earlier read ran out, so the field comes back
                // empty.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {                     
                        // With the cursor at 5 and length 1, character 4 is taken and the cursor
                        // moves to 6.
                        fieldValue = _recordToSplit.Substring(_nextStartField-1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);

                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }

                    }
                    else
                    {
                        // A length of 0 or less takes the rest of the text.
                        fieldValue = _recordToSplit.Substring(_nextStartField-1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A short or null record ends parsing here; this field and all later ones come
                // back empty.
                _nextStartField = -1;
                return string.Empty;
            }
            
            return fieldValue;
        }

        private string GetRecord(short smallestLength)
        {
            string returnRecord = string.Empty;

            // Pads a shorter build to exactly smallestLength. Anything as long or longer, or any
            // build when the minimum is zero or negative, is returned unchanged.
            if (_recordToBuild.Length < smallestLength) 
            {
                if (smallestLength > 0)
                    returnRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    returnRecord = _recordToBuild;
            } 
            else 
            {
                returnRecord = _recordToBuild;
            }

            return returnRecord;
        }
	}
} 
