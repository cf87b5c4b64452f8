/*
 * Holds one fixed-width record of eighteen character fields followed by a variable portion, and
 * converts it to and from a single string. Each fixed field has a property whose setter cuts a
 * longer value to its width. A shorter value is padded with spaces or trimmed, depending on
 * AutoTrimFields. Index-based switch members describe the layout. tRecBuffer walks them in index
 * order, joining padded values on read and slicing the string with a shared cursor on write.
 * Cloning, clearing and switching the trim mode all go through tRecBuffer or the setters, so the
 * width rules apply in every case.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveVik.Zalvero.Common.Objects
{
    //SERIALIZED CLASS CANNOT INHERIT FROM BASE CLASSES...

    //FieldList...
    //adID AS CHAR |Hardware ID|Hardware ID field.|<BR>||<BR>||System C"
    //adUnitType AS CHAR |Unit Type|Needed to move field lengths to fit new Unit Type|<BR>||<BR>||System C"
    //adActionType AS CHAR |Action Type|And Even more change... whew..|<BR>||<BR>||System C"
    //adActionSuccessfulYN AS CHAR |Yes/No Flag|Changed field from Status Successful to Action Successful so it can be more generic to multiple messages.|<BR>||<BR>||System C"
    //adResponderID AS CHAR |PKID|Typed field that is respondahlder pkid|<BR>||<BR>||System C"
    //adUnitCode AS CHAR |Unit Code|added to speed usage of this field|<BR>||<BR>||System C"
    //adDate AS CHAR |Date ggmmdd|Date, changed to ggmmdd for uniformity.|<BR>||<BR>||System C"
    //adTime AS CHAR |Time|Time in hhmm format|<BR>||<BR>||System C"
    //adSeconds AS CHAR |Seconds|Seconds (2 digit)|<BR>||<BR>||System C"
    //adDutyCode AS CHAR |Duty Status|Changed to reflect new name for 'Status'|<BR>||<BR>||System C"
    //adOdometer AS CHAR |Unit Odometer|Odometer reading immediately before OOS|<BR>||<BR>||System C"
    //adGas AS CHAR |Gas|3-9-2004 - Gas Level ##.#|<BR>||<BR>||System C"
    //adCanDoGasYN AS CHAR |Yes/No Flag|3-9-2004|<BR>||<BR>||System C"
    //adCanDOGasOdomYN AS CHAR |Yes/No Flag|3-9-2004 - Can this unit do gas odom readings?|<BR>||<BR>||System C"
    //adPost AS CHAR |Post|2-9-2004 - Post of unit|<BR>||<BR>||System C"
    //adCaseNumber AS CHAR |Case Number|5-4-2004 - increased size from 10 to 20|<BR>||<BR>||System C"
    //adCaseType AS CHAR |Case Priority|And Even more change... whew..|<BR>||<BR>||System C"
    //adEngineHours AS CHAR |Engine Hours|added 8-19-2004 to get/set engine hours|<BR>||<BR>||System C"
    //VarPortion AS CHARMEMO |Variable Portion|Contains optional fields that repeat.  Format is 1 byte for length of field, then actual field to n bytes.  Repeats.|<BR>||<BR>||System C"
    //END

    [global::System.Serializable]
    public class MSGAssignDutyGasOdometerString : IDisposable, IZalveroCommonObject
    {
        private bool _disposed = false;

        private bool _autoTrimFields = false;
        /// <summary>
        /// Setting the mode reads the record and writes it straight back, so all eighteen fixed
        /// fields are re-run through their setters under the new mode. With trimming turned on, an
        /// adPost of "P1" plus four spaces becomes "P1"; turning it off pads it back to six
        /// characters. VarPortion survives as the tail of the string.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set { _autoTrimFields = value; this.tRecBuffer = this.tRecBuffer; }
        }

        public int tFieldCount { get { return _fieldCount; } }
        public short tFixedRecLen { get { return _fixedRecordLength; } }

        /// <summary>
        /// The getter builds the record field by field in index order. adID fills characters 0 to
        /// 6, adUnitType character 7, and so on, up to adEngineHours ending at character 92.
        /// VarPortion follows unpadded. The setter uses the same order, so changing a field's
        /// position means changing both the switch tables and the property order together.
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
                // Every fixed field was padded to its width, so the result already has at least 93
                // characters and GetRecord does not pad further.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                PrepGetField(value);

                // Parsing stops cleanly when the text is short. For a 70-character string,
                // adCaseNumber would need characters 63 to 82. GetField throws internally and
                // returns empty, so adCaseNumber, adCaseType, adEngineHours and VarPortion all
                // become empty, although characters 63 to 69 were present.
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
        private short _fixedRecordLength = 93;
        /// <summary>
        /// The count includes VarPortion, giving indexes 0 to 18. The fixed width of 93 is the sum
        /// of the eighteen fixed lengths, which also equals adEngineHours' start 85 plus its length
        /// 8.
        /// </summary>
        private int _fieldCount = 19;

        private string _adID = string.Empty;
        /// <summary>
        /// A value longer than seven characters is cut to its first seven without trimming, so its
        /// inner spacing is kept. Anything shorter goes through GetAutoTrimmedField. Assigning null
        /// throws on value.Length.
        /// </summary>
        public string adID
        {
            get { return this._adID; }
            set { this._adID = ((value.Length > 7) ? value.Substring(0, 7) : GetAutoTrimmedField(value, 7)); }
        }

        private string _adUnitType = string.Empty;
        public string adUnitType
        {
            get { return this._adUnitType; }
            set { this._adUnitType = ((value.Length > 1) ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1)); }
        }

        private string _adActionType = string.Empty;
        public string adActionType
        {
            get { return this._adActionType; }
            set { this._adActionType = ((value.Length > 2) ? value.Substring(0, 2) : GetAutoTrimmedField(value, 2)); }
        }

        private string _adActionSuccessfulYN = string.Empty;
        public string adActionSuccessfulYN
        {
            get { return this._adActionSuccessfulYN; }
            set { this._adActionSuccessfulYN = ((value.Length > 1) ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1)); }
        }

        private string _adResponderID = string.Empty;
        public string adResponderID
        {
            get { return this._adResponderID; }
            // A ten-character value such as "1234567890" is stored as "123456789"; a shorter one
            // is padded to nine characters or trimmed.
            set { this._adResponderID = ((value.Length > 9) ? value.Substring(0, 9) : GetAutoTrimmedField(value, 9)); }
        }

        private string _adUnitCode = string.Empty;
        public string adUnitCode
        {
            get { return this._adUnitCode; }
            set { this._adUnitCode = ((value.Length > 6) ? value.Substring(0, 6) : GetAutoTrimmedField(value, 6)); }
        }

        private string _adDate = string.Empty;
        public string adDate
        {
            get { return this._adDate; }
            set { this._adDate = ((value.Length > 8) ? value.Substring(0, 8) : GetAutoTrimmedField(value, 8)); }
        }

        private string _adTime = string.Empty;
        public string adTime
        {
            get { return this._adTime; }
            set { this._adTime = ((value.Length > 4) ? value.Substring(0, 4) : GetAutoTrimmedField(value, 4)); }
        }

        private string _adSeconds = string.Empty;
        public string adSeconds
        {
            get { return this._adSeconds; }
            set { this._adSeconds = ((value.Length > 2) ? value.Substring(0, 2) : GetAutoTrimmedField(value, 2)); }
        }

        private string _adDutyCode = string.Empty;
        public string adDutyCode
        {
            get { return this._adDutyCode; }
            set { this._adDutyCode = ((value.Length > 2) ? value.Substring(0, 2) : GetAutoTrimmedField(value, 2)); }
        }

        private string _adOdometer = string.Empty;
        public string adOdometer
        {
            get { return this._adOdometer; }
            // For example, "123456789" becomes "12345678". A value of exactly eight characters is
            // left unchanged by padding but is still trimmed when AutoTrimFields is on.
            set { this._adOdometer = ((value.Length > 8) ? value.Substring(0, 8) : GetAutoTrimmedField(value, 8)); }
        }

        private string _adGas = string.Empty;
        public string adGas
        {
            get { return this._adGas; }
            set { this._adGas = ((value.Length > 5) ? value.Substring(0, 5) : GetAutoTrimmedField(value, 5)); }
        }

        private string _adCanDoGasYN = string.Empty;
        public string adCanDoGasYN
        {
            get { return this._adCanDoGasYN; }
            set { this._adCanDoGasYN = ((value.Length > 1) ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1)); }
        }

        private string _adCanDOGasOdomYN = string.Empty;
        public string adCanDOGasOdomYN
        {
            get { return this._adCanDOGasOdomYN; }
            set { this._adCanDOGasOdomYN = ((value.Length > 1) ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1)); }
        }

        private string _adPost = string.Empty;
        public string adPost
        {
            get { return this._adPost; }
            set { this._adPost = ((value.Length > 6) ? value.Substring(0, 6) : GetAutoTrimmedField(value, 6)); }
        }

        private string _adCaseNumber = string.Empty;
        public string adCaseNumber
        {
            get { return this._adCaseNumber; }
            // The widest fixed field, at 20 characters. A case number of up to 20 characters fits
            // whole; anything beyond is dropped from the record.
            set { this._adCaseNumber = ((value.Length > 20) ? value.Substring(0, 20) : GetAutoTrimmedField(value, 20)); }
        }

        private string _adCaseType = string.Empty;
        public string adCaseType
        {
            get { return this._adCaseType; }
            set { this._adCaseType = ((value.Length > 2) ? value.Substring(0, 2) : GetAutoTrimmedField(value, 2)); }
        }

        private string _adEngineHours = string.Empty;
        public string adEngineHours
        {
            get { return this._adEngineHours; }
            set { this._adEngineHours = ((value.Length > 8) ? value.Substring(0, 8) : GetAutoTrimmedField(value, 8)); }
        }

        private string _varPortion = string.Empty;
        public string VarPortion
        {
            get { return this._varPortion; }
            // VarPortion keeps whatever is assigned. It is neither capped, padded nor trimmed, and
            // on parse it receives everything after character 92.
            set { this._varPortion = value; }
        }

        //Other Public Methods
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposal only records that it ran, by setting _disposed.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
                this._disposed = true;
        }

        public MSGAssignDutyGasOdometerString() { }

        /// <summary>
        /// Index 18 is the variable portion; any index outside 0 to 18 yields an empty name.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case  0: return "adID";
                case  1: return "adUnitType";
                case  2: return "adActionType";
                case  3: return "adActionSuccessfulYN";
                case  4: return "adResponderID";
                case  5: return "adUnitCode";
                case  6: return "adDate";
                case  7: return "adTime";
                case  8: return "adSeconds";
                case  9: return "adDutyCode";
                case 10: return "adOdometer";
                case 11: return "adGas";
                case 12: return "adCanDoGasYN";
                case 13: return "adCanDOGasOdomYN";
                case 14: return "adPost";
                case 15: return "adCaseNumber";
                case 16: return "adCaseType";
                case 17: return "adEngineHours";
                case 18: return "VarPortion";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive. For example, "adCanDOGasOdomYN" with its capital O
        /// is index 13, and any other spelling returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "adID": return 0;
                case "adUnitType": return 1;
                case "adActionType": return 2;
                case "adActionSuccessfulYN": return 3;
                case "adResponderID": return 4;
                case "adUnitCode": return 5;
                case "adDate": return 6;
                case "adTime": return 7;
                case "adSeconds": return 8;
                case "adDutyCode": return 9;
                case "adOdometer": return 10;
                case "adGas": return 11;
                case "adCanDoGasYN": return 12;
                case "adCanDOGasOdomYN": return 13;
                case "adPost": return 14;
                case "adCaseNumber": return 15;
                case "adCaseType": return 16;
                case "adEngineHours": return 17;
                case "VarPortion": return 18;
                default: return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets built as running sums of tFieldLength; for example, adResponderID
        /// starts at 10+1=11 and adUnitCode at 11+9=20. An unknown index returns 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case  0: return 0;
                case  1: return 7;
                case  2: return 8;
                case  3: return 10;
                case  4: return 11;
                case  5: return 20;
                case  6: return 26;
                case  7: return 34;
                case  8: return 38;
                case  9: return 40;
                case 10: return 42;
                case 11: return 50;
                case 12: return 55;
                case 13: return 56;
                case 14: return 57;
                case 15: return 63;
                case 16: return 83;
                case 17: return 85;
                case 18: return 93;
                default: return 0;
            }
        }

        /// <summary>
        /// VarPortion's 16291 plus its start 93 totals 16384. tRecBuffer ignores this length and
        /// treats VarPortion as the rest of the string. An unknown index returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber) 
        {
            switch (fieldNumber)
            {
                case  0: return 7;
                case  1: return 1;
                case  2: return 2;
                case  3: return 1;
                case  4: return 9;
                case  5: return 6;
                case  6: return 8;
                case  7: return 4;
                case  8: return 2;
                case  9: return 2;
                case 10: return 8;
                case 11: return 5;
                case 12: return 1;
                case 13: return 1;
                case 14: return 6;
                case 15: return 20;
                case 16: return 2;
                case 17: return 8;
                case 18: return 16291;
                default: return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case  0: return this.adID;
                case  1: return this.adUnitType;
                case  2: return this.adActionType;
                case  3: return this.adActionSuccessfulYN;
                case  4: return this.adResponderID;
                case  5: return this.adUnitCode;
                case  6: return this.adDate;
                case  7: return this.adTime;
                case  8: return this.adSeconds;
                case  9: return this.adDutyCode;
                case 10: return this.adOdometer;
                case 11: return this.adGas;
                case 12: return this.adCanDoGasYN;
                case 13: return this.adCanDOGasOdomYN;
                case 14: return this.adPost;
                case 15: return this.adCaseNumber;
                case 16: return this.adCaseType;
                case 17: return this.adEngineHours;
                case 18: return this.VarPortion;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Routes each value through its property setter, so width cutting and trimming apply.
        /// Indexes outside 0 to 18 are silently ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case  0: this.adID = fieldValue; break;
                case  1: this.adUnitType = fieldValue; break;
                case  2: this.adActionType = fieldValue; break;
                case  3: this.adActionSuccessfulYN = fieldValue; break;
                case  4: this.adResponderID = fieldValue; break;
                case  5: this.adUnitCode = fieldValue; break;
                case  6: this.adDate = fieldValue; break;
                case  7: this.adTime = fieldValue; break;
                case  8: this.adSeconds = fieldValue; break;
                case  9: this.adDutyCode = fieldValue; break;
                case 10: this.adOdometer = fieldValue; break;
                case 11: this.adGas = fieldValue; break;
                case 12: this.adCanDoGasYN = fieldValue; break;
                case 13: this.adCanDOGasOdomYN = fieldValue; break;
                case 14: this.adPost = fieldValue; break;
                case 15: this.adCaseNumber = fieldValue; break;
                case 16: this.adCaseType = fieldValue; break;
                case 17: this.adEngineHours = fieldValue; break;
                case 18: this.VarPortion = fieldValue; break;
            }
        }

        /// <summary>
        /// Clearing uses the setters with empty strings. Fixed fields become all spaces at full
        /// width when AutoTrimFields is off and empty when it is on. The loop's last index, 19,
        /// matches no case.
        /// </summary>
        public void tClearRec() { for (short fieldCounter = 0; fieldCounter <= this.tFieldCount; fieldCounter++) { this.tSetFieldValue(fieldCounter, string.Empty); } }

        /// <summary>
        /// Only the short type Name is compared, not the namespace. The source's tRecBuffer is read
        /// by reflection using this type's property, then parsed here. A same-named type from
        /// elsewhere makes GetValue throw, and the catch clears the record, just as a null or
        /// different source does by parsing an empty string.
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
            // Called only when the value is no longer than fieldLength. With trimming on, spaces
            // are removed from both ends, so " 12.5" in adGas is stored as "12.5". Otherwise the
            // value is right-padded to the full width.
            return (_autoTrimFields == true)
                   ? (fieldValue.Trim())
                   : (fieldValue.PadRight(fieldLength));
        }

        
        /// <summary>
        /// The read cursor is shared instance state. PrepGetField must run before a sequence of
        /// GetField calls, and -1 marks the end of the string.
        /// </summary>
        string _recordToSplit = string.Empty;
        short _nextStartField = 0;

        void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// On a record of exactly 93 characters, the cursor reaches 94 after adEngineHours, which
        /// is past the length, so it becomes -1 and VarPortion reads as empty. On a longer record,
        /// VarPortion gets everything from position 94 (one-based) onward.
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
                        // The cursor is one-based, hence the -1 for Substring. If the remaining
                        // text is shorter than the field, this throws, and the catch returns empty
                        // and stops all further reads.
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
        /// The output buffer is reset by PrepAddToRecord at the start of every tRecBuffer read,
        /// then filled by AddToRecord.
        /// </summary>
        private string _recordToBuild = string.Empty;
        void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// With a positive fieldLength, the field is padded here. tRecBuffer always passes -1 and
        /// pads beforehand.
        /// </summary>
        void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }

        /// <summary>
        /// Only a record shorter than smallestLength is changed: it is right-padded and then cut to
        /// exactly that length. Longer records keep their full text, including VarPortion.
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
