/*
 * Maps a record of 290 fixed characters followed by a free-length tail onto fourteen string
 * properties and back. The first thirteen properties hold their values to fixed widths: they cut
 * longer input, and they pad or trim shorter input according to AutoTrimFields. VarPortion stores
 * whatever it is given. Reading tRecBuffer pads each fixed field, appends VarPortion unpadded, and
 * so yields 290 characters plus the tail. Assigning tRecBuffer cuts the fixed fields in index
 * order with a shared cursor and hands whatever remains to VarPortion. The index-keyed lookups
 * must agree with each other, because both directions of conversion walk them by index.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class DiagCIcn : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;

        #region Header Information
        /// <summary>
        /// Length of the fixed part: the thirteen widths 30+30+30+30+2+30+8+4+7+8+4+7+100 add up to
        /// 290, which is also VarPortion's start.
        /// </summary>
        private short _fixedRecordLength = 290;
        public bool AutoTrimFields {
            get {
                return _autoTrimFields;
            }
            set {
                _autoTrimFields = value;
                // Round-trips the record so that stored fixed values are re-cut under the new
                // mode. VarPortion comes back as the unchanged remainder, trailing spaces
                // included, because its setter neither trims nor pads.
                tRecBuffer = tRecBuffer;
            }
        }
        public int tFieldCount        { get { return _fieldCount; } }
        public short tFixedRecLen  { get { return _fixedRecordLength; } }

        /// <summary>
        /// Indexes 0 to 12 are fixed-width fields; index 13 is the tail.
        /// </summary>
        private int _fieldCount = 14;
        public string tRecBuffer {
            get {//Gets the display string (according to the user's choice of trimming; else it builds the record layout (with padding))
                // Each read rebuilds the whole string, so a long VarPortion is copied again on
                // every access.
                PrepAddToRecord();

                for (short i = 0; i <= (tFieldCount - 1); i++) {
                    if ((tFieldName(i)) != "VarPortion") {//Field 14 is VarPortion field, which is dealt specially
                        // Padding restores full width for trimmed values, keeping each fixed field
                        // at its tFieldStartPosition offset.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if ((tFieldName(i)) == "VarPortion") {
                        // The tail is appended as stored; its tFieldLength of 16094 is not applied
                        // here, so it is neither padded nor cut, and a null VarPortion adds
                        // nothing.
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

                //Do the actual record build; padding if necessary
                return GetRecord(tFixedRecLen);
            }
            set {//Splits the record and puts it into the field properties
                // Restarts the 1-based cursor at the first character of the new record.
                PrepGetField(value);
                for (short i = 0; i <= (tFieldCount - 1); i++) {
                    if ((tFieldName(i)) != "VarPortion") {//Field 14 is VarPortion field, which is dealt specially
                        // A record that ends inside the fixed part leaves the field crossing the
                        // end, and every field after it, empty.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if ((tFieldName(i)) == "VarPortion") {
                        // Passing -1 asks GetField for everything after column 290. Example: a
                        // 300-character record gives a 10-character VarPortion. A record of
                        // exactly 290 characters has already parked the cursor at -1 after Filler,
                        // so VarPortion gets an empty string.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }
        #endregion

        #region Data Definitions
        private string _libraryName = string.Empty;
        /// <summary>
        /// Offset 0, width 30.
        /// </summary>
        public string LibraryName {
            get {
                return _libraryName;
            }
            set {
                // A null value throws here, because Length is read first. Longer input is cut to
                // the width without trimming, even when AutoTrimFields is on.
                if (value.Length > 30) {
                    _libraryName = value.Substring(0, 30);
                }
                else {
                    _libraryName = GetAutoTrimmedField(value, 30);
                }
            }
        }

        private string _category = string.Empty;
        /// <summary>
        /// Offset 30, width 30.
        /// </summary>
        public string Category {
            get {
                return _category;
            }
            set {
                if (value.Length > 30) {
                    _category = value.Substring(0, 30);
                }
                else {
                    _category = GetAutoTrimmedField(value, 30);
                }
            }
        }

        private string _subCategory = string.Empty;
        /// <summary>
        /// Offset 60, width 30.
        /// </summary>
        public string SubCategory {
            get {
                return _subCategory;
            }
            set {
                if (value.Length > 30) {
                    _subCategory = value.Substring(0, 30);
                }
                else {
                    _subCategory = GetAutoTrimmedField(value, 30);
                }
            }
        }

        private string _name = string.Empty;
        /// <summary>
        /// Offset 90, width 30.
        /// </summary>
        public string Name {
            get {
                return _name;
            }
            set {
                if (value.Length > 30) {
                    _name = value.Substring(0, 30);
                }
                else {
                    _name = GetAutoTrimmedField(value, 30);
                }
            }
        }

        private string _seq = string.Empty;
        /// <summary>
        /// Offset 120, width 2; kept as text, so with trimming off "7" is stored as "7 ", not
        /// zero-filled.
        /// </summary>
        public string Seq {
            get {
                return _seq;
            }
            set {
                if (value.Length > 2) {
                    _seq = value.Substring(0, 2);
                }
                else {
                    _seq = GetAutoTrimmedField(value, 2);
                }
            }
        }

        private string _defaultCaption = string.Empty;
        /// <summary>
        /// Offset 122, width 30.
        /// </summary>
        public string DefaultCaption {
            get {
                return _defaultCaption;
            }
            set {
                if (value.Length > 30) {
                    _defaultCaption = value.Substring(0, 30);
                }
                else {
                    _defaultCaption = GetAutoTrimmedField(value, 30);
                }
            }
        }

        private string _createdDate = string.Empty;
        /// <summary>
        /// Offset 152, width 8; stored as text and not checked as a date.
        /// </summary>
        public string CreatedDate {
            get {
                return _createdDate;
            }
            set {
                if (value.Length > 8) {
                    _createdDate = value.Substring(0, 8);
                }
                else {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        private string _createdTime = string.Empty;
        /// <summary>
        /// Offset 160, width 4.
        /// </summary>
        public string CreatedTime {
            get {
                return _createdTime;
            }
            set {
                if (value.Length > 4) {
                    _createdTime = value.Substring(0, 4);
                }
                else {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        private string _createdID = string.Empty;
        /// <summary>
        /// Offset 164, width 7.
        /// </summary>
        public string CreatedID {
            get {
                return _createdID;
            }
            set {
                if (value.Length > 7) {
                    _createdID = value.Substring(0, 7);
                }
                else {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        private string _modifiedDate = string.Empty;
        /// <summary>
        /// Offset 171, width 8.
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
        /// Offset 179, width 4.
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
        /// Offset 183, width 7.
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

        private string _filler = string.Empty;
        /// <summary>
        /// Offset 190, width 100, which closes the fixed part at 290.
        /// </summary>
        public string Filler {
            get {
                return _filler;
            }
            set {
                if (value.Length > 100) {
                    _filler = value.Substring(0, 100);
                }
                else {
                    _filler = GetAutoTrimmedField(value, 100);
                }
            }
        }

        private string _varPortion = string.Empty;
        /// <summary>
        /// Unlike the fixed fields, there is no length check or trimming: any value, null included,
        /// is stored as given, and AutoTrimFields has no effect on it.
        /// </summary>
        public string VarPortion {
            get {
                return _varPortion;
            }
            set {
                _varPortion = value;
            }
        }
        #endregion

        #region Misc

        /// <summary>
        /// False by default, so shorter fixed values are padded unless a caller turns trimming on.
        /// </summary>
        private bool _autoTrimFields;

        #endregion

        #region New, Finalize, Dispose

        /// <summary>
        /// Fixed fields start empty, so a new instance reads back as 290 spaces with no tail.
        /// </summary>
        public DiagCIcn()
        {
            // Nothing yet
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only sets the flag; nothing is released, and repeated calls change nothing.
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
            // Index 13 is the only index that yields "VarPortion", the name tRecBuffer tests to
            // choose the unpadded path; renaming it here would send the tail down the fixed-width
            // path. Unknown indexes give an empty string.
            switch (fieldNumber) {
                case 0:
                    return "LibraryName";

                case 1:
                    return "Category";

                case 2:
                    return "SubCategory";

                case 3:
                    return "Name";

                case 4:
                    return "Seq";

                case 5:
                    return "DefaultCaption";

                case 6:
                    return "CreatedDate";

                case 7:
                    return "CreatedTime";

                case 8:
                    return "CreatedID";

                case 9:
                    return "ModifiedDate";

                case 10:
                    return "ModifiedTime";

                case 11:
                    return "ModifiedID";

                case 12:
                    return "Filler";

                case 13:
                    return "VarPortion";
            }
            return string.Empty;
        }

        public short tFieldByName(string fieldName)
        {
            // Inverse of tFieldName; matching is case-sensitive, and an unknown or null name gives
            // -1.
            switch (fieldName) {
                case "LibraryName":
                    return 0;

                case "Category":
                    return 1;

                case "SubCategory":
                    return 2;

                case "Name":
                    return 3;

                case "Seq":
                    return 4;

                case "DefaultCaption":
                    return 5;

                case "CreatedDate":
                    return 6;

                case "CreatedTime":
                    return 7;

                case "CreatedID":
                    return 8;

                case "ModifiedDate":
                    return 9;

                case "ModifiedTime":
                    return 10;

                case "ModifiedID":
                    return 11;

                case "Filler":
                    return 12;

                case "VarPortion":
                    return 13;

            }
            return -1;
        }

        public short tFieldStartPosition(short fieldNumber)
        {
            // Each start is the previous start plus the previous width, e.g. DefaultCaption at 120
            // + 2 = 122 and VarPortion at 190 + 100 = 290; unknown indexes return 0.
            switch (fieldNumber) {
                case 0:
                    return 0;

                case 1:
                    return 30;

                case 2:
                    return 60;

                case 3:
                    return 90;

                case 4:
                    return 120;

                case 5:
                    return 122;

                case 6:
                    return 152;

                case 7:
                    return 160;

                case 8:
                    return 164;

                case 9:
                    return 171;

                case 10:
                    return 179;

                case 11:
                    return 183;

                case 12:
                    return 190;

                case 13:
                    return 290;

            }
            return 0;
        }

        public short tFieldLength(short fieldNumber)
        {
            // These widths drive both padding and cutting of the fixed fields. The 16094 reported
            // for VarPortion is not used by the buffer code, which treats that field as
            // open-ended.
            switch (fieldNumber) {
                case 0:
                    return 30;

                case 1:
                    return 30;

                case 2:
                    return 30;

                case 3:
                    return 30;

                case 4:
                    return 2;

                case 5:
                    return 30;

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
                    return 100;

                case 13:
                    return 16094;

            }
            return 0;
        }

        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored form; fixed fields reflect the trim mode in force when they were
            // set. An unknown index gives an empty string.
            switch (fieldNumber) {
                case 0:
                    return LibraryName;

                case 1:
                    return Category;

                case 2:
                    return SubCategory;

                case 3:
                    return Name;

                case 4:
                    return Seq;

                case 5:
                    return DefaultCaption;

                case 6:
                    return CreatedDate;

                case 7:
                    return CreatedTime;

                case 8:
                    return CreatedID;

                case 9:
                    return ModifiedDate;

                case 10:
                    return ModifiedTime;

                case 11:
                    return ModifiedID;

                case 12:
                    return Filler;

                case 13:
                    return VarPortion;

            }
            return string.Empty;
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Goes through the property setters so width limits apply to fields 0 to 12, while
            // field 13 is stored unchanged; unknown indexes are ignored.
            switch (fieldNumber) {
                case 0:
                    LibraryName = fieldValue;
                    break;

                case 1:
                    Category = fieldValue;
                    break;

                case 2:
                    SubCategory = fieldValue;
                    break;

                case 3:
                    Name = fieldValue;
                    break;

                case 4:
                    Seq = fieldValue;
                    break;

                case 5:
                    DefaultCaption = fieldValue;
                    break;

                case 6:
                    CreatedDate = fieldValue;
                    break;

                case 7:
                    CreatedTime = fieldValue;
                    break;

                case 8:
                    CreatedID = fieldValue;
                    break;

                case 9:
                    ModifiedDate = fieldValue;
                    break;

                case 10:
                    ModifiedTime = fieldValue;
                    break;

                case 11:
                    ModifiedID = fieldValue;
                    break;

                case 12:
                    Filler = fieldValue;
                    break;

                case 13:
                    VarPortion = fieldValue;
                    break;
            }
        }

        public void tClearRec()
        {
            // Empties every field including VarPortion, which stays an empty string; the fixed
            // part then reads back as 290 spaces, or those fields hold empty strings when trimming
            // is on.
            for (short i = 0; i <= (tFieldCount); i++) {
                tSetFieldValue(i, string.Empty);
            }
        }

        public void tClone(object sourceRecObj)
        {
            try {
                if (sourceRecObj != null) {
                    // Only the simple type name is compared. A same-named type from another
                    // namespace gets past this check, but reading it through this type's
                    // PropertyInfo throws, and the catch clears the record.
                    if ((sourceRecObj.GetType().Name == this.GetType().Name)) {//Ensure source & destination are same structure-types
                        // Copies through the text form, tail included, so the source's values are
                        // re-cut by this object's setters under its own trim mode.
                        tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else {
                        // A source of another type clears this record rather than keeping old
                        // values.
                        tRecBuffer = string.Empty;
                    }
                }
                else {
                    tRecBuffer = string.Empty;
                }
            }
            catch {
                // Clearing by assigning an empty string does not throw, because GetField catches
                // its own failure and hands every field an empty string.
                tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region Auxiliary Methods

        /// <summary>
        /// Reached only for values at or under the width. Trim strips both ends, while PadRight
        /// pads only the right.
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
        /// Split state: the text being cut and a 1-based cursor into it, with -1 meaning nothing is
        /// left.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Build state, filled by AddToRecord and returned by GetRecord.
        /// </summary>
        private string _recordToBuild;

        private void PrepAddToRecord()
        { //Prepares a record to be built (field by field)
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // tRecBuffer passes -1, so pieces are appended exactly as they arrive.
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
            // The cursor is 1-based; GetField subtracts one before each Substring.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string result = string.Empty;
            // A parked cursor of -1 skips the block below and returns the empty result, so all
            // later fields read as empty.
            try {
                //If start field is greater than zero then perform
                if (_nextStartField > 0) {
                    if (fieldLength > 0) { //If fieldLength is greater than zero get field substring
                        // Example: LibraryName with cursor 1 and length 30 reads zero-based
                        // characters 0 to 29 and moves the cursor to 31.
                        result = this._recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // A field that ends exactly at the record's end parks the cursor, which is
                        // why a 290-character record leaves nothing for VarPortion.
                        if (_nextStartField > _recordToSplit.Length) {
                            _nextStartField = -1;
                        }
                    }
                    else {
                        // For VarPortion the cursor is 291, so this takes Substring(290), the
                        // whole tail.
                        result = this._recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch {
                // A Substring past the end, or a null record, ends here; this field and every
                // later one come back empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return result;
        }

        private string GetRecord(short smallestLength)
        {
            string strTmp = string.Empty;
            // The padded fixed fields already total 290, so the result is 290 characters plus the
            // tail, and the tail is never cut.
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
