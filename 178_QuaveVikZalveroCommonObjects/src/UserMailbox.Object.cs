/*
 * Holds six mailbox-link fields both as strings and inside a byte record. Assigning
 * RecordByteArray stores the array and decodes each field with GetStringFromByteArray, using the
 * offset, length, data type and bit index from the switch methods here. tRecBuffer converts
 * between that array and a UTF-8 string. The property setters cut or pad values to text widths,
 * but only UserID writes its value back into the array, through SetByteArrayFromString. tClone
 * copies another instance's array, while tClearRec empties only the string fields.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable()]
	public class UserMailbox : _BaseMailObject, IDisposable, IZalveroCommonObject
	{
        bool _disposed = false;
        bool _autoTrimFields = false;
        
        /// <summary>
        /// Cursor and build state for the text helpers at the end. These work on strings only and
        /// are separate from _recordByteArray.
        /// </summary>
        string _recordToSplit;
        short _nextStartField;
        string _recordToBuild;
        
        #region Properties
        
        public bool AutoTrimFields {
            get {return _autoTrimFields;}
            // Only affects values assigned later. Nothing is re-parsed here, so the values already
            // stored keep their padding or trimming.
            set {_autoTrimFields = value;}
        }
        
   		public int tFieldCount {
            get {return _fieldCount;}
        }
   		public short tFixedRecLen {
            get {return _fixedRecordLength;}
        }
        public string tRecBuffer {
            get {
                // Decodes the whole array, not just the 76-byte record. On a fresh instance this
                // is 16384 zero bytes, which decode to 16384 NUL characters.
                return System.Text.Encoding.UTF8.GetString(RecordByteArray);
            }
            set {
                // Encoding makes a new array sized to the UTF-8 byte count of the text. Assigning
                // it through RecordByteArray re-decodes every field; a non-ASCII character takes
                // more than one byte.
                RecordByteArray = System.Text.Encoding.UTF8.GetBytes(value.ToCharArray());
            }
        }
        
        public byte[] RecordByteArray
        { 
        	get 
        	{
        		return _recordByteArray; 
        	} 
        	set { 
        		// The reference is stored, so later changes to the caller's array show through
        		// here.
        		_recordByteArray = value;
        		// Fields are decoded in index order. When field 1 is set, the UserID setter writes
        		// its value back into this same array at offset 16.
        		for ( short ix = 0; ix < tFieldCount; ix++ ) 
        			tSetFieldValue(ix, this.GetStringFromByteArray(_recordByteArray, this.tFieldStartPosition(ix), this.tFieldLength(ix), GetFieldType(ix), GetBitFieldIndex(ix)));
        	
        	}
        }   		
        
        #endregion

        #region Fields
        /// <summary>
        /// Record width: the last field starts at 60 and is 16 long, so 60 + 16 = 76.
        /// </summary>
        short _fixedRecordLength = 76;
        int _fieldCount = 6;
        string _userMailboxID = string.Empty;
        string _userID = string.Empty;
        string _mailboxID = string.Empty;
        string _status = string.Empty;
        string _modifiedTimeUTC = string.Empty;
        string _modifiedUserID = string.Empty;
        byte[] _recordByteArray = null;
        #endregion
        
        public UserMailbox()
        {
            // The buffer is far larger than the 76-byte record; the fields sit at fixed offsets at
            // its start.
            _recordByteArray = new byte[16384];
        }
        
		#region Properties
   		public string UserMailboxID {
            get {return _userMailboxID; }
            set {
                // The text limit is 36 characters, separate from the 16-wide slot tFieldLength
                // gives this field. Longer values are cut and shorter ones go through
                // GetAutoTrimmedField. A null value is not accepted, because Length is read first.
                if (value.Length>36) _userMailboxID = value.Substring(0, 36);
                else  _userMailboxID = GetAutoTrimmedField(value, 36);
            }
        }
   		public string UserID {
            get {return _userID; }
            set {
                if (value.Length>36) _userID = value.Substring(0, 36);
                else _userID = GetAutoTrimmedField(value, 36);
                // Passes the text already cut or padded, offset 16 and Btr_CHARTYPE, with -1 for
                // the last two arguments.
                SetByteArrayFromString(ref _recordByteArray, _userID, tFieldStartPosition(1), GetFieldType(1), -1, -1);
            }
        }
   		public string MailboxID {
            get {return _mailboxID; }
            set {
                if (value.Length>36) _mailboxID = value.Substring(0, 36);
                else  _mailboxID = GetAutoTrimmedField(value, 36);
            }
        }
   		public string Status {
            get {return _status; }
            set {
                if (value.Length>4) _status = value.Substring(0, 4);
                else  _status = GetAutoTrimmedField(value, 4);
            }
        }
   		public string ModifiedTimeUTC {
            get {return _modifiedTimeUTC; }
            set {
                // Text limit 17, while the slot tFieldLength gives this field is 8.
                if (value.Length>17) _modifiedTimeUTC = value.Substring(0, 17);
                else  _modifiedTimeUTC = GetAutoTrimmedField(value, 17);
            }
        }
   		public string ModifiedUserID {
            get {return _modifiedUserID; }
            set {
                if (value.Length>36) _modifiedUserID = value.Substring(0, 36);
                else  _modifiedUserID = GetAutoTrimmedField(value, 36);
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
        			return "UserMailboxID" ;
        		case 1:
        			return "UserID" ;
        		case 2:
        			return "MailboxID" ;
        		case 3:
        			return "Status" ;
        		case 4:
        			return "ModifiedTimeUTC" ;
        		case 5:
        			return "ModifiedUserID" ;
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
        		case "UserMailboxID":
        			return 0 ;
        		case "UserID":
        			return 1 ;
        		case "MailboxID":
        			return 2 ;
        		case "Status":
        			return 3 ;
        		case "ModifiedTimeUTC":
        			return 4 ;
        		case "ModifiedUserID":
        			return 5 ;
        		default:
        			return -1;
        	}
        }
        
        /// <summary>
        /// Offsets into the record array passed to GetStringFromByteArray. The three 16-wide slots
        /// sit back to back at 0, 16 and 32, followed by 48, 52 and 60.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
        	switch (fieldNumber) {
        		case 0:
        			return 0 ;
        		case 1:
        			return 16 ;
        		case 2:
        			return 32 ;
        		case 3:
        			return 48 ;
        		case 4:
        			return 52 ;
        		case 5:
        			return 60 ;
        		default:
        			return 0;
        	}
        }
        
        /// <summary>
        /// Lengths 16+16+16+4+8+16 = 76, matching tFixedRecLen. An unknown index gives 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
        	switch (fieldNumber) {
        		case 0:
        			return 16 ;
        		case 1:
        			return 16 ;
        		case 2:
        			return 16 ;
        		case 3:
        			return 4 ;
        		case 4:
        			return 8 ;
        		case 5:
        			return 16 ;
        		default:
        			return 0;
        	}
        }
        
        public string tGetFieldValue(short fieldNumber)
        {  
        	switch (fieldNumber) {
        		case 0:
        			return UserMailboxID ;
        		case 1:
        			return UserID ;
        		case 2:
        			return MailboxID ;
        		case 3:
        			return Status ;
        		case 4:
        			return ModifiedTimeUTC ;
        		case 5:
        			return ModifiedUserID ;
        		default:
        			return "";
        	}
        }

        /// <summary>
        /// Except for UserID, assigning here changes only the string field, not RecordByteArray.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {

        	switch (fieldNumber) {
        		case 0:
        			UserMailboxID = fieldValue;
        			break;
        		case 1:
        			UserID = fieldValue;
        			break;
        		case 2:
        			MailboxID = fieldValue;
        			break;
        		case 3:
        			Status = fieldValue;
        			break;
        		case 4:
        			ModifiedTimeUTC = fieldValue;
        			break;
        		case 5:
        			ModifiedUserID = fieldValue;
        			break;
        	}

        }
        
        public void tClearRec()
        {
        	// Resets the string fields to padded blanks, or empty with trimming on. Of the array,
        	// only the UserID slot is rewritten, by its setter.
        	for ( short ix = 0; ix <= tFieldCount-1; ix++ )
                tSetFieldValue(ix, string.Empty);
        }         
 		
        /// <summary>
        /// Copies the source array with Clone, so the two instances do not share one buffer; the
        /// assignment then re-decodes every field. Types are matched by short Name only. A null
        /// source, another type, or an exception during the copy assigns an empty array instead.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if ((sourceRecObj != null))
                {
                    if ((sourceRecObj.GetType().Name == GetType().Name))
                    {
                        this.RecordByteArray = (byte[])((byte[])GetType().GetProperty("RecordByteArray").GetValue(sourceRecObj, null)).Clone();
                    }
                    else
                    {
                        this.RecordByteArray = new byte[0];		// clear the record
                    }
                }
                else
                {
                    this.RecordByteArray = new byte[0];		// clear the record
                }
            }
            catch { this.RecordByteArray = new byte[0]; }		// clear the record
        }
   
        /// <summary>
        /// Data type for each field, handed to GetStringFromByteArray and, for UserID, to
        /// SetByteArrayFromString. An unknown index gives Btr_UNKNOWN.
        /// </summary>
        private BtrDataType GetFieldType(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                      return BtrDataType.Btr_CHARTYPE;

                case 1:
                      return BtrDataType.Btr_CHARTYPE;

                case 2:
                      return BtrDataType.Btr_CHARTYPE;

                case 3:
                      return BtrDataType.Btr_STRINGTYPE;

                case 4:
                      return BtrDataType.Btr_STRINGTYPE_NULL;

                case 5:
                      return BtrDataType.Btr_CHARTYPE;

                default:
                    return BtrDataType.Btr_UNKNOWN;
            }
        }
        
        /// <summary>
        /// Every index, known or not, yields -1.
        /// </summary>
        private short GetBitFieldIndex(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                      return -1;

                case 1:
                      return -1;

                case 2:
                      return -1;

                case 3:
                      return -1;

                case 4:
                      return -1;

                case 5:
                      return -1;

                default:
                    return -1;
            }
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
            // A positive length pads the piece before appending; any other length appends it as
            // is.
            if (fieldLength > 0)                // if the field is fixed-length, field must be padded
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            else                                // else its a variable field, do not pad
                _recordToBuild = _recordToBuild + field;
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // One-based; GetField subtracts 1 before calling Substring.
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
                        fieldValue = _recordToSplit.Substring(_nextStartField-1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);

                        // The cursor becomes -1 once it passes the end of the text, for example 77
                        // after reading 76 characters.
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
                // Text shorter than the field, or a null record, ends parsing; this field and all
                // later ones return empty.
                _nextStartField = -1;
                return string.Empty;
            }
            
            return fieldValue;
        }

        private string GetRecord(short smallestLength)
        {
            string returnRecord = string.Empty;

            // Pads a shorter build with spaces to exactly smallestLength. A build that is as long
            // or longer, or any build when the minimum is zero or negative, is returned unchanged.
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
