/*
 * Holds a short fixed-width record of three character fields followed by a variable portion, and
 * converts it to and from one string. Property setters cap each fixed field at its width and then
 * pad it or, with AutoTrimFields on, trim it. tRecBuffer's getter joins the fields in index order
 * using the switch tables. Its setter slices an incoming string back into the fields with a cursor
 * kept in instance fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveVik.Zalvero.Common.Objects
{
    //SERIALIZED CLASS CANNOT INHERIT FROM BASE CLASSES...

    //FieldList...
    //asUnitID AS CHAR|Unit Number|Unit Number Changed to 6 to match MSGAssignCallData |<BR>||<BR>||System C"
    //asID AS CHAR |Hardware ID|Really Changed to 7 to match MSGAssignCallData|<BR>||<BR>||System C"
    //asAssignedYN AS CHAR |Yes/No Flag|8-10-2004 - New Field||<BR>||<BR>||System C"
    //VarPortion AS CHARMEMO |Variable Portion|Contains optional fields that repeat.  Format is 1 byte for length of field, then actual field to n bytes.  Repeats.|<BR>||<BR>||System C"
    //END

    [global::System.Serializable]
    public class MSGAssignStatusString : IDisposable, IZalveroCommonObject
    {
        private bool _disposed = false;

        private bool _autoTrimFields = false;
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // Switching modes rebuilds the record and re-parses it, so the three fixed fields are
            // re-run through their setters. With trimming on, an asUnitID of "U1" plus four spaces
            // becomes "U1"; turning it off pads it back to six characters.
            set { _autoTrimFields = value; this.tRecBuffer = this.tRecBuffer; }
        }

        public int tFieldCount { get { return _fieldCount; } }
        public short tFixedRecLen { get { return _fixedRecordLength; } }

        /// <summary>
        /// Built in index order: asUnitID takes characters 0 to 5, asID 6 to 12, asAssignedYN 13,
        /// and VarPortion follows unpadded. Parsing "U1    ABCDEFGYextra" gives "U1    ",
        /// "ABCDEFG", "Y" and "extra".
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                for (short fieldCounter = 0; fieldCounter <= this.tFieldCount - 1; fieldCounter++)
                {
                    if (this.tFieldName(fieldCounter) != "VarPortion")
                        AddToRecord(this.tGetFieldValue(fieldCounter).PadRight(this.tFieldLength(fieldCounter)), -1);
                    else if (this.tFieldName(fieldCounter) == "VarPortion")
                        AddToRecord(this.tGetFieldValue(fieldCounter), -1);
                }
                // The three padded fixed fields already total 14 characters, so no further padding
                // happens here.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                PrepGetField(value);

                // A string shorter than a field ends parsing. With "U1", asUnitID needs six
                // characters and gets empty, as do all later fields.
                for (short fieldCounter = 0; fieldCounter <= this.tFieldCount - 1; fieldCounter++)
                {
                    if (this.tFieldName(fieldCounter) != "VarPortion")
                        this.tSetFieldValue(fieldCounter, GetField(this.tFieldLength(fieldCounter)));
                    else if (this.tFieldName(fieldCounter) == "VarPortion")
                        this.tSetFieldValue(fieldCounter, GetField(-1));
                }
            }
        }

        //Public Property Definitions generated from Field List
        private short _fixedRecordLength = 14;
        /// <summary>
        /// Counts VarPortion as well, giving indexes 0 to 3. The fixed width of 14 is 6+7+1.
        /// </summary>
        private int _fieldCount = 4;

        private string _asUnitID = string.Empty;
        /// <summary>
        /// Longer values are cut to six characters without trimming. Shorter ones are padded or
        /// trimmed by GetAutoTrimmedField, and null throws on value.Length.
        /// </summary>
        public string asUnitID
        {
            get { return this._asUnitID; }
            set { this._asUnitID = ((value.Length > 6) ? value.Substring(0, 6) : GetAutoTrimmedField(value, 6)); }
        }

        private string _asID = string.Empty;
        public string asID
        {
            get { return this._asID; }
            set { this._asID = ((value.Length > 7) ? value.Substring(0, 7) : GetAutoTrimmedField(value, 7)); }
        }

        private string _asAssignedYN = string.Empty;
        public string asAssignedYN
        {
            get { return this._asAssignedYN; }
            set { this._asAssignedYN = ((value.Length > 1) ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1)); }
        }

        private string _varPortion = string.Empty;
        public string VarPortion
        {
            get { return this._varPortion; }
            // Stored exactly as given; on parse it receives everything after the fourteenth
            // character.
            set { this._varPortion = value; }
        }

        //Other Public Methods
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only sets _disposed.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
                this._disposed = true;
        }

        public MSGAssignStatusString() { }

        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case  0: return "asUnitID";
                case  1: return "asID";
                case  2: return "asAssignedYN";
                case  3: return "VarPortion";
                default: return string.Empty;
            }
        }

        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "asUnitID": return 0;
                case "asID": return 1;
                case "asAssignedYN": return 2;
                case "VarPortion": return 3;
                default: return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, each the previous start plus the previous length: 0, 6, 6+7=13,
        /// 13+1=14. An unknown index gives 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case  0: return 0;
                case  1: return 6;
                case  2: return 13;
                case  3: return 14;
                default: return 0;
            }
        }

        public short tFieldLength(short fieldNumber) 
        {
            switch (fieldNumber)
            {
                case  0: return 6;
                case  1: return 7;
                case  2: return 1;
                // 14 plus 16370 totals 16384. tRecBuffer ignores this width and reads VarPortion
                // as the remainder.
                case  3: return 16370;
                default: return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case  0: return this.asUnitID;
                case  1: return this.asID;
                case  2: return this.asAssignedYN;
                case  3: return this.VarPortion;
                default: return string.Empty;
            }
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case  0: this.asUnitID = fieldValue; break;
                case  1: this.asID = fieldValue; break;
                case  2: this.asAssignedYN = fieldValue; break;
                case  3: this.VarPortion = fieldValue; break;
            }
        }

        /// <summary>
        /// Fields cleared through their setters become full-width spaces, or empty when trimming is
        /// on. Index 4 matches no case.
        /// </summary>
        public void tClearRec() { for (short fieldCounter = 0; fieldCounter <= this.tFieldCount; fieldCounter++) { this.tSetFieldValue(fieldCounter, string.Empty); } }

        /// <summary>
        /// Compares short type names only. Reading the source through this type's property fails
        /// for a different type of the same name, and the catch then clears the record.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj == null)
                    this.tRecBuffer = string.Empty;
                else if (sourceRecObj.GetType().Name == this.GetType().Name)
                    this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                else
                    this.tRecBuffer = string.Empty;
            }
            catch
            {
                this.tRecBuffer = string.Empty;
            }
        }

        //private helper methods
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim removes spaces at both ends; PadRight fills on the right to fieldLength.
            return (_autoTrimFields == true)
                   ? (fieldValue.Trim())
                   : (fieldValue.PadRight(fieldLength));
        }

        
        string _recordToSplit = string.Empty;
        short _nextStartField = 0;

        void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// On a 14-character record, the cursor is 15 after asAssignedYN, which is past the end, so
        /// it becomes -1 and VarPortion reads as empty.
        /// </summary>
        string GetField(short fieldLength)
        {
            string retVal = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {


                    if (fieldLength > 0)
                    {
                        retVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        retVal = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }

            return retVal;
        }


       
        private string _recordToBuild = string.Empty;
        void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }

        /// <summary>
        /// Pads only records shorter than smallestLength. Longer ones are returned whole.
        /// </summary>
        string GetRecord(short smallestLength)
        {
            string retVal = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    retVal = _recordToBuild;
            }
            else
                retVal = _recordToBuild;

            return retVal;
        }

    }
}
