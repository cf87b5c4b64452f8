/*
 * Maps a three-field record to and from one flat string: an 8-character and a 1-character fixed
 * field, then a free-length VarPortion. Reading tRecBuffer walks the fields in index order through
 * tFieldName, tGetFieldValue and tFieldLength, joins them with AddToRecord and pads the result to
 * tFixedRecLen with GetRecord. Writing tRecBuffer hands the string to PrepGetField and cuts each
 * field back out with GetField in the same order. The index lookups and the properties must agree
 * on field order and lengths, because the buffer code uses nothing else. _recordToBuild,
 * _recordToSplit and _nextStartField are shared scratch state, so one buffer read or write must
 * finish before another starts on the same instance.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    #region CFDGEN
    [Serializable]
    public class MSGTableSyncRMSReplyString : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        private bool _autoTrimFields = false;
		
        #region Constructor
        public MSGTableSyncRMSReplyString()
        { }
        #endregion
        #region Properties
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // Writing the buffer back to itself rebuilds the record and parses it again, so every
            // fixed field passes through its property setter under the new mode. With trimming on,
            // each padded value is trimmed; with it off, each is padded back to its field length.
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
                // Fixed fields are padded to their length, while VarPortion is passed with -1 so
                // AddToRecord appends it unchanged. With trRDFName "AB", trRDUpdateFinished "Y"
                // and an empty VarPortion, the result is "AB" plus six spaces, then "Y": 9
                // characters.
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
                // A record shorter than 9 characters is padded up to 9; a longer one, carrying
                // VarPortion text, is returned whole.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Fields are cut in index order from a 1-based cursor. For "ABCDEFGHY", trRDFName
                // gets "ABCDEFGH" and trRDUpdateFinished gets "Y". The cursor then passes the end
                // and becomes -1, so VarPortion gets an empty string. A string shorter than 8, or
                // null, makes the first Substring fail, and every field is set from an empty
                // string.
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
		
        public string trRDFName
        {
            get { return _trRDFName; }
            set 
			{ 
				// Values longer than 8 keep only their first 8 characters. Shorter or equal ones
				// go to GetAutoTrimmedField, which trims them or pads them to 8. A null value
				// throws at value.Length.
				if(value.Length > 8)
				{
					_trRDFName = value.Substring(0, 8);
				}
				else
				{
					_trRDFName = GetAutoTrimmedField(value, 8); 
				}
			}
        } // field _trRDFName
        public string trRDUpdateFinished
        {
            get { return _trRDUpdateFinished; }
            set 
			{ 
				if(value.Length > 1)
				{
					_trRDUpdateFinished = value.Substring(0, 1);
				}
				else
				{
					_trRDUpdateFinished = GetAutoTrimmedField(value, 1); 
				}
			}
        } // field _trRDUpdateFinished
        public string VarPortion
        {
            get { return _varPortion; }
            set 
			{ 
				// Stored as given, with no length cap, trimming or padding, unlike the fixed
				// fields.
				_varPortion = value; 
			}
        } // field _varPortion
        #endregion
        #region Fields
        /// <summary>
        /// Sum of the fixed field lengths, 8 + 1; tRecBuffer pads its result to at least this
        /// length.
        /// </summary>
        private short _fixedRecordLength = 9;
        private int _fieldCount = 3;
        private string _trRDFName  = string.Empty; 
        private string _trRDUpdateFinished  = string.Empty; 
        private string _varPortion  = string.Empty; 
        #endregion
        #region IDispose
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only sets the flag; the class holds nothing to release.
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
					return "trRDFName";
				}
				case 1: 
				{
					return "trRDUpdateFinished";
				}
				case 2: 
				{
					return "VarPortion";
				}
				default: 
				{
					return string.Empty;
				}
			}
        }
        /// <summary>
        /// Returns -1 for any name not listed; the match is case-sensitive.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
			switch (fieldName)
			{
				case "trRDFName": 
				{
					return 0;
				}
				case "trRDUpdateFinished": 
				{
					return 1;
				}
				case "VarPortion": 
				{
					return 2;
				}
				default: 
				{
					return -1;
				}
			}
        }
        /// <summary>
        /// Zero-based offsets, each one the sum of the lengths before it. The buffer code tracks
        /// position with its own cursor and does not call this.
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
					return 9;
				}
				default: 
				{
					return 0;
				}
			}
        }
        /// <summary>
        /// tRecBuffer does not use the VarPortion entry, passing -1 for that field instead. Unknown
        /// indexes give 0.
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
					return 1;
				}
				case 2: 
				{
					return 16375;
				}
				default: 
				{
					return 0;
				}
			}
        }
        public string tGetFieldValue(short fieldNumber)
        {
			switch (fieldNumber)
			{
				case 0: 
				{
					return trRDFName;
				}
				case 1: 
				{
					return trRDUpdateFinished;
				}
				case 2: 
				{
					return VarPortion;
				}
				default: 
				{
					return string.Empty;
				}
			}
        }
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
			switch (fieldNumber)
			{
				case 0: 
				{
					trRDFName = fieldValue;
					break;
				}
				case 1: 
				{
					trRDUpdateFinished = fieldValue;
					break;
				}
				case 2: 
				{
					VarPortion = fieldValue;
					break;
				}
				default: 
				{
					break;
				}
			}
        }
        /// <summary>
        /// Each setter receives an empty string, so fixed fields become spaces unless
        /// AutoTrimFields is on. The loop also reaches index tFieldCount, which lands on the no-op
        /// default case of tSetFieldValue.
        /// </summary>
        public void tClearRec()
        {
            for (short _iField = 0; _iField <= tFieldCount; ++_iField)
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
                    // Types are matched by simple name only. A null source, a different name, or
                    // any exception while reading the source's tRecBuffer clears this record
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
        /// Trim strips whitespace at both ends. PadRight only lengthens a string, so callers cap
        /// the value at fieldLength before calling.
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
		
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
		
        /// <summary>
        /// _nextStartField is 1-based, and -1 marks the record as used up, after which each call
        /// returns an empty string. A positive length takes exactly that many characters; zero or a
        /// negative length takes the rest. If Substring runs past the end, the catch returns an
        /// empty string and stops any further reads.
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
        /// PadRight followed by Substring yields exactly smallestLength characters. Records at or
        /// above that length, or a non-positive smallestLength, come back unchanged.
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
