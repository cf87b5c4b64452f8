/*
 * Maps a record of three fixed fields, 3, 8 and 1 characters wide, followed by a free-length
 * VarPortion, to and from one flat string. Reading tRecBuffer joins the padded fixed fields and
 * the raw VarPortion in index order, then pads the result to at least 12 characters. Writing
 * tRecBuffer cuts the string back apart with a 1-based cursor in the same order, passing each
 * piece to its property setter. The setters cap or adjust fixed fields by AutoTrimFields, while
 * VarPortion is stored as given. Build and parse state is kept in shared instance fields between
 * the Prep calls and the per-field calls.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    #region CFDGEN
    [Serializable]
    public class MSGTableSyncSiteReplyString : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        private bool _autoTrimFields = false;
		
        #region Constructor
        public MSGTableSyncSiteReplyString()
        { }
        #endregion
        #region Properties
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // The self-assignment rebuilds and reparses the record, so every fixed field is
            // re-stored under the new trimming mode.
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
                // With trSForSystem "AB", trSFileName "F1", trSUpdateFinished "Y" and VarPortion
                // "xyz", the result is "AB" plus one space, "F1" plus six spaces, "Y", then "xyz":
                // 15 characters.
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
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Given "ABCFILENAMEYxyz", the fixed fields get "ABC", "FILENAME" and "Y", leaving
                // the cursor at 13, so VarPortion gets the rest, "xyz". A 12-character input moves
                // the cursor past the end, so VarPortion becomes empty. Input shorter than a fixed
                // field empties that field and every later one.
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
		
        public string trSForSystem
        {
            get { return _trSForSystem; }
            set 
			{ 
				// Longer input keeps its first 3 characters; otherwise the value is trimmed or
				// padded to 3 by GetAutoTrimmedField.
				if(value.Length > 3)
				{
					_trSForSystem = value.Substring(0, 3);
				}
				else
				{
					_trSForSystem = GetAutoTrimmedField(value, 3); 
				}
			}
        } // field _trSForSystem
        public string trSFileName
        {
            get { return _trSFileName; }
            set 
			{ 
				if(value.Length > 8)
				{
					_trSFileName = value.Substring(0, 8);
				}
				else
				{
					_trSFileName = GetAutoTrimmedField(value, 8); 
				}
			}
        } // field _trSFileName
        public string trSUpdateFinished
        {
            get { return _trSUpdateFinished; }
            set 
			{ 
				if(value.Length > 1)
				{
					_trSUpdateFinished = value.Substring(0, 1);
				}
				else
				{
					_trSUpdateFinished = GetAutoTrimmedField(value, 1); 
				}
			}
        } // field _trSUpdateFinished
        public string VarPortion
        {
            get { return _varPortion; }
            set 
			{ 
				// No cap or padding; the tail holds whatever follows the 12 fixed characters.
				_varPortion = value; 
			}
        } // field _varPortion
        #endregion
        #region Fields
        /// <summary>
        /// Sum of the fixed widths, 3 + 8 + 1 = 12. VarPortion adds to this without limit.
        /// </summary>
        private short _fixedRecordLength = 12;
        private int _fieldCount = 4;
        private string _trSForSystem  = string.Empty; 
        private string _trSFileName  = string.Empty; 
        private string _trSUpdateFinished  = string.Empty; 
        private string _varPortion  = string.Empty; 
        #endregion
        #region IDispose
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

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
					return "trSForSystem";
				}
				case 1: 
				{
					return "trSFileName";
				}
				case 2: 
				{
					return "trSUpdateFinished";
				}
				case 3: 
				{
					return "VarPortion";
				}
				default: 
				{
					return string.Empty;
				}
			}
        }
        public short tFieldByName(string fieldName)
        {
			switch (fieldName)
			{
				case "trSForSystem": 
				{
					return 0;
				}
				case "trSFileName": 
				{
					return 1;
				}
				case "trSUpdateFinished": 
				{
					return 2;
				}
				case "VarPortion": 
				{
					return 3;
				}
				default: 
				{
					return -1;
				}
			}
        }
        /// <summary>
        /// Offsets 0, 3, 11 and 12 are running sums of the widths; VarPortion starts right after
        /// the fixed length.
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
					return 3;
				}
				case 2: 
				{
					return 11;
				}
				case 3: 
				{
					return 12;
				}
				default: 
				{
					return 0;
				}
			}
        }
        /// <summary>
        /// tRecBuffer does not read the VarPortion entry, passing -1 for that field instead.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
			switch (fieldNumber)
			{
				case 0: 
				{
					return 3;
				}
				case 1: 
				{
					return 8;
				}
				case 2: 
				{
					return 1;
				}
				case 3: 
				{
					return 16372;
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
					return trSForSystem;
				}
				case 1: 
				{
					return trSFileName;
				}
				case 2: 
				{
					return trSUpdateFinished;
				}
				case 3: 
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
					trSForSystem = fieldValue;
					break;
				}
				case 1: 
				{
					trSFileName = fieldValue;
					break;
				}
				case 2: 
				{
					trSUpdateFinished = fieldValue;
					break;
				}
				case 3: 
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
        public void tClearRec()
        {
            // Runs from 0 through tFieldCount, so index 4 also reaches tSetFieldValue, where the
            // default case does nothing.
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
                    // A match by simple name copies the source's whole buffer. Any other case, or
                    // any exception, clears this record through the tRecBuffer setter.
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
        /// The cursor is 1-based and -1 means no input is left. A positive length takes that many
        /// characters; -1 takes the remainder. Any Substring failure returns an empty string and
        /// ends the parse.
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
        /// Only pads up; a record longer than 12 because of VarPortion is never cut.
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
