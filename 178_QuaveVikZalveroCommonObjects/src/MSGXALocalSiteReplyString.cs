/*
 * Turns a reply record into fields and back again: a 150-character fixed header of ten fields,
 * followed by a VarPortion that can be any length. It uses the same table-driven build and parse
 * steps as the query record. The difference is that tRecBuffer recognises the field named
 * VarPortion. That field is appended without padding when a record is built, and it takes every
 * character after offset 150 when a record is parsed. Fixed fields keep their width limits and
 * trimming rules, while VarPortion is stored exactly as given.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]

    public class MSGXALocalSiteReplyString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// This is the length of the fixed header only. GetRecord pads the built record to at least
        /// this length, and VarPortion can make the record longer.
        /// </summary>
        private short _fixedRecordLength = 150;
        /// <summary>
        /// The count includes VarPortion as index 10, so the build and parse loops reach it as
        /// their last step.
        /// </summary>
        private int _fieldCount = 11;
        private bool _disposed;
        private bool _autoTrimFields;
        private string _xARefID = string.Empty;
        private string _xAAgencyFromID = string.Empty;
        private string _xAAgencyToID = string.Empty;
        private string _stateCorrelationID = string.Empty;
        private string _officerID = string.Empty;
        private string _jur = string.Empty;
        private string _siteNumber = string.Empty;
        private string _location = string.Empty;
        private string _useNightModeYN = string.Empty;
        private string _filler = string.Empty;
        /// <summary>
        /// This has no width limit, unlike every other field in the class.
        /// </summary>
        private string _varPortion = string.Empty;
        #region Working Methods
        public MSGXALocalSiteReplyString()
        {
        }

        // Dispose

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion
        #region Abstract Methods
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                // The round trip re-trims or re-pads the ten fixed fields. VarPortion is copied
                // back unchanged, because it is appended and read without regard to width.
                tRecBuffer = tRecBuffer;   // Apply the field trimming setting on all fields
            }
        }

        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "XARefID";
                case 1: return "XAAgencyFromID";
                case 2: return "XAAgencyToID";
                case 3: return "StateCorrelationID";
                case 4: return "OfficerID";
                case 5: return "Jur";
                case 6: return "SiteNumber";
                case 7: return "Location";
                case 8: return "UseNightModeYN";
                case 9: return "Filler";
                // tRecBuffer compares names with the literal "VarPortion", and that check is what
                // turns on unpadded building and rest-of-record parsing. Renaming this field would
                // make it be padded and sliced like a fixed field.
                case 10: return "VarPortion";
                default: return string.Empty;
            }
        }

        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "XARefID": return 0;
                case "XAAgencyFromID": return 1;
                case "XAAgencyToID": return 2;
                case "StateCorrelationID": return 3;
                case "OfficerID": return 4;
                case "Jur": return 5;
                case "SiteNumber": return 6;
                case "Location": return 7;
                case "UseNightModeYN": return 8;
                case "Filler": return 9;
                case "VarPortion": return 10;
                default: return -1;
            }
        }

        /// <summary>
        /// VarPortion starts at 150, right after the fixed header. Here StateCorrelationID is 10
        /// wide, so OfficerID starts at 60, which is 50 + 10.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 10;
                case 2: return 30;
                case 3: return 50;
                case 4: return 60;
                case 5: return 67;
                case 6: return 70;
                case 7: return 80;
                case 8: return 95;
                case 9: return 96;
                case 10: return 150;
                default: return 0;
            }
        }

        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 10;
                case 1: return 20;
                case 2: return 20;
                case 3: return 10;
                case 4: return 7;
                case 5: return 3;
                case 6: return 10;
                case 7: return 15;
                case 8: return 1;
                case 9: return 54;
                // tRecBuffer never uses this width for VarPortion. The build appends the value
                // whole, and the parse takes the rest of the input.
                case 10: return 16234;
                default: return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return this.XARefID;
                case 1: return this.XAAgencyFromID;
                case 2: return this.XAAgencyToID;
                case 3: return this.StateCorrelationID;
                case 4: return this.OfficerID;
                case 5: return this.Jur;
                case 6: return this.SiteNumber;
                case 7: return this.Location;
                case 8: return this.UseNightModeYN;
                case 9: return this.Filler;
                case 10: return this.VarPortion;
                default: return String.Empty;
            }
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: this.XARefID = fieldValue; break;
                case 1: this.XAAgencyFromID = fieldValue; break;
                case 2: this.XAAgencyToID = fieldValue; break;
                case 3: this.StateCorrelationID = fieldValue; break;
                case 4: this.OfficerID = fieldValue; break;
                case 5: this.Jur = fieldValue; break;
                case 6: this.SiteNumber = fieldValue; break;
                case 7: this.Location = fieldValue; break;
                case 8: this.UseNightModeYN = fieldValue; break;
                case 9: this.Filler = fieldValue; break;
                case 10: this.VarPortion = fieldValue; break;
            }
        }

        /// <summary>
        /// This empties VarPortion as well. Fixed fields become spaces to their width unless
        /// trimming is on.
        /// </summary>
        public void tClearRec()
        {
            for (short lnIterator = 0; lnIterator <= this.tFieldCount; lnIterator++)
            {
                tSetFieldValue(lnIterator, String.Empty);
            }
        }

        public void tClone(Object sourceRecObj)
        {
            try
            {
                // This uses the same name-only type check and buffer round trip as in the query
                // class, so VarPortion is copied whole along with the header.
                if (sourceRecObj != null && sourceRecObj.GetType().Name == this.GetType().Name)
                {
                    this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                }
                else
                {
                    this.tRecBuffer = String.Empty;
                }
            }
            catch
            {
                this.tRecBuffer = String.Empty;
            }
        }

        #endregion
        #region Record Handling

        /// <summary>
        /// VarPortion never goes through this method, so AutoTrimFields has no effect on it.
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

        public string tRecBuffer
        {
            get
            {
                // Build the outgoing record
                this.PrepAddToRecord();

                for (short fieldCounter = 0; fieldCounter <= this.tFieldCount - 1; fieldCounter++)
                {
                    if (tFieldName(fieldCounter) != "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(fieldCounter).PadRight(tFieldLength(fieldCounter)), -1);
                    }
                    else if (tFieldName(fieldCounter) == "VarPortion")
                    {
                        // VarPortion is appended as it is, so its length alone decides how far the
                        // record goes past 150 characters. A null value adds nothing here.
                        this.AddToRecord(this.tGetFieldValue(fieldCounter), -1);
                    }
                }
                // An empty VarPortion gives exactly 150 characters, and a VarPortion of "XYZ"
                // gives 153. GetRecord never cuts anything, so text past 150 is kept.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Parse the incoming record and set all fields
                this.PrepGetField(value);

                // For a 170-character input, the ten fixed slices use characters 1 to 150, and
                // VarPortion gets the last 20. For an input of exactly 150 characters, the cursor
                // becomes -1 after Filler, and VarPortion is set to empty.
                for (short fieldCounter = 0; fieldCounter <= this.tFieldCount - 1; fieldCounter++)
                {
                    if (tFieldName(fieldCounter) != "VarPortion")
                    {
                        this.tSetFieldValue(fieldCounter, this.GetField(tFieldLength(fieldCounter)));
                    }
                    else if (tFieldName(fieldCounter) == "VarPortion")
                    {
                        // A width of -1 makes GetField return everything from the cursor to the
                        // end and then mark the input as used up.
                        this.tSetFieldValue(fieldCounter, this.GetField(-1));
                    }
                }
            }
        }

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

        private string _recordToSplit;
        private short _nextStartField;

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;   // 1-based index
        }

        private string GetField(short fieldLength)
        {
            string lcReturnValue = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        lcReturnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // This check is what leaves VarPortion empty when the input holds only the
                        // 150-character header, instead of making Substring read at the very end
                        // of the string.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        lcReturnValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }


            return lcReturnValue;
        }

        /// <summary>
        /// Longer records are returned whole, so a VarPortion of any length survives the build.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string lcReturnValue = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    lcReturnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    lcReturnValue = _recordToBuild;
                }
            }
            else
            {
                lcReturnValue = _recordToBuild;
            }

            return lcReturnValue;
        }
        #endregion
        #region Transactional Support Methods
        public string XARefID
        {
            get
            {
                return _xARefID;
            }
            set
            {
                if (value.Length > 10)
                {
                    _xARefID = value.Substring(0, 10);
                }
                else
                {
                    _xARefID = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string XAAgencyFromID
        {
            get
            {
                return _xAAgencyFromID;
            }
            set
            {
                if (value.Length > 20)
                {
                    _xAAgencyFromID = value.Substring(0, 20);
                }
                else
                {
                    _xAAgencyFromID = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string XAAgencyToID
        {
            get
            {
                return _xAAgencyToID;
            }
            set
            {
                if (value.Length > 20)
                {
                    _xAAgencyToID = value.Substring(0, 20);
                }
                else
                {
                    _xAAgencyToID = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// This field is 10 wide in the reply record, and every later start offset depends on that
        /// width.
        /// </summary>
        public string StateCorrelationID
        {
            get
            {
                return _stateCorrelationID;
            }
            set
            {
                if (value.Length > 10)
                {
                    _stateCorrelationID = value.Substring(0, 10);
                }
                else
                {
                    _stateCorrelationID = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string OfficerID
        {
            get
            {
                return _officerID;
            }
            set
            {
                if (value.Length > 7)
                {
                    _officerID = value.Substring(0, 7);
                }
                else
                {
                    _officerID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string Jur
        {
            get
            {
                return _jur;
            }
            set
            {
                if (value.Length > 3)
                {
                    _jur = value.Substring(0, 3);
                }
                else
                {
                    _jur = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string SiteNumber
        {
            get
            {
                return _siteNumber;
            }
            set
            {
                if (value.Length > 10)
                {
                    _siteNumber = value.Substring(0, 10);
                }
                else
                {
                    _siteNumber = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string Location
        {
            get
            {
                return _location;
            }
            set
            {
                if (value.Length > 15)
                {
                    _location = value.Substring(0, 15);
                }
                else
                {
                    _location = this.GetAutoTrimmedField(value, 15);
                }
            }
        }

        public string UseNightModeYN
        {
            get
            {
                return _useNightModeYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _useNightModeYN = value.Substring(0, 1);
                }
                else
                {
                    _useNightModeYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// At 54 wide, Filler covers offsets 96 to 149 and closes the fixed header at 150.
        /// </summary>
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                if (value.Length > 54)
                {
                    _filler = value.Substring(0, 54);
                }
                else
                {
                    _filler = this.GetAutoTrimmedField(value, 54);
                }
            }
        }

        /// <summary>
        /// The setter stores any value as given: no cutting, trimming or padding, and no check for
        /// null.
        /// </summary>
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

        #endregion
    }
}
