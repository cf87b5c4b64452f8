/*
 * Holds one fixed-width text record made of seven character fields followed by a variable portion
 * of any length, and converts it to and from a single string. Each fixed field has a property
 * whose setter cuts a longer value to the field's width. A shorter value is either padded with
 * spaces or trimmed, depending on AutoTrimFields. The index-based switch members give each field's
 * name, width, value and setter. tRecBuffer walks them in index order: the getter joins padded
 * values, and the setter slices a string using a cursor kept in instance fields. tClone, tClearRec
 * and AutoTrimFields all work by writing through tRecBuffer or the field setters.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveVik.Zalvero.Common.Objects
{
    //SERIALIZED CLASS CANNOT INHERIT FROM BASE CLASSES...

    //FieldList...
    //adUnitType AS CHAR |Unit Type|8-19-2004 - Needed to move field lengths to fit new Unit Type|<BR>||<BR>||System C"
    //adID AS CHAR |Hardware ID|8-10-2004 - And Even more change... whew..|<BR>||<BR>||System C"
    //adAssignActionType AS CHAR |Action Type|8-10-2004 - And Even more change... whew..|<BR>||<BR>||System C"
    //adCurrentlyAssignedYN AS CHAR |Yes/No Flag|9-21-2004 - New option that just shows unit currently assigned to case.|<BR>||<BR>||System C"
    //adUnit AS CHAR|Unit Number|Used to save a unit number, like the currently cleared unit number and Associated unit number.|<BR>||<BR>||System C"
    //adMsgType AS CHAR |Message Type|8-10-2004 - And Even more change... whew..|<BR>||<BR>||System C"
    //adCaseType AS CHAR |Case Type|8-10-2004 - And Even more change... whew..|<BR>||<BR>||System C"
    //VarPortion AS CHARMEMO |Variable Portion|Contains optional fields that repeat.  Format is 1 byte for length of field, then actual field to n bytes.  Repeats.|<BR>||<BR>||System C"
    //END

    [global::System.Serializable]
    public class MSGAssignDataString : IDisposable, IZalveroCommonObject
    {
        private bool _disposed = false;

        private bool _autoTrimFields = false;
        /// <summary>
        /// Changing the mode rewrites every field in place: the getter builds the record and the
        /// setter parses it back, so each fixed field passes through its setter again. Turning
        /// trimming on turns a stored adID of "AB" plus five spaces into "AB"; turning it off pads
        /// "AB" back to seven characters. VarPortion comes back unchanged because it is appended
        /// raw and read back as the remainder.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set { _autoTrimFields = value; this.tRecBuffer = this.tRecBuffer; }
        }

        public int tFieldCount { get { return _fieldCount; } }
        public short tFixedRecLen { get { return _fixedRecordLength; } }

        /// <summary>
        /// The getter emits fields in index order, each fixed field padded to its tFieldLength and
        /// VarPortion appended as it is. Because the setters cap every fixed value at its width,
        /// the first 21 characters always hold the fixed fields. The setter reads them back in the
        /// same order with the cursor from PrepGetField.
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
                // Every fixed field was padded above, so the built string is already at least 21
                // characters long and GetRecord returns it unchanged.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                PrepGetField(value);

                // If the string runs out partway, GetField returns empty for the field that does
                // not fit and for all fields after it. For "XABC", adUnitType gets "X", but adID
                // and every later field become empty before their setters pad or trim them, even
                // though "ABC" was present.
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
        private short _fixedRecordLength = 21;
        /// <summary>
        /// Includes VarPortion, so the loops visit indexes 0 to 7. The fixed width of 21 equals the
        /// seven fixed lengths added up: 1+7+1+1+7+2+2.
        /// </summary>
        private int _fieldCount = 8;

        private string _adUnitType = string.Empty;
        /// <summary>
        /// Each fixed-field setter follows one rule. A longer value is cut to the width without
        /// trimming, and any other value goes through GetAutoTrimmedField. A null value throws on
        /// value.Length.
        /// </summary>
        public string adUnitType
        {
            get { return this._adUnitType; }
            set { this._adUnitType = ((value.Length > 1) ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1)); }
        }

        private string _adID = string.Empty;
        public string adID
        {
            get { return this._adID; }
            set { this._adID = ((value.Length > 7) ? value.Substring(0, 7) : GetAutoTrimmedField(value, 7)); }
        }

        private string _adAssignActionType = string.Empty;
        public string adAssignActionType
        {
            get { return this._adAssignActionType; }
            set { this._adAssignActionType = ((value.Length > 1) ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1)); }
        }

        private string _adCurrentlyAssignedYN = string.Empty;
        public string adCurrentlyAssignedYN
        {
            get { return this._adCurrentlyAssignedYN; }
            set { this._adCurrentlyAssignedYN = ((value.Length > 1) ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1)); }
        }

        private string _adUnit = string.Empty;
        public string adUnit
        {
            get { return this._adUnit; }
            set { this._adUnit = ((value.Length > 7) ? value.Substring(0, 7) : GetAutoTrimmedField(value, 7)); }
        }

        private string _adMsgType = string.Empty;
        public string adMsgType
        {
            get { return this._adMsgType; }
            set { this._adMsgType = ((value.Length > 2) ? value.Substring(0, 2) : GetAutoTrimmedField(value, 2)); }
        }

        private string _adCaseType = string.Empty;
        public string adCaseType
        {
            get { return this._adCaseType; }
            set { this._adCaseType = ((value.Length > 2) ? value.Substring(0, 2) : GetAutoTrimmedField(value, 2)); }
        }

        private string _varPortion = string.Empty;
        public string VarPortion
        {
            get { return this._varPortion; }
            // Unlike the fixed fields, VarPortion is stored with no width limit, padding or
            // trimming, whatever AutoTrimFields is.
            set { this._varPortion = value; }
        }

        //Other Public Methods
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposal only sets the _disposed flag.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
                this._disposed = true;
        }

        public MSGAssignDataString() { }

        /// <summary>
        /// Indexes outside 0 to 7 give an empty name. tFieldByName is the reverse mapping; it
        /// matches names case-sensitively and returns -1 for an unknown name.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case  0: return "adUnitType";
                case  1: return "adID";
                case  2: return "adAssignActionType";
                case  3: return "adCurrentlyAssignedYN";
                case  4: return "adUnit";
                case  5: return "adMsgType";
                case  6: return "adCaseType";
                case  7: return "VarPortion";
                default: return string.Empty;
            }
        }

        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "adUnitType": return 0;
                case "adID": return 1;
                case "adAssignActionType": return 2;
                case "adCurrentlyAssignedYN": return 3;
                case "adUnit": return 4;
                case "adMsgType": return 5;
                case "adCaseType": return 6;
                case "VarPortion": return 7;
                default: return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, each equal to the previous start plus the previous length; for
        /// example, adAssignActionType starts at 1+7=8. An unknown index gives 0, the same as the
        /// first field.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case  0: return 0;
                case  1: return 1;
                case  2: return 8;
                case  3: return 9;
                case  4: return 10;
                case  5: return 17;
                case  6: return 19;
                case  7: return 21;
                default: return 0;
            }
        }

        /// <summary>
        /// For VarPortion, start 21 plus length 16363 gives 16384. tRecBuffer reads VarPortion as
        /// the whole remainder rather than by this length. An unknown index gives 0.
        /// </summary>
        public short tFieldLength(short fieldNumber) 
        {
            switch (fieldNumber)
            {
                case  0: return 1;
                case  1: return 7;
                case  2: return 1;
                case  3: return 1;
                case  4: return 7;
                case  5: return 2;
                case  6: return 2;
                case  7: return 16363;
                default: return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case  0: return this.adUnitType;
                case  1: return this.adID;
                case  2: return this.adAssignActionType;
                case  3: return this.adCurrentlyAssignedYN;
                case  4: return this.adUnit;
                case  5: return this.adMsgType;
                case  6: return this.adCaseType;
                case  7: return this.VarPortion;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Assigns through the property setters, so values are cut, padded or trimmed exactly as a
        /// direct assignment would do. An unknown index is ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case  0: this.adUnitType = fieldValue; break;
                case  1: this.adID = fieldValue; break;
                case  2: this.adAssignActionType = fieldValue; break;
                case  3: this.adCurrentlyAssignedYN = fieldValue; break;
                case  4: this.adUnit = fieldValue; break;
                case  5: this.adMsgType = fieldValue; break;
                case  6: this.adCaseType = fieldValue; break;
                case  7: this.VarPortion = fieldValue; break;
            }
        }

        /// <summary>
        /// Each field is set to empty through its setter. Fixed fields therefore end as full-width
        /// spaces when AutoTrimFields is off and as empty strings when it is on. The loop also
        /// visits index 8, which matches no case and sets nothing.
        /// </summary>
        public void tClearRec() { for (short fieldCounter = 0; fieldCounter <= this.tFieldCount; fieldCounter++) { this.tSetFieldValue(fieldCounter, string.Empty); } }

        /// <summary>
        /// Types are matched by their short Name only. The source's text is read by reflection
        /// through this type's tRecBuffer property and parsed by this instance's setter. If a
        /// different type has the same name, GetValue throws and the catch clears this record. A
        /// null source or any other type also clears it, by parsing an empty string.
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
            // Only reached for values no longer than the width. Trim removes spaces at both ends,
            // so " 7" is stored as "7"; PadRight adds spaces on the right up to fieldLength.
            return (_autoTrimFields == true)
                   ? (fieldValue.Trim())
                   : (fieldValue.PadRight(fieldLength));
        }

        
        /// <summary>
        /// _nextStartField is a one-based position in _recordToSplit. -1 means the string is used
        /// up, and every later GetField returns empty.
        /// </summary>
        string _recordToSplit = string.Empty;
        short _nextStartField = 0;

        void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Traced on a 21-character record: after adUnitType the cursor is 2, after adID it is 9,
        /// and after adCaseType it is 22. That is past the length, so the cursor becomes -1 and
        /// VarPortion reads as empty. A fieldLength of 0 or less takes the rest of the string.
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
                        // Substring throws when fewer than fieldLength characters remain. The
                        // catch then ends reading, so a partial field comes back empty rather than
                        // shortened.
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


       
        /// <summary>
        /// Collects output between PrepAddToRecord and GetRecord; each tRecBuffer read starts it
        /// afresh.
        /// </summary>
        private string _recordToBuild = string.Empty;
        void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// tRecBuffer passes -1, so no padding is done here; the caller has already padded each
        /// fixed field.
        /// </summary>
        void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }

        /// <summary>
        /// A record shorter than smallestLength is padded with spaces to that length. A record at
        /// or above it, or a smallestLength of zero or less, is returned as built.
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
