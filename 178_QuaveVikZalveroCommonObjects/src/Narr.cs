/*
 * Holds a narrative record as four fixed-width text fields plus an open-ended tail, and converts
 * between those fields and one flat string through tRecBuffer. Reading tRecBuffer walks the fields
 * in index order, pads each fixed field to its width and appends the tail. Assigning tRecBuffer
 * walks the same order with a 1-based cursor and passes each slice to the matching property
 * setter. Parallel switch tables map field numbers 0 to 4 to names, offsets, widths and
 * properties, so the buffer loops and callers can work by index. AutoTrimFields decides whether
 * setters keep values trimmed or space-padded, and changing it sends every field through a
 * rebuild-and-parse round trip.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Narrative Record.
    /// Help Links:
    /// SSPure_SharedObjects
    /// Object Layouts
    /// Narr RDO Yes Object
    /// </summary>
    [Serializable]
    public class Narr : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Sum of the four fixed widths: 20 + 7 + 3 + 994 = 1024, which is also the offset listed
        /// for VarPortion; GetRecord pads a built record to at least this length.
        /// </summary>
        private const short _fixedRecordLength = 1024;
        /// <summary>
        /// Number of field indexes the buffer loops visit, 0 through 4; it has to stay in step with
        /// the cases in every switch table below.
        /// </summary>
        private const int _fieldCount = 5;

        /// <summary>
        /// _CaseNum
        /// </summary>
        private string _caseNum = string.Empty;

        /// <summary>
        /// _autoTrimFields
        /// </summary>
        private bool _autoTrimFields = false;

        /// <summary>
        /// GetAutoTrimmedField
        /// </summary>
        /// <param name="fieldValue"></param>
        /// <param name="fieldLength"></param>
        /// <returns></returns>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Setters call this only for values that fit their width. With trimming off the result
            // is exactly the width, e.g. Seq "7" becomes "7" plus two spaces; with trimming on,
            // whitespace is stripped from both ends, so the value may be shorter or empty.
            if (this._autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// AutoTrimFields
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set 
            {
                this._autoTrimFields = value;
                // The getter rebuilds the record from the current values, always padding fixed
                // fields, and the setter parses it back through each property setter, which now
                // applies the new rule; turning trimming on strips stored padding, and turning it
                // off pads the values again.
                this.tRecBuffer = this.tRecBuffer; // force it to re-formulate the record
            }
        }

        /// <summary>
        /// CaseNum
        /// </summary>
        public string CaseNum
        {
            get { return _caseNum; }
            set
            {
                // Over-long values are cut to 20 characters without trimming, so spaces inside the
                // kept part survive even with AutoTrimFields on; a null value throws here on
                // Length.
                if (value.Length > 20)
                {
                    _caseNum = value.Substring(0, 20);
                }
                else
                {
                    _caseNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// _iD
        /// </summary>
        private string _iD = string.Empty;

        /// <summary>
        /// ID
        /// </summary>
        public string ID
        {
            get { return _iD; }
            set
            {
                // ID occupies offsets 20 to 26 of the record; longer input keeps its first 7
                // characters.
                if (value.Length > 7)
                {
                    _iD = value.Substring(0, 7);
                }
                else
                {
                    _iD = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// _seq
        /// </summary>
        private string _seq = string.Empty;

        /// <summary>
        /// Seq
        /// </summary>
        public string Seq
        {
            get { return _seq; }
            set
            {
                // Seq occupies offsets 27 to 29. With trimming on, "  7 " (length 4) is cut to "
                // 7" rather than trimmed, because only values within the width pass through
                // GetAutoTrimmedField.
                if (value.Length > 3)
                {
                    _seq = value.Substring(0, 3);
                }
                else
                {
                    _seq = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// _variable
        /// </summary>
        private string _variable = string.Empty;

        /// <summary>
        /// Variable
        /// </summary>
        public string Variable
        {
            get { return _variable; }
            set
            {
                // Variable fills offsets 30 to 1023, so the fixed part of the record ends exactly
                // at 1024.
                if (value.Length > 994)
                {
                    _variable = value.Substring(0, 994);
                }
                else
                {
                    _variable = GetAutoTrimmedField(value, 994);
                }
            }
        }

        /// <summary>
        /// _varPortion
        /// </summary>
        private string _varPortion = string.Empty;

        /// <summary>
        /// VarPortion
        /// </summary>
        public string VarPortion
        {
            get { return _varPortion; }
            // Unlike the other fields, VarPortion is stored as given, with no width cap, padding
            // or trimming; whatever it holds is appended after offset 1024.
            set { _varPortion = value; }
        }

        /// <summary>
        /// tFieldCount
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        /// <summary>
        /// tFixedRecLen
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// tRecBuffer
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // the get only gets the current record, the set only sets the current object, so
                // the Get is not allowed to change the record. 
                PrepAddToRecord();

                // Fixed fields are padded again here so the layout holds even when AutoTrimFields
                // has left them short; setters already cap their length, so PadRight never has to
                // cut. VarPortion goes in unpadded, so the result is 1024 characters plus its
                // length, and GetRecord returns it as built.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }

                }

                // even though we want the smallest record length to be the fixed length,
                // do not actually change the fixed record length fields
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                // the get only gets the current record, the set only sets the current object, so
                // the Get is not allowed to change the record. 
                PrepGetField(value);

                // Fields must be read in index order because GetField moves one shared cursor;
                // slices are taken by width, not by tFieldStartPosition.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each slice goes through the property setter, so the current trim rule is
                        // applied to the parsed values.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // Width -1 takes everything after the cursor. With a 1030-character record
                        // VarPortion gets the last 6 characters; with exactly 1024 the cursor was
                        // set to -1 after Variable, so VarPortion becomes empty.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// tFieldName
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public string tFieldName(short fieldNumber)
        {
            // Index-to-name table; both buffer loops compare its result with "VarPortion" to
            // choose the unpadded path.
            switch (fieldNumber)
            {
                case 0:
                    return "CaseNum";
                case 1:
                    return "ID";
                case 2:
                    return "Seq";
                case 3:
                    return "Variable";
                case 4:
                    return "VarPortion";
            }
            return string.Empty;

        }
        /// <summary>
        /// tFieldByName
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public short tFieldByName(string fieldName)
        {
            // Reverse of tFieldName; names match case-sensitively, and an unknown name returns -1.
            switch (fieldName)
            {
                case "CaseNum":
                    return 0;
                case "ID":
                    return 1;
                case "Seq":
                    return 2;
                case "Variable":
                    return 3;
                case "VarPortion":
                    return 4;
            }
            return -1;

        }
        /// <summary>
        /// tFieldStartPosition
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based offsets, each equal to the running sum of the widths before it; the
            // buffer code walks by widths, so a width change in tFieldLength must be mirrored
            // here.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 27;
                case 3:
                    return 30;
                case 4:
                    return 1024;
            }
            return 0;

        }
        /// <summary>
        /// tFieldLength
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public short tFieldLength(short fieldNumber)
        {
            // Widths drive both padding in the getter and slicing in the setter for the four fixed
            // fields; an unknown index returns 0.
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 7;
                case 2:
                    return 3;
                case 3:
                    return 994;
                case 4:
                    return 15360;
            }
            return 0;

        }

        /// <summary>
        /// tGetFieldValue
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored values, which are full width only when AutoTrimFields is off.
            switch (fieldNumber)
            {
                case 0:
                    return CaseNum;
                case 1:
                    return ID;
                case 2:
                    return Seq;
                case 3:
                    return Variable;
                case 4:
                    return VarPortion;
            }
            return string.Empty;

        }

        /// <summary>
        /// tSetFieldValue
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <param name="fieldValue"></param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Indexes outside 0 to 4 match no case and change nothing.
            switch (fieldNumber)
            {
                case 0:
                    {
                        CaseNum = fieldValue;
                        return;
                    }
                case 1:
                    {
                        ID = fieldValue;
                        return;
                    }
                case 2:
                    {
                        Seq = fieldValue;
                        return;
                    }
                case 3:
                    {
                        Variable = fieldValue;
                        return;
                    }
                case 4:
                    {
                        VarPortion = fieldValue;
                        return;
                    }
            }

        }
        /// <summary>
        /// Initialize the object to empty values
        /// </summary>
        public void tClearRec()
        {
            // Each field goes through its setter with an empty value, so with trimming off the
            // fixed fields become spaces at their widths, while VarPortion becomes empty.
            for (short i = 0; i <= tFieldCount; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// tClone
        /// </summary>
        /// <param name="sourceRecObj"></param>
        public void tClone(object sourceRecObj)
        {
            // the interface parameter declares us to take an object. We MUST make sure it is the 
            // proper type before taking it's RecBuffer, but if anything unexpected happens, just
            // blank the record, don't generate any exception.
            try
            {
                // A null source, a source whose type has a different name, or any exception all
                // end in assigning an empty buffer, which the parse turns into cleared fields.
                if (sourceRecObj != null)
                {
                    // Only simple type names are compared; if another type shares the name,
                    // GetValue below throws for the mismatched target and the catch blanks this
                    // record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The source's record is rebuilt and parsed into this object, so values
                        // are copied but the source's AutoTrimFields flag is not; this object's
                        // own trim rule is applied to them.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    this.tRecBuffer = string.Empty;
                }
            }
            catch
            {
                this.tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// _disposed
        /// </summary>
        private bool _disposed = false;

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            // Dispose only sets the flag; this class holds nothing else to release.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        #region "AddToRecord"
        /// <summary>
        /// _recordToBuild
        /// </summary>
        private string _recordToBuild = string.Empty;

        /// <summary>
        /// PrepAddToRecord
        /// </summary>
        private void PrepAddToRecord()
        {
            // Must run before the AddToRecord calls, because _recordToBuild is instance state that
            // every getter call reuses.
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// AddToRecord
        /// </summary>
        /// <param name="field"></param>
        /// <param name="fieldLength"></param>
        private void AddToRecord(string field, short fieldLength)
        {
            // The getter pads beforehand and always passes -1, so from there only the plain append
            // runs.
            if (fieldLength > 0)
            {
                this._recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild += field;
            }
        }
        #endregion

        #region "GetField"
        /// <summary>
        /// _recordToSplit
        /// </summary>
        private string _recordToSplit = string.Empty;

        /// <summary>
        /// _nextStartField
        /// </summary>
        private short _nextStartField = 1;
        
        /// <summary>
        /// PrepGetField
        /// </summary>
        /// <param name="entireRecord"></param>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            // The cursor is 1-based: 1 is the start of the record, and -1 means the record is used
            // up, so later fields come back empty.
            this._nextStartField = 1;
        }

        /// <summary>
        /// GetField
        /// </summary>
        /// <param name="fieldLength"></param>
        /// <returns></returns>
        private string GetField(short fieldLength)
        {
            string strReturnField = string.Empty;

            try
            {
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when fewer than fieldLength characters remain, e.g. a
                        // 25-character record gives CaseNum its 20 characters and then fails on
                        // ID; the catch leaves ID and every later field empty instead of keeping a
                        // partial slice.
                        strReturnField = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField = (short)(this._nextStartField + fieldLength);
                        // Stepping past the end marks the record finished, so an exact-length
                        // record leaves nothing for the open-ended field.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes the rest of the record from the cursor onward.
                        strReturnField = this._recordToSplit.Substring(this._nextStartField - 1);

                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // An empty or null record fails on the first Substring, so every field comes back
                // empty.
                this._nextStartField = -1;
                strReturnField = string.Empty;
            }

            return strReturnField;
        }
        #endregion

        /// <summary>
        /// GetRecord
        /// </summary>
        /// <param name="smallestLength"></param>
        /// <returns></returns>
        private string GetRecord(short smallestLength)
        {
            string Rec = string.Empty;

            // A short result is padded to smallestLength; a longer one, such as a record carrying
            // VarPortion text, passes through unchanged, so nothing is ever truncated here.
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    Rec = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    Rec = this._recordToBuild;
                }
            }
            else
            {
                Rec = this._recordToBuild;
            }

            return Rec;
        }
    }
}
