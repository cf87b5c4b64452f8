/*
 * Converts between a fixed-width text record of 714 characters and twenty-three string properties.
 * Each setter limits its value to the field width and either pads or trims it according to
 * AutoTrimFields. The switch tables map indices 0 to 22 to names, widths, offsets and property
 * accessors, and the generic code walks them in index order. Reading tRecBuffer concatenates
 * padded values into _recordToBuild and pads the result to 714. Writing tRecBuffer cuts the text
 * into consecutive slices with a one-based cursor and assigns each slice through the setters.
 * Clearing, cloning and toggling AutoTrimFields are all built on that parse.
 */
using System;

using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects {
    /// <summary>
    /// The layout is fixed by the switch tables and property widths. A field change has to be made
    /// in _fieldCount, _fixedRecordLength, all five switches and the property at the same time,
    /// keeping indices 0 to 22 aligned.
    /// </summary>
    [Serializable]
    public class DemInsur : IDisposable, IZalveroCommonObject {
        #region Implementation of IDisposable
        /// <summary>
        /// The only state Dispose touches; nothing else is released, and the instance keeps working
        /// after Dispose.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// Calls the private overload and then SuppressFinalize. Repeated calls are harmless
        /// because the flag is already set.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing) {
            if (!_disposed) {
                _disposed = true;
            }
        }
        #endregion

        #region Implementation of IZalveroCommonObject
        /// <summary>
        /// Total record width: the widths of fields 0 to 22 add up to 714, which matches filler's
        /// offset 219 plus its width 495.
        /// </summary>
        private Int16 _fixedRecordLength = 714;
        /// <summary>
        /// Off by default, which keeps every stored value right-padded to its width.
        /// </summary>
        private bool _autoTrimFields = false;

        /// <summary>
        /// Re-assigning the built record to itself after the flag changes pushes every value
        /// through its setter again. With the flag turned on, "Main St" stored in streetName as 25
        /// characters is trimmed back to "Main St"; turned off, it is padded to 25 again.
        /// </summary>
        public bool AutoTrimFields { get { return _autoTrimFields; } set { _autoTrimFields = value; tRecBuffer = tRecBuffer; } }
        /// <summary>
        /// The loops in tRecBuffer and tClearRec run from 0 to this count minus one.
        /// </summary>
        public Int32 tFieldCount { get { return _fieldCount; } }
        public Int16 tFixedRecLen { get { return _fixedRecordLength; } }
        /// <summary>
        /// Building and parsing share instance fields, so two operations must not overlap on one
        /// instance.
        /// </summary>
        public string tRecBuffer {
            get {
                PrepAddToRecord();
                for (Int16 i = 0; i <= tFieldCount - 1; i++) {
                    // None of the twenty-three names is VarPortion, so each field is padded to its
                    // width and appended in turn.
                    if (tFieldName(i) != "VarPortion") {
                        // Padding happens here; -1 tells AddToRecord to append as is. An empty
                        // state contributes two spaces.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }

                    else if (tFieldName(i) == "VarPortion") {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // The built text is already 714 characters when every value fits its width.
                // GetRecord pads only a shorter build.
                return GetRecord(tFixedRecLen);
            }
            set {
                // Puts the cursor back at position 1 before slices are taken.
                PrepGetField(value);
                for (Int16 i = 0; i <= tFieldCount - 1; i++) {
                    if (tFieldName(i) != "VarPortion") {
                        // Each call advances the cursor by the field width. Parsing therefore
                        // depends only on index order and tFieldLength, never on
                        // tFieldStartPosition.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }

                    else if (tFieldName(i) == "VarPortion") {
                        // Only a field named VarPortion would take the rest of the text; none here
                        // does.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }
        #endregion


        /// <summary>
        /// Equals the number of cases 0 to 22 in the switch tables and must change with them.
        /// </summary>
        private Int32 _fieldCount = 23;

        private string _companyID = string.Empty;
        /// <summary>
        /// Field 0: offsets 0 to 9, 10 wide. Setters read value.Length first, so null must not be
        /// assigned.
        /// </summary>
        public string companyID {
            get { return _companyID; }
            set
            {
                // Longer input keeps only its first 10 characters and is stored as cut, with no
                // trim even when AutoTrimFields is on. "ABCDEFGHIJK" becomes "ABCDEFGHIJ".
                if (value.Length > 10)
                {
                    _companyID = value.Substring(0, 10);
                }

                else
                {
                    // Ten characters or fewer are normalised: "AB" is stored as "AB" plus eight
                    // spaces with trimming off, or as "AB" with trimming on.
                    _companyID = GetAutoTrimmedField(value, 10);
                }
            }
        }

        private string _name = string.Empty;
        /// <summary>
        /// Field 1: offset 10, 30 wide, ending before offset 40.
        /// </summary>
        public string name {
            get { return _name; }
            set
            {
                if (value.Length > 30)
                {
                    _name = value.Substring(0, 30);
                }

                else
                {
                    _name = GetAutoTrimmedField(value, 30);
                }
            }
        }

        private string _jur = string.Empty;
        /// <summary>
        /// Field 2: offset 40, 3 wide.
        /// </summary>
        public string jur {
            get { return _jur; }
            set
            {
                if (value.Length > 3)
                {
                    _jur = value.Substring(0, 3);
                }

                else
                {
                    _jur = GetAutoTrimmedField(value, 3);
                }
            }
        }

        private string _site = string.Empty;
        /// <summary>
        /// Field 3: offset 43, 10 wide.
        /// </summary>
        public string site {
            get { return _site; }
            set
            {
                if (value.Length > 10)
                {
                    _site = value.Substring(0, 10);
                }

                else
                {
                    _site = GetAutoTrimmedField(value, 10);
                }
            }
        }

        private string _location = string.Empty;
        /// <summary>
        /// Field 4: offset 53, 45 wide, the widest field before filler.
        /// </summary>
        public string location {
            get { return _location; }
            set
            {
                if (value.Length > 45)
                {
                    _location = value.Substring(0, 45);
                }

                else
                {
                    _location = GetAutoTrimmedField(value, 45);
                }
            }
        }

        private string _streetNum = string.Empty;
        /// <summary>
        /// Field 5: offset 98, 6 wide. The value is text, so leading zeros such as "000123" are
        /// kept.
        /// </summary>
        public string streetNum {
            get { return _streetNum; }
            set
            {
                if (value.Length > 6)
                {
                    _streetNum = value.Substring(0, 6);
                }

                else
                {
                    _streetNum = GetAutoTrimmedField(value, 6);
                }
            }
        }

        private string _streetName = string.Empty;
        /// <summary>
        /// Field 6: offset 104, 25 wide.
        /// </summary>
        public string streetName {
            get { return _streetName; }
            set
            {
                if (value.Length > 25)
                {
                    _streetName = value.Substring(0, 25);
                }

                else
                {
                    _streetName = GetAutoTrimmedField(value, 25);
                }
            }
        }

        private string _streetSuffix = string.Empty;
        /// <summary>
        /// Field 7: offset 129, 4 wide.
        /// </summary>
        public string streetSuffix {
            get { return _streetSuffix; }
            set
            {
                if (value.Length > 4)
                {
                    _streetSuffix = value.Substring(0, 4);
                }

                else
                {
                    _streetSuffix = GetAutoTrimmedField(value, 4);
                }
            }
        }

        private string _streetApt = string.Empty;
        /// <summary>
        /// Field 8: offset 133, 5 wide.
        /// </summary>
        public string streetApt {
            get { return _streetApt; }
            set
            {
                if (value.Length > 5)
                {
                    _streetApt = value.Substring(0, 5);
                }

                else
                {
                    _streetApt = GetAutoTrimmedField(value, 5);
                }
            }
        }

        private string _city = string.Empty;
        /// <summary>
        /// Field 9: offset 138, 25 wide.
        /// </summary>
        public string city {
            get { return _city; }
            set
            {
                if (value.Length > 25)
                {
                    _city = value.Substring(0, 25);
                }

                else
                {
                    _city = GetAutoTrimmedField(value, 25);
                }
            }
        }

        private string _state = string.Empty;
        /// <summary>
        /// Field 10: offset 163, 2 wide; a three-letter value keeps its first two letters.
        /// </summary>
        public string state {
            get { return _state; }
            set
            {
                if (value.Length > 2)
                {
                    _state = value.Substring(0, 2);
                }

                else
                {
                    _state = GetAutoTrimmedField(value, 2);
                }
            }
        }

        private string _zip = string.Empty;
        /// <summary>
        /// Field 11: offset 165, 10 wide. A value such as "12345-6789" fills it exactly and is
        /// stored as given.
        /// </summary>
        public string zip {
            get { return _zip; }
            set
            {
                if (value.Length > 10)
                {
                    _zip = value.Substring(0, 10);
                }

                else
                {
                    _zip = GetAutoTrimmedField(value, 10);
                }
            }
        }

        private string _activeYN = string.Empty;
        /// <summary>
        /// Field 12: the single character at offset 175. "Yes" is cut to "Y", and an empty value
        /// becomes one space with trimming off.
        /// </summary>
        public string ActiveYN {
            get { return _activeYN; }
            set
            {
                if (value.Length > 1)
                {
                    _activeYN = value.Substring(0, 1);
                }

                else
                {
                    _activeYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _createdDate = string.Empty;
        /// <summary>
        /// Field 13: offset 176, 8 wide. Stored as text with no date check.
        /// </summary>
        public string CreatedDate {
            get { return _createdDate; }
            set
            {
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                }

                else
                {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        private string _createdTime = string.Empty;
        /// <summary>
        /// Field 14: offset 184, 4 wide.
        /// </summary>
        public string CreatedTime {
            get { return _createdTime; }
            set
            {
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                }

                else
                {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        private string _createdID = string.Empty;
        /// <summary>
        /// Field 15: offset 188, 7 wide.
        /// </summary>
        public string CreatedID {
            get { return _createdID; }
            set
            {
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                }

                else
                {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        private string _modifiedDate = string.Empty;
        /// <summary>
        /// Field 16: offset 195, 8 wide.
        /// </summary>
        public string modifiedDate {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                }

                else
                {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        private string _modifiedTime = string.Empty;
        /// <summary>
        /// Field 17: offset 203, 4 wide.
        /// </summary>
        public string modifiedTime {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                }

                else
                {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        private string _modifiedID = string.Empty;
        /// <summary>
        /// Field 18: offset 207, 7 wide, ending before offset 214.
        /// </summary>
        public string modifiedID {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                }

                else
                {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        private string _defType = string.Empty;
        /// <summary>
        /// Field 19: one character at offset 214.
        /// </summary>
        public string DefType {
            get { return _defType; }
            set
            {
                if (value.Length > 1)
                {
                    _defType = value.Substring(0, 1);
                }

                else
                {
                    _defType = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _streetPreDir = string.Empty;
        /// <summary>
        /// Field 20: offset 215, 2 wide.
        /// </summary>
        public string StreetPreDir {
            get { return _streetPreDir; }
            set
            {
                if (value.Length > 2)
                {
                    _streetPreDir = value.Substring(0, 2);
                }

                else
                {
                    _streetPreDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        private string _streetPostDir = string.Empty;
        /// <summary>
        /// Field 21: offset 217, 2 wide, the last field before filler.
        /// </summary>
        public string StreetPostDir {
            get { return _streetPostDir; }
            set
            {
                if (value.Length > 2)
                {
                    _streetPostDir = value.Substring(0, 2);
                }

                else
                {
                    _streetPostDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        private string _filler = string.Empty;
        /// <summary>
        /// Field 22: the final 495 characters, offsets 219 to 713. Parsed text beyond 714
        /// characters is ignored.
        /// </summary>
        public string filler {
            get { return _filler; }
            set
            {
                if (value.Length > 495)
                {
                    _filler = value.Substring(0, 495);
                }

                else
                {
                    _filler = GetAutoTrimmedField(value, 495);
                }
            }
        }

        #region Consolidated tField Methods

        /// <summary>
        /// Backing fields start empty, so a fresh instance builds a record of 714 spaces.
        /// </summary>
        public DemInsur() {
        }

        /// <summary>
        /// Index-to-name table in record order. Any index outside 0 to 22 yields an empty string.
        /// </summary>
        public string tFieldName(Int16 fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return "companyID";
                case 1:
                    return "name";
                case 2:
                    return "jur";
                case 3:
                    return "site";
                case 4:
                    return "location";
                case 5:
                    return "streetNum";
                case 6:
                    return "streetName";
                case 7:
                    return "streetSuffix";
                case 8:
                    return "streetApt";
                case 9:
                    return "city";
                case 10:
                    return "state";
                case 11:
                    return "zip";
                case 12:
                    return "ActiveYN";
                case 13:
                    return "CreatedDate";
                case 14:
                    return "CreatedTime";
                case 15:
                    return "CreatedID";
                case 16:
                    return "modifiedDate";
                case 17:
                    return "modifiedTime";
                case 18:
                    return "modifiedID";
                case 19:
                    return "DefType";
                case 20:
                    return "StreetPreDir";
                case 21:
                    return "StreetPostDir";
                case 22:
                    return "filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Name-to-index table, compared case-sensitively. "zip" gives 11, while "Zip" or an
        /// unknown name gives -1.
        /// </summary>
        public Int16 tFieldByName(string fieldName) {
            switch (fieldName) {
                case "companyID":
                    return 0;
                case "name":
                    return 1;
                case "jur":
                    return 2;
                case "site":
                    return 3;
                case "location":
                    return 4;
                case "streetNum":
                    return 5;
                case "streetName":
                    return 6;
                case "streetSuffix":
                    return 7;
                case "streetApt":
                    return 8;
                case "city":
                    return 9;
                case "state":
                    return 10;
                case "zip":
                    return 11;
                case "ActiveYN":
                    return 12;
                case "CreatedDate":
                    return 13;
                case "CreatedTime":
                    return 14;
                case "CreatedID":
                    return 15;
                case "modifiedDate":
                    return 16;
                case "modifiedTime":
                    return 17;
                case "modifiedID":
                    return 18;
                case "DefType":
                    return 19;
                case "StreetPreDir":
                    return 20;
                case "StreetPostDir":
                    return 21;
                case "filler":
                    return 22;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, each the running sum of earlier widths; for example, jur starts at
        /// 10+30 = 40. An unknown index also returns 0, indistinguishable from companyID.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 10;
                case 2:
                    return 40;
                case 3:
                    return 43;
                case 4:
                    return 53;
                case 5:
                    return 98;
                case 6:
                    return 104;
                case 7:
                    return 129;
                case 8:
                    return 133;
                case 9:
                    return 138;
                case 10:
                    return 163;
                case 11:
                    return 165;
                case 12:
                    return 175;
                case 13:
                    return 176;
                case 14:
                    return 184;
                case 15:
                    return 188;
                case 16:
                    return 195;
                case 17:
                    return 203;
                case 18:
                    return 207;
                case 19:
                    return 214;
                case 20:
                    return 215;
                case 21:
                    return 217;
                case 22:
                    return 219;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// These widths control both padding when building and slicing when parsing. An unknown
        /// index gets 0.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return 10;
                case 1:
                    return 30;
                case 2:
                    return 3;
                case 3:
                    return 10;
                case 4:
                    return 45;
                case 5:
                    return 6;
                case 6:
                    return 25;
                case 7:
                    return 4;
                case 8:
                    return 5;
                case 9:
                    return 25;
                case 10:
                    return 2;
                case 11:
                    return 10;
                case 12:
                    return 1;
                case 13:
                    return 8;
                case 14:
                    return 4;
                case 15:
                    return 7;
                case 16:
                    return 8;
                case 17:
                    return 4;
                case 18:
                    return 7;
                case 19:
                    return 1;
                case 20:
                    return 2;
                case 21:
                    return 2;
                case 22:
                    return 495;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored text as currently padded or trimmed. Unknown indices give an empty
        /// string.
        /// </summary>
        public string tGetFieldValue(Int16 fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return companyID;
                case 1:
                    return name;
                case 2:
                    return jur;
                case 3:
                    return site;
                case 4:
                    return location;
                case 5:
                    return streetNum;
                case 6:
                    return streetName;
                case 7:
                    return streetSuffix;
                case 8:
                    return streetApt;
                case 9:
                    return city;
                case 10:
                    return state;
                case 11:
                    return zip;
                case 12:
                    return ActiveYN;
                case 13:
                    return CreatedDate;
                case 14:
                    return CreatedTime;
                case 15:
                    return CreatedID;
                case 16:
                    return modifiedDate;
                case 17:
                    return modifiedTime;
                case 18:
                    return modifiedID;
                case 19:
                    return DefType;
                case 20:
                    return StreetPreDir;
                case 21:
                    return StreetPostDir;
                case 22:
                    return filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Assignments go through the property setters, so width limits and AutoTrimFields apply.
        /// An unknown index is silently ignored.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue) {
            switch (fieldNumber) {
                case 0:
                    companyID = fieldValue;
                    break;
                case 1:
                    name = fieldValue;
                    break;
                case 2:
                    jur = fieldValue;
                    break;
                case 3:
                    site = fieldValue;
                    break;
                case 4:
                    location = fieldValue;
                    break;
                case 5:
                    streetNum = fieldValue;
                    break;
                case 6:
                    streetName = fieldValue;
                    break;
                case 7:
                    streetSuffix = fieldValue;
                    break;
                case 8:
                    streetApt = fieldValue;
                    break;
                case 9:
                    city = fieldValue;
                    break;
                case 10:
                    state = fieldValue;
                    break;
                case 11:
                    zip = fieldValue;
                    break;
                case 12:
                    ActiveYN = fieldValue;
                    break;
                case 13:
                    CreatedDate = fieldValue;
                    break;
                case 14:
                    CreatedTime = fieldValue;
                    break;
                case 15:
                    CreatedID = fieldValue;
                    break;
                case 16:
                    modifiedDate = fieldValue;
                    break;
                case 17:
                    modifiedTime = fieldValue;
                    break;
                case 18:
                    modifiedID = fieldValue;
                    break;
                case 19:
                    DefType = fieldValue;
                    break;
                case 20:
                    StreetPreDir = fieldValue;
                    break;
                case 21:
                    StreetPostDir = fieldValue;
                    break;
                case 22:
                    filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Sets every field to empty through its setter: spaces to its width, or empty with
        /// trimming on. The built record is 714 spaces afterwards.
        /// </summary>
        public void tClearRec() {
            for (Int16 i = 0; i <= tFieldCount - 1; i++) {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies by reading the source's record text and parsing it here, so this instance's
        /// AutoTrimFields decides how the copied values are stored.
        /// </summary>
        public void tClone(object sourceRecObj) {
            try {
                if ((sourceRecObj != null)) {
                    // Only the short type name is compared, not the namespace.
                    if (sourceRecObj.GetType().Name == GetType().Name) {
                        // The property comes from this type and is read from the source. An object
                        // of another type with the same short name makes the call throw, which the
                        // catch turns into a cleared record.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }

                    else {
                        // For a different type, parsing an empty record empties every field,
                        // because the first slice already fails.
                        tRecBuffer = string.Empty;
                    }
                }

                else {
                    // A null source also leaves every field empty.
                    tRecBuffer = string.Empty;
                }
            }
            // just in case the property doesn't exist
            catch {
                // Any exception during the copy clears the record rather than leaving it
                // half-copied.
                tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// Helper method: Definedly uses the "AutoTrim" setting in the class to determine if the 
        /// fieldValue should be trimmed or padded up to the length of the corresponding field.
        /// </summary>
        /// <param name="fieldValue">The "pristine" field value been set.</param>
        /// <param name="fieldLength">The corresponding field length.</param>
        /// <returns>Either a trimmed version of the fieldValue, or a version padded up to the field length.</returns>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength) {
            // Trimming strips whitespace on both sides: " NY " becomes "NY". The setters cut
            // overlong values before calling this.
            if (_autoTrimFields) {
                return fieldValue.Trim();
            }

            else {
                // Pads to the field width. "NY" with width 2 is returned unchanged, "N" becomes "N
                // ".
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// Function starts building a record to which fields can be added one field at a time.
        /// </summary>
        /// <remarks>To build a record, Store each field in its corresponding class property 
        /// public variable, then call tRecBuffer to build and return the entire string.</remarks>
        private string _recordToBuild = string.Empty;
        /// <summary>
        /// Clears the build buffer. Without this, a second read of tRecBuffer would append to the
        /// first result.
        /// </summary>
        private void PrepAddToRecord() {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Function adds a specified string value to the working record on which the preceding
        /// PrepAddToRecord function was called.
        /// </summary>
        /// <param name="field">The specified string to add to the working record.</param>
        /// <param name="fieldLength">The maximum length of the field as indicated by the schema.</param>
        private void AddToRecord(string field, Int16 fieldLength) {
            // tRecBuffer passes -1 because it has already padded the value, so text is appended
            // unchanged. A positive length would pad it here instead.
            if (fieldLength > 0) {
                _recordToBuild += field.PadRight(fieldLength);
            }

            else {
                _recordToBuild += field;
            }
        }

        /// <summary>
        /// The record text currently being split.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based read position. -1 means the text ran out or a read failed, and every later
        /// GetField then returns an empty string.
        /// </summary>
        private Int16 _nextStartField;
        private void PrepGetField(string entireRecord) {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <param name="fieldLength">The maximum length of the field as indicated by the schema.</param>
        /// <returns>The next string read from the entire record previously read by tRecBuffer.</returns>
        private string GetField(Int16 fieldLength) {
            string currentFieldValue = string.Empty;

            try {
                // Once the cursor is -1, reading stops and the caller receives an empty string for
                // each remaining field.
                if (_nextStartField > 0) {
                    if (fieldLength > 0) {
                        // Converts the one-based cursor to a zero-based start. Substring throws if
                        // fewer than fieldLength characters are left.
                        currentFieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // In a 714-character record the cursor reaches 715 after filler, which
                        // exceeds 714, so it is set to -1.
                        if (_nextStartField > _recordToSplit.Length) {
                            _nextStartField = -1;
                        }
                    }

                    else {
                        // A non-positive length reads to the end of the text and stops the parse.
                        currentFieldValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch {
                // Handles short or null records. With a 50-character record, companyID, name and
                // jur fill offsets 0-42, then Substring(43, 10) throws. site and every later field
                // become empty, and the last 7 characters are lost.
                _nextStartField = -1;
                return string.Empty;
            }

            return currentFieldValue;
        }

        /// <summary>
        /// Function enusres that a returned record is no shorter than the fixed length defined 
        /// by the schema.
        /// </summary>
        /// <param name="smallestLength">The schema defined length of the record.</param>
        /// <returns>The final version of a record ready for sending or receiving, padded to at least the fixed length.</returns>
        private string GetRecord(Int16 smallestLength) {
            string returnRecord = string.Empty;

            // Only a build shorter than the schema length is altered; longer text is returned
            // unchanged.
            if (_recordToBuild.Length < smallestLength) {
                if (smallestLength > 0) {
                    // PadRight already yields exactly smallestLength characters, so the Substring
                    // does not shorten it.
                    returnRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }

                // else don't check for length
                else {
                    returnRecord = _recordToBuild;
                }
            }

            else {
                returnRecord = _recordToBuild;
            }

            return returnRecord;
        }
        #endregion
    }
}
