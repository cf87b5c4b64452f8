/*
 * Maps a fixed-width 100-character text record onto ten string properties and back. Each property
 * setter cuts or pads its value to the field's width. The index-based accessors let the tRecBuffer
 * getter and setter walk the fields in order 0 to 9. Reading tRecBuffer joins the padded values;
 * writing it slices the string left to right with a cursor kept in _recordToSplit and
 * _nextStartField, so the widths in tFieldLength must stay in the same order as
 * tFieldStartPosition. AutoTrimFields decides whether values are stored trimmed or space-padded,
 * and tClearRec and tClone reset or copy every field through these same paths.
 */
using System;


namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable()]
	public class USR2GRP : IDisposable, IZalveroCommonObject
	{
	        bool _disposed = false;
        bool _autoTrimFields = false;
        
        /// <summary>
        /// Text being parsed, and the one-based position of its next unread character. PrepGetField
        /// sets both, and GetField advances the position, setting it to -1 once the text is used up
        /// or a read fails.
        /// </summary>
        string _recordToSplit;      // used for the tRecBuffer.set function
        short _nextStartField;      // used for the tRecBuffer.set function
        /// <summary>
        /// Emptied by PrepAddToRecord, grown piece by piece by AddToRecord, then returned padded by
        /// GetRecord.
        /// </summary>
        string _recordToBuild;      // used for the tRecBuffer.get function
        #region Properties
        
        public bool AutoTrimFields {
            get {return _autoTrimFields;}
            // The self-assignment rebuilds the record from the current values and parses it back.
            // Each field passes through its setter again under the new mode: true leaves every
            // value trimmed, false leaves every value padded. The flag is stored first so the
            // re-parse sees it.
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
                        // The value is padded to its width here, so AddToRecord gets -1 and
                        // appends it unchanged. The ten widths sum to 100 (6+7+1+8+4+7+8+4+7+48),
                        // so a full build already matches tFixedRecLen.
                        AddToRecord(tGetFieldValue(ix).PadRight(tFieldLength(ix)), -1);
                    }
                    else if (tFieldName(ix) == "VarPortion") {
                        AddToRecord(tGetFieldValue(ix), -1);
                    }
                }
                // GetRecord pads a shorter build up to 100 characters but never cuts a longer one.
                return GetRecord(tFixedRecLen);
            }
            set {
                // Fields are cut in index order, each by its tFieldLength, starting at position 1;
                // tFieldStartPosition is not consulted.
                PrepGetField(value);
                for ( short ix = 0; ix <= tFieldCount - 1; ix++ )
                {
                    if (tFieldName(ix) != "VarPortion") {
                        // Short input leaves later fields empty. For a 50-character record, fields
                        // 0 to 7 are read and the cursor reaches 46. ModifiedID would need
                        // characters 45 to 51, so Substring throws, GetField returns empty and
                        // marks the cursor -1, and Filler gets empty too. The setters then pad
                        // those empties to their widths unless AutoTrimFields is on.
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
        /// Record width, equal to the end of Filler: 52 + 48 = 100.
        /// </summary>
        short _fixedRecordLength = 100;
        /// <summary>
        /// The index loops run from 0 to _fieldCount - 1, which the switch methods below map to the
        /// ten fields.
        /// </summary>
        int _fieldCount = 10;
        string _groupID = string.Empty;
        string _iD = string.Empty;
        string _activeYN = string.Empty;
        string _createdDate = string.Empty;
        string _createdTime = string.Empty;
        string _createdID = string.Empty;
        string _modifiedDate = string.Empty;
        string _modifiedTime = string.Empty;
        string _modifiedID = string.Empty;
        string _filler = string.Empty;
        #endregion
        
        public USR2GRP()
        {
        }
        
		#region Properties
   		public string GroupID {
            get {return _groupID; }
            set {
                // Every field setter uses this rule. A value longer than the width is cut to its
                // leading characters without trimming, even with AutoTrimFields on; otherwise
                // GetAutoTrimmedField trims or pads it. With width 6, "ABCDEFGH" becomes "ABCDEF",
                // and "AB" becomes "AB    ", or "AB" when trimming. The value must not be null,
                // because its Length is read first.
                if (value.Length>6) _groupID = value.Substring(0, 6);
                else  _groupID = GetAutoTrimmedField(value, 6);
            }
        }
   		public string ID {
            get {return _iD; }
            set {
                if (value.Length>7) _iD = value.Substring(0, 7);
                else  _iD = GetAutoTrimmedField(value, 7);
            }
        }
   		public string ActiveYN {
            get {return _activeYN; }
            set {
                if (value.Length>1) _activeYN = value.Substring(0, 1);
                else  _activeYN = GetAutoTrimmedField(value, 1);
            }
        }
   		public string CreatedDate {
            get {return _createdDate; }
            set {
                if (value.Length>8) _createdDate = value.Substring(0, 8);
                else  _createdDate = GetAutoTrimmedField(value, 8);
            }
        }
   		public string CreatedTime {
            get {return _createdTime; }
            set {
                if (value.Length>4) _createdTime = value.Substring(0, 4);
                else  _createdTime = GetAutoTrimmedField(value, 4);
            }
        }
   		public string CreatedID {
            get {return _createdID; }
            set {
                if (value.Length>7) _createdID = value.Substring(0, 7);
                else  _createdID = GetAutoTrimmedField(value, 7);
            }
        }
   		public string ModifiedDate {
            get {return _modifiedDate; }
            set {
                if (value.Length>8) _modifiedDate = value.Substring(0, 8);
                else  _modifiedDate = GetAutoTrimmedField(value, 8);
            }
        }
   		public string ModifiedTime {
            get {return _modifiedTime; }
            set {
                if (value.Length>4) _modifiedTime = value.Substring(0, 4);
                else  _modifiedTime = GetAutoTrimmedField(value, 4);
            }
        }
   		public string ModifiedID {
            get {return _modifiedID; }
            set {
                if (value.Length>7) _modifiedID = value.Substring(0, 7);
                else  _modifiedID = GetAutoTrimmedField(value, 7);
            }
        }
   		public string Filler {
            get {return _filler; }
            set {
                // The widest slot, covering positions 52 to 99, so the record ends at 100.
                if (value.Length>48) _filler = value.Substring(0, 48);
                else  _filler = GetAutoTrimmedField(value, 48);
            }
        }
		#endregion
		
        public void Dispose() {
			// Dispose(true) sets _disposed, and GC.SuppressFinalize tells the runtime to skip
			// finalization for this object.
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		
        private void Dispose(bool disposing) {
			_disposed = true;
		}

        /// <summary>
        /// Index-to-name map. Any index outside 0 to 9 gives an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
        	switch (fieldNumber) {
        		case 0:
        			return "GroupID" ;
        		case 1:
        			return "ID" ;
        		case 2:
        			return "ActiveYN" ;
        		case 3:
        			return "CreatedDate" ;
        		case 4:
        			return "CreatedTime" ;
        		case 5:
        			return "CreatedID" ;
        		case 6:
        			return "ModifiedDate" ;
        		case 7:
        			return "ModifiedTime" ;
        		case 8:
        			return "ModifiedID" ;
        		case 9:
        			return "Filler" ;
        		default:
        			return "";
        	}
        }
        
        /// <summary>
        /// Inverse of tFieldName. The match is exact and case-sensitive, and an unknown name gives
        /// -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
        	switch (fieldName) {
        		case "GroupID":
        			return 0 ;
        		case "ID":
        			return 1 ;
        		case "ActiveYN":
        			return 2 ;
        		case "CreatedDate":
        			return 3 ;
        		case "CreatedTime":
        			return 4 ;
        		case "CreatedID":
        			return 5 ;
        		case "ModifiedDate":
        			return 6 ;
        		case "ModifiedTime":
        			return 7 ;
        		case "ModifiedID":
        			return 8 ;
        		case "Filler":
        			return 9 ;
        		default:
        			return -1;
        	}
        }
        
        /// <summary>
        /// Zero-based offsets. Each start is the previous start plus the previous length; for
        /// example, CreatedDate starts at 14 = 13 + 1, after ActiveYN. An unknown index gives 0,
        /// the same as GroupID.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
        	switch (fieldNumber) {
        		case 0:
        			return 0 ;
        		case 1:
        			return 6 ;
        		case 2:
        			return 13 ;
        		case 3:
        			return 14 ;
        		case 4:
        			return 22 ;
        		case 5:
        			return 26 ;
        		case 6:
        			return 33 ;
        		case 7:
        			return 41 ;
        		case 8:
        			return 45 ;
        		case 9:
        			return 52 ;
        		default:
        			return 0;
        	}
        }
        
        /// <summary>
        /// Widths matching the cut limits in the property setters. An unknown index gives 0, which
        /// GetField would treat as a read-to-end request.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
        	switch (fieldNumber) {
        		case 0:
        			return 6 ;
        		case 1:
        			return 7 ;
        		case 2:
        			return 1 ;
        		case 3:
        			return 8 ;
        		case 4:
        			return 4 ;
        		case 5:
        			return 7 ;
        		case 6:
        			return 8 ;
        		case 7:
        			return 4 ;
        		case 8:
        			return 7 ;
        		case 9:
        			return 48 ;
        		default:
        			return 0;
        	}
        }
        
        /// <summary>
        /// Returns the stored value, which is already padded unless trimming was on when it was
        /// set. An unknown index gives an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {  
        	switch (fieldNumber) {
        		case 0:
        			return GroupID ;
        		case 1:
        			return ID ;
        		case 2:
        			return ActiveYN ;
        		case 3:
        			return CreatedDate ;
        		case 4:
        			return CreatedTime ;
        		case 5:
        			return CreatedID ;
        		case 6:
        			return ModifiedDate ;
        		case 7:
        			return ModifiedTime ;
        		case 8:
        			return ModifiedID ;
        		case 9:
        			return Filler ;
        		default:
        			return "";
        	}
        }

        /// <summary>
        /// Assigns through the property setters so the width rules apply. Indexes outside 0 to 9
        /// are ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {

        	switch (fieldNumber) {
        		case 0:
        			GroupID = fieldValue;
        			break;
        		case 1:
        			ID = fieldValue;
        			break;
        		case 2:
        			ActiveYN = fieldValue;
        			break;
        		case 3:
        			CreatedDate = fieldValue;
        			break;
        		case 4:
        			CreatedTime = fieldValue;
        			break;
        		case 5:
        			CreatedID = fieldValue;
        			break;
        		case 6:
        			ModifiedDate = fieldValue;
        			break;
        		case 7:
        			ModifiedTime = fieldValue;
        			break;
        		case 8:
        			ModifiedID = fieldValue;
        			break;
        		case 9:
        			Filler = fieldValue;
        			break;
        	}

        }
        
        /// <summary>
        /// Each field becomes spaces of its width, or empty with trimming on. Either way the
        /// tRecBuffer getter then returns 100 spaces.
        /// </summary>
        public void tClearRec()
        {
        	for ( short ix = 0; ix <= tFieldCount-1; ix++ )
                tSetFieldValue(ix, string.Empty);
        }         

        /// <summary>
        /// Copies another instance by reading its tRecBuffer and parsing it into this one. Types
        /// are matched by short Name only, without the namespace. A null source, another type, or
        /// any exception during the copy clears the record instead: parsing an empty string makes
        /// the first Substring throw in GetField, so every field gets an empty value.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if ((sourceRecObj != null))
                {
                    if ((sourceRecObj.GetType().Name == GetType().Name))
                    {
                        // Reflection fetches this type's tRecBuffer property and reads it from the
                        // source object.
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
            // Trim removes whitespace at both ends. With width 6, " AB " becomes "AB" with the
            // flag on and " AB   " with it off.
            if (_autoTrimFields)
               return fieldValue.Trim();
            else
               return fieldValue.PadRight(fieldLength);
        }
        
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// The tRecBuffer getter passes -1, so each piece is appended as it already is.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)                // if the field is fixed-length, field must be padded
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            else                                // else its a variable field, do not pad
                _recordToBuild = _recordToBuild + field;
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // One-based on purpose; GetField subtracts 1 before calling Substring.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string fieldValue = string.Empty;
            try
            {
                // A cursor of 0 or less means an earlier read ran out, so this field comes back
                // empty without touching the text.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {                     
                        // With the cursor at 7 and length 7 (the ID field), characters 6 to 12 are
                        // taken and the cursor moves to 14.
                        fieldValue = _recordToSplit.Substring(_nextStartField-1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);

                        // After the last field of a 100-character record the cursor is 101, so it
                        // becomes -1.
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
                // Text shorter than the field, or a null record, ends parsing here. This field and
                // all later ones come back empty.
                _nextStartField = -1;
                return string.Empty;
            }
            
            return fieldValue;
        }

        private string GetRecord(short smallestLength)
        {
            string returnRecord = string.Empty;

            // Pads a shorter build with spaces to exactly smallestLength. A build that is as long
            // or longer is returned as is, as is any build when the minimum is zero or negative.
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
