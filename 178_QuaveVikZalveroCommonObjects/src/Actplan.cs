/*
 * Maps one fixed-width text record onto named string properties and back. Eleven fixed fields take
 * the first 67 characters, and a trailing VarPortion takes whatever follows. Reading tRecBuffer
 * walks the fields in index order through tFieldName, tGetFieldValue and tFieldLength, appending
 * each padded value to a shared build buffer. Writing tRecBuffer walks the same order and cuts the
 * input with a 1-based cursor held in private fields. Every field value passes through its
 * property setter, which cuts it to width and then pads or trims it according to AutoTrimFields,
 * so parsing, building, clearing and cloning all share those width rules.
 */
namespace QuaveVik.Zalvero.Common.Objects {

    using System;

    [Serializable()]
    public class Actplan: IDisposable, IZalveroCommonObject {

        #region Private fields

            private bool _disposed = false;
            /// <summary>
            /// When true, setters trim values that fit within their width instead of right-padding
            /// them with spaces; tRecBuffer pads them back to full width when building.
            /// </summary>
            private bool _autoTrimFields = false;
            /// <summary>
            /// _recordToSplit and _nextStartField are the parse state used by PrepGetField and
            /// GetField; _nextStartField is a 1-based position, and -1 means parsing has stopped,
            /// so later fields come back empty.
            /// </summary>
            private string _recordToSplit = null;
            private short _nextStartField = 0;
            /// <summary>
            /// Build state: PrepAddToRecord resets it to empty, AddToRecord appends to it, and
            /// GetRecord returns it.
            /// </summary>
            private string _recordToBuild = null;

            /// <summary>
            /// Sum of the eleven fixed widths (1+10+3+4+8+4+7+8+4+7+11 = 67), which is also
            /// VarPortion's start offset; GetRecord pads a built record to at least this length.
            /// </summary>
            private short _fixedRecordLength = 67;
            /// <summary>
            /// Count of field indices 0 to 11 handled by the switch methods, VarPortion included.
            /// </summary>
            private int _fieldCount = 12;
            private string _planType = string.Empty;
            private string _siteOrDistrict = string.Empty;
            private string _jur = string.Empty;
            private string _reason = string.Empty;
            private string _modifiedDate = string.Empty;
            private string _modifiedTime = string.Empty;
            private string _modifiedID = string.Empty;
            private string _createdDate = string.Empty;
            private string _createdTime = string.Empty;
            private string _createdID = string.Empty;
            private string _filler = string.Empty;
            private string _varPortion = string.Empty;

        #endregion

        #region Constructors

            public Actplan() {
                // Constructor
            }

        #endregion

        #region Dispose methods

        public void Dispose() {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing) {
            // Only records that disposal happened; no resources are released, so repeated calls do
            // nothing more.
            if (!this._disposed) {
                this._disposed = true;
            }
        }

        #endregion

        #region General definition properties

            public bool AutoTrimFields {
                get { return this._autoTrimFields; }
                // Assigning the buffer to itself builds the record from the current values and
                // parses it back, so every stored field passes through its setter again under the
                // new mode; the flag must be set first for this to take effect. Example: Jur "AB "
                // becomes "AB" when switched on, and "AB " again when switched off.
                set { this._autoTrimFields = value; this.tRecBuffer = this.tRecBuffer; }
            }

            public int tFieldCount {
                get { return this._fieldCount; }
            }

            public short tFixedRecLen {
                get { return this._fixedRecordLength; }
            }

