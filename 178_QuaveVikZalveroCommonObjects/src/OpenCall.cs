/*
 * Holds one open call as 39 fixed-width text fields and converts between those fields and a single
 * 631-character record string. Each field is known by an index from 0 to 38. Parallel switch
 * tables map that index to a name, a 0-based start offset, a width and a property, and they must
 * stay in the same order, because tRecBuffer builds and splits the record only by walking the
 * indexes in sequence and summing widths. Reading tRecBuffer joins every property padded to its
 * width. Assigning tRecBuffer moves a cursor through the string and pushes each slice back through
 * the property setters, which cut overlong values and then trim or pad according to
 * AutoTrimFields. tClearRec, tClone and the AutoTrimFields switch all work by routing values
 * through those setters, either directly or by way of tRecBuffer.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;


namespace QuaveVik.Zalvero.Common.Objects {
    /// <summary>
    /// Marked serializable, so the binary serializer carries every instance field along with the
    /// object, including the scratch state used by the record builder and splitter.
    /// </summary>
    [Serializable]
    public class OpenCall : IDisposable, IZalveroCommonObject {
        #region Private declarations
        /// <summary>
        /// Total record width in characters; it equals the sum of the 39 widths in tFieldLength
        /// (3+3+15+3+8+4+2+7+8+4+2+8+4+8+4+8+4+8+4+3+3+3+3, then thirteen 1s, then 8+4+487 = 631).
        /// GetRecord pads a built record up to this length.
        /// </summary>
        private short _fixedRecordLength = 631;
        /// <summary>
        /// Number of field indexes walked by tClearRec and by both halves of tRecBuffer; each index
        /// from 0 to 38 needs a matching entry in every switch table below.
        /// </summary>
        private int _fieldCount = 39;
        /// <summary>
        /// Backing fields start as empty strings, not padded, so until a setter or a tRecBuffer
        /// assignment runs, the properties return "" even while AutoTrimFields is false; after
        /// tClearRec they hold spaces instead.
        /// </summary>
        private string _troop = string.Empty;
        private string _barracks = string.Empty;
        private string _callNum = string.Empty;
        private string _numDupCalls = string.Empty;
        private string _callModifiedDate = string.Empty;
        private string _callModifiedTime = string.Empty;
        private string _callModifiedSec = string.Empty;
        private string _callModifiedID = string.Empty;
        private string _disp1stDate = string.Empty;
        private string _disp1stTime = string.Empty;
        private string _disp1stSec = string.Empty;
        private string _policeStatusChangedDate = string.Empty;
        private string _policeStatusChangedTime = string.Empty;
        private string _fireStatusChangedDate = string.Empty;
        private string _fireStatusChangedTime = string.Empty;
        private string _emsStatusChangedDate = string.Empty;
        private string _emsStatusChangedTime = string.Empty;
        private string _towStatusChangedDate = string.Empty;
        private string _towStatusChangedTime = string.Empty;
        private string _policeMinToWarn = string.Empty;
        private string _fireMinToWarn = string.Empty;
        private string _emsMinToWarn = string.Empty;
        private string _towMinToWarn = string.Empty;
        private string _policeCallYN = string.Empty;
        private string _fireCallYN = string.Empty;
        private string _emsCallYN = string.Empty;
        private string _towCallYN = string.Empty;
        private string _policeArrivedYN = string.Empty;
        private string _fireArrivedYN = string.Empty;
        private string _emsArrivedYN = string.Empty;
        private string _towArrivedYN = string.Empty;
        private string _policeStatus = string.Empty;
        private string _fireStatus = string.Empty;
        private string _emsStatus = string.Empty;
        private string _towStatus = string.Empty;
        private string _futureCallYN = string.Empty;
        private string _futureDate = string.Empty;
        private string _futureTime = string.Empty;
        /// <summary>
        /// Widest field at 487 characters; it occupies offsets 144 to 630 and closes the record.
        /// </summary>
        private string _filler = string.Empty;

        /// <summary>
        /// Set once by Dispose(bool); disposing does not clear or change any field value.
        /// </summary>
        private bool _disposed = false;
        #endregion Private declarations
        #region Constructor & Destructor

        /// <summary>
        /// Leaves every field as an empty string; call tClearRec or assign tRecBuffer to get values
        /// padded to their widths.
        /// </summary>
        public OpenCall() { }

        //Implement IDisposable.
        public void Dispose() {
            // Dispose(true) marks the object as disposed, and GC.SuppressFinalize tells the
            // runtime not to run a finalizer for this instance.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only sets _disposed. The guard makes a second call do nothing, and the disposing
        /// argument does not change the outcome.
        /// </summary>
        private void Dispose(bool disposing) {
            // Check to see if Dispose has already been called. 
            if (!this._disposed) {
                _disposed = true;
            }
        }
        #endregion Constructor & Destructor
        #region Helper Routines
        /// <summary>
        /// Maps a field index to its property name, the same names tFieldByName accepts. tRecBuffer
        /// calls it for every index while building and splitting. Any index outside 0 to 38 yields
        /// an empty string.
        /// </summary>
        public string tFieldName(Int16 fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return "Troop";
                case 1:
                    return "Barracks";
                case 2:
                    return "CallNum";
                case 3:
                    return "NumDupCalls";
                case 4:
                    return "CallModifiedDate";
                case 5:
                    return "CallModifiedTime";
                case 6:
                    return "CallModifiedSec";
                case 7:
                    return "CallModifiedID";
                case 8:
                    return "Disp1stDate";
                case 9:
                    return "Disp1stTime";
                case 10:
                    return "Disp1stSec";
                case 11:
                    return "PoliceStatusChangedDate";
                case 12:
                    return "PoliceStatusChangedTime";
                case 13:
                    return "FireStatusChangedDate";
                case 14:
                    return "FireStatusChangedTime";
                case 15:
                    return "EmsStatusChangedDate";
                case 16:
                    return "EmsStatusChangedTime";
                case 17:
                    return "TowStatusChangedDate";
                case 18:
                    return "TowStatusChangedTime";
                case 19:
                    return "PoliceMinToWarn";
                case 20:
                    return "FireMinToWarn";
                case 21:
                    return "EmsMinToWarn";
                case 22:
                    return "TowMinToWarn";
                case 23:
                    return "PoliceCallYN";
                case 24:
                    return "FireCallYN";
                case 25:
                    return "EmsCallYN";
                case 26:
                    return "TowCallYN";
                case 27:
                    return "PoliceArrivedYN";
                case 28:
                    return "FireArrivedYN";
                case 29:
                    return "EmsArrivedYN";
                case 30:
                    return "TowArrivedYN";
                case 31:
                    return "PoliceStatus";
                case 32:
                    return "FireStatus";
                case 33:
                    return "EmsStatus";
                case 34:
                    return "TowStatus";
                case 35:
                    return "FutureCallYN";
                case 36:
                    return "FutureDate";
                case 37:
                    return "FutureTime";
                case 38:
                    return "Filler";
                default:
                    // An empty string also comes back for negative indexes, so
                    // tFieldName(tFieldByName("unknown")) gives "".
                    return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName. The match is exact and case-sensitive: "CallNum" gives 2 while
        /// "callnum" gives -1. A null name matches no case, falls to the default and also returns
        /// -1.
        /// </summary>
        public Int16 tFieldByName(string fieldName) {
            switch (fieldName) {
                case "Troop":
                    return 0;
                case "Barracks":
                    return 1;
                case "CallNum":
                    return 2;
                case "NumDupCalls":
                    return 3;
                case "CallModifiedDate":
                    return 4;
                case "CallModifiedTime":
                    return 5;
                case "CallModifiedSec":
                    return 6;
                case "CallModifiedID":
                    return 7;
                case "Disp1stDate":
                    return 8;
                case "Disp1stTime":
                    return 9;
                case "Disp1stSec":
                    return 10;
                case "PoliceStatusChangedDate":
                    return 11;
                case "PoliceStatusChangedTime":
                    return 12;
                case "FireStatusChangedDate":
                    return 13;
                case "FireStatusChangedTime":
                    return 14;
                case "EmsStatusChangedDate":
                    return 15;
                case "EmsStatusChangedTime":
                    return 16;
                case "TowStatusChangedDate":
                    return 17;
                case "TowStatusChangedTime":
                    return 18;
                case "PoliceMinToWarn":
                    return 19;
                case "FireMinToWarn":
                    return 20;
                case "EmsMinToWarn":
                    return 21;
                case "TowMinToWarn":
                    return 22;
                case "PoliceCallYN":
                    return 23;
                case "FireCallYN":
                    return 24;
                case "EmsCallYN":
                    return 25;
                case "TowCallYN":
                    return 26;
                case "PoliceArrivedYN":
                    return 27;
                case "FireArrivedYN":
                    return 28;
                case "EmsArrivedYN":
                    return 29;
                case "TowArrivedYN":
                    return 30;
                case "PoliceStatus":
                    return 31;
                case "FireStatus":
                    return 32;
                case "EmsStatus":
                    return 33;
                case "TowStatus":
                    return 34;
                case "FutureCallYN":
                    return 35;
                case "FutureDate":
                    return 36;
                case "FutureTime":
                    return 37;
                case "Filler":
                    return 38;
                default:
                    // -1 lies outside 0 to 38, so passing it to the other tables returns their
                    // defaults: empty string, 0, or nothing written.
                    return -1;
            }
        }

        /// <summary>
        /// Returns the 0-based offset of a field inside the 631-character record. Each value is the
        /// sum of the widths of all earlier fields, so NumDupCalls starts at 3 + 3 + 15 = 21.
        /// tRecBuffer does not read this table; it finds positions by walking widths in order, so a
        /// change here must match tFieldLength.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 3;
                case 2:
                    return 6;
                case 3:
                    return 21;
                case 4:
                    return 24;
                case 5:
                    return 32;
                case 6:
                    return 36;
                case 7:
                    return 38;
                case 8:
                    return 45;
                case 9:
                    return 53;
                case 10:
                    return 57;
                case 11:
                    return 59;
                case 12:
                    return 67;
                case 13:
                    return 71;
                case 14:
                    return 79;
                case 15:
                    return 83;
                case 16:
                    return 91;
                case 17:
                    return 95;
                case 18:
                    return 103;
                case 19:
                    return 107;
                case 20:
                    return 110;
                case 21:
                    return 113;
                case 22:
                    return 116;
                case 23:
                    return 119;
                case 24:
                    return 120;
                case 25:
                    return 121;
                case 26:
                    return 122;
                case 27:
                    return 123;
                case 28:
                    return 124;
                case 29:
                    return 125;
                case 30:
                    return 126;
                case 31:
                    return 127;
                case 32:
                    return 128;
                case 33:
                    return 129;
                case 34:
                    return 130;
                case 35:
                    return 131;
                case 36:
                    return 132;
                case 37:
                    return 140;
                case 38:
                    // Filler begins at 144, and its width of 487 carries it to offset 630, the
                    // last character of the record.
                    return 144;
                default:
                    // An unknown index returns 0, the same as Troop, so a caller cannot tell a bad
                    // index from field 0 by this value alone.
                    return 0;
            }
        }

        /// <summary>
        /// Returns the width in characters of each field. These widths must match the limits
        /// written into the property setters and must sum to _fixedRecordLength. An unknown index
        /// returns 0, which AddToRecord and GetField treat as a request for unpadded text rather
        /// than a fixed-width slice.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return 3;
                case 1:
                    return 3;
                case 2:
                    return 15;
                case 3:
                    return 3;
                case 4:
                    return 8;
                case 5:
                    return 4;
                case 6:
                    return 2;
                case 7:
                    return 7;
                case 8:
                    return 8;
                case 9:
                    return 4;
                case 10:
                    return 2;
                case 11:
                    return 8;
                case 12:
                    return 4;
                case 13:
                    return 8;
                case 14:
                    return 4;
                case 15:
                    return 8;
                case 16:
                    return 4;
                case 17:
                    return 8;
                case 18:
                    return 4;
                case 19:
                    return 3;
                case 20:
                    return 3;
                case 21:
                    return 3;
                case 22:
                    return 3;
                case 23:
                    return 1;
                case 24:
                    return 1;
                case 25:
                    return 1;
                case 26:
                    return 1;
                case 27:
                    return 1;
                case 28:
                    return 1;
                case 29:
                    return 1;
                case 30:
                    return 1;
                case 31:
                    return 1;
                case 32:
                    return 1;
                case 33:
                    return 1;
                case 34:
                    return 1;
                case 35:
                    return 1;
                case 36:
                    return 8;
                case 37:
                    return 4;
                case 38:
                    return 487;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reads the property for an index and returns the value exactly as stored, already padded
        /// or trimmed by its setter; indexes outside 0 to 38 return an empty string.
        /// </summary>
        public string tGetFieldValue(Int16 fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return this.Troop;
                case 1:
                    return this.Barracks;
                case 2:
                    return this.CallNum;
                case 3:
                    return this.NumDupCalls;
                case 4:
                    return this.CallModifiedDate;
                case 5:
                    return this.CallModifiedTime;
                case 6:
                    return this.CallModifiedSec;
                case 7:
                    return this.CallModifiedID;
                case 8:
                    return this.Disp1stDate;
                case 9:
                    return this.Disp1stTime;
                case 10:
                    return this.Disp1stSec;
                case 11:
                    return this.PoliceStatusChangedDate;
                case 12:
                    return this.PoliceStatusChangedTime;
                case 13:
                    return this.FireStatusChangedDate;
                case 14:
                    return this.FireStatusChangedTime;
                case 15:
                    return this.EmsStatusChangedDate;
                case 16:
                    return this.EmsStatusChangedTime;
                case 17:
                    return this.TowStatusChangedDate;
                case 18:
                    return this.TowStatusChangedTime;
                case 19:
                    return this.PoliceMinToWarn;
                case 20:
                    return this.FireMinToWarn;
                case 21:
                    return this.EmsMinToWarn;
                case 22:
                    return this.TowMinToWarn;
                case 23:
                    return this.PoliceCallYN;
                case 24:
                    return this.FireCallYN;
                case 25:
                    return this.EmsCallYN;
                case 26:
                    return this.TowCallYN;
                case 27:
                    return this.PoliceArrivedYN;
                case 28:
                    return this.FireArrivedYN;
                case 29:
                    return this.EmsArrivedYN;
                case 30:
                    return this.TowArrivedYN;
                case 31:
                    return this.PoliceStatus;
                case 32:
                    return this.FireStatus;
                case 33:
                    return this.EmsStatus;
                case 34:
                    return this.TowStatus;
                case 35:
                    return this.FutureCallYN;
                case 36:
                    return this.FutureDate;
                case 37:
                    return this.FutureTime;
                case 38:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Writes through the property setter, so the value is cut to width and padded or trimmed
        /// just like a direct assignment. An unknown index is ignored, and a null value throws when
        /// the setter reads its Length.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue) {
            switch (fieldNumber) {
                case 0:
                    this.Troop = fieldValue;
                    break;
                case 1:
                    this.Barracks = fieldValue;
                    break;
                case 2:
                    this.CallNum = fieldValue;
                    break;
                case 3:
                    this.NumDupCalls = fieldValue;
                    break;
                case 4:
                    this.CallModifiedDate = fieldValue;
                    break;
                case 5:
                    this.CallModifiedTime = fieldValue;
                    break;
                case 6:
                    this.CallModifiedSec = fieldValue;
                    break;
                case 7:
                    this.CallModifiedID = fieldValue;
                    break;
                case 8:
                    this.Disp1stDate = fieldValue;
                    break;
                case 9:
                    this.Disp1stTime = fieldValue;
                    break;
                case 10:
                    this.Disp1stSec = fieldValue;
                    break;
                case 11:
                    this.PoliceStatusChangedDate = fieldValue;
                    break;
                case 12:
                    this.PoliceStatusChangedTime = fieldValue;
                    break;
                case 13:
                    this.FireStatusChangedDate = fieldValue;
                    break;
                case 14:
                    this.FireStatusChangedTime = fieldValue;
                    break;
                case 15:
                    this.EmsStatusChangedDate = fieldValue;
                    break;
                case 16:
                    this.EmsStatusChangedTime = fieldValue;
                    break;
                case 17:
                    this.TowStatusChangedDate = fieldValue;
                    break;
                case 18:
                    this.TowStatusChangedTime = fieldValue;
                    break;
                case 19:
                    this.PoliceMinToWarn = fieldValue;
                    break;
                case 20:
                    this.FireMinToWarn = fieldValue;
                    break;
                case 21:
                    this.EmsMinToWarn = fieldValue;
                    break;
                case 22:
                    this.TowMinToWarn = fieldValue;
                    break;
                case 23:
                    this.PoliceCallYN = fieldValue;
                    break;
                case 24:
                    this.FireCallYN = fieldValue;
                    break;
                case 25:
                    this.EmsCallYN = fieldValue;
                    break;
                case 26:
                    this.TowCallYN = fieldValue;
                    break;
                case 27:
                    this.PoliceArrivedYN = fieldValue;
                    break;
                case 28:
                    this.FireArrivedYN = fieldValue;
                    break;
                case 29:
                    this.EmsArrivedYN = fieldValue;
                    break;
                case 30:
                    this.TowArrivedYN = fieldValue;
                    break;
                case 31:
                    this.PoliceStatus = fieldValue;
                    break;
                case 32:
                    this.FireStatus = fieldValue;
                    break;
                case 33:
                    this.EmsStatus = fieldValue;
                    break;
                case 34:
                    this.TowStatus = fieldValue;
                    break;
                case 35:
                    this.FutureCallYN = fieldValue;
                    break;
                case 36:
                    this.FutureDate = fieldValue;
                    break;
                case 37:
                    this.FutureTime = fieldValue;
                    break;
                case 38:
                    this.Filler = fieldValue;
                    break;
            }
        }
        /// <summary>
        /// Writes an empty string into every field. With AutoTrimFields false each field becomes
        /// spaces of its own width; with it true each becomes empty. tRecBuffer then yields 631
        /// spaces in both cases.
        /// </summary>
        public void tClearRec() {
            for (short i = 0; i <= this.tFieldCount - 1; i++) {
                // Going through tSetFieldValue rather than the backing fields is what makes the
                // cleared result depend on AutoTrimFields.
                this.tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its 631-character tRecBuffer and assigning that text
        /// here. The values are parsed again under this object's AutoTrimFields setting, not the
        /// source's, so a trimmed source copied into a padding target comes out padded.
        /// </summary>
        public void tClone(object sourceRecObj) {
            try {
                if (sourceRecObj != null) {
                    // Compares only the simple type name, not the namespace or assembly; any
                    // object whose type name differs clears this record instead of copying.
                    if (sourceRecObj.GetType().Name == this.GetType().Name) {
                        // The property is looked up on this object's type and then read from the
                        // source. Any exception during the lookup, the read or the parse drops to
                        // the catch below.
                        this.tRecBuffer = (string)this.GetType().GetProperty(@"tRecBuffer").GetValue(sourceRecObj, null);
                    } else {
                        // Assigning an empty buffer clears every field. The first GetField call
                        // fails on the empty string, every later field reads as empty, and each
                        // setter then pads or trims that empty value.
                        this.tRecBuffer = string.Empty;
                    }
                } else {
                    // A null source clears the record the same way.
                    this.tRecBuffer = string.Empty;
                }
            } catch {
                // Any failure in the try body leaves the record cleared through an empty buffer.
                this.tRecBuffer = string.Empty;
            }
        }
        #endregion
        #region Auto-Field Properties

        /// <summary>
        /// False by default, so setters right-pad values to full width; true makes them strip
        /// leading and trailing whitespace instead.
        /// </summary>
        public bool AutoTrimFields {
            get { return this._autoTrimFields; }
            set {
                this._autoTrimFields = value; //have to reset the field values to either trimmed or padded
                // Building the record and parsing it back sends every value through its setter
                // again under the new flag. For example, Troop "AB " becomes "AB" when trimming is
                // switched on and returns to "AB " when it is switched off. The flag has to be
                // stored first for the round trip to pick it up.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// Returns 39; loops treat it as a count with i &lt;= tFieldCount - 1.
        /// </summary>
        public int tFieldCount {
            get { return this._fieldCount; }
        }
        /// <summary>
        /// Returns 631, the minimum length GetRecord pads a built record to.
        /// </summary>
        public Int16 tFixedRecLen {
            get { return this._fixedRecordLength; }
        }
        /// <summary>
        /// Getter joins all fields into one string; setter splits a string back into fields. Both
        /// use instance-level scratch fields that are reset at the start of each call.
        /// </summary>
        public string tRecBuffer {
            get {
                string entireRecord = string.Empty;
                // Empties _recordToBuild so text from an earlier read does not stay at the front.
                this.PrepAddToRecord();
                for (short i = 0; i <= this.tFieldCount - 1; i++) {
                    if (this.tFieldName(i) != "VarPortion") {
                        // Each value is padded to its width, so a trimmed value such as "A" in
                        // Troop still takes all 3 positions and every later field stays at the
                        // offset given by tFieldStartPosition.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), this.tFieldLength(i));
                    } else {
                        if (this.tFieldName(i) == "VarPortion") {
                            this.AddToRecord(this.tGetFieldValue(i), -1);
                        }
                    }
                }
                // Setters never keep more than a field's width, so the joined fields total exactly
                // 631 characters and come back unchanged; the padding in GetRecord matters only if
                // the built string is shorter.
                return this.GetRecord(this.tFixedRecLen);
            }
            // Reads the incoming string with a cursor in index order, taking tFieldLength
            // characters per field and sending each slice through tSetFieldValue.
            set {
                // Stores the string and sets the cursor to position 1, so every assignment starts
                // reading from the front.
                this.PrepGetField(value);
                for (short i = 0; i <= this.tFieldCount - 1; i++) {
                    if (this.tFieldName(i) != "VarPortion") {
                        // If the input runs out partway, the field that crosses the end and all
                        // fields after it receive empty strings. A 100-character input fills
                        // fields 0 to 16 (ending at offset 95) and leaves TowStatusChangedDate
                        // onward empty. Characters past 631 are ignored.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    } else {
                        if (this.tFieldName(i) == "VarPortion") {
                            this.tSetFieldValue(i, this.GetField(-1));
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Every field property follows this pattern. A value longer than the width keeps only its
        /// first characters, and anything else goes through GetAutoTrimmedField. The long case is
        /// not trimmed, so with AutoTrimFields on, " AB " stored in Troop becomes " AB" and keeps
        /// its leading space.
        /// </summary>
        public string Troop {
            get { return this._troop; }
            set {
                // A null value throws here, because Length is read before any other check.
                if (value.Length > 3) {
                    this._troop = value.Substring(0, 3);
                } else {
                    this._troop = this.GetAutoTrimmedField(value, 3);
                }
            }
        }
        public string Barracks {
            get { return this._barracks; }
            set {
                if (value.Length > 3) {
                    this._barracks = value.Substring(0, 3);
                } else {
                    this._barracks = this.GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// 15-character field at offset 6; a 17-character value such as "ABCDEFGHIJKLMNOPQ" is
        /// stored as "ABCDEFGHIJKLMNO".
        /// </summary>
        public string CallNum {
            get { return this._callNum; }
            set {
                if (value.Length > 15) {
                    this._callNum = value.Substring(0, 15);
                } else {
                    this._callNum = this.GetAutoTrimmedField(value, 15);
                }
            }
        }
        /// <summary>
        /// Stored as text 3 wide with no numeric check; "2" is kept as "2  " while padding is in
        /// effect.
        /// </summary>
        public string NumDupCalls {
            get { return this._numDupCalls; }
            set {
                if (value.Length > 3) {
                    this._numDupCalls = value.Substring(0, 3);
                } else {
                    this._numDupCalls = this.GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Width 8 at offset 24; the text is stored as given, with no date validation.
        /// </summary>
        public string CallModifiedDate {
            get { return this._callModifiedDate; }
            set {
                if (value.Length > 8) {
                    this._callModifiedDate = value.Substring(0, 8);
                } else {
                    this._callModifiedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Width 4 at offset 32, directly after CallModifiedDate.
        /// </summary>
        public string CallModifiedTime {
            get { return this._callModifiedTime; }
            set {
                if (value.Length > 4) {
                    this._callModifiedTime = value.Substring(0, 4);
                } else {
                    this._callModifiedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Width 2 at offset 36.
        /// </summary>
        public string CallModifiedSec {
            get { return this._callModifiedSec; }
            set {
                if (value.Length > 2) {
                    this._callModifiedSec = value.Substring(0, 2);
                } else {
                    this._callModifiedSec = this.GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Width 7 at offset 38; it ends at offset 44, just before Disp1stDate.
        /// </summary>
        public string CallModifiedID {
            get { return this._callModifiedID; }
            set {
                if (value.Length > 7) {
                    this._callModifiedID = value.Substring(0, 7);
                } else {
                    this._callModifiedID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Width 8 at offset 45.
        /// </summary>
        public string Disp1stDate {
            get { return this._disp1stDate; }
            set {
                if (value.Length > 8) {
                    this._disp1stDate = value.Substring(0, 8);
                } else {
                    this._disp1stDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string Disp1stTime {
            get { return this._disp1stTime; }
            set {
                if (value.Length > 4) {
                    this._disp1stTime = value.Substring(0, 4);
                } else {
                    this._disp1stTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string Disp1stSec {
            get { return this._disp1stSec; }
            set {
                if (value.Length > 2) {
                    this._disp1stSec = value.Substring(0, 2);
                } else {
                    this._disp1stSec = this.GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Width 8 at offset 59; the following status date and time pairs repeat the same 8-then-4
        /// layout.
        /// </summary>
        public string PoliceStatusChangedDate {
            get { return this._policeStatusChangedDate; }
            set {
                if (value.Length > 8) {
                    this._policeStatusChangedDate = value.Substring(0, 8);
                } else {
                    this._policeStatusChangedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string PoliceStatusChangedTime {
            get { return this._policeStatusChangedTime; }
            set {
                if (value.Length > 4) {
                    this._policeStatusChangedTime = value.Substring(0, 4);
                } else {
                    this._policeStatusChangedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string FireStatusChangedDate {
            get { return this._fireStatusChangedDate; }
            set {
                if (value.Length > 8) {
                    this._fireStatusChangedDate = value.Substring(0, 8);
                } else {
                    this._fireStatusChangedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string FireStatusChangedTime {
            get { return this._fireStatusChangedTime; }
            set {
                if (value.Length > 4) {
                    this._fireStatusChangedTime = value.Substring(0, 4);
                } else {
                    this._fireStatusChangedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string EmsStatusChangedDate {
            get { return this._emsStatusChangedDate; }
            set {
                if (value.Length > 8) {
                    this._emsStatusChangedDate = value.Substring(0, 8);
                } else {
                    this._emsStatusChangedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string EmsStatusChangedTime {
            get { return this._emsStatusChangedTime; }
            set {
                if (value.Length > 4) {
                    this._emsStatusChangedTime = value.Substring(0, 4);
                } else {
                    this._emsStatusChangedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string TowStatusChangedDate {
            get { return this._towStatusChangedDate; }
            set {
                if (value.Length > 8) {
                    this._towStatusChangedDate = value.Substring(0, 8);
                } else {
                    this._towStatusChangedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string TowStatusChangedTime {
            get { return this._towStatusChangedTime; }
            set {
                if (value.Length > 4) {
                    this._towStatusChangedTime = value.Substring(0, 4);
                } else {
                    this._towStatusChangedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Width 3 at offset 107; like every field here it is plain text with no range check.
        /// </summary>
        public string PoliceMinToWarn {
            get { return this._policeMinToWarn; }
            set {
                if (value.Length > 3) {
                    this._policeMinToWarn = value.Substring(0, 3);
                } else {
                    this._policeMinToWarn = this.GetAutoTrimmedField(value, 3);
                }
            }
        }
        public string FireMinToWarn {
            get { return this._fireMinToWarn; }
            set {
                if (value.Length > 3) {
                    this._fireMinToWarn = value.Substring(0, 3);
                } else {
                    this._fireMinToWarn = this.GetAutoTrimmedField(value, 3);
                }
            }
        }
        public string EmsMinToWarn {
            get { return this._emsMinToWarn; }
            set {
                if (value.Length > 3) {
                    this._emsMinToWarn = value.Substring(0, 3);
                } else {
                    this._emsMinToWarn = this.GetAutoTrimmedField(value, 3);
                }
            }
        }
        public string TowMinToWarn {
            get { return this._towMinToWarn; }
            set {
                if (value.Length > 3) {
                    this._towMinToWarn = value.Substring(0, 3);
                } else {
                    this._towMinToWarn = this.GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// One-character field; a longer value keeps only its first character, so "Yes" becomes
        /// "Y". A single space set while trimming is stored as "", which tRecBuffer still writes as
        /// one space.
        /// </summary>
        public string PoliceCallYN {
            get { return this._policeCallYN; }
            set {
                if (value.Length > 1) {
                    this._policeCallYN = value.Substring(0, 1);
                } else {
                    this._policeCallYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string FireCallYN {
            get { return this._fireCallYN; }
            set {
                if (value.Length > 1) {
                    this._fireCallYN = value.Substring(0, 1);
                } else {
                    this._fireCallYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string EmsCallYN {
            get { return this._emsCallYN; }
            set {
                if (value.Length > 1) {
                    this._emsCallYN = value.Substring(0, 1);
                } else {
                    this._emsCallYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string TowCallYN {
            get { return this._towCallYN; }
            set {
                if (value.Length > 1) {
                    this._towCallYN = value.Substring(0, 1);
                } else {
                    this._towCallYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string PoliceArrivedYN {
            get { return this._policeArrivedYN; }
            set {
                if (value.Length > 1) {
                    this._policeArrivedYN = value.Substring(0, 1);
                } else {
                    this._policeArrivedYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string FireArrivedYN {
            get { return this._fireArrivedYN; }
            set {
                if (value.Length > 1) {
                    this._fireArrivedYN = value.Substring(0, 1);
                } else {
                    this._fireArrivedYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string EmsArrivedYN {
            get { return this._emsArrivedYN; }
            set {
                if (value.Length > 1) {
                    this._emsArrivedYN = value.Substring(0, 1);
                } else {
                    this._emsArrivedYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string TowArrivedYN {
            get { return this._towArrivedYN; }
            set {
                if (value.Length > 1) {
                    this._towArrivedYN = value.Substring(0, 1);
                } else {
                    this._towArrivedYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Width 1 at offset 127.
        /// </summary>
        public string PoliceStatus {
            get { return this._policeStatus; }
            set {
                if (value.Length > 1) {
                    this._policeStatus = value.Substring(0, 1);
                } else {
                    this._policeStatus = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string FireStatus {
            get { return this._fireStatus; }
            set {
                if (value.Length > 1) {
                    this._fireStatus = value.Substring(0, 1);
                } else {
                    this._fireStatus = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string EmsStatus {
            get { return this._emsStatus; }
            set {
                if (value.Length > 1) {
                    this._emsStatus = value.Substring(0, 1);
                } else {
                    this._emsStatus = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string TowStatus {
            get { return this._towStatus; }
            set {
                if (value.Length > 1) {
                    this._towStatus = value.Substring(0, 1);
                } else {
                    this._towStatus = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Width 1 at offset 131, the last of the thirteen one-character fields.
        /// </summary>
        public string FutureCallYN {
            get { return this._futureCallYN; }
            set {
                if (value.Length > 1) {
                    this._futureCallYN = value.Substring(0, 1);
                } else {
                    this._futureCallYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Width 8 at offset 132.
        /// </summary>
        public string FutureDate {
            get { return this._futureDate; }
            set {
                if (value.Length > 8) {
                    this._futureDate = value.Substring(0, 8);
                } else {
                    this._futureDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Width 4 at offset 140.
        /// </summary>
        public string FutureTime {
            get { return this._futureTime; }
            set {
                if (value.Length > 4) {
                    this._futureTime = value.Substring(0, 4);
                } else {
                    this._futureTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Width 487 at offset 144; the same cut-or-pad rule applies, so a padded record ends with
        /// 487 spaces here unless Filler is set.
        /// </summary>
        public string Filler {
            get { return this._filler; }
            set {
                if (value.Length > 487) {
                    this._filler = value.Substring(0, 487);
                } else {
                    this._filler = this.GetAutoTrimmedField(value, 487);
                }
            }
        }
        #endregion Auto-Field Properties

        #region Auto-Record Handling
        // Auto field handling
        private bool _autoTrimFields;
        /// <summary>
        /// Only reached from the setters when the value already fits its width. With trimming on it
        /// strips leading and trailing whitespace and ignores fieldLength; with trimming off it
        /// right-pads, so "7" with width 3 becomes "7  ".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength) {
            if (this._autoTrimFields) {
                return fieldValue.Trim();
            } else {
                return fieldValue.PadRight(fieldLength);
            }
        }

        // Record Building
        private void PrepAddToRecord() {
            // Must run before a series of AddToRecord calls; it empties the buffer that the
            // tRecBuffer getter appends to.
            this._recordToBuild = string.Empty;
        }
        /// <summary>
        /// A positive length pads the piece to that width before appending it. Zero or a negative
        /// value appends the piece exactly as given.
        /// </summary>
        private void AddToRecord(string field, Int16 fieldLength) {
            if (fieldLength > 0) {
                this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
            } else {
                this._recordToBuild = this._recordToBuild + field;
            }
        }
        // Record Unpacking
        private void PrepGetField(string entireRecord) {
            // The cursor is 1-based, and -1 means the input is used up or could not be read.
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }
        /// <summary>
        /// Returns the next slice of the stored record and advances the cursor. Calls must come in
        /// field order, because each one starts where the previous one stopped.
        /// </summary>
        private string GetField(Int16 fieldLength) {
            string retVal = string.Empty;
            try {
                // Once the cursor is -1, every further call returns an empty string without
                // touching the input.
                if (this._nextStartField > 0) {
                    if (fieldLength > 0) {
                        // Converts the 1-based cursor to a 0-based index; with cursor 4 and width
                        // 3 it reads characters 3 to 5 and moves the cursor to 7.
                        retVal = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField = (short)(this._nextStartField + fieldLength);
                        // Landing one past the end means the input was read exactly; a
                        // 631-character record leaves the cursor at 632 after Filler, so reading
                        // is closed with -1.
                        if (this._nextStartField > this._recordToSplit.Length) {
                            this._nextStartField = -1;
                        }
                    } else {
                        // A non-positive width takes everything from the cursor to the end and
                        // then closes the cursor.
                        retVal = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            } catch {
                // Substring throws when the slice runs past the end or the stored record is null;
                // the field reads as empty and the cursor closes, so every later field is empty
                // too.
                this._nextStartField = -1;
                return string.Empty;
            }
            return retVal;
        }
        /// <summary>
        /// Right-pads the built record to smallestLength when it is shorter and otherwise returns
        /// it whole, never cutting a longer string; a 600-character build would gain 31 spaces.
        /// </summary>
        private string GetRecord(Int16 smallestLength) {
            string retVal = string.Empty;
            if (this._recordToBuild.Length < smallestLength) {
                if (smallestLength > 0) {
                    retVal = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                } else {
                    retVal = this._recordToBuild;
                }
            } else {
                retVal = this._recordToBuild;
            }
            return retVal;
        }
        // Keep hidden
        private string _recordToSplit = null;
        /// <summary>
        /// 1-based read position into _recordToSplit, set by PrepGetField and advanced by GetField.
        /// </summary>
        private Int16 _nextStartField = 0;
        /// <summary>
        /// Text collected by AddToRecord, emptied at the start of each tRecBuffer read.
        /// </summary>
        private string _recordToBuild = null;
        #endregion Auto-Record Handling
    }
}
