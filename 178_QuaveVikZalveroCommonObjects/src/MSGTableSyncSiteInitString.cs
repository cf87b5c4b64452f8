/*
 * Maps ten fixed-width fields, alternating 8 and 4 characters for 60 in all, to and from one flat
 * string with no variable tail. Reading tRecBuffer pads each field's property value to its
 * tFieldLength and joins the fields in index order. Writing it slices the string back into fields
 * in the same order through a 1-based cursor and routes each piece through its property setter.
 * The setters cap, trim or pad values according to AutoTrimFields, and changing that flag runs the
 * whole record through the buffer again. tFieldName, tFieldLength, tGetFieldValue and
 * tSetFieldValue must stay aligned by index, because the buffer loops depend only on them.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    #region CFDGEN
    [Serializable]
    public class MSGTableSyncSiteInitString : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        private bool _autoTrimFields = false;
		
        #region Constructor
        public MSGTableSyncSiteInitString()
        { }
        #endregion
        #region Properties
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // Reading the buffer and writing it straight back re-applies each property setter
            // under the new flag. Turning trimming on strips the padding from every field; turning
            // it off pads each field back to its width.
            set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
        }
		
        public int tFieldCount
        {
            get {return _fieldCount;}
        }
		
        public short tFixedRecLen
        {
            get {return _fixedRecordLength;}
        }
		
        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                // No field in this record is named VarPortion, so every field takes the first
                // branch and is padded to its length. The joined string is already 60 characters
                // before GetRecord sees it.
                for (short _iField = 0; _iField <= (tFieldCount - 1); ++_iField)
                {
                    if (tFieldName(_iField) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(_iField).PadRight(tFieldLength(_iField)), tFieldLength(_iField));
                    }
                    else if (tFieldName(_iField) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(_iField), -1);
                    }
                }
                // Each property holds at most its field length and is padded to exactly that
                // length, so the result here is always 60 characters.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Characters past position 60 are ignored. For a 30-character input, the first
                // four fields take 8 + 4 + 8 + 4 = 24 characters. tsSPContactModDate then needs
                // characters 25 to 32, Substring throws, and that field and all later ones are set
                // from empty strings.
                PrepGetField(value);
                for (short _iField = 0; _iField <= (tFieldCount - 1); ++_iField)
                {
                    if (tFieldName(_iField) != "VarPortion")
                    {
                        tSetFieldValue(_iField, GetField(tFieldLength(_iField)));
                    }
                    else if (tFieldName(_iField) == "VarPortion")
                    {
                        tSetFieldValue(_iField, GetField(-1));
                    }
                }
            }
        }
		
        public string tsSPermitModDate
        {
            get { return _tsSPermitModDate; }
            set 
			{ 
				// Input longer than 8 keeps its first 8 characters; anything else goes to
				// GetAutoTrimmedField. So "AB" becomes "AB" plus six spaces, or stays "AB" when
				// AutoTrimFields is on.
				if(value.Length > 8)
				{
					_tsSPermitModDate = value.Substring(0, 8);
				}
				else
				{
					_tsSPermitModDate = GetAutoTrimmedField(value, 8); 
				}
			}
        } // field _tsSPermitModDate
        public string tsSPermitModTime
        {
            get { return _tsSPermitModTime; }
            set 
			{ 
				// Same cap, trim or pad rule with a width of 4. "12345" keeps "1234", and "12"
				// becomes "12" plus two spaces unless trimming is on.
				if(value.Length > 4)
				{
					_tsSPermitModTime = value.Substring(0, 4);
				}
				else
				{
					_tsSPermitModTime = GetAutoTrimmedField(value, 4); 
				}
			}
        } // field _tsSPermitModTime
        public string tsSPrmtCtrlModDate
        {
            get { return _tsSPrmtCtrlModDate; }
            set 
			{ 
				// Width 8, matching tFieldLength(2) and the 8 characters the buffer setter hands
				// to this property.
				if(value.Length > 8)
				{
					_tsSPrmtCtrlModDate = value.Substring(0, 8);
				}
				else
				{
					_tsSPrmtCtrlModDate = GetAutoTrimmedField(value, 8); 
				}
			}
        } // field _tsSPrmtCtrlModDate
        public string tsSPrmtCtrlModTime
        {
            get { return _tsSPrmtCtrlModTime; }
            set 
			{ 
				// Width 4, matching tFieldLength(3); a different cap here would make the property
				// disagree with the buffer layout.
				if(value.Length > 4)
				{
					_tsSPrmtCtrlModTime = value.Substring(0, 4);
				}
				else
				{
					_tsSPrmtCtrlModTime = GetAutoTrimmedField(value, 4); 
				}
			}
        } // field _tsSPrmtCtrlModTime
        public string tsSPContactModDate
        {
            get { return _tsSPContactModDate; }
            set 
			{ 
				// Width 8, for index 4, which starts at offset 24.
				if(value.Length > 8)
				{
					_tsSPContactModDate = value.Substring(0, 8);
				}
				else
				{
					_tsSPContactModDate = GetAutoTrimmedField(value, 8); 
				}
			}
        } // field _tsSPContactModDate
        public string tsSPContactModTime
        {
            get { return _tsSPContactModTime; }
            set 
			{ 
				// Width 4, for index 5, which starts at offset 32.
				if(value.Length > 4)
				{
					_tsSPContactModTime = value.Substring(0, 4);
				}
				else
				{
					_tsSPContactModTime = GetAutoTrimmedField(value, 4); 
				}
			}
        } // field _tsSPContactModTime
        public string tsSPCautionModDate
        {
            get { return _tsSPCautionModDate; }
            set 
			{ 
				// Width 8, for index 6, which starts at offset 36.
				if(value.Length > 8)
				{
					_tsSPCautionModDate = value.Substring(0, 8);
				}
				else
				{
					_tsSPCautionModDate = GetAutoTrimmedField(value, 8); 
				}
			}
        } // field _tsSPCautionModDate
        public string tsSPCautionModTime
        {
            get { return _tsSPCautionModTime; }
            set 
			{ 
				// Width 4, for index 7, which starts at offset 44.
				if(value.Length > 4)
				{
					_tsSPCautionModTime = value.Substring(0, 4);
				}
				else
				{
					_tsSPCautionModTime = GetAutoTrimmedField(value, 4); 
				}
			}
        } // field _tsSPCautionModTime
        public string tsSSitAliasModDate
        {
            get { return _tsSSitAliasModDate; }
            set 
			{ 
				// Width 8, for index 8, which starts at offset 48.
				if(value.Length > 8)
				{
					_tsSSitAliasModDate = value.Substring(0, 8);
				}
				else
				{
					_tsSSitAliasModDate = GetAutoTrimmedField(value, 8); 
				}
			}
        } // field _tsSSitAliasModDate
        public string tsSSitAliasModTime
        {
            get { return _tsSSitAliasModTime; }
            set 
			{ 
				// Width 4, for the last field, which ends the record at offset 60.
				if(value.Length > 4)
				{
					_tsSSitAliasModTime = value.Substring(0, 4);
				}
				else
				{
					_tsSSitAliasModTime = GetAutoTrimmedField(value, 4); 
				}
			}
        } // field _tsSSitAliasModTime
        #endregion
        #region Fields
        /// <summary>
        /// Equals the sum of the ten field lengths: 5 × 8 + 5 × 4 = 60.
        /// </summary>
        private short _fixedRecordLength = 60;
        /// <summary>
        /// Must match the number of cases in the index-based lookups. The buffer loops run from 0
        /// to this count minus one.
        /// </summary>
        private int _fieldCount = 10;
        private string _tsSPermitModDate  = string.Empty; 
        private string _tsSPermitModTime  = string.Empty; 
        private string _tsSPrmtCtrlModDate  = string.Empty; 
        private string _tsSPrmtCtrlModTime  = string.Empty; 
        private string _tsSPContactModDate  = string.Empty; 
        private string _tsSPContactModTime  = string.Empty; 
        private string _tsSPCautionModDate  = string.Empty; 
        private string _tsSPCautionModTime  = string.Empty; 
        private string _tsSSitAliasModDate  = string.Empty; 
        private string _tsSSitAliasModTime  = string.Empty; 
        #endregion
        #region IDispose
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only records that Dispose ran; no other state is touched.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if(!this._disposed)
            {
                this._disposed = true;
            }
        }
        #endregion
        #region Functions
        public string tFieldName(short fieldNumber)
        {
			switch (fieldNumber)
			{
				case 0: 
				{
					return "tsSPermitModDate";
				}
				case 1: 
				{
					return "tsSPermitModTime";
				}
				case 2: 
				{
					return "tsSPrmtCtrlModDate";
				}
				case 3: 
				{
					return "tsSPrmtCtrlModTime";
				}
				case 4: 
				{
					return "tsSPContactModDate";
				}
				case 5: 
				{
					return "tsSPContactModTime";
				}
				case 6: 
				{
					return "tsSPCautionModDate";
				}
				case 7: 
				{
					return "tsSPCautionModTime";
				}
				case 8: 
				{
					return "tsSSitAliasModDate";
				}
				case 9: 
				{
					return "tsSSitAliasModTime";
				}
				default: 
				{
					return string.Empty;
				}
			}
        }
        /// <summary>
        /// Returns -1 for any name not in the table, including differently cased names.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
			switch (fieldName)
			{
				case "tsSPermitModDate": 
				{
					return 0;
				}
				case "tsSPermitModTime": 
				{
					return 1;
				}
				case "tsSPrmtCtrlModDate": 
				{
					return 2;
				}
				case "tsSPrmtCtrlModTime": 
				{
					return 3;
				}
				case "tsSPContactModDate": 
				{
					return 4;
				}
				case "tsSPContactModTime": 
				{
					return 5;
				}
				case "tsSPCautionModDate": 
				{
					return 6;
				}
				case "tsSPCautionModTime": 
				{
					return 7;
				}
				case "tsSSitAliasModDate": 
				{
					return 8;
				}
				case "tsSSitAliasModTime": 
				{
					return 9;
				}
				default: 
				{
					return -1;
				}
			}
        }
        /// <summary>
        /// Offsets step by 8, then 4, in turn, reaching 56 for the last field; 56 + 4 = 60, the
        /// fixed length. Out-of-range indexes give 0, the same as field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
			switch (fieldNumber)
			{
				case 0: 
				{
					return 0;
				}
				case 1: 
				{
					return 8;
				}
				case 2: 
				{
					return 12;
				}
				case 3: 
				{
					return 20;
				}
				case 4: 
				{
					return 24;
				}
				case 5: 
				{
					return 32;
				}
				case 6: 
				{
					return 36;
				}
				case 7: 
				{
					return 44;
				}
				case 8: 
				{
					return 48;
				}
				case 9: 
				{
					return 56;
				}
				default: 
				{
					return 0;
				}
			}
        }
        /// <summary>
        /// Unknown indexes give 0. A field length of 0 would make AddToRecord and GetField treat it
        /// as variable-length.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
			switch (fieldNumber)
			{
				case 0: 
				{
					return 8;
				}
				case 1: 
				{
					return 4;
				}
				case 2: 
				{
					return 8;
				}
				case 3: 
				{
					return 4;
				}
				case 4: 
				{
					return 8;
				}
				case 5: 
				{
					return 4;
				}
				case 6: 
				{
					return 8;
				}
				case 7: 
				{
					return 4;
				}
				case 8: 
				{
					return 8;
				}
				case 9: 
				{
					return 4;
				}
				default: 
				{
					return 0;
				}
			}
        }
        /// <summary>
        /// Returns the stored property value, which may be shorter than its width when trimming is
        /// on; tRecBuffer pads it back.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
			switch (fieldNumber)
			{
				case 0: 
				{
					return tsSPermitModDate;
				}
				case 1: 
				{
					return tsSPermitModTime;
				}
				case 2: 
				{
					return tsSPrmtCtrlModDate;
				}
				case 3: 
				{
					return tsSPrmtCtrlModTime;
				}
				case 4: 
				{
					return tsSPContactModDate;
				}
				case 5: 
				{
					return tsSPContactModTime;
				}
				case 6: 
				{
					return tsSPCautionModDate;
				}
				case 7: 
				{
					return tsSPCautionModTime;
				}
				case 8: 
				{
					return tsSSitAliasModDate;
				}
				case 9: 
				{
					return tsSSitAliasModTime;
				}
				default: 
				{
					return string.Empty;
				}
			}
        }
        /// <summary>
        /// Assigns through the properties, so each value is capped, trimmed or padded there.
        /// Indexes outside 0 to 9 are ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
			switch (fieldNumber)
			{
				case 0: 
				{
					tsSPermitModDate = fieldValue;
					break;
				}
				case 1: 
				{
					tsSPermitModTime = fieldValue;
					break;
				}
				case 2: 
				{
					tsSPrmtCtrlModDate = fieldValue;
					break;
				}
				case 3: 
				{
					tsSPrmtCtrlModTime = fieldValue;
					break;
				}
				case 4: 
				{
					tsSPContactModDate = fieldValue;
					break;
				}
				case 5: 
				{
					tsSPContactModTime = fieldValue;
					break;
				}
				case 6: 
				{
					tsSPCautionModDate = fieldValue;
					break;
				}
				case 7: 
				{
					tsSPCautionModTime = fieldValue;
					break;
				}
				case 8: 
				{
					tsSSitAliasModDate = fieldValue;
					break;
				}
				case 9: 
				{
					tsSSitAliasModTime = fieldValue;
					break;
				}
				default: 
				{
					break;
				}
			}
        }
        /// <summary>
        /// Visits indexes 0 to 9 only and sets each field from an empty string, which the setters
        /// turn into spaces unless trimming is on.
        /// </summary>
        public void tClearRec()
        {
            for (short _iField = 0; _iField <= (tFieldCount - 1); ++_iField)
            {
                tSetFieldValue(_iField, string.Empty);
            }
        }
        public void tClone(object sourceRecObj)
        {
            try
            {	
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared. A null source, a different name, or
                    // any failure while reading the source's buffer leaves this record cleared
                    // through the tRecBuffer setter.
                    if ((sourceRecObj.GetType().Name == GetType().Name))
                    {
						// use reflection to copy the properties (instead of browsing the fields) due to the fact that extended classes
						// do not carry the private fields, only the properties 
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
        #region Public Functions
        #endregion
        #region Private Functions
        /// <summary>
        /// With trimming on, leading and trailing whitespace is removed. Otherwise the value is
        /// padded to fieldLength; callers have already cut longer values.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }
		
        // Code for manual message buffer creation
        private string _recordToBuild = string.Empty;
        private string _recordToSplit = string.Empty;
        private short _nextStartField = 1;

        /// <summary>
        /// Must run before the first AddToRecord of a build, or the new fields would be appended to
        /// the previous record.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
		
        /// <summary>
        /// A positive length pads the piece; PadRight never shortens, so a longer piece is appended
        /// whole. A length of zero or less appends the piece unchanged.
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
		
        /// <summary>
        /// Must run before the first GetField of a parse. It resets the cursor to the first
        /// character of the new string.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
		
        /// <summary>
        /// Reads from the 1-based cursor and advances it by fieldLength. Once the cursor passes the
        /// end it is set to -1, and later calls return an empty string. A failing Substring, from a
        /// short or null record, also sets -1 and returns an empty string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string _field = string.Empty;
			
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        _field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        _field = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return _field;
        }
		
        /// <summary>
        /// Pads a short record to exactly smallestLength; at or above that length, or when
        /// smallestLength is not positive, the record is returned unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string _returnRecordToBuild = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    _returnRecordToBuild = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    _returnRecordToBuild = _recordToBuild;
                }
            }
            else
            {
                _returnRecordToBuild = _recordToBuild;
            }
            return _returnRecordToBuild;
        }
        #endregion // ends private functions
        #endregion
    }
    #endregion
}
