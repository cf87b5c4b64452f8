/*
 * Holds one fixed-width record of thirteen text fields, 615 characters in all, and converts it to
 * and from a single string. Every property setter cuts its value to the field width, then pads it
 * with spaces or trims it, depending on AutoTrimFields. tRecBuffer joins the values in field-index
 * order using the tFieldLength table, and splits an incoming string back into fields with a
 * 1-based cursor that stops at the end of the data. tClearRec, tClone and AutoTrimFields all go
 * through tRecBuffer or the setters, so one set of width and trim rules governs every path that
 * stores a value.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    [global::System.Serializable]
    public class PcrMed : global::System.IDisposable, IZalveroCommonObject
    {
        //===============| PcrMedData |====================
        private bool _disposed = false;
        /// <summary>
        /// When false, stored values are padded to full width. When true, values that fit are
        /// trimmed, and longer ones are only cut.
        /// </summary>
        private bool _autoTrimFields = false;

        /// <summary>
        /// Equals the sum of the thirteen widths: filler starts at 115 and is 500 wide, and 115 +
        /// 500 = 615.
        /// </summary>
        private short _fixedRecordLength = 615;
        /// <summary>
        /// Loops run fi from 0 to 12, so this count must equal the number of cases in the
        /// index-based switches.
        /// </summary>
        private int _fieldCount = 13;

        /// <summary>
        /// The backing fields start as unpadded empty strings and afterwards never exceed their
        /// field width.
        /// </summary>
        private string _pcrNum = string.Empty;
        private string _seq = string.Empty;
        private string _name = string.Empty;
        private string _dosage = string.Empty;
        private string _dosageUnit = string.Empty;
        private string _administrationRoute = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;
        public bool AutoTrimFields
        {
            get
            {
                return this._autoTrimFields;
            }

            set
            {
                // The flag is set first because the setters consult it during the round trip on
                // the next line.
                this._autoTrimFields = value;
                // The getter pads every value to width, and the setter re-stores each slice, which
                // trims or re-pads all values at once under the new setting.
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
        /// Built and parsed in index order, with field positions coming only from running totals of
        /// tFieldLength, so reordering cases in any switch shifts every later field.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                for (short fi = 0; fi <= tFieldCount - 1; fi++)
                {
                    if (this.tFieldName(fi) != "VarPortion")
                    {
                        // Padding here, combined with setters that never store more than the
                        // width, makes each piece exactly its field width, and the length -1 stops
                        // AddToRecord from padding again.
                        AddToRecord((this.tGetFieldValue(fi).PadRight(this.tFieldLength(fi))), -1);
                    }
                    else if (this.tFieldName(fi) == "VarPortion")
                    {
                        AddToRecord((this.tGetFieldValue(fi)), -1);
                    }
                }
                // The joined pieces come to exactly 615 characters, so GetRecord returns them as
                // is.
                return GetRecord(tFixedRecLen);
            }

            set
            {
                // Must run before the loop so the cursor starts at the first character of the new
                // string.
                PrepGetField(value);
                for (short fi = 0; fi <= tFieldCount - 1; fi++)
                {
                    if (this.tFieldName(fi) != "VarPortion")
                    {
                        // Example with a 115-character string: the fields up to modifiedID use
                        // positions 1-115, the cursor then becomes -1, and filler is set from "".
                        this.tSetFieldValue(fi, GetField(tFieldLength(fi)));
                    }
                    else if (this.tFieldName(fi) == "VarPortion")
                    {
                        this.tSetFieldValue(fi, GetField(-1));
                    }
                }
            }
        }

        public string pcrNum
        {

            get { return this._pcrNum; }
            // Example with AutoTrimFields off: "P7" is stored as "P7" plus 18 spaces. A
            // 30-character value keeps its first 20 characters. A null value throws when Length is
            // read.
            set { this._pcrNum = value.Length <= 20 ? GetAutoTrimmedField(value, 20) : value.Substring(0, 20); }
        }

        public string seq
        {

            get { return this._seq; }
            // Example: "3" is stored as "3" plus four spaces, or as "3" when auto-trim is on.
            set { this._seq = value.Length <= 5 ? GetAutoTrimmedField(value, 5) : value.Substring(0, 5); }
        }

        public string name
        {

            get { return this._name; }
            set { this._name = value.Length <= 30 ? GetAutoTrimmedField(value, 30) : value.Substring(0, 30); }
        }

        public string dosage
        {

            get { return this._dosage; }
            set { this._dosage = value.Length <= 12 ? GetAutoTrimmedField(value, 12) : value.Substring(0, 12); }
        }

        public string dosageUnit
        {

            get { return this._dosageUnit; }
            set { this._dosageUnit = value.Length <= 5 ? GetAutoTrimmedField(value, 5) : value.Substring(0, 5); }
        }

        public string administrationRoute
        {

            get { return this._administrationRoute; }
            set { this._administrationRoute = value.Length <= 5 ? GetAutoTrimmedField(value, 5) : value.Substring(0, 5); }
        }

        public string CreatedDate
        {

            get { return this._createdDate; }
            set { this._createdDate = value.Length <= 8 ? GetAutoTrimmedField(value, 8) : value.Substring(0, 8); }
        }

        public string CreatedTime
        {

            get { return this._createdTime; }
            set { this._createdTime = value.Length <= 4 ? GetAutoTrimmedField(value, 4) : value.Substring(0, 4); }
        }

        public string CreatedID
        {

            get { return this._createdID; }
            set { this._createdID = value.Length <= 7 ? GetAutoTrimmedField(value, 7) : value.Substring(0, 7); }
        }

        public string modifiedDate
        {

            get { return this._modifiedDate; }
            set { this._modifiedDate = value.Length <= 8 ? GetAutoTrimmedField(value, 8) : value.Substring(0, 8); }
        }

        public string modifiedTime
        {

            get { return this._modifiedTime; }
            set { this._modifiedTime = value.Length <= 4 ? GetAutoTrimmedField(value, 4) : value.Substring(0, 4); }
        }

        public string modifiedID
        {

            get { return this._modifiedID; }
            set { this._modifiedID = value.Length <= 7 ? GetAutoTrimmedField(value, 7) : value.Substring(0, 7); }
        }

        public string filler
        {

            get { return this._filler; }
            // filler is the last and widest field, taking positions 115 to 614.
            set { this._filler = value.Length <= 500 ? GetAutoTrimmedField(value, 500) : value.Substring(0, 500); }
        }

        //==============| End PcrMedData |==================

        public PcrMed()
        {
        }
        public void Dispose()
        {
            // Nothing is released. The call only sets the disposed flag and suppresses
            // finalization.
            this.Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Later calls find the flag set and do nothing.
            if (!_disposed)
            {
                this._disposed = true;
            }
        }

        //---------------------------------
        public string tFieldName(short fieldNumber)
        {
            // Names follow the property spelling exactly, mixing lower and upper case, so callers
            // must use this exact casing.
            switch (fieldNumber)
            {
                case 0:
                    return "pcrNum";
                case 1:
                    return "seq";
                case 2:
                    return "name";
                case 3:
                    return "dosage";
                case 4:
                    return "dosageUnit";
                case 5:
                    return "administrationRoute";
                case 6:
                    return "CreatedDate";
                case 7:
                    return "CreatedTime";
                case 8:
                    return "CreatedID";
                case 9:
                    return "modifiedDate";
                case 10:
                    return "modifiedTime";
                case 11:
                    return "modifiedID";
                case 12:
                    return "filler";
                default:
                    return string.Empty;
            };
        }

        //---------------------------------
        public short tFieldByName(string fieldName)
        {
            // The case-sensitive inverse of tFieldName: "PcrNum" returns -1 here because this
            // record spells it "pcrNum".
            switch (fieldName)
            {
                case "pcrNum":
                    return 0;
                case "seq":
                    return 1;
                case "name":
                    return 2;
                case "dosage":
                    return 3;
                case "dosageUnit":
                    return 4;
                case "administrationRoute":
                    return 5;
                case "CreatedDate":
                    return 6;
                case "CreatedTime":
                    return 7;
                case "CreatedID":
                    return 8;
                case "modifiedDate":
                    return 9;
                case "modifiedTime":
                    return 10;
                case "modifiedID":
                    return 11;
                case "filler":
                    return 12;
                default:
                    return -1;
            };
        }

        //---------------------------------
        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based offsets, each the previous start plus the previous width. For example,
            // dosage starts at 55 = 25 + 30, and modifiedID at 104 + 4 = 108.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 25;
                case 3:
                    return 55;
                case 4:
                    return 67;
                case 5:
                    return 72;
                case 6:
                    return 77;
                case 7:
                    return 85;
                case 8:
                    return 89;
                case 9:
                    return 96;
                case 10:
                    return 104;
                case 11:
                    return 108;
                case 12:
                    return 115;
                default:
                    return 0;
            };
        }

        //---------------------------------
        public short tFieldLength(short fieldNumber)
        {
            // These widths must agree with the limits in the property setters and add up to 615.
            // An unknown index gives 0.
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 5;
                case 2:
                    return 30;
                case 3:
                    return 12;
                case 4:
                    return 5;
                case 5:
                    return 5;
                case 6:
                    return 8;
                case 7:
                    return 4;
                case 8:
                    return 7;
                case 9:
                    return 8;
                case 10:
                    return 4;
                case 11:
                    return 7;
                case 12:
                    return 500;
                default:
                    return 0;
            };
        }

        //---------------------------------
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the value as stored, already cut and either padded or trimmed.
            switch (fieldNumber)
            {
                case 0:
                    return this.pcrNum;
                case 1:
                    return this.seq;
                case 2:
                    return this.name;
                case 3:
                    return this.dosage;
                case 4:
                    return this.dosageUnit;
                case 5:
                    return this.administrationRoute;
                case 6:
                    return this.CreatedDate;
                case 7:
                    return this.CreatedTime;
                case 8:
                    return this.CreatedID;
                case 9:
                    return this.modifiedDate;
                case 10:
                    return this.modifiedTime;
                case 11:
                    return this.modifiedID;
                case 12:
                    return this.filler;
                default:
                    return string.Empty;
            };
        }

        //---------------------------------
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Routes through the setters so width and trim rules apply. Indices outside 0-12 are
            // ignored.
            switch (fieldNumber)
            {
                case 0:
                    this.pcrNum = fieldValue;
                    break;
                case 1:
                    this.seq = fieldValue;
                    break;
                case 2:
                    this.name = fieldValue;
                    break;
                case 3:
                    this.dosage = fieldValue;
                    break;
                case 4:
                    this.dosageUnit = fieldValue;
                    break;
                case 5:
                    this.administrationRoute = fieldValue;
                    break;
                case 6:
                    this.CreatedDate = fieldValue;
                    break;
                case 7:
                    this.CreatedTime = fieldValue;
                    break;
                case 8:
                    this.CreatedID = fieldValue;
                    break;
                case 9:
                    this.modifiedDate = fieldValue;
                    break;
                case 10:
                    this.modifiedTime = fieldValue;
                    break;
                case 11:
                    this.modifiedID = fieldValue;
                    break;
                case 12:
                    this.filler = fieldValue;
                    break;
            };
        }

        //---------------------------------
        public void tClearRec()
        {
            // Empty input becomes full-width spaces when auto-trim is off, or "" when it is on.
            for (short fi = 0; fi <= tFieldCount - 1; fi++)
            {
                this.tSetFieldValue(fi, string.Empty);
            }
        }

        //---------------------------------
        public void tClone(object sourceRecObj)
        {
            // Copies values only, by way of the fixed-width string. This object's AutoTrimFields
            // decides how the copied values are stored.
            try
            {
                if (sourceRecObj != null)
                {
                    // The check compares simple type names, not namespaces.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Uses this type's PropertyInfo on the source object. A mismatched source
                        // makes GetValue throw, which lands in the catch below.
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
                // Any failure leaves the record cleared instead of partly copied.
                this.tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Callers pass only values that fit, so padding gives exactly fieldLength characters.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (this._autoTrimFields)
            {
                // Trim also strips leading spaces, so a value like " IV" is stored as "IV".
                return fieldValue.Trim();
            }
            else
            {
                // PadRight never shortens, so a value already at full width is kept as is.
                return fieldValue.PadRight(fieldLength);
            }
        }

        //'-----| Record Building |------------------------------
        private string _recordToBuild;
        //Prepare for building a record
        private void PrepAddToRecord()
        {
            // Must run before any AddToRecord call, since appends accumulate on this field.
            this._recordToBuild = string.Empty;
        }

        //Add to the buffer being built
        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the piece. tRecBuffer passes -1 and relies on its own
            // padding.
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
        /// A 1-based read position. It becomes -1 once the string is used up or a slice fails,
        /// after which each read returns "".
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
            // The cursor advances by each width, so consecutive calls return consecutive slices.
            string retValue = string.Empty;
            try
            {
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Example with a 100-character string: modifiedDate would need positions
                        // 97-104, so Substring throws. That field and filler are then set from "",
                        // while all earlier fields keep their slices.
                        retValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField = (short)(this._nextStartField + fieldLength);
                        // Reaching past the last character closes the cursor. Text beyond 615
                        // characters in a longer string is left unread, because the loop ends
                        // first.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Reads all remaining characters and ends the reading.
                        retValue = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Catches both a short string and a null one, so a bad record clears the remaining
                // fields instead of throwing.
                this._nextStartField = -1;
                return string.Empty;
            }
            return retValue;
        }

        /// <summary>
        /// smallestLength is a minimum, not a maximum: shorter buffers are padded up to it, and
        /// longer ones are returned whole.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnString = string.Empty;
            // Example: a 600-character buffer with minimum 615 gains 15 trailing spaces, while a
            // 615-character buffer is returned unchanged.
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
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
