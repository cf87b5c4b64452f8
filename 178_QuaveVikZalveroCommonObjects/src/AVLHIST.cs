/*
 * Holds one 256-character fixed-width record of 22 text fields and converts between that flat
 * string and per-field properties. Each property setter clips its value to the field's width and
 * then either pads it to that width or trims it, depending on AutoTrimFields. Reading tRecBuffer
 * joins all fields in index order, padded to their widths. Assigning it slices a string back into
 * fields with a 1-based cursor, so the index-based name, width, get and set helpers are what tie
 * the layout together. Building and parsing keep their progress in instance fields rather than
 * locals, so each conversion must finish before another begins on the same instance.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects
{
    [System.SerializableAttribute()]
    public class AVLHIST : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set by Dispose(bool); repeated calls leave it true.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Defaults to false, so setters pad each short value with trailing spaces to its full
        /// width until this is turned on.
        /// </summary>
        private bool _autoTrimFields;

        #region Fields

        /// <summary>
        /// Equals the sum of all 22 field widths
        /// (10+8+6+16+7+20+20+10+10+10+10+10+8+4+7+10+1+1+1+2+15+70 = 256), so a built record
        /// already has this length and GetRecord never needs to pad it.
        /// </summary>
        private short _fixedRecordLength = 256;
        /// <summary>
        /// Must match the number of cases in the index switches; the build, parse and clear loops
        /// run indexes 0 through this value minus one.
        /// </summary>
        private int _fieldCount = 22;

        /// <summary>
        /// Backing fields start as empty strings, not padded to width, so a new instance returns ""
        /// from each property until a setter, tClearRec or a tRecBuffer assignment runs.
        /// </summary>
        private string _agencyCode = String.Empty;
        private string _gISDate = String.Empty;
        private string _gISTime = String.Empty;
        private string _unitIP = String.Empty;
        private string _unitID = String.Empty;
        private string _decimalLat = String.Empty;
        private string _decimalLong = String.Empty;
        private string _bearing = String.Empty;
        private string _speed = String.Empty;
        private string _hDOP = String.Empty;
        private string _vDOP = String.Empty;
        private string _pDOP = String.Empty;
        private string _modifiedDate = String.Empty;
        private string _modifiedTime = String.Empty;
        private string _modifiedID = String.Empty;
        private string _altitude = String.Empty;
        private string _headingSpecifiedYN = String.Empty;
        private string _speedSpecifiedYN = String.Empty;
        private string _altSpecifiedYN = String.Empty;
        private string _unitStatus = String.Empty;
        private string _callNum = String.Empty;
        private string _filler = String.Empty;

        #endregion

        #region Constructors

        public AVLHIST() { }
       
        #endregion

        #region Properties


        /// <summary>
        /// Changing the mode reformats every stored value at once, not only values assigned later.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Building the record and parsing it back sends every field through its setter
                // again under the new mode: switching on turns "AB" plus eight spaces in
                // AgencyCode into "AB", switching off pads it back to 10 characters. The flag must
                // be set before this line for that to happen.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Setter rule shared by every property here: a value that fits goes through
        /// GetAutoTrimmedField, while a longer one is cut to the width with no trimming. A null
        /// value throws at value.Length.
        /// </summary>
        public string AgencyCode
        {
            get { return _agencyCode; }
            set
            {
                // Example: " AB" becomes " AB" plus seven spaces (10 characters) with trim off,
                // and "AB" with trim on.
                if (value.Length<=10) {

                    _agencyCode = GetAutoTrimmedField(value, 10);
                } else {

                    // Example: a 12-character value keeps only its first 10 characters, and spaces
                    // inside those 10 remain even when AutoTrimFields is on.
                    _agencyCode = value.Substring(0, 10);
                }
            }
        }
        public string GISDate
        {
            get { return _gISDate; }
            set
            {
                if (value.Length<=8) {

                    _gISDate = GetAutoTrimmedField(value, 8);
                } else {

                    _gISDate = value.Substring(0, 8);
                }
            }
        }
        public string GISTime
        {
            get { return _gISTime; }
            set
            {
                if (value.Length<=6) {

                    _gISTime = GetAutoTrimmedField(value, 6);
                } else {

                    _gISTime = value.Substring(0, 6);
                }
            }
        }
        public string UnitIP
        {
            get { return _unitIP; }
            set
            {
                if (value.Length<=16) {

                    _unitIP = GetAutoTrimmedField(value, 16);
                } else {

                    _unitIP = value.Substring(0, 16);
                }
            }
        }
        public string UnitID
        {
            get { return _unitID; }
            set
            {
                if (value.Length<=7) {

                    _unitID = GetAutoTrimmedField(value, 7);
                } else {

                    _unitID = value.Substring(0, 7);
                }
            }
        }
        /// <summary>
        /// Width 20; the coordinate is kept as text, and the setter does no numeric parsing or
        /// range check.
        /// </summary>
        public string DecimalLat
        {
            get { return _decimalLat; }
            set
            {
                if (value.Length<=20) {

                    _decimalLat = GetAutoTrimmedField(value, 20);
                } else {

                    _decimalLat = value.Substring(0, 20);
                }
            }
        }
        public string DecimalLong
        {
            get { return _decimalLong; }
            set
            {
                if (value.Length<=20) {

                    _decimalLong = GetAutoTrimmedField(value, 20);
                } else {

                    _decimalLong = value.Substring(0, 20);
                }
            }
        }
        public string Bearing
        {
            get { return _bearing; }
            set
            {
                if (value.Length<=10) {

                    _bearing = GetAutoTrimmedField(value, 10);
                } else {

                    _bearing = value.Substring(0, 10);
                }
            }
        }
        public string Speed
        {
            get { return _speed; }
            set
            {
                if (value.Length<=10) {

                    _speed = GetAutoTrimmedField(value, 10);
                } else {

                    _speed = value.Substring(0, 10);
                }
            }
        }
        public string HDOP
        {
            get { return _hDOP; }
            set
            {
                if (value.Length<=10) {

                    _hDOP = GetAutoTrimmedField(value, 10);
                } else {

                    _hDOP = value.Substring(0, 10);
                }
            }
        }
        public string VDOP
        {
            get { return _vDOP; }
            set
            {
                if (value.Length<=10) {

                    _vDOP = GetAutoTrimmedField(value, 10);
                } else {

                    _vDOP = value.Substring(0, 10);
                }
            }
        }
        public string PDOP
        {
            get { return _pDOP; }
            set
            {
                if (value.Length<=10) {

                    _pDOP = GetAutoTrimmedField(value, 10);
                } else {

                    _pDOP = value.Substring(0, 10);
                }
            }
        }
        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length<=8) {

                    _modifiedDate = GetAutoTrimmedField(value, 8);
                } else {

                    _modifiedDate = value.Substring(0, 8);
                }
            }
        }
        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length<=4) {

                    _modifiedTime = GetAutoTrimmedField(value, 4);
                } else {

                    _modifiedTime = value.Substring(0, 4);
                }
            }
        }
        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length<=7) {

                    _modifiedID = GetAutoTrimmedField(value, 7);
                } else {

                    _modifiedID = value.Substring(0, 7);
                }
            }
        }
        public string Altitude
        {
            get { return _altitude; }
            set
            {
                if (value.Length<=10) {

                    _altitude = GetAutoTrimmedField(value, 10);
                } else {

                    _altitude = value.Substring(0, 10);
                }
            }
        }
        /// <summary>
        /// Width 1: a longer value keeps only its first character, and with trim off an empty value
        /// becomes a single space.
        /// </summary>
        public string HeadingSpecifiedYN
        {
            get { return _headingSpecifiedYN; }
            set
            {
                if (value.Length<=1) {

                    _headingSpecifiedYN = GetAutoTrimmedField(value, 1);
                } else {

                    _headingSpecifiedYN = value.Substring(0, 1);
                }
            }
        }
        public string SpeedSpecifiedYN
        {
            get { return _speedSpecifiedYN; }
            set
            {
                if (value.Length<=1) {

                    _speedSpecifiedYN = GetAutoTrimmedField(value, 1);
                } else {

                    _speedSpecifiedYN = value.Substring(0, 1);
                }
            }
        }
        public string AltSpecifiedYN
        {
            get { return _altSpecifiedYN; }
            set
            {
                if (value.Length<=1) {

                    _altSpecifiedYN = GetAutoTrimmedField(value, 1);
                } else {

                    _altSpecifiedYN = value.Substring(0, 1);
                }
            }
        }
        public string UnitStatus
        {
            get { return _unitStatus; }
            set
            {
                if (value.Length<=2) {

                    _unitStatus = GetAutoTrimmedField(value, 2);
                } else {

                    _unitStatus = value.Substring(0, 2);
                }
            }
        }
        public string CallNum
        {
            get { return _callNum; }
            set
            {
                if (value.Length<=15) {

                    _callNum = GetAutoTrimmedField(value, 15);
                } else {

                    _callNum = value.Substring(0, 15);
                }
            }
        }
        /// <summary>
        /// Width 70 closes the layout at offset 186 + 70 = 256.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length<=70) {

                    _filler = GetAutoTrimmedField(value, 70);
                } else {

                    _filler = value.Substring(0, 70);
                }
            }
        }

        #endregion

        #region Public_Methods

        /// <summary>
        /// Only sets the disposed flag; no other member reads it, so the record keeps working after
        /// disposal.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Suppress finalization.
            System.GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!this._disposed) {

                _disposed = true;
            }
        }

        /// <summary>
        /// Index-to-name map in record order; the names match the property names and tFieldByName's
        /// keys, and an index outside 0-21 returns an empty string.
        /// </summary>
        public String tFieldName(Int16 fieldNumber)
        {
            switch (fieldNumber) {
                case 0: return "AgencyCode";
                case 1: return "GISDate";
                case 2: return "GISTime";
                case 3: return "UnitIP";
                case 4: return "UnitID";
                case 5: return "DecimalLat";
                case 6: return "DecimalLong";
                case 7: return "Bearing";
                case 8: return "Speed";
                case 9: return "HDOP";
                case 10: return "VDOP";
                case 11: return "PDOP";
                case 12: return "ModifiedDate";
                case 13: return "ModifiedTime";
                case 14: return "ModifiedID";
                case 15: return "Altitude";
                case 16: return "HeadingSpecifiedYN";
                case 17: return "SpeedSpecifiedYN";
                case 18: return "AltSpecifiedYN";
                case 19: return "UnitStatus";
                case 20: return "CallNum";
                case 21: return "Filler";
                default: return String.Empty;
            }
        }
        /// <summary>
        /// Reverse of tFieldName; the match is case-sensitive, and an unknown name returns -1,
        /// which every index switch here treats as no field.
        /// </summary>
        public Int16 tFieldByName(String fieldName)
        {
            switch (fieldName) {
                case "AgencyCode": return 0;
                case "GISDate": return 1;
                case "GISTime": return 2;
                case "UnitIP": return 3;
                case "UnitID": return 4;
                case "DecimalLat": return 5;
                case "DecimalLong": return 6;
                case "Bearing": return 7;
                case "Speed": return 8;
                case "HDOP": return 9;
                case "VDOP": return 10;
                case "PDOP": return 11;
                case "ModifiedDate": return 12;
                case "ModifiedTime": return 13;
                case "ModifiedID": return 14;
                case "Altitude": return 15;
                case "HeadingSpecifiedYN": return 16;
                case "SpeedSpecifiedYN": return 17;
                case "AltSpecifiedYN": return 18;
                case "UnitStatus": return 19;
                case "CallNum": return 20;
                case "Filler": return 21;
                default: return -1;
            }
        }
        /// <summary>
        /// Zero-based character offset of each field, where each start is the previous start plus
        /// the previous width, e.g. UnitID at 24 + 16 = 40. tRecBuffer does not read these offsets
        /// and relies on index order instead, so this table must change together with the widths.
        /// Unknown indexes return 0, the same as AgencyCode.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber) {
                case 0: return 0; // AgencyCode
                case 1: return 10; // GISDate
                case 2: return 18; // GISTime
                case 3: return 24; // UnitIP
                case 4: return 40; // UnitID
                case 5: return 47; // DecimalLat
                case 6: return 67; // DecimalLong
                case 7: return 87; // Bearing
                case 8: return 97; // Speed
                case 9: return 107; // HDOP
                case 10: return 117; // VDOP
                case 11: return 127; // PDOP
                case 12: return 137; // ModifiedDate
                case 13: return 145; // ModifiedTime
                case 14: return 149; // ModifiedID
                case 15: return 156; // Altitude
                case 16: return 166; // HeadingSpecifiedYN
                case 17: return 167; // SpeedSpecifiedYN
                case 18: return 168; // AltSpecifiedYN
                case 19: return 169; // UnitStatus
                case 20: return 171; // CallNum
                case 21: return 186; // Filler
                default: return 0;
            }
        }
        /// <summary>
        /// Each width must equal the limit in the matching property setter, since tRecBuffer pads
        /// and slices by these values. Unknown indexes return 0.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber) {
                case 0: return 10; // AgencyCode
                case 1: return 8; // GISDate
                case 2: return 6; // GISTime
                case 3: return 16; // UnitIP
                case 4: return 7; // UnitID
                case 5: return 20; // DecimalLat
                case 6: return 20; // DecimalLong
                case 7: return 10; // Bearing
                case 8: return 10; // Speed
                case 9: return 10; // HDOP
                case 10: return 10; // VDOP
                case 11: return 10; // PDOP
                case 12: return 8; // ModifiedDate
                case 13: return 4; // ModifiedTime
                case 14: return 7; // ModifiedID
                case 15: return 10; // Altitude
                case 16: return 1; // HeadingSpecifiedYN
                case 17: return 1; // SpeedSpecifiedYN
                case 18: return 1; // AltSpecifiedYN
                case 19: return 2; // UnitStatus
                case 20: return 15; // CallNum
                case 21: return 70; // Filler
                default: return 0;
            }
        }
        /// <summary>
        /// Returns the stored value, trimmed or padded according to the mode in force when it was
        /// set; unknown indexes give an empty string.
        /// </summary>
        public String tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber) {
                case 0: return AgencyCode;
                case 1: return GISDate;
                case 2: return GISTime;
                case 3: return UnitIP;
                case 4: return UnitID;
                case 5: return DecimalLat;
                case 6: return DecimalLong;
                case 7: return Bearing;
                case 8: return Speed;
                case 9: return HDOP;
                case 10: return VDOP;
                case 11: return PDOP;
                case 12: return ModifiedDate;
                case 13: return ModifiedTime;
                case 14: return ModifiedID;
                case 15: return Altitude;
                case 16: return HeadingSpecifiedYN;
                case 17: return SpeedSpecifiedYN;
                case 18: return AltSpecifiedYN;
                case 19: return UnitStatus;
                case 20: return CallNum;
                case 21: return Filler;
                default: return String.Empty;
            }
        }
      
        /// <summary>
        /// Goes through the property setters, so clipping and trim rules apply; an index with no
        /// case is ignored.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, String fieldValue)
        {
            switch (fieldNumber) {
                case 0: AgencyCode = fieldValue; break;
                case 1: GISDate = fieldValue; break;
                case 2: GISTime = fieldValue; break;
                case 3: UnitIP = fieldValue; break;
                case 4: UnitID = fieldValue; break;
                case 5: DecimalLat = fieldValue; break;
                case 6: DecimalLong = fieldValue; break;
                case 7: Bearing = fieldValue; break;
                case 8: Speed = fieldValue; break;
                case 9: HDOP = fieldValue; break;
                case 10: VDOP = fieldValue; break;
                case 11: PDOP = fieldValue; break;
                case 12: ModifiedDate = fieldValue; break;
                case 13: ModifiedTime = fieldValue; break;
                case 14: ModifiedID = fieldValue; break;
                case 15: Altitude = fieldValue; break;
                case 16: HeadingSpecifiedYN = fieldValue; break;
                case 17: SpeedSpecifiedYN = fieldValue; break;
                case 18: AltSpecifiedYN = fieldValue; break;
                case 19: UnitStatus = fieldValue; break;
                case 20: CallNum = fieldValue; break;
                case 21: Filler = fieldValue; break;
            }
                
        }
        /// <summary>
        /// Assigns an empty string to each field: with trim off each becomes spaces of its width,
        /// with trim on each stays empty; either way tRecBuffer then reads back 256 spaces.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount - 1; i++) {

                tSetFieldValue(i, String.Empty);
            }

        }
        /// <summary>
        /// Copies another record by reading its buffer and parsing that here, so this instance's
        /// AutoTrimFields, not the source's, decides how the copied values are padded.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try {
                if (sourceRecObj != null) {

                    // Only the short type name is compared, not the namespace or assembly; any
                    // other type, or a null source, clears this record instead.
                    if (sourceRecObj.GetType().Name == GetType().Name) {

                        // The property is looked up on this type and read from the source; if that
                        // read or the parse throws, the catch below clears the record.
                        tRecBuffer = (String)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);

                    } else {

                        tRecBuffer = String.Empty;
                    }
                } else {
                    
                    tRecBuffer = String.Empty;
                }
            }  catch {

                // An empty buffer makes the first GetField fail, so every field is set from an
                // empty string.
                tRecBuffer = String.Empty;
            }
            
        }

        /// <summary>
        /// Rebuilt from the current field values on every read; nothing is cached.
        /// </summary>
        public String tRecBuffer
        {
            get
            {
                // Resets the build buffer so text from an earlier read is not carried over.
                PrepAddToRecord();

                for (Int16 i = 0; i <= tFieldCount - 1; i++) {

                    // Every field in this layout has a fixed width and takes this branch, which
                    // pads trimmed values back to full width so later fields keep their offsets.
                    if (tFieldName(i) != "VarPortion") {

                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);

                    } else if (tFieldName(i) == "VarPortion") {

                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

                // The 22 padded fields already total 256 characters, so this returns the buffer
                // unchanged.
                return GetRecord(tFixedRecLen);
            }

            // Slices the input left to right by field width and assigns each piece through its
            // property setter; the input's length is not checked beforehand.
            set
            {


                // Must run before the loop, since it points the cursor at the first character of
                // the new input.
                PrepGetField(value);

                for (Int16 i = 0; i <= tFieldCount - 1; i++) {

                    if (tFieldName(i) != "VarPortion") {

                        // Example: for a 100-character input, fields through Bearing (ending at
                        // offset 97) are read, Speed needs characters 97-106 and fails, and Speed
                        // and every later field are set to empty.
                        tSetFieldValue(i, GetField(tFieldLength(i)));

                    } else if (tFieldName(i) == "VarPortion") {

                        tSetFieldValue(i, GetField(-1));
                    }
                }

            }

        }
        /// <summary>
        /// Fixed by the field initializer; it bounds the build, parse and clear loops.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }
        /// <summary>
        /// Fixed by the field initializer; passed to GetRecord as the minimum length of a built
        /// record.
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }




        #endregion

        #region Private_Methods

        /// <summary>
        /// Trim mode strips spaces from both ends; otherwise the value is padded on the right. Only
        /// called with values no longer than fieldLength, so the padded result is exactly that
        /// width.
        /// </summary>
        private String GetAutoTrimmedField(String fieldValue, Int16 fieldLength) {

            if (AutoTrimFields) {

                return fieldValue.Trim();

            } else {

                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// Input being parsed by the tRecBuffer setter.
        /// </summary>
        private String _recordToSplit;
        /// <summary>
        /// 1-based position of the next unread character; -1 means the input is used up and every
        /// further GetField returns empty.
        /// </summary>
        private Int16 _nextStartField;
        /// <summary>
        /// Starts a new build; must run before the AddToRecord calls.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }

        /// <summary>
        /// Output accumulated by AddToRecord during one tRecBuffer read.
        /// </summary>
        private String _recordToBuild;
        /// <summary>
        /// A positive length pads the piece to that width; zero or a negative value (the getter
        /// passes -1) appends it as it is.
        /// </summary>
        private void AddToRecord(String field, Int16 fieldLength)
        {
            if (fieldLength > 0) {

                _recordToBuild += field.PadRight(fieldLength);

            } else {

                _recordToBuild += field;
            }
        }
      
        private void PrepGetField(String entireRecord)
        {
            _recordToSplit = entireRecord;

            // Starting at 1 rather than 0 is why GetField subtracts one before each Substring.
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice of the input and advances the cursor; once the cursor is -1 every
        /// call returns an empty string.
        /// </summary>
        private String GetField(Int16 fieldLength)
        {
            String nextField = String.Empty;

            try {

                if (_nextStartField > 0) {

                    if (fieldLength > 0) {

                        // Throws when fewer than fieldLength characters remain or the input is
                        // null; the catch turns that into an empty field.
                        nextField = _recordToSplit.Substring((_nextStartField - 1), fieldLength);

                        _nextStartField += fieldLength;

                        // Example: a 256-character input leaves the cursor at 257 after Filler, so
                        // it becomes -1; an exact fit raises no error.
                        if (_nextStartField > _recordToSplit.Length) {

                            _nextStartField = -1;
                        }

                    } else {

                        // A zero or negative length takes the rest of the input from the cursor
                        // and ends parsing.
                        nextField = _recordToSplit.Substring((_nextStartField - 1));

                        _nextStartField = -1;

                    }
                }

            } catch {
                // A failed read ends parsing, so a partial field at the end is dropped rather than
                // returned, and all later fields come back empty.
                _nextStartField = -1;
                return String.Empty;
            }

            return nextField;

        }

        /// <summary>
        /// Pads a short build to smallestLength but never cuts a longer one, so smallestLength is a
        /// minimum, not a fixed size.
        /// </summary>
        private String GetRecord(Int16 smallestLength)
        {
            String resultString = String.Empty;

            if (_recordToBuild.Length < smallestLength) {

                if (smallestLength > 0) {

                    // Example: a 200-character build with smallestLength 256 gains 56 trailing
                    // spaces; the Substring then keeps all 256.
                    resultString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);

                } else {

                    resultString = _recordToBuild;
                }
            } else {

                // Builds already at or above the minimum are returned as they are.
                resultString = _recordToBuild;
            }

            return resultString;
        }

        #endregion
    }
}