            public string tRecBuffer {
                get {
                    // The build buffer is shared instance state, so it is reset before every
                    // build.
                    this.PrepAddToRecord();
                    for (short fieldOn = 0; fieldOn <= this.tFieldCount-1; fieldOn++) {
                        if (this.tFieldName(fieldOn) != "VarPortion") {
                            // Fixed fields are padded here to their exact width, so a value stored
                            // trimmed still fills its full slot and later fields keep their
                            // offsets; fieldWidth 0 stops AddToRecord from padding a second time.
                            this.AddToRecord(this.tGetFieldValue(fieldOn).PadRight(this.tFieldLength(fieldOn)), fieldWidth: 0);
                        } else if (this.tFieldName(fieldOn) == "VarPortion") {
                            // VarPortion is appended unpadded, so the record grows only by its
                            // actual length, not by its declared 16317-character length.
                            this.AddToRecord(this.tGetFieldValue(fieldOn), fieldWidth: 0);
                        }
                    }
                    // The padded fixed fields already give 67 characters, so GetRecord returns the
                    // built string unchanged, with VarPortion after them.
                    return this.GetRecord(this.tFixedRecLen);
                }

                set {
                    // Parsing starts at position 1 of the new value; a null or short value does
                    // not throw here, because GetField turns any Substring failure into empty
                    // fields.
                    this.PrepGetField(value);
                    for (short fieldOn = 0; fieldOn <= this.tFieldCount-1; fieldOn++) {
                        if (this.tFieldName(fieldOn) != "VarPortion") {
                            // Each call consumes exactly the field's width from the cursor.
                            // Example: a 20-character input fills PlanType, SiteOrDistrict, Jur
                            // and Reason (offsets 0 to 17); ModifiedDate needs offsets 18 to 25,
                            // the Substring fails, and it and every later field are set from an
                            // empty string.
                            this.tSetFieldValue(fieldOn, this.GetField(this.tFieldLength(fieldOn)));
                        } else if (this.tFieldName(fieldOn) == "VarPortion") {
                            // Length 0 takes the whole remainder; for an input of exactly 67
                            // characters the cursor is already -1 after Filler, so VarPortion
                            // becomes empty.
                            this.tSetFieldValue(fieldOn, this.GetField(fieldLength: 0));
                        }
                    }
                }
            }

        #endregion

        #region Record Contents properties

            public string PlanType {
                get { return this._planType; }
                set {
                    // Longer values are cut to width without trimming, even with AutoTrimFields
                    // on; shorter or equal values go to GetAutoTrimmedField. A null value throws
                    // at value.Length. Each fixed-width setter below repeats this rule with its
                    // own width.
                    if (value.Length > 1) {
                        this._planType = value.Substring(0, 1);
                    } else {
                        this._planType = this.GetAutoTrimmedField(value, 1); 
                    }
                }
            }

            public string SiteOrDistrict {
                get { return this._siteOrDistrict; }
                set {
                    if (value.Length > 10) {
                        this._siteOrDistrict = value.Substring(0, 10);
                    } else {
                        this._siteOrDistrict = this.GetAutoTrimmedField(value, 10); 
                    }
                }
            }

            public string Jur {
                get { return this._jur; }
                set {
                    if (value.Length > 3) {
                        this._jur = value.Substring(0, 3);
                    } else {
                        this._jur = this.GetAutoTrimmedField(value, 3); 
                    }
                }
            }

            public string Reason {
                get { return this._reason; }
                set {
                    if (value.Length > 4) {
                        this._reason = value.Substring(0, 4);
                    } else {
                        this._reason = this.GetAutoTrimmedField(value, 4); 
                    }
                }
            }

            public string ModifiedDate {
                get { return this._modifiedDate; }
                set {
                    if (value.Length > 8) {
                        this._modifiedDate = value.Substring(0, 8);
                    } else {
                        this._modifiedDate = this.GetAutoTrimmedField(value, 8); 
                    }
                }
            }

            public string ModifiedTime {
                get { return this._modifiedTime; }
                set {
                    if (value.Length > 4) {
                        this._modifiedTime = value.Substring(0, 4);
                    } else {
                        this._modifiedTime = this.GetAutoTrimmedField(value, 4); 
                    }
                }
            }

            public string ModifiedID {
                get { return this._modifiedID; }
                set {
                    if (value.Length > 7) {
                        this._modifiedID = value.Substring(0, 7);
                    } else {
                        this._modifiedID = this.GetAutoTrimmedField(value, 7); 
                    }
                }
            }

            public string CreatedDate {
                get { return this._createdDate; }
                set {
                    if (value.Length > 8) {
                        this._createdDate = value.Substring(0, 8);
                    } else {
                        this._createdDate = this.GetAutoTrimmedField(value, 8); 
                    }
                }
            }

            public string CreatedTime {
                get { return this._createdTime; }
                set {
                    if (value.Length > 4) {
                        this._createdTime = value.Substring(0, 4);
                    } else {
                        this._createdTime = this.GetAutoTrimmedField(value, 4); 
                    }
                }
            }

            public string CreatedID {
                get { return this._createdID; }
                set {
                    if (value.Length > 7) {
                        this._createdID = value.Substring(0, 7);
                    } else {
                        this._createdID = this.GetAutoTrimmedField(value, 7); 
                    }
                }
            }

            public string Filler {
                get { return this._filler; }
                set {
                    if (value.Length > 11) {
                        this._filler = value.Substring(0, 11);
                    } else {
                        this._filler = this.GetAutoTrimmedField(value, 11); 
                    }
                }
            }

            public string VarPortion {
                get { return this._varPortion; }
                set {
                    // No width limit or padding: VarPortion is stored as given, null included.
                    this._varPortion = value;
                }
            }

