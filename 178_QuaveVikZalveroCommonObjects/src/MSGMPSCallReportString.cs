/*
 * Converts between a 34-character fixed-width header plus an open-ended tail and seven string
 * properties: crID (7), crCallNumber (20), crCallReason (4), three one-character flags, then
 * VarPortion for everything after position 34. The tRecBuffer getter concatenates the padded fixed
 * fields and the tail. Its setter cuts the same widths in order, using a cursor held in private
 * fields, and stores each piece through the matching property so width caps and the trim mode
 * apply. The numbered lookup methods expose the layout so callers can loop over fields by index or
 * name, and changing AutoTrimFields immediately reprocesses the current contents.
 */
using System;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class MSGMPSCallReportString : IDisposable, IZalveroCommonObject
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
            // The block is empty, so disposal releases nothing and only sets the flag, whether or
            // not it was set already.
            if (!_disposed)
            {
            }
            _disposed = true;
        }

#endregion

        /// <summary>
        /// Sum of the six fixed widths, 7 + 20 + 4 + 1 + 1 + 1, and the minimum length of the built
        /// record.
        /// </summary>
        private short _fixedRecordLength = 34;
        /// <summary>
        /// Seven indexes, 0 to 6, that the tRecBuffer loops visit; index 6 is VarPortion.
        /// </summary>
        private int _fieldCount = 7;

        private string _crID = String.Empty;
        
        private string _crCallNumber = String.Empty;
        
        private string _crCallReason = String.Empty;
        
        private string _crHazardsExistYN = String.Empty;
        
        private string _crPrevCallsExistYN = String.Empty;
        
        private string _crViewOnlyYN = String.Empty;

        private string _varPortion = String.Empty;
        
        /// <summary>
        /// Decides whether values shorter than their width are trimmed (true) or padded with spaces
        /// (false) when a property is set.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// Parse cursor state shared between PrepGetField and GetField; _nextStartField counts from
        /// 1, and -1 means stop.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // The self-assignment round-trips the record: the getter serialises current values
                // and the setter parses them back under the flag just set. Turning trimming off, a
                // stored crCallReason of "AB" returns as "AB" plus two spaces.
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
                        // Pads the fixed field to its width before appending, so positions stay
                        // aligned whichever trim mode stored it; crID "12" contributes "12" and
                        // five spaces.
                        AddToRecord(tGetFieldValue(fieldCtr).PadRight(tFieldLength(fieldCtr)), -1);
                    }
                    else if (tFieldName(fieldCtr) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(fieldCtr), -1);
                    }
                }
                // The padded fixed fields already total 34 characters, so the built text is never
                // shorter than the minimum passed here.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Stores the input and puts the cursor on character 1; the loop then cuts fields
                // strictly in index order, so the widths must follow the layout order.
                PrepGetField(value);
                for (short fieldCtr = 0; fieldCtr <= tFieldCount - 1; fieldCtr++)
                {
                    if (tFieldName(fieldCtr) != "VarPortion")
                    {
                        // A worked cut: for a 40-character input, crID takes characters 1-7,
                        // crCallNumber 8-27, crCallReason 28-31, the three flags 32, 33 and 34,
                        // and VarPortion the last six.
                        tSetFieldValue(fieldCtr, GetField(tFieldLength(fieldCtr)));
                    }
                    else if (tFieldName(fieldCtr) == "VarPortion")
                    {
                        // Passing -1 asks GetField for the rest of the text, so VarPortion is not
                        // limited to its listed width.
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
                    return "crID";
				case 1:
                    return "crCallNumber";
				case 2:
                    return "crCallReason";
				case 3:
                    return "crHazardsExistYN";
				case 4:
                    return "crPrevCallsExistYN";
				case 5:
                    return "crViewOnlyYN";
				case 6:
                    return "VarPortion";
				default:
                    return String.Empty;
            }
        }
        
        public short tFieldByName(string fieldName)
        {
            // Exact, case-sensitive match against the names tFieldName returns; anything else
            // gives -1.
            switch (fieldName)
            {
                case "crID":
                    return 0;
				case "crCallNumber":
                    return 1;
				case "crCallReason":
                    return 2;
				case "crHazardsExistYN":
                    return 3;
				case "crPrevCallsExistYN":
                    return 4;
				case "crViewOnlyYN":
                    return 5;
				case "VarPortion":
                    return 6;
				default:
                    return -1;
            }
        }
        
        public short tFieldStartPosition(short fieldNumber)
        {
            // Running totals of the widths, starting at 0; the VarPortion start, 34, equals
            // tFixedRecLen. Parsing advances by widths and does not read these values.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
				case 1:
                    return 7;
				case 2:
                    return 27;
				case 3:
                    return 31;
				case 4:
                    return 32;
				case 5:
                    return 33;
				case 6:
                    return 34;
				default:
                    return 0;
            }
        }
        
        public short tFieldLength(short fieldNumber)
        {
            // The VarPortion width plus the 34 fixed characters totals 16384, but neither build
            // nor parse applies it.
            switch (fieldNumber)
            {
                case 0:
                    return 7;
				case 1:
                    return 20;
				case 2:
                    return 4;
				case 3:
                    return 1;
				case 4:
                    return 1;
				case 5:
                    return 1;
				case 6:
                    return 16350;
				default:
                    return 0;
            }
        }
        
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return crID;
				case 1:
                    return crCallNumber;
				case 2:
                    return crCallReason;
				case 3:
                    return crHazardsExistYN;
				case 4:
                    return crPrevCallsExistYN;
				case 5:
                    return crViewOnlyYN;
				case 6:
                    return VarPortion;
				default:
                    return String.Empty;
            }
        }
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    crID = fieldValue;
                    break;
				case 1:
                    crCallNumber = fieldValue;
                    break;
				case 2:
                    crCallReason = fieldValue;
                    break;
				case 3:
                    crHazardsExistYN = fieldValue;
                    break;
				case 4:
                    crPrevCallsExistYN = fieldValue;
                    break;
				case 5:
                    crViewOnlyYN = fieldValue;
                    break;
				case 6:
                    VarPortion = fieldValue;
                    break;
				default:
                    break;
            }
        }
        
        public void tClearRec()
        {
            // Setting each field to empty through its setter leaves the fixed fields as spaces of
            // full width when trimming is off, or as empty strings when it is on.
            for (short fieldCtr = 0; fieldCtr <= tFieldCount; fieldCtr++) 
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
                    if (sourceRecObj.GetType().Name == GetType().Name) 
                    {
                        // Only the simple type name was compared; the property is read with this
                        // class's PropertyInfo, and any failure in that read falls to the catch
                        // below.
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
                // An exception while reading the source ends here, and parsing an empty buffer
                // clears every field.
                tRecBuffer = String.Empty;
            }
        }
        
        public MSGMPSCallReportString()
        {
        }

        public string crID
        {
            get
            {
                return _crID; 
            }
            set
            {
			    // The value must be non-null, since Length is read first. Over 7 characters it is
			    // cut to the first 7 with no trimming; otherwise the trim mode decides.
			    if (value.Length > 7)
			    {
                    _crID = value.Substring(0, 7); 
			    }
			    else
			    {
                    _crID = GetAutoTrimmedField(value, 7); 
			    }
            }
        }


        public string crCallNumber
        {
            get
            {
                return _crCallNumber; 
            }
            set
            {
			    if (value.Length > 20)
			    {
                    _crCallNumber = value.Substring(0, 20); 
			    }
			    else
			    {
                    _crCallNumber = GetAutoTrimmedField(value, 20); 
			    }
            }
        }


        public string crCallReason
        {
            get
            {
                return _crCallReason; 
            }
            set
            {
			    // Width 4: "ABCDEF" is stored as "ABCD", while "AB" becomes "AB  " or "AB"
			    // depending on AutoTrimFields.
			    if (value.Length > 4)
			    {
                    _crCallReason = value.Substring(0, 4); 
			    }
			    else
			    {
                    _crCallReason = GetAutoTrimmedField(value, 4); 
			    }
            }
        }


        public string crHazardsExistYN
        {
            get
            {
                return _crHazardsExistYN; 
            }
            set
            {
			    // Each of the three flag properties keeps only the first character of a longer
			    // value.
			    if (value.Length > 1)
			    {
                    _crHazardsExistYN = value.Substring(0, 1); 
			    }
			    else
			    {
                    _crHazardsExistYN = GetAutoTrimmedField(value, 1); 
			    }
            }
        }


        public string crPrevCallsExistYN
        {
            get
            {
                return _crPrevCallsExistYN; 
            }
            set
            {
			    if (value.Length > 1)
			    {
                    _crPrevCallsExistYN = value.Substring(0, 1); 
			    }
			    else
			    {
                    _crPrevCallsExistYN = GetAutoTrimmedField(value, 1); 
			    }
            }
        }


        public string crViewOnlyYN
        {
            get
            {
                return _crViewOnlyYN; 
            }
            set
            {
			    if (value.Length > 1)
			    {
                    _crViewOnlyYN = value.Substring(0, 1); 
			    }
			    else
			    {
                    _crViewOnlyYN = GetAutoTrimmedField(value, 1); 
			    }
            }
        }


        public string VarPortion
        {
            get
            {
                return _varPortion; 
            }
            set
            {
                _varPortion = value; 
            }
        }
		
        
#region " Methods "

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                // Trim removes white space at both ends, so in trim mode the stored value can be
                // shorter than its field and is padded again only in tRecBuffer.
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
                        // The cursor is 1-based, hence the minus one; a cut past the end of the
                        // text throws and is handled below.
                        getFieldRetVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Once the cursor passes the last character, reading stops: with exactly
                        // 34 characters the cursor reaches 35 after the last flag, and VarPortion
                        // comes back empty.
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
                // After a failed cut the cursor stays at -1, so every remaining field is empty;
                // for a 10-character input crID gets characters 1-7 and all later fields are
                // empty.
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
