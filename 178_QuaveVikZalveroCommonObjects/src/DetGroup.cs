/*
 * Maps a fixed 1000-character record onto nine string properties and back. Each property setter
 * holds its value to the field's width: it cuts longer input, and it pads or trims shorter input
 * according to AutoTrimFields. Reading tRecBuffer pads each field to its tFieldLength width and
 * joins the fields in tFieldName order. Assigning tRecBuffer walks the same order with a shared
 * cursor and cuts one field per width. The index-keyed lookups (name, start, length, get, set)
 * must agree with each other, because both directions of conversion walk them by index. The build
 * and split helpers keep their state in instance fields, so every conversion on one object shares
 * that state.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class DetGroup : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;

        #region Header Information
        /// <summary>
        /// Minimum length passed to GetRecord when tRecBuffer is read; the nine widths in
        /// tFieldLength add up to exactly this (2+4+8+4+7+50+50+128+747 = 1000).
        /// </summary>
        private short _fixedRecordLength = 1000;
        public bool AutoTrimFields {
            get {
                return _autoTrimFields;
            }
            set {
                _autoTrimFields = value;
                // Reading and re-assigning the buffer pushes every field back through its setter,
                // so the new mode applies to values already held. For example, with trimming off
                // DataVersion "A" is stored as "A "; switching trimming on rebuilds "A " and the
                // setter then stores "A".
                tRecBuffer = tRecBuffer;
            }
        }
        public int tFieldCount        { get { return _fieldCount; } }
        public short tFixedRecLen  { get { return _fixedRecordLength; } }

        /// <summary>
        /// Number of fields walked by tRecBuffer and tClearRec; indexes 0 to 8 are the cases the
        /// lookup methods handle.
        /// </summary>
        private int _fieldCount = 9;
        public string tRecBuffer {
            get {//Gets the display string (according to the user's choice of trimming; else it builds the record layout (with padding))
                // Every read rebuilds the string from the current property values, so nothing is
                // cached between reads.
                PrepAddToRecord();

                for (short i = 0; i <= (tFieldCount - 1); i++) {
                    if ((tFieldName(i)) != "VarPortion") {//A VarPortion field is dealt with specially
                        // Padding here restores full width even when AutoTrimFields stored a
                        // shortened value, so each field lands at the offset that
                        // tFieldStartPosition gives.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if ((tFieldName(i)) == "VarPortion") {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

                //Do the actual record build; padding if necessary
                return GetRecord(tFixedRecLen);
            }
            set {//Splits the record and puts it into the field properties
                // Resets the 1-based read cursor to the first character; fields are then cut in
                // index order, so that order must match the start positions.
                PrepGetField(value);
                for (short i = 0; i <= (tFieldCount - 1); i++) {
                    if ((tFieldName(i)) != "VarPortion") {//A VarPortion field is dealt with specially
                        // A record shorter than 1000 characters does not throw. The field that
                        // runs past the end and every field after it come back empty from
                        // GetField. Example: a 10-character record fills DataVersion and GroupID,
                        // and ModifiedDate onward get an empty string, which their setters then
                        // pad or trim.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if ((tFieldName(i)) == "VarPortion") {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }
        #endregion

        #region Data Definitions
        private string _dataVersion = string.Empty;
        /// <summary>
        /// Offset 0, width 2.
        /// </summary>
        public string DataVersion {
            get {
                return _dataVersion;
            }
            set {
                // A null value throws here, because Length is read before any other check. Longer
                // input is cut to the width as is, without trimming, even when AutoTrimFields is
                // on.
                if (value.Length > 2) {
                    _dataVersion = value.Substring(0, 2);
                }
                else {
                    _dataVersion = GetAutoTrimmedField(value, 2);
                }
            }
        }

        private string _groupID = string.Empty;
        /// <summary>
        /// Offset 2, width 4.
        /// </summary>
        public string GroupID {
            get {
                return _groupID;
            }
            set {
                if (value.Length > 4) {
                    _groupID = value.Substring(0, 4);
                }
                else {
                    _groupID = GetAutoTrimmedField(value, 4);
                }
            }
        }

        private string _modifiedDate = string.Empty;
        /// <summary>
        /// Offset 6, width 8; the value is kept as plain text and is not checked as a date.
        /// </summary>
        public string ModifiedDate {
            get {
                return _modifiedDate;
            }
            set {
                if (value.Length > 8) {
                    _modifiedDate = value.Substring(0, 8);
                }
                else {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        private string _modifiedTime = string.Empty;
        /// <summary>
        /// Offset 14, width 4.
        /// </summary>
        public string ModifiedTime {
            get {
                return _modifiedTime;
            }
            set {
                if (value.Length > 4) {
                    _modifiedTime = value.Substring(0, 4);
                }
                else {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        private string _modifiedID = string.Empty;
        /// <summary>
        /// Offset 18, width 7.
        /// </summary>
        public string ModifiedID {
            get {
                return _modifiedID;
            }
            set {
                if (value.Length > 7) {
                    _modifiedID = value.Substring(0, 7);
                }
                else {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        private string _headerFiller = string.Empty;
        /// <summary>
        /// Offset 25, width 50.
        /// </summary>
        public string HeaderFiller {
            get {
                return _headerFiller;
            }
            set {
                if (value.Length > 50) {
                    _headerFiller = value.Substring(0, 50);
                }
                else {
                    _headerFiller = GetAutoTrimmedField(value, 50);
                }
            }
        }

        private string _description = string.Empty;
        /// <summary>
        /// Offset 75, width 50.
        /// </summary>
        public string Description {
            get {
                return _description;
            }
            set {
                if (value.Length > 50) {
                    _description = value.Substring(0, 50);
                }
                else {
                    _description = GetAutoTrimmedField(value, 50);
                }
            }
        }

        private string _dataPath = string.Empty;
        /// <summary>
        /// Offset 125, width 128; only held as text here.
        /// </summary>
        public string DataPath {
            get {
                return _dataPath;
            }
            set {
                if (value.Length > 128) {
                    _dataPath = value.Substring(0, 128);
                }
                else {
                    _dataPath = GetAutoTrimmedField(value, 128);
                }
            }
        }

        private string _filler = string.Empty;
        /// <summary>
        /// Offset 253, width 747, ending the record at column 1000.
        /// </summary>
        public string Filler {
            get {
                return _filler;
            }
            set {
                if (value.Length > 747) {
                    _filler = value.Substring(0, 747);
                }
                else {
                    _filler = GetAutoTrimmedField(value, 747);
                }
            }
        }

        #endregion

        #region Misc

        /// <summary>
        /// False by default, so values shorter than their width are padded unless a caller turns
        /// trimming on.
        /// </summary>
        private bool _autoTrimFields;

        #endregion

        #region New, Finalize, Dispose

        /// <summary>
        /// All fields start as empty strings, so a new instance's buffer reads back as 1000 spaces.
        /// </summary>
        public DetGroup()
        {
            // Nothing yet
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only records that disposal happened; no resources are released, and a repeated call
        /// changes nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed) {
                this._disposed = true;
            }
        }
        #endregion

        //[Public Methods]
        #region Public methods
        public string tFieldName(short fieldNumber)
        {
            // Index-to-name table in record order; an index outside 0 to 8 gives an empty string.
            switch (fieldNumber) {
                case 0:
                    return "DataVersion";

                case 1:
                    return "GroupID";

                case 2:
                    return "ModifiedDate";

                case 3:
                    return "ModifiedTime";

                case 4:
                    return "ModifiedID";

                case 5:
                    return "HeaderFiller";

                case 6:
                    return "Description";

                case 7:
                    return "DataPath";

                case 8:
                    return "Filler";

            }
            return string.Empty;
        }

        public short tFieldByName(string fieldName)
        {
            // Inverse of tFieldName; names match case-sensitively, and an unknown or null name
            // gives -1.
            switch (fieldName) {
                case "DataVersion":
                    return 0;

                case "GroupID":
                    return 1;

                case "ModifiedDate":
                    return 2;

                case "ModifiedTime":
                    return 3;

                case "ModifiedID":
                    return 4;

                case "HeaderFiller":
                    return 5;

                case "Description":
                    return 6;

                case "DataPath":
                    return 7;

                case "Filler":
                    return 8;

            }
            return -1;
        }

        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based offsets, each the previous start plus the previous width, e.g.
            // Description at 25 + 50 = 75; unknown indexes also return 0, the same as DataVersion.
            switch (fieldNumber) {
                case 0:
                    return 0;

                case 1:
                    return 2;

                case 2:
                    return 6;

                case 3:
                    return 14;

                case 4:
                    return 18;

                case 5:
                    return 25;

                case 6:
                    return 75;

                case 7:
                    return 125;

                case 8:
                    return 253;

            }
            return 0;
        }

        public short tFieldLength(short fieldNumber)
        {
            // Widths used both to pad on build and to cut on split; unknown indexes give 0.
            switch (fieldNumber) {
                case 0:
                    return 2;

                case 1:
                    return 4;

                case 2:
                    return 8;

                case 3:
                    return 4;

                case 4:
                    return 7;

                case 5:
                    return 50;

                case 6:
                    return 50;

                case 7:
                    return 128;

                case 8:
                    return 747;

            }
            return 0;
        }

        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored form, padded or trimmed according to AutoTrimFields at the time
            // it was set; an unknown index gives an empty string.
            switch (fieldNumber) {
                case 0:
                    return DataVersion;

                case 1:
                    return GroupID;

                case 2:
                    return ModifiedDate;

                case 3:
                    return ModifiedTime;

                case 4:
                    return ModifiedID;

                case 5:
                    return HeaderFiller;

                case 6:
                    return Description;

                case 7:
                    return DataPath;

                case 8:
                    return Filler;

            }
            return string.Empty;
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Routes through the property setters so width limits and trimming apply; an unknown
            // index changes nothing.
            switch (fieldNumber) {
                case 0:
                    DataVersion = fieldValue;
                    break;

                case 1:
                    GroupID = fieldValue;
                    break;

                case 2:
                    ModifiedDate = fieldValue;
                    break;

                case 3:
                    ModifiedTime = fieldValue;
                    break;

                case 4:
                    ModifiedID = fieldValue;
                    break;

                case 5:
                    HeaderFiller = fieldValue;
                    break;

                case 6:
                    Description = fieldValue;
                    break;

                case 7:
                    DataPath = fieldValue;
                    break;

                case 8:
                    Filler = fieldValue;
                    break;
            }
        }

        public void tClearRec()
        {
            // With trimming off each field becomes spaces of its own width, and with it on each
            // becomes empty; either way the buffer then reads as 1000 spaces.
            for (short i = 0; i <= (tFieldCount - 1); i++) {
                tSetFieldValue(i, string.Empty);
            }
        }

        public void tClone(object sourceRecObj)
        {
            try {
                if (sourceRecObj != null) {
                    // Compares only the simple type name, so a same-named type from another
                    // namespace passes. Reading that object through this type's PropertyInfo
                    // throws, and the catch below clears the record.
                    if ((sourceRecObj.GetType().Name == this.GetType().Name)) {//Ensure source & destination are same structure-types
                        // Copies through the text form: the source's buffer is built and then
                        // split into this object, so the values pass through this object's setters
                        // and current trim mode.
                        tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else {
                        // A source of another type clears this record rather than leaving old
                        // values in place.
                        tRecBuffer = string.Empty;
                    }
                }
                else {
                    tRecBuffer = string.Empty;
                }
            }
            catch {
                // Assigning an empty string does not throw here, because GetField catches the
                // failed Substring and every field receives an empty value.
                tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region Auxiliary Methods

        /// <summary>
        /// Reached only for values at or under the width. Trim removes white space from both ends,
        /// while PadRight adds spaces only on the right.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields) {
                return fieldValue.Trim();
            }
            else {
                return fieldValue.PadRight(fieldLength);
            }
        }

        #region Conversion tools

        /// <summary>
        /// Split state: the text being cut and a 1-based cursor into it, where -1 means nothing is
        /// left to read.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Build state, appended to by AddToRecord and returned by GetRecord.
        /// </summary>
        private string _recordToBuild;

        private void PrepAddToRecord()
        { //Prepares a record to be built (field by field)
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the piece here; tRecBuffer passes -1 and pads beforehand
            // instead.
            if (fieldLength > 0) {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else {
                _recordToBuild += field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is 1-based, so GetField subtracts one before calling Substring.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string result = string.Empty;
            // Once the cursor is -1 the check below skips all work and the empty result is
            // returned, so every later field also reads as empty.
            try {
                //If start field is greater than zero then perform
                if (_nextStartField > 0) {
                    if (fieldLength > 0) { //If fieldLength is greater than zero get field substring
                        // Example: cursor 7 and length 8 read zero-based characters 6 to 13 and
                        // move the cursor to 15.
                        result = this._recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // A field ending exactly at the record's end pushes the cursor past the
                        // length and parks it; after Filler in a 1000-character record the cursor
                        // is 1001.
                        if (_nextStartField > _recordToSplit.Length) {
                            _nextStartField = -1;
                        }
                    }
                    else {
                        // A non-positive length takes everything from the cursor to the end.
                        result = this._recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch {
                // A Substring past the end, or a null record, lands here; the field comes back
                // empty and the parked cursor keeps later fields empty too.
                _nextStartField = -1;
                return string.Empty;
            }
            return result;
        }

        private string GetRecord(short smallestLength)
        {
            string strTmp = string.Empty;
            // Only a short build is padded out to the minimum; a longer one is returned whole and
            // is not cut.
            if (_recordToBuild.Length < smallestLength) {
                if (smallestLength > 0) {
                    strTmp = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else {
                    strTmp = _recordToBuild;
                }
            }
            else {
                strTmp = _recordToBuild;
            }
            return strTmp;
        }
        #endregion
        #endregion
    }
}