        #endregion

        #region Record Methods

            // Methods for every field in the record (also see the complementary internal instance methods below)
                // NOTE: Indexing within fields is always 0-based

            public string tFieldName(short fieldNumber) {
                // Index-to-name map whose order defines the record layout; tFieldByName is its
                // inverse, and an out-of-range index gives an empty name.
                switch (fieldNumber) {
                    case 0:
                        return "PlanType";
                    case 1:
                        return "SiteOrDistrict";
                    case 2:
                        return "Jur";
                    case 3:
                        return "Reason";
                    case 4:
                        return "ModifiedDate";
                    case 5:
                        return "ModifiedTime";
                    case 6:
                        return "ModifiedID";
                    case 7:
                        return "CreatedDate";
                    case 8:
                        return "CreatedTime";
                    case 9:
                        return "CreatedID";
                    case 10:
                        return "Filler";
                    case 11:
                        return "VarPortion";
                    default:
                        return string.Empty;
                }
            }

            /// <summary>
            /// Names must match exactly, case included; anything else returns -1.
            /// </summary>
            public short tFieldByName(string fieldName) {
                switch (fieldName) {
                    case "PlanType":
                        return 0;
                    case "SiteOrDistrict":
                        return 1;
                    case "Jur":
                        return 2;
                    case "Reason":
                        return 3;
                    case "ModifiedDate":
                        return 4;
                    case "ModifiedTime":
                        return 5;
                    case "ModifiedID":
                        return 6;
                    case "CreatedDate":
                        return 7;
                    case "CreatedTime":
                        return 8;
                    case "CreatedID":
                        return 9;
                    case "Filler":
                        return 10;
                    case "VarPortion":
                        return 11;
                    default:
                        return -1;
                }
            }

            /// <summary>
            /// 0-based offsets, each the previous start plus the previous width; for example, Jur
            /// starts at 1+10 = 11. An out-of-range index returns 0, the same as PlanType.
            /// </summary>
            public short tFieldStartPosition(short fieldNumber) {
                switch (fieldNumber) {
                    case 0:
                        return 0;
                    case 1:
                        return 1;
                    case 2:
                        return 11;
                    case 3:
                        return 14;
                    case 4:
                        return 18;
                    case 5:
                        return 26;
                    case 6:
                        return 30;
                    case 7:
                        return 37;
                    case 8:
                        return 45;
                    case 9:
                        return 49;
                    case 10:
                        return 56;
                    case 11:
                        return 67;
                    default:
                        return 0;
                }
            }

            /// <summary>
            /// Widths that the parser consumes and the builder pads to. VarPortion's 16317 is used
            /// for neither, because both treat VarPortion as the remainder; the fixed part plus
            /// this length totals 16384 characters. An unknown index gives 0.
            /// </summary>
            public short tFieldLength(short fieldNumber) {
                switch (fieldNumber) {
                    case 0:
                        return 1;
                    case 1:
                        return 10;
                    case 2:
                        return 3;
                    case 3:
                        return 4;
                    case 4:
                        return 8;
                    case 5:
                        return 4;
                    case 6:
                        return 7;
                    case 7:
                        return 8;
                    case 8:
                        return 4;
                    case 9:
                        return 7;
                    case 10:
                        return 11;
                    case 11:
                        return 16317;
                    default:
                        return 0;
                }
            }

            /// <summary>
            /// Returns the stored property values, so fixed fields come back padded or trimmed as
            /// their setters left them.
            /// </summary>
            public string tGetFieldValue(short fieldNumber) {
                switch (fieldNumber) {
                    case 0:
                        return this.PlanType;
                    case 1:
                        return this.SiteOrDistrict;
                    case 2:
                        return this.Jur;
                    case 3:
                        return this.Reason;
                    case 4:
                        return this.ModifiedDate;
                    case 5:
                        return this.ModifiedTime;
                    case 6:
                        return this.ModifiedID;
                    case 7:
                        return this.CreatedDate;
                    case 8:
                        return this.CreatedTime;
                    case 9:
                        return this.CreatedID;
                    case 10:
                        return this.Filler;
                    case 11:
                        return this.VarPortion;
                    default:
                        return string.Empty;
                }
            }

