/*
 * Keeps a 232-character fixed-width record as eight string fields and converts it to and from one
 * string. Each setter caps its value at the field width, then pads or trims it according to
 * AutoTrimFields. Reading tRecBuffer joins the fields in index order at their tFieldLength widths.
 * Writing it slices the input with the same widths through a shared cursor and assigns each piece
 * through tSetFieldValue. The t* methods give index-based access to names, offsets, widths and
 * values for fields 0 to 7.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    [System.Serializable]
    public class OhDataShareString : System.IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Only Dispose sets this; disposal releases nothing else.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// Starts false, so short values are stored space-padded until trimming is enabled.
        /// </summary>
        private bool _autoTrimFields;

        //Record fields.
        private short _fixedRecordLength = 232;
        /// <summary>
        /// Must match the eight cases (0 to 7) in every t* switch, since tClearRec and tRecBuffer
        /// loop this many times. The 232 fixed length above is the sum 100+8+4+1+8+4+7+100 of all
        /// widths.
        /// </summary>
        private int _fieldCount = 8;
        private string _exportFilePath = string.Empty;  //Field: 100 - indx 0 - TString - Not computed.
        private string _lastExportedDate = string.Empty;  //Field: 8 - indx 100 - TString - Not computed.
        private string _lastExportedTime = string.Empty;  //Field: 4 - indx 108 - TString - Not computed.
        private string _dayInterval = string.Empty;  //Field: 1 - indx 112 - TString - Not computed.
        private string _scheduledDate = string.Empty;  //Field: 8 - indx 113 - TString - Not computed.
        private string _scheduledTime = string.Empty;  //Field: 4 - indx 121 - TString - Not computed.
        private string _lastExportedID = string.Empty;  //Field: 7 - indx 125 - TString - Not computed.
        private string _filler = string.Empty;  //Field: 100 - indx 132 - TString - Not computed.

        public OhDataShareString() { }

        /// <summary>
        /// Runs the private overload and suppresses finalization; repeat calls do nothing more.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // The flag has to change before the round trip, because the getter pads each field
                // to full width and the setter re-applies every property setter under the new
                // mode. An ExportFilePath stored as "C:\out" with trimming on becomes "C:\out"
                // plus 94 spaces when trimming is switched off.
                _autoTrimFields = value;
                //Force reassignment to get proper lengths.
                tRecBuffer = tRecBuffer;
            }
        }

        #region Field properties

        public string ExportFilePath
        {
            get
            {
                return _exportFilePath;
            }
            set
            {
                // Reading Length first makes null throw. A path longer than 100 characters keeps
                // its first 100 with no trimming even when AutoTrimFields is on; shorter values
                // pass through GetAutoTrimmedField.
                if (value.Length > 100)
                {
                    _exportFilePath = value.Substring(0, 100);
                }
                else
                {
                    _exportFilePath = GetAutoTrimmedField(value, 100);
                }
            }
        }

        public string LastExportedDate
        {
            get
            {
                return _lastExportedDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _lastExportedDate = value.Substring(0, 8);
                }
                else
                {
                    _lastExportedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string LastExportedTime
        {
            get
            {
                return _lastExportedTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _lastExportedTime = value.Substring(0, 4);
                }
                else
                {
                    _lastExportedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string DayInterval
        {
            get
            {
                return _dayInterval;
            }
            set
            {
                // Width 1: "12" is stored as "1", and an empty value becomes one space unless
                // trimming is on.
                if (value.Length > 1)
                {
                    _dayInterval = value.Substring(0, 1);
                }
                else
                {
                    _dayInterval = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string ScheduledDate
        {
            get
            {
                return _scheduledDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _scheduledDate = value.Substring(0, 8);
                }
                else
                {
                    _scheduledDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string ScheduledTime
        {
            get
            {
                return _scheduledTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _scheduledTime = value.Substring(0, 4);
                }
                else
                {
                    _scheduledTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string LastExportedID
        {
            get
            {
                return _lastExportedID;
            }
            set
            {
                if (value.Length > 7)
                {
                    _lastExportedID = value.Substring(0, 7);
                }
                else
                {
                    _lastExportedID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // Last field: its offset of 132 plus its width of 100 gives the fixed length of
                // 232.
                if (value.Length > 100)
                {
                    _filler = value.Substring(0, 100);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 100);
                }
            }
        }

        #endregion Field properties

        #region Cross-table access support

        /// <summary>
        /// Case order sets the layout order used by tRecBuffer; indexes outside 0 to 7 return an
        /// empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: { return "ExportFilePath"; }
                case 1: { return "LastExportedDate"; }
                case 2: { return "LastExportedTime"; }
                case 3: { return "DayInterval"; }
                case 4: { return "ScheduledDate"; }
                case 5: { return "ScheduledTime"; }
                case 6: { return "LastExportedID"; }
                case 7: { return "Filler"; }
                default: { return string.Empty; }
            }
        }

        /// <summary>
        /// Case-sensitive reverse lookup; unknown names return -1, which the other index methods
        /// treat through their defaults.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "ExportFilePath": { return 0; }
                case "LastExportedDate": { return 1; }
                case "LastExportedTime": { return 2; }
                case "DayInterval": { return 3; }
                case "ScheduledDate": { return 4; }
                case "ScheduledTime": { return 5; }
                case "LastExportedID": { return 6; }
                case "Filler": { return 7; }
                default: { return -1; }
            }
        }

        /// <summary>
        /// Zero-based offsets built as previous offset plus previous width, for example 113 + 8 =
        /// 121 for ScheduledTime. tRecBuffer slices by widths only, so these must be updated by
        /// hand with any width change.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: { return 0; }
                case 1: { return 100; }
                case 2: { return 108; }
                case 3: { return 112; }
                case 4: { return 113; }
                case 5: { return 121; }
                case 6: { return 125; }
                case 7: { return 132; }
                default: { return 0; }
            }
        }

        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: { return 100; }
                case 1: { return 8; }
                case 2: { return 4; }
                case 3: { return 1; }
                case 4: { return 8; }
                case 5: { return 4; }
                case 6: { return 7; }
                case 7: { return 100; }
                default: { return 0; }
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: { return ExportFilePath; }
                case 1: { return LastExportedDate; }
                case 2: { return LastExportedTime; }
                case 3: { return DayInterval; }
                case 4: { return ScheduledDate; }
                case 5: { return ScheduledTime; }
                case 6: { return LastExportedID; }
                case 7: { return Filler; }
                default: { return string.Empty; }
            }
        }

        /// <summary>
        /// Assigns through the setters so truncation and padding apply; unknown indexes are
        /// ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: { ExportFilePath = fieldValue; break; }
                case 1: { LastExportedDate = fieldValue; break; }
                case 2: { LastExportedTime = fieldValue; break; }
                case 3: { DayInterval = fieldValue; break; }
                case 4: { ScheduledDate = fieldValue; break; }
                case 5: { ScheduledTime = fieldValue; break; }
                case 6: { LastExportedID = fieldValue; break; }
                case 7: { Filler = fieldValue; break; }
                default: { break; }
            }
        }
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }
        /// <summary>
        /// With trimming off each field becomes spaces of its width, so tRecBuffer afterwards reads
        /// as 232 spaces.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }
        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Padding here keeps each field at its fixed offset even when a trimmed
                        // value is short; AddToRecord gets -1 and simply appends.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

                // Fills a shorter result out to 232; normally the joined widths already make
                // exactly 232 characters.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount- 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Fields must be read in index order because GetField advances a shared
                        // cursor. A 100-character value fills ExportFilePath, after which the
                        // cursor passes the end and every later field becomes empty without any
                        // exception. A null value empties every field.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }
        /// <summary>
        /// Copies the source's tRecBuffer, read through reflection, into this record. Only simple
        /// type names are compared; a same-named type from another namespace makes GetValue fail,
        /// and the catch clears this record. A null source, another type or any exception leaves
        /// all fields empty.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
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
            catch { tRecBuffer = string.Empty; }
        }
        #endregion Cross-table access support

        #region Record manipulation

        /// <summary>
        /// Trimming strips whitespace at both ends; otherwise the value is right-padded to exactly
        /// fieldLength, since setters pass only values that fit.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }

            return fieldValue.PadRight(fieldLength);
        }

        private string _recordToSplit;
        /// <summary>
        /// One-based read position into _recordToSplit; -1 stops all further slicing.
        /// </summary>
        private short _nextStartField;

        //For building record strings, or for splitting them.
        private string _recordToBuild;

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length pads the piece; tRecBuffer passes -1 because it pads beforehand.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                //Use specified field length.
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
            // Position 1 is the first character; GetField subtracts one before slicing.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string returnString = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        //Use specified field length
                        returnString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Past the last character the split ends: after Filler on a 232-character
                        // record the cursor is 233, so it becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A zero or negative length takes the rest of the input and ends the
                        // split.
                        returnString = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Any exception, such as a slice past the end or a null record, ends slicing and
                // yields an empty field.
                _nextStartField = -1;
                return string.Empty;
            }
            return returnString;
        }

        /// <summary>
        /// Pads a short build to smallestLength but never shortens a longer one.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string recordToReturn = string.Empty;
            //Pad out if needed.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    recordToReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    recordToReturn = _recordToBuild;
                }
            }
            else
            {
                recordToReturn = _recordToBuild;
            }
            return recordToReturn;
        }
        #endregion Record manipulation
    }
}
