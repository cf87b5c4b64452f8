/*
 * Holds one fixed-width record of sixteen text fields, 4088 characters in all, and converts it to
 * and from a single string. Each property setter cuts its value to the field's width, then pads it
 * with spaces or trims it, depending on AutoTrimFields. The index-based methods (tFieldName,
 * tFieldLength, tGetFieldValue, tSetFieldValue and the rest) describe the layout field by field.
 * tRecBuffer walks them in index order: its getter joins the padded values, and its setter slices
 * a string left to right with a cursor and sends each piece back through the setters. tClearRec,
 * tClone and AutoTrimFields all write through tRecBuffer or the setters, so the same width and
 * trim rules apply to them.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    [global::System.Serializable]
    public class PcrME : global::System.IDisposable, IZalveroCommonObject
    {
        //===============| PcrMEData |====================
        private bool _disposed = false;
        /// <summary>
        /// When false, setters pad each value with spaces to the full field width. When true,
        /// setters trim values that fit the width, while values too long for it are only cut, not
        /// trimmed.
        /// </summary>
        private bool _autoTrimFields = false;

        /// <summary>
        /// Equals the sum of the sixteen field lengths: the last field starts at 2778 and is 1310
        /// wide, and 2778 + 1310 = 4088.
        /// </summary>
        private short _fixedRecordLength = 4088;
        /// <summary>
        /// Every loop runs fi from 0 to 15, so this count must match the number of cases in the
        /// tFieldName, tFieldLength, tGetFieldValue and tSetFieldValue switches.
        /// </summary>
        private int _fieldCount = 16;

        /// <summary>
        /// The backing fields hold each value in its stored form, which is never longer than the
        /// field's width. They start unpadded and empty until a setter or tRecBuffer writes them.
        /// </summary>
        private string _pcrNum = string.Empty;
        private string _preAmbulanceAED = string.Empty;
        private string _pulseWithPreAmbulanceDefib = string.Empty;
        private string _dateOfFirstCPR = string.Empty;
        private string _dateOfFirstDefibShock = string.Empty;
        private string _receivedFromAgencyID = string.Empty;
        private string _receivedFromCallNumber = string.Empty;
        private string _transferredToAgencyID = string.Empty;
        private string _transferredToCallNumber = string.Empty;
        private string _signature = string.Empty;
        private string _signatureType = string.Empty;
        private string _hIPAAConsent = string.Empty;
        private string _waiverOfLiability = string.Empty;
        private string _authorizationForBilling = string.Empty;
        private string _serviceDefinedQuestions = string.Empty;
        private string _filler = string.Empty;
        public bool AutoTrimFields
        {
            get
            {
                return this._autoTrimFields;
            }

            set
            {
                // The flag must be set before the round trip below, because the setters read it
                // while they re-store each value.
                this._autoTrimFields = value;
                // Reading tRecBuffer pads every field to its width, and writing it back sends each
                // slice through the setters again. Existing values are therefore trimmed when the
                // flag turns on and re-padded when it turns off, and leading spaces are lost in
                // the trim.
                this.tRecBuffer = tRecBuffer; //Invoke Setter to trim

            }
        }


        public int tFieldCount
        {
            get { return this._fieldCount; }
        }

        public short tFixedRecLen
        {
            get { return this._fixedRecordLength; }
        }

        /// <summary>
        /// Field order, widths and the cursor state make the getter and setter inverses of each
        /// other: a string read from the getter and written back reproduces the same stored values
        /// under the current trim setting.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Clears the shared build buffer, so each read starts a new record rather than
                // appending to the last one.
                PrepAddToRecord();
                for (short fi = 0; fi <= tFieldCount - 1; fi++)
                {
                    if (this.tFieldName(fi) != "VarPortion")
                    {
                        // The value is padded here and passed with length -1, so AddToRecord
                        // appends it as is. Because setters never store more than the width, each
                        // piece is exactly tFieldLength(fi) long.
                        AddToRecord((this.tGetFieldValue(fi).PadRight(this.tFieldLength(fi))), -1);
                    }
                    else if (this.tFieldName(fi) == "VarPortion")
                    {
                        // A field named VarPortion would be appended at its natural length, with
                        // no padding.
                        AddToRecord((this.tGetFieldValue(fi)), -1);
                    }
                }
                // The joined fields total exactly 4088 characters, so GetRecord normally returns
                // the buffer unchanged.
                return GetRecord(tFixedRecLen);
            }

            set
            {
                // Resets the read cursor to the first character of the incoming string. The cursor
                // is instance state, so this must run before any GetField call.
                PrepGetField(value);
                for (short fi = 0; fi <= tFieldCount - 1; fi++)
                {
                    if (this.tFieldName(fi) != "VarPortion")
                    {
                        // Fields are cut in index order, and each cut moves the cursor by the
                        // field's width. For this reason the slices line up with
                        // tFieldStartPosition only if the loop visits fields in ascending order.
                        this.tSetFieldValue(fi, GetField(tFieldLength(fi)));
                    }
                    else if (this.tFieldName(fi) == "VarPortion")
                    {
                        // GetField(-1) takes everything left from the cursor to the end of the
                        // string.
                        this.tSetFieldValue(fi, GetField(-1));
                    }
                }
            }
        }

        public string PcrNum
        {

            get { return this._pcrNum; }
            // Example with AutoTrimFields off: "AB12" becomes "AB12" plus 16 spaces. With it on, "
            // AB12 " becomes "AB12". A 25-character value keeps its first 20 characters without
            // trimming. A null value throws when Length is read.
            set { this._pcrNum = value.Length <= 20 ? GetAutoTrimmedField(value, 20) : value.Substring(0, 20); }
        }

        public string PreAmbulanceAED
        {

            get { return this._preAmbulanceAED; }
            set { this._preAmbulanceAED = value.Length <= 6 ? GetAutoTrimmedField(value, 6) : value.Substring(0, 6); }
        }

        public string PulseWithPreAmbulanceDefib
        {

            get { return this._pulseWithPreAmbulanceDefib; }
            set { this._pulseWithPreAmbulanceDefib = value.Length <= 6 ? GetAutoTrimmedField(value, 6) : value.Substring(0, 6); }
        }

        public string DateOfFirstCPR
        {

            get { return this._dateOfFirstCPR; }
            // The date is kept as plain text of up to 25 characters, and its format is not
            // checked.
            set { this._dateOfFirstCPR = value.Length <= 25 ? GetAutoTrimmedField(value, 25) : value.Substring(0, 25); }
        }

        public string DateOfFirstDefibShock
        {

            get { return this._dateOfFirstDefibShock; }
            set { this._dateOfFirstDefibShock = value.Length <= 25 ? GetAutoTrimmedField(value, 25) : value.Substring(0, 25); }
        }

        public string ReceivedFromAgencyID
        {

            get { return this._receivedFromAgencyID; }
            set { this._receivedFromAgencyID = value.Length <= 50 ? GetAutoTrimmedField(value, 50) : value.Substring(0, 50); }
        }

        public string ReceivedFromCallNumber
        {

            get { return this._receivedFromCallNumber; }
            set { this._receivedFromCallNumber = value.Length <= 15 ? GetAutoTrimmedField(value, 15) : value.Substring(0, 15); }
        }

        public string TransferredToAgencyID
        {

            get { return this._transferredToAgencyID; }
            set { this._transferredToAgencyID = value.Length <= 50 ? GetAutoTrimmedField(value, 50) : value.Substring(0, 50); }
        }

        public string TransferredToCallNumber
        {

            get { return this._transferredToCallNumber; }
            set { this._transferredToCallNumber = value.Length <= 15 ? GetAutoTrimmedField(value, 15) : value.Substring(0, 15); }
        }

        public string Signature
        {

            get { return this._signature; }
            // Signature, HIPAAConsent, WaiverOfLiability, AuthorizationForBilling and
            // ServiceDefinedQuestions all share the 512-character width.
            set { this._signature = value.Length <= 512 ? GetAutoTrimmedField(value, 512) : value.Substring(0, 512); }
        }

        public string SignatureType
        {

            get { return this._signatureType; }
            set { this._signatureType = value.Length <= 6 ? GetAutoTrimmedField(value, 6) : value.Substring(0, 6); }
        }

        public string HIPAAConsent
        {

            get { return this._hIPAAConsent; }
            set { this._hIPAAConsent = value.Length <= 512 ? GetAutoTrimmedField(value, 512) : value.Substring(0, 512); }
        }

        public string WaiverOfLiability
        {

            get { return this._waiverOfLiability; }
            set { this._waiverOfLiability = value.Length <= 512 ? GetAutoTrimmedField(value, 512) : value.Substring(0, 512); }
        }

        public string AuthorizationForBilling
        {

            get { return this._authorizationForBilling; }
            set { this._authorizationForBilling = value.Length <= 512 ? GetAutoTrimmedField(value, 512) : value.Substring(0, 512); }
        }

        public string ServiceDefinedQuestions
        {

            get { return this._serviceDefinedQuestions; }
            set { this._serviceDefinedQuestions = value.Length <= 512 ? GetAutoTrimmedField(value, 512) : value.Substring(0, 512); }
        }

        public string Filler
        {

            get { return this._filler; }
            // This is the last field and the widest at 1310, which brings the record to 4088
            // characters.
            set { this._filler = value.Length <= 1310 ? GetAutoTrimmedField(value, 1310) : value.Substring(0, 1310); }
        }

        //==============| End PcrMEData |==================

        public PcrME()
        {
        }
        public void Dispose()
        {
            // Nothing is released here. The call only marks the object disposed, and the finalizer
            // is suppressed.
            this.Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // The guard makes repeated Dispose calls do nothing.
            if (!_disposed)
            {
                this._disposed = true;
            }
        }

        //---------------------------------
        public string tFieldName(short fieldNumber)
        {
            // Maps each index 0-15 to its property name. Any other number gives an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return "PcrNum";
                case 1:
                    return "PreAmbulanceAED";
                case 2:
                    return "PulseWithPreAmbulanceDefib";
                case 3:
                    return "DateOfFirstCPR";
                case 4:
                    return "DateOfFirstDefibShock";
                case 5:
                    return "ReceivedFromAgencyID";
                case 6:
                    return "ReceivedFromCallNumber";
                case 7:
                    return "TransferredToAgencyID";
                case 8:
                    return "TransferredToCallNumber";
                case 9:
                    return "Signature";
                case 10:
                    return "SignatureType";
                case 11:
                    return "HIPAAConsent";
                case 12:
                    return "WaiverOfLiability";
                case 13:
                    return "AuthorizationForBilling";
                case 14:
                    return "ServiceDefinedQuestions";
                case 15:
                    return "Filler";
                default:
                    return string.Empty;
            };
        }

        //---------------------------------
        public short tFieldByName(string fieldName)
        {
            // This is the inverse of tFieldName and is case-sensitive: "pcrnum", for example,
            // returns -1, as does any unknown name.
            switch (fieldName)
            {
                case "PcrNum":
                    return 0;
                case "PreAmbulanceAED":
                    return 1;
                case "PulseWithPreAmbulanceDefib":
                    return 2;
                case "DateOfFirstCPR":
                    return 3;
                case "DateOfFirstDefibShock":
                    return 4;
                case "ReceivedFromAgencyID":
                    return 5;
                case "ReceivedFromCallNumber":
                    return 6;
                case "TransferredToAgencyID":
                    return 7;
                case "TransferredToCallNumber":
                    return 8;
                case "Signature":
                    return 9;
                case "SignatureType":
                    return 10;
                case "HIPAAConsent":
                    return 11;
                case "WaiverOfLiability":
                    return 12;
                case "AuthorizationForBilling":
                    return 13;
                case "ServiceDefinedQuestions":
                    return 14;
                case "Filler":
                    return 15;
                default:
                    return -1;
            };
        }

        //---------------------------------
        public short tFieldStartPosition(short fieldNumber)
        {
            // Gives zero-based offsets, each equal to the previous start plus the previous length.
            // For example, DateOfFirstCPR starts at 32 = 26 + 6, and Filler starts at 2266 + 512 =
            // 2778.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 26;
                case 3:
                    return 32;
                case 4:
                    return 57;
                case 5:
                    return 82;
                case 6:
                    return 132;
                case 7:
                    return 147;
                case 8:
                    return 197;
                case 9:
                    return 212;
                case 10:
                    return 724;
                case 11:
                    return 730;
                case 12:
                    return 1242;
                case 13:
                    return 1754;
                case 14:
                    return 2266;
                case 15:
                    return 2778;
                default:
                    // An unknown index reports 0, the same as field 0.
                    return 0;
            };
        }

        //---------------------------------
        public short tFieldLength(short fieldNumber)
        {
            // Widths must match the limits in the property setters and sum to tFixedRecLen. An
            // unknown index gives 0.
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 6;
                case 2:
                    return 6;
                case 3:
                    return 25;
                case 4:
                    return 25;
                case 5:
                    return 50;
                case 6:
                    return 15;
                case 7:
                    return 50;
                case 8:
                    return 15;
                case 9:
                    return 512;
                case 10:
                    return 6;
                case 11:
                    return 512;
                case 12:
                    return 512;
                case 13:
                    return 512;
                case 14:
                    return 512;
                case 15:
                    return 1310;
                default:
                    return 0;
            };
        }

        //---------------------------------
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored form, which is padded or trimmed according to AutoTrimFields when
            // the value was set.
            switch (fieldNumber)
            {
                case 0:
                    return this.PcrNum;
                case 1:
                    return this.PreAmbulanceAED;
                case 2:
                    return this.PulseWithPreAmbulanceDefib;
                case 3:
                    return this.DateOfFirstCPR;
                case 4:
                    return this.DateOfFirstDefibShock;
                case 5:
                    return this.ReceivedFromAgencyID;
                case 6:
                    return this.ReceivedFromCallNumber;
                case 7:
                    return this.TransferredToAgencyID;
                case 8:
                    return this.TransferredToCallNumber;
                case 9:
                    return this.Signature;
                case 10:
                    return this.SignatureType;
                case 11:
                    return this.HIPAAConsent;
                case 12:
                    return this.WaiverOfLiability;
                case 13:
                    return this.AuthorizationForBilling;
                case 14:
                    return this.ServiceDefinedQuestions;
                case 15:
                    return this.Filler;
                default:
                    return string.Empty;
            };
        }

        //---------------------------------
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Assigns through the property setters, so the value is cut, padded or trimmed. An
            // index outside 0-15 matches no case and changes nothing.
            switch (fieldNumber)
            {
                case 0:
                    this.PcrNum = fieldValue;
                    break;
                case 1:
                    this.PreAmbulanceAED = fieldValue;
                    break;
                case 2:
                    this.PulseWithPreAmbulanceDefib = fieldValue;
                    break;
                case 3:
                    this.DateOfFirstCPR = fieldValue;
                    break;
                case 4:
                    this.DateOfFirstDefibShock = fieldValue;
                    break;
                case 5:
                    this.ReceivedFromAgencyID = fieldValue;
                    break;
                case 6:
                    this.ReceivedFromCallNumber = fieldValue;
                    break;
                case 7:
                    this.TransferredToAgencyID = fieldValue;
                    break;
                case 8:
                    this.TransferredToCallNumber = fieldValue;
                    break;
                case 9:
                    this.Signature = fieldValue;
                    break;
                case 10:
                    this.SignatureType = fieldValue;
                    break;
                case 11:
                    this.HIPAAConsent = fieldValue;
                    break;
                case 12:
                    this.WaiverOfLiability = fieldValue;
                    break;
                case 13:
                    this.AuthorizationForBilling = fieldValue;
                    break;
                case 14:
                    this.ServiceDefinedQuestions = fieldValue;
                    break;
                case 15:
                    this.Filler = fieldValue;
                    break;
            };
        }

        //---------------------------------
        public void tClearRec()
        {
            // Each field becomes an empty string through its setter, which leaves it as spaces of
            // full width when AutoTrimFields is off and as "" when it is on.
            for (short fi = 0; fi <= tFieldCount - 1; fi++)
            {
                this.tSetFieldValue(fi, string.Empty);
            }
        }

        //---------------------------------
        public void tClone(object sourceRecObj)
        {
            // Only the record text is copied, through tRecBuffer. The target keeps its own
            // AutoTrimFields setting, which is applied while the values are stored.
            try
            {
                if (sourceRecObj != null)
                {
                    // Types are matched by simple name only, not by namespace.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Reads the source's tRecBuffer through reflection using this type's
                        // PropertyInfo. If the source is a different type that merely shares the
                        // name, GetValue throws and the catch clears the record.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Writing an empty string makes the first GetField call fail, so every
                        // field is cleared.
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
                // Any failure while reading or copying leaves this record cleared rather than
                // half-copied.
                this.tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Only called for values that already fit the width, so padding always yields exactly
        /// fieldLength characters.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (this._autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        //'-----| Record Building |------------------------------
        private string _recordToBuild;
        //Prepare for building a record
        private void PrepAddToRecord()
        {
            // A fresh empty start is needed because AddToRecord concatenates onto whatever is
            // already in the buffer.
            this._recordToBuild = string.Empty;
        }

        //Add to the buffer being built
        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the piece. A zero or negative length, as tRecBuffer passes,
            // appends it unchanged.
            if (fieldLength > 0)
            {
                this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild = this._recordToBuild + field;
            }
        }

        //'-----| Record Reading |-------------------------------
        //used exclusively by the PrepGetField and GetField methods and NOT the object properties
        private string _recordToSplit;
        /// <summary>
        /// Holds the 1-based position of the next character to read, where -1 means the string is
        /// used up or a read failed. After -1, every later GetField returns an empty string.
        /// </summary>
        private short _nextStartField;

        //' Prepare to get the field values from the buffer
        private void PrepGetField(string entireRecord)
        {
            //manually split the record
            this._recordToSplit = entireRecord;
            //Get the next field's start position (and increment counter automatically)
            this._nextStartField = 1;
        }

        //' Get a field from the buffer
        //'   Param fieldLength: the length of the field itself
        private string GetField(short fieldLength)
        {
            // Slices the next piece from _recordToSplit and moves the cursor past it. A short or
            // null record ends reading instead of throwing.
            string retValue = string.Empty;
            try
            {
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // The cursor is 1-based, hence the -1. If the string ends inside this
                        // field, Substring throws and the whole field comes back empty rather than
                        // partly filled.
                        retValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField = (short)(this._nextStartField + fieldLength);
                        // A cursor past the end marks the string as used up. Example: after Filler
                        // in a 4088-character string, the cursor is 4089, so it becomes -1. In a
                        // 2778-character string it becomes -1 after ServiceDefinedQuestions, and
                        // Filler gets "". Characters beyond 4088 are never read.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes the rest of the string and closes the cursor, so this kind of read
                        // can only be the last one.
                        retValue = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A failed slice, or a null record, stops all later reads. Example: with a
                // 100-character string, ReceivedFromAgencyID needs positions 81-130, so it throws,
                // and it and every later field are set from "".
                this._nextStartField = -1;
                return string.Empty;
            }
            return retValue;
        }

        /// <summary>
        /// Pads a short buffer up to smallestLength. A buffer of that length or longer is returned
        /// unchanged, never cut. Example: 10 built characters with a minimum of 15 come back as
        /// those 10 plus 5 spaces.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnString = string.Empty;
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // The Substring after PadRight yields exactly smallestLength characters.
                    returnString = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnString = this._recordToBuild;
                }
            }
            else
            {
                returnString = this._recordToBuild;
            }
            return returnString;
        }
    }
}