            /// <summary>
            /// Routes through the public setters so width cutting and trimming apply; an index
            /// outside 0 to 11 is ignored.
            /// </summary>
            public void tSetFieldValue(short fieldNumber, string fieldValue) {
                switch (fieldNumber) {
                    case 0:
                        this.PlanType = fieldValue;
                        break;
                    case 1:
                        this.SiteOrDistrict = fieldValue;
                        break;
                    case 2:
                        this.Jur = fieldValue;
                        break;
                    case 3:
                        this.Reason = fieldValue;
                        break;
                    case 4:
                        this.ModifiedDate = fieldValue;
                        break;
                    case 5:
                        this.ModifiedTime = fieldValue;
                        break;
                    case 6:
                        this.ModifiedID = fieldValue;
                        break;
                    case 7:
                        this.CreatedDate = fieldValue;
                        break;
                    case 8:
                        this.CreatedTime = fieldValue;
                        break;
                    case 9:
                        this.CreatedID = fieldValue;
                        break;
                    case 10:
                        this.Filler = fieldValue;
                        break;
                    case 11:
                        this.VarPortion = fieldValue;
                        break;
                }
            }

            public void tClearRec() {
                // Each field is set through its setter, so with AutoTrimFields off the fixed
                // fields become spaces of their own width rather than empty strings, and
                // VarPortion becomes empty.
                for (short fieldOn = 0; fieldOn <= this.tFieldCount; fieldOn++) {
                    this.tSetFieldValue(fieldOn, string.Empty);
                }
            }

            public void tClone(object sourceRecObj) {
                try {
                    if (sourceRecObj != null) {
                        // Types are compared by short name only, while the PropertyInfo comes from
                        // this class; a different class that shares the name fails inside GetValue
                        // and lands in the catch.
                        if (sourceRecObj.GetType().Name == GetType().Name) {
                            // Copying goes through the source's built buffer and this record's
                            // parser, so the copy follows this record's AutoTrimFields setting,
                            // not the source's.
                            this.tRecBuffer = (string)(GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                        } else {
                            this.tRecBuffer = string.Empty;
                        }
                    } else {
                        this.tRecBuffer = string.Empty;
                    }
                } catch {
                    // Any failure clears the record by parsing an empty string, which leaves every
                    // field at its setter's result for empty input.
                    this.tRecBuffer = string.Empty;
                }
            }

        #endregion

        #region Internal instance methods

            // The following are used internally for generating record buffers etc.

            private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
                // Only reached with values no longer than fieldLength. Example with width 4: " ab"
                // gives "ab" when trimming and " ab " when not.
                if (this._autoTrimFields) {
                    return fieldValue.Trim();
                } else {
                    return fieldValue.PadRight(fieldLength);                
                }
            }

            private void PrepAddToRecord() {
                this._recordToBuild = string.Empty;
            }

            private void AddToRecord(string field, short fieldWidth) {
                // A positive width pads here; the buffer builder passes 0 because it pads fixed
                // fields itself.
                if (fieldWidth > 0) {
                    this._recordToBuild += field.PadRight(fieldWidth);
                } else {
                    this._recordToBuild += field;
                }
            }

            private void PrepGetField(string entireRecord) {
                this._recordToSplit = entireRecord;
                // The cursor is 1-based, so 0 is never a valid start, and GetField tests for a
                // positive value.
                this._nextStartField = 1;
            }

            private string GetField(short fieldLength) {
                string returnValue = string.Empty;

                try {
                    // A cursor of -1 skips extraction and returns an empty string without reading
                    // the record.
                    if (this._nextStartField > 0) { 
                        if (fieldLength > 0) {
                            returnValue = this._recordToSplit.Substring(this._nextStartField-1, fieldLength);
                            this._nextStartField += fieldLength;
                            // Landing exactly past the end also sets -1: after a 67-character
                            // record the cursor is 68, so the remainder read for VarPortion is
                            // skipped.
                            if (this._nextStartField > this._recordToSplit.Length) {
                                this._nextStartField = -1;
                            }
                        } else {
                            returnValue = this._recordToSplit.Substring(this._nextStartField-1);
                            this._nextStartField = -1;
                        }
                    }
                } catch {
                    // Substring throws when the record is null or shorter than the requested
                    // slice; the partial field is dropped rather than returned, and parsing stops
                    // for all later fields.
                    this._nextStartField = -1;
                    return string.Empty;
                }
                return returnValue;
            }

            private string GetRecord(short smallestLength) {
                string returnValue = string.Empty;

                // Pads only when the record is shorter than smallestLength. Longer records, such
                // as ones carrying VarPortion, are returned whole, and a smallestLength of 0 or
                // less returns the buffer unchanged.
                if (this._recordToBuild.Length < smallestLength) {
                    if (smallestLength > 0) {
                        returnValue = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                    } else {
                        returnValue = this._recordToBuild;
                    }
                } else {
                    returnValue = this._recordToBuild;
                }

                return returnValue;
            }

        #endregion

    }
}
