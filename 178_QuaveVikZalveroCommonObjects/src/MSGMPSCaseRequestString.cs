/*
 * Converts between a 30-character fixed-width record and four string fields: mcrCaseNumber (20),
 * mcrID (7), mcrViewMode (2) and mcrClosedYN (1). There is no VarPortion field, so reading
 * tRecBuffer always yields exactly 30 characters, and text after character 30 is dropped when
 * assigned to it. Parsing moves a 1-based cursor through the text and stores each piece through
 * its property, which caps the width and trims or pads by AutoTrimFields. The index and name
 * lookups describe this layout for callers that handle records generically.
 */
using System;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class MSGMPSCaseRequestString : IDisposable, IZalveroCommonObject
    {

#region " IDisposable Support "

        private bool _disposed = false; // To detect redundant calls

        public void Dispose()
        {
            // Do not change this method. Put cleanup code in Dispose(ByVal disposing As Boolean) method.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // IDisposable
        private void Dispose(bool disposing)
        {
            // Only marks the object as disposed; there is nothing to release.
            if (!_disposed)
            {
            }
            _disposed = true;
        }

#endregion

        /// <summary>
        /// 20 + 7 + 2 + 1, the whole record width.
        /// </summary>
        private short _fixedRecordLength = 30;
        /// <summary>
        /// Indexes 0 to 3; none is named VarPortion, so every field takes the fixed-width branch in
        /// tRecBuffer.
        /// </summary>
        private int _fieldCount = 4;

        private string _mcrCaseNumber = String.Empty;
        
        private string _mcrID = String.Empty;
        
        private string _mcrViewMode = String.Empty;
        
        private string _mcrClosedYN = String.Empty;

        /// <summary>
        /// Off by default, so short values are stored padded to their width; when on, they are
        /// stored trimmed.
        /// </summary>
        private bool _autoTrimFields = false;
        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next character to cut, or -1 once parsing has stopped.
        /// </summary>
        private short _nextStartField;
        private string _recordToBuild;

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Reparses the current record so existing values follow the new mode, which is why
                // the flag is set before this line. Turning trimming off turns a stored
                // mcrViewMode of "A" into "A ".
                tRecBuffer = tRecBuffer;
            }
        }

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
                PrepAddToRecord();
                for (short fieldCtr = 0; fieldCtr <= tFieldCount - 1; fieldCtr++)
                {
                    if (tFieldName(fieldCtr) != "VarPortion")
                    {
                        // Every field is padded to its width here, so trimmed values still occupy
                        // fixed positions.
                        AddToRecord(tGetFieldValue(fieldCtr).PadRight(tFieldLength(fieldCtr)), -1);
                    }
                    else if (tFieldName(fieldCtr) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(fieldCtr), -1);
                    }
                }
                // The four padded fields already total 30 characters, so the text is returned as
                // built.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Starts the cursor at character 1 of the new text.
                PrepGetField(value);
                for (short fieldCtr = 0; fieldCtr <= tFieldCount - 1; fieldCtr++)
                {
                    if (tFieldName(fieldCtr) != "VarPortion")
                    {
                        // Example: "CASE-7" padded to 20, then "ABC1234", "RO" and "Y" parse into
                        // the four fields, and the cursor then reaches 31, past the 30 characters.
                        // With 35 characters the last five are ignored, since no field reads them.
                        tSetFieldValue(fieldCtr, GetField(tFieldLength(fieldCtr)));
                    }
                    else if (tFieldName(fieldCtr) == "VarPortion")
                    {
                        tSetFieldValue(fieldCtr, GetField(-1));
                    }
                }
            }
        }

        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "mcrCaseNumber";
				case 1:
                    return "mcrID";
				case 2:
                    return "mcrViewMode";
				case 3:
                    return "mcrClosedYN";
				default:
                    return String.Empty;
            }
        }
        
        public short tFieldByName(string fieldName)
        {
            // Exact, case-sensitive names; anything else gives -1, which the get and set methods
            // ignore.
            switch (fieldName)
            {
                case "mcrCaseNumber":
                    return 0;
				case "mcrID":
                    return 1;
				case "mcrViewMode":
                    return 2;
				case "mcrClosedYN":
                    return 3;
				default:
                    return -1;
            }
        }
        
        public short tFieldStartPosition(short fieldNumber)
        {
            // Running sums of widths: 0, 20, 27, 29. Parsing uses the widths only, so this table
            // must be kept in step with tFieldLength.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
				case 1:
                    return 20;
				case 2:
                    return 27;
				case 3:
                    return 29;
				default:
                    return 0;
            }
        }
        
        public short tFieldLength(short fieldNumber)
        {
            // These widths are what the parse cuts by and what tRecBuffer pads to; together they
            // add up to tFixedRecLen, 30.
            switch (fieldNumber)
            {
                case 0:
                    return 20;
				case 1:
                    return 7;
				case 2:
                    return 2;
				case 3:
                    return 1;
				default:
                    return 0;
            }
        }
        
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return mcrCaseNumber;
				case 1:
                    return mcrID;
				case 2:
                    return mcrViewMode;
				case 3:
                    return mcrClosedYN;
				default:
                    return String.Empty;
            }
        }
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    mcrCaseNumber = fieldValue;
                    break;
				case 1:
                    mcrID = fieldValue;
                    break;
				case 2:
                    mcrViewMode = fieldValue;
                    break;
				case 3:
                    mcrClosedYN = fieldValue;
                    break;
				default:
                    break;
            }
        }
        
        public void tClearRec()
        {
            // Empties all four fields through their setters; in pad mode each ends up as spaces of
            // its width.
            for (short fieldCtr = 0; fieldCtr <= tFieldCount - 1; fieldCtr++) 
            {
                tSetFieldValue(fieldCtr, String.Empty);
            }
        }
        
        public void tClone(object sourceRecObj)
        {
            try 
            {
                if (sourceRecObj != null) 
                {
                    // Only the simple type name is compared; a null source, a different name, or
                    // any failure reading the source clears all fields by parsing an empty buffer.
                    if (sourceRecObj.GetType().Name == GetType().Name) 
                    {
                        // The source's text is read by reflection and parsed here, so values are
                        // re-stored under this object's trim mode.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else 
                    {
                        tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    tRecBuffer = String.Empty;
                }
            }
            catch
            {
                tRecBuffer = String.Empty;
            }
        }
        
        public MSGMPSCaseRequestString()
        {
        }

        public string mcrCaseNumber
        {
            get
            {
                return _mcrCaseNumber; 
            }
            set
            {
			    // The value must not be null. More than 20 characters are cut without trimming;
			    // otherwise the trim mode decides.
			    if (value.Length > 20)
			    {
                    _mcrCaseNumber = value.Substring(0, 20); 
			    }
			    else
			    {
                    _mcrCaseNumber = GetAutoTrimmedField(value, 20); 
			    }
            }
        }


        public string mcrID
        {
            get
            {
                return _mcrID; 
            }
            set
            {
			    if (value.Length > 7)
			    {
                    _mcrID = value.Substring(0, 7); 
			    }
			    else
			    {
                    _mcrID = GetAutoTrimmedField(value, 7); 
			    }
            }
        }


        public string mcrViewMode
        {
            get
            {
                return _mcrViewMode; 
            }
            set
            {
			    // Width 2: "ABC" is stored as "AB", and "A" as "A " or "A" depending on the mode.
			    if (value.Length > 2)
			    {
                    _mcrViewMode = value.Substring(0, 2); 
			    }
			    else
			    {
                    _mcrViewMode = GetAutoTrimmedField(value, 2); 
			    }
            }
        }


        public string mcrClosedYN
        {
            get
            {
                return _mcrClosedYN; 
            }
            set
            {
			    if (value.Length > 1)
			    {
                    _mcrClosedYN = value.Substring(0, 1); 
			    }
			    else
			    {
                    _mcrClosedYN = GetAutoTrimmedField(value, 1); 
			    }
            }
        }
		
#region " Methods "

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                // Trimming removes white space on both sides, so " 5 " is stored as "5".
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }
        
        private void AddToRecord(string field, short fieldLength)
        {
            // tRecBuffer passes -1, so pieces are appended without further padding.
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild = _recordToBuild + field;
            }
        }
        
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        
        private string GetField(short fieldLength)
        {
            string getFieldRetVal = String.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // The cursor is 1-based; cutting past the end of the text throws and lands
                        // in the catch.
                        getFieldRetVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        getFieldRetVal = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A short input stops parsing at the first field that does not fit. For 28
                // characters, mcrCaseNumber and mcrID are filled, mcrViewMode needs characters 28
                // and 29 and comes back empty, and mcrClosedYN is empty too.
                _nextStartField = -1;
                return String.Empty;
            }
            return getFieldRetVal;
        }
        
        private string GetRecord(short smallestLength)
        {
            string getRecordRetVal;
            
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    getRecordRetVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength); 
                }
                else
                {
                    getRecordRetVal = _recordToBuild;
                }
            }
            else
            {
                getRecordRetVal = _recordToBuild;
            }
            
            return getRecordRetVal;
        }

#endregion

    }
}
