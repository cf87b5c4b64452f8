/*
 * Holds one fixed-width record of 21 text fields, 299 characters long, and converts between the
 * whole record string and one property per field. Each property setter cuts an over-long value to
 * the field's width. Shorter values are trimmed or right-padded, depending on AutoTrimFields. The
 * tRecBuffer getter joins the fields in field-number order, padding each to its width. Its setter
 * walks an input string from left to right with a 1-based cursor and passes each slice to
 * tSetFieldValue, so parsing goes through the same property setters. The number-indexed accessors
 * (name, start, length, get, set) must stay in step with one another and with the field count.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;
using System.Reflection;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Serializable, so the parse cursor and build buffer fields travel with the field values.
    /// </summary>
    [Serializable]
    public class N5_5b : IDisposable, IZalveroCommonObject
    {
        #region Declarations

        /// <summary>
        /// Set by Dispose(bool); no other member shown reads it.
        /// </summary>
        bool _disposed;
        /// <summary>
        /// Defaults to false, so shorter values are right-padded to full width until trimming is
        /// switched on.
        /// </summary>
        bool _autoTrimFields;
        /// <summary>
        /// The record being parsed, shared by PrepGetField and GetField; it is valid only during
        /// the tRecBuffer setter.
        /// </summary>
        string _recordToSplit;
        /// <summary>
        /// A 1-based read position into _recordToSplit; -1 means the record is used up or a read
        /// failed, and every later GetField call then returns an empty string.
        /// </summary>
        Int16 _nextStartField;
        /// <summary>
        /// The record being assembled, shared by PrepAddToRecord, AddToRecord and GetRecord.
        /// </summary>
        string _recordToBuild;
        /// <summary>
        /// Equals the last field's start plus its width: Filler at 281 plus 18 gives 299.
        /// </summary>
        Int16 _fixedRecordLength = 299;
        /// <summary>
        /// Must equal the number of cases (0 to 20) in each number-indexed switch below, because
        /// the build and parse loops run from 0 to this count minus 1.
        /// </summary>
        Int32 _fieldCount = 21;
        /// <summary>
        /// Backing fields start empty, so a new object's tRecBuffer is 299 spaces: each empty value
        /// is padded to its width, and the result is padded to the fixed length.
        /// </summary>
        string _deptState = string.Empty;
        string _deptFDID = string.Empty;
        string _incidentNum = string.Empty;
        string _exposure = string.Empty;
        string _iD = string.Empty;
        string _seqDate = string.Empty;
        string _seqTime = string.Empty;
        string _equipFail = string.Empty;
        string _filler2 = string.Empty;
        string _item = string.Empty;
        string _problem = string.Empty;
        string _manufacturer = string.Empty;
        string _model = string.Empty;
        string _serial = string.Empty;
        string _createdDate = string.Empty;
        string _createdTime = string.Empty;
        string _createdID = string.Empty;
        string _modifiedDate = string.Empty;
        string _modifiedTime = string.Empty;
        string _modifiedID = string.Empty;
        string _filler = string.Empty;

        #endregion //Declarations

        #region Constructors

        public N5_5b() { }


        #endregion //Constructors

        #region Properties

        public bool AutoTrimFields
        {
            set
            {
                // The flag is stored before the round trip below. The getter then rebuilds the
                // padded record and the setter re-parses it through every property setter under
                // the new mode. Turning trimming on trims each stored value; turning it off pads
                // each one back to full width.
                _autoTrimFields = value;
                //Call record accessor to set instance variables based on existing record.
                tRecBuffer = tRecBuffer;
            }
            get
            {
                return _autoTrimFields;
            }
        }

        /// <summary>
        /// Every field property follows this pattern. A value longer than the width keeps only its
        /// leading characters and is not trimmed, even with AutoTrimFields on: "ABC" becomes "AB".
        /// Shorter values go through GetAutoTrimmedField: "A" becomes "A " or "A". A null value
        /// throws NullReferenceException at the Length check.
        /// </summary>
        public string DeptState
        {
            get { return _deptState; }
            set
            {
                if (value.Length > 2) { _deptState = value.Substring(0, 2); }
                else { _deptState = GetAutoTrimmedField(value, 2); }
            }
        }

        public string DeptFDID
        {
            get { return _deptFDID; }
            set
            {
                if (value.Length > 5) { _deptFDID = value.Substring(0, 5); }
                else { _deptFDID = GetAutoTrimmedField(value, 5); }
            }
        }

        /// <summary>
        /// The width of 20 matches tFieldLength(2) and the gap between starts 7 and 27.
        /// </summary>
        public string IncidentNum
        {
            get { return _incidentNum; }
            set
            {
                if (value.Length > 20) { _incidentNum = value.Substring(0, 20); }
                else { _incidentNum = GetAutoTrimmedField(value, 20); }
            }
        }

        public string Exposure
        {
            get { return _exposure; }
            set
            {
                if (value.Length > 3) { _exposure = value.Substring(0, 3); }
                else { _exposure = GetAutoTrimmedField(value, 3); }
            }
        }

        public string ID
        {
            get { return _iD; }
            set
            {
                if (value.Length > 7) { _iD = value.Substring(0, 7); }
                else { _iD = GetAutoTrimmedField(value, 7); }
            }
        }

        public string SeqDate
        {
            get { return _seqDate; }
            set
            {
                if (value.Length > 8) { _seqDate = value.Substring(0, 8); }
                else { _seqDate = GetAutoTrimmedField(value, 8); }
            }
        }

        public string SeqTime
        {
            get { return _seqTime; }
            set
            {
                if (value.Length > 6) { _seqTime = value.Substring(0, 6); }
                else { _seqTime = GetAutoTrimmedField(value, 6); }
            }
        }

        public string EquipFail
        {
            get { return _equipFail; }
            set
            {
                if (value.Length > 2) { _equipFail = value.Substring(0, 2); }
                else { _equipFail = GetAutoTrimmedField(value, 2); }
            }
        }

        public string Filler2
        {
            get { return _filler2; }
            set
            {
                if (value.Length > 4) { _filler2 = value.Substring(0, 4); }
                else { _filler2 = GetAutoTrimmedField(value, 4); }
            }
        }

        public string Item
        {
            get { return _item; }
            set
            {
                if (value.Length > 3) { _item = value.Substring(0, 3); }
                else { _item = GetAutoTrimmedField(value, 3); }
            }
        }

        public string Problem
        {
            get { return _problem; }
            set
            {
                if (value.Length > 3) { _problem = value.Substring(0, 3); }
                else { _problem = GetAutoTrimmedField(value, 3); }
            }
        }

        /// <summary>
        /// Manufacturer, Model and Serial each span 60 characters: 63 to 122, 123 to 182 and 183 to
        /// 242.
        /// </summary>
        public string Manufacturer
        {
            get { return _manufacturer; }
            set
            {
                if (value.Length > 60) { _manufacturer = value.Substring(0, 60); }
                else { _manufacturer = GetAutoTrimmedField(value, 60); }
            }
        }

        public string Model
        {
            get { return _model; }
            set
            {
                if (value.Length > 60) { _model = value.Substring(0, 60); }
                else { _model = GetAutoTrimmedField(value, 60); }
            }
        }

        public string Serial
        {
            get { return _serial; }
            set
            {
                if (value.Length > 60) { _serial = value.Substring(0, 60); }
                else { _serial = GetAutoTrimmedField(value, 60); }
            }
        }

        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length > 8) { _createdDate = value.Substring(0, 8); }
                else { _createdDate = GetAutoTrimmedField(value, 8); }
            }
        }

        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length > 4) { _createdTime = value.Substring(0, 4); }
                else { _createdTime = GetAutoTrimmedField(value, 4); }
            }
        }

        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                if (value.Length > 7) { _createdID = value.Substring(0, 7); }
                else { _createdID = GetAutoTrimmedField(value, 7); }
            }
        }

        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8) { _modifiedDate = value.Substring(0, 8); }
                else { _modifiedDate = GetAutoTrimmedField(value, 8); }
            }
        }

        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4) { _modifiedTime = value.Substring(0, 4); }
                else { _modifiedTime = GetAutoTrimmedField(value, 4); }
            }
        }

        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7) { _modifiedID = value.Substring(0, 7); }
                else { _modifiedID = GetAutoTrimmedField(value, 7); }
            }
        }

        /// <summary>
        /// The last field. With a width of 18 from position 281, it ends the record exactly at 299.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 18) { _filler = value.Substring(0, 18); }
                else { _filler = GetAutoTrimmedField(value, 18); }
            }
        }
        #endregion //Properties

        #region Methods

        /// <summary>
        /// Only marks the object as disposed. No field values or buffers are released, and the
        /// object stays usable.
        /// </summary>
        public void Dispose()
        {
            // Dispose of unmanaged resources.
            Dispose(true);
            // Suppress finalization if user has called Dispose().
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Repeated calls change nothing after the first.
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }
        #region Object Accessors

        /// <summary>
        /// Bounds the build, parse and clear loops.
        /// </summary>
        public Int32 tFieldCount
        {
            get { return this._fieldCount; }
        }

        /// <summary>
        /// Passed to GetRecord as the minimum length of the built record.
        /// </summary>
        public Int16 tFixedRecLen
        {
            get { return this._fixedRecordLength; }
        }

        /// <summary>
        /// Reading builds the full record from the current field values; writing splits a string
        /// into all 21 fields. AutoTrimFields and tClone both depend on this round trip.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string fieldValue = string.Empty;

                // The build buffer is a shared field, so it must be emptied first; otherwise the
                // previous record would remain at the front of the result.
                PrepAddToRecord();
                for (Int16 i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // The padding is done here, so AddToRecord gets -1 and appends unchanged.
                        // Setters never store values longer than the width, so each field adds
                        // exactly its width.
                        AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }

                // The padded fields already total 299 characters; GetRecord pads only if the total
                // falls short.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Resets the cursor to the first character. Offsets come from adding up the widths
                // in order, not from tFieldStartPosition.
                PrepGetField(value);
                for (Int16 i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Each field takes the next tFieldLength(i) characters. With a
                        // 10-character input, DeptState gets chars 1-2 and DeptFDID gets chars
                        // 3-7. IncidentNum needs chars 8-27, so the read fails, and it and all
                        // later fields get an empty value, which the setters store as blanks or as
                        // empty text.
                        this.tSetFieldValue(i, GetField(this.tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Maps a field number to its property name; numbers outside 0 to 20 give an empty string.
        /// </summary>
        public string tFieldName(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:     // DeptState
                    return "DeptState";
                case 1:     // DeptFDID
                    return "DeptFDID";
                case 2:     // IncidentNum
                    return "IncidentNum";
                case 3:     // Exposure
                    return "Exposure";
                case 4:     // ID
                    return "ID";
                case 5:     // SeqDate
                    return "SeqDate";
                case 6:     // SeqTime
                    return "SeqTime";
                case 7:     // EquipFail
                    return "EquipFail";
                case 8:     // Filler2
                    return "Filler2";
                case 9:     // Item
                    return "Item";
                case 10:     // Problem
                    return "Problem";
                case 11:     // Manufacturer
                    return "Manufacturer";
                case 12:     // Model
                    return "Model";
                case 13:     // Serial
                    return "Serial";
                case 14:     // CreatedDate
                    return "CreatedDate";
                case 15:     // CreatedTime
                    return "CreatedTime";
                case 16:     // CreatedID
                    return "CreatedID";
                case 17:     // ModifiedDate
                    return "ModifiedDate";
                case 18:     // ModifiedTime
                    return "ModifiedTime";
                case 19:     // ModifiedID
                    return "ModifiedID";
                case 20:     // Filler
                    return "Filler";

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Exact, case-sensitive match against the names returned by tFieldName; an unknown name
        /// gives -1.
        /// </summary>
        public Int16 tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "DeptState":
                    return 0;
                case "DeptFDID":
                    return 1;
                case "IncidentNum":
                    return 2;
                case "Exposure":
                    return 3;
                case "ID":
                    return 4;
                case "SeqDate":
                    return 5;
                case "SeqTime":
                    return 6;
                case "EquipFail":
                    return 7;
                case "Filler2":
                    return 8;
                case "Item":
                    return 9;
                case "Problem":
                    return 10;
                case "Manufacturer":
                    return 11;
                case "Model":
                    return 12;
                case "Serial":
                    return 13;
                case "CreatedDate":
                    return 14;
                case "CreatedTime":
                    return 15;
                case "CreatedID":
                    return 16;
                case "ModifiedDate":
                    return 17;
                case "ModifiedTime":
                    return 18;
                case "ModifiedID":
                    return 19;
                case "Filler":
                    return 20;

                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, each equal to the previous start plus the previous width: Model
        /// starts at 63 + 60 = 123. An unknown number gives 0, the same as DeptState.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:     // DeptState
                    return 0;
                case 1:     // DeptFDID
                    return 2;
                case 2:     // IncidentNum
                    return 7;
                case 3:     // Exposure
                    return 27;
                case 4:     // ID
                    return 30;
                case 5:     // SeqDate
                    return 37;
                case 6:     // SeqTime
                    return 45;
                case 7:     // EquipFail
                    return 51;
                case 8:     // Filler2
                    return 53;
                case 9:     // Item
                    return 57;
                case 10:     // Problem
                    return 60;
                case 11:     // Manufacturer
                    return 63;
                case 12:     // Model
                    return 123;
                case 13:     // Serial
                    return 183;
                case 14:     // CreatedDate
                    return 243;
                case 15:     // CreatedTime
                    return 251;
                case 16:     // CreatedID
                    return 255;
                case 17:     // ModifiedDate
                    return 262;
                case 18:     // ModifiedTime
                    return 270;
                case 19:     // ModifiedID
                    return 274;
                case 20:     // Filler
                    return 281;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// These widths must agree with the limits in the property setters, because parsing slices
        /// by these values and the setters truncate by their own. An unknown number gives 0.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:     // DeptState
                    return 2;
                case 1:     // DeptFDID
                    return 5;
                case 2:     // IncidentNum
                    return 20;
                case 3:     // Exposure
                    return 3;
                case 4:     // ID
                    return 7;
                case 5:     // SeqDate
                    return 8;
                case 6:     // SeqTime
                    return 6;
                case 7:     // EquipFail
                    return 2;
                case 8:     // Filler2
                    return 4;
                case 9:     // Item
                    return 3;
                case 10:     // Problem
                    return 3;
                case 11:     // Manufacturer
                    return 60;
                case 12:     // Model
                    return 60;
                case 13:     // Serial
                    return 60;
                case 14:     // CreatedDate
                    return 8;
                case 15:     // CreatedTime
                    return 4;
                case 16:     // CreatedID
                    return 7;
                case 17:     // ModifiedDate
                    return 8;
                case 18:     // ModifiedTime
                    return 4;
                case 19:     // ModifiedID
                    return 7;
                case 20:     // Filler
                    return 18;

                default:
                    return 0;
            }

        }

        /// <summary>
        /// Returns the stored value. With trimming on, it can be shorter than the field's width.
        /// </summary>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:     // DeptState
                    return this.DeptState;
                case 1:     // DeptFDID
                    return this.DeptFDID;
                case 2:     // IncidentNum
                    return this.IncidentNum;
                case 3:     // Exposure
                    return this.Exposure;
                case 4:     // ID
                    return this.ID;
                case 5:     // SeqDate
                    return this.SeqDate;
                case 6:     // SeqTime
                    return this.SeqTime;
                case 7:     // EquipFail
                    return this.EquipFail;
                case 8:     // Filler2
                    return this.Filler2;
                case 9:     // Item
                    return this.Item;
                case 10:     // Problem
                    return this.Problem;
                case 11:     // Manufacturer
                    return this.Manufacturer;
                case 12:     // Model
                    return this.Model;
                case 13:     // Serial
                    return this.Serial;
                case 14:     // CreatedDate
                    return this.CreatedDate;
                case 15:     // CreatedTime
                    return this.CreatedTime;
                case 16:     // CreatedID
                    return this.CreatedID;
                case 17:     // ModifiedDate
                    return this.ModifiedDate;
                case 18:     // ModifiedTime
                    return this.ModifiedTime;
                case 19:     // ModifiedID
                    return this.ModifiedID;
                case 20:     // Filler
                    return this.Filler;

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Routes through the properties, so truncation and trimming or padding apply. Numbers
        /// outside 0 to 20 are ignored.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:     // DeptState
                    this.DeptState = fieldValue;
                    break;
                case 1:     // DeptFDID
                    this.DeptFDID = fieldValue;
                    break;
                case 2:     // IncidentNum
                    this.IncidentNum = fieldValue;
                    break;
                case 3:     // Exposure
                    this.Exposure = fieldValue;
                    break;
                case 4:     // ID
                    this.ID = fieldValue;
                    break;
                case 5:     // SeqDate
                    this.SeqDate = fieldValue;
                    break;
                case 6:     // SeqTime
                    this.SeqTime = fieldValue;
                    break;
                case 7:     // EquipFail
                    this.EquipFail = fieldValue;
                    break;
                case 8:     // Filler2
                    this.Filler2 = fieldValue;
                    break;
                case 9:     // Item
                    this.Item = fieldValue;
                    break;
                case 10:     // Problem
                    this.Problem = fieldValue;
                    break;
                case 11:     // Manufacturer
                    this.Manufacturer = fieldValue;
                    break;
                case 12:     // Model
                    this.Model = fieldValue;
                    break;
                case 13:     // Serial
                    this.Serial = fieldValue;
                    break;
                case 14:     // CreatedDate
                    this.CreatedDate = fieldValue;
                    break;
                case 15:     // CreatedTime
                    this.CreatedTime = fieldValue;
                    break;
                case 16:     // CreatedID
                    this.CreatedID = fieldValue;
                    break;
                case 17:     // ModifiedDate
                    this.ModifiedDate = fieldValue;
                    break;
                case 18:     // ModifiedTime
                    this.ModifiedTime = fieldValue;
                    break;
                case 19:     // ModifiedID
                    this.ModifiedID = fieldValue;
                    break;
                case 20:     // Filler
                    this.Filler = fieldValue;
                    break;
            }

        }
        #endregion ObjectAccessors

        /// <summary>
        /// Sets each field to empty. With trimming off, each field then holds spaces of its width;
        /// with it on, each holds an empty string.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= this.tFieldCount - 1; i++)
            {
                this.tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer and parsing it into this object. Any
        /// other input, or any failure, blanks this record instead.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the simple type names, without the namespace.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Looks up tRecBuffer on this object's type and reads it from the source.
                        // If the source's runtime type lacks that property, GetValue throws, and
                        // the catch below blanks the record.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // An object of another type is not copied; the record is cleared by
                        // parsing an empty string.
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
                // A failure leaves the record blanked, not partly copied.
                this.tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Called only for values no longer than the width. With trimming on, it strips leading and
        /// trailing whitespace: " 12 " becomes "12". With it off, it pads on the right: "12" at
        /// width 5 becomes "12   ".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {
            if (this._autoTrimFields) { return fieldValue.Trim(); }
            else { return fieldValue.PadRight(fieldLength); }
        }

        /// <summary>
        /// Must be called before the first AddToRecord of each build.
        /// </summary>
        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }
        /// <summary>
        /// A positive length pads the field to that width but never cuts it. A zero or negative
        /// length appends the field as given.
        /// </summary>
        private void AddToRecord(string field, Int16 fieldLength)
        {
            if (fieldLength > 0) { this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength); }
            else { this._recordToBuild = this._recordToBuild + field; }
        }

        /// <summary>
        /// Must run before the first GetField. The cursor is 1-based, so GetField subtracts 1 for
        /// Substring.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice and advances the cursor; once the cursor is -1, it returns an
        /// empty string without reading.
        /// </summary>
        private string GetField(Int16 fieldLength)
        {
            string returnValue = string.Empty;
            try
            {
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when the record is null or ends before this field does; the catch
                        // handles both cases.
                        returnValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField = (Int16)(this._nextStartField + fieldLength);
                        // For an input of exactly 299 characters, Filler reads from 282 and moves
                        // the cursor to 300, which is past the end, so the cursor becomes -1.
                        if (this._nextStartField > this._recordToSplit.Length) { this._nextStartField = -1; }
                    }
                    else
                    {
                        // A zero or negative length takes everything from the cursor to the end of
                        // the record.
                        returnValue = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Ends parsing for the rest of the record, so this field and every later field
                // come back empty.
                this._nextStartField = -1;
                return string.Empty;
            }

            return returnValue;
        }

        /// <summary>
        /// Pads a short record with spaces to exactly smallestLength characters; a record already
        /// that long or longer is returned as built.
        /// </summary>
        private string GetRecord(Int16 smallestLength)
        {
            string returnValue = string.Empty;
            if (this._recordToBuild.Length < smallestLength)
            {
                // After PadRight the string is exactly smallestLength long, so the Substring keeps
                // all of it.
                if (smallestLength > 0) { returnValue = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength); }
                else { returnValue = this._recordToBuild; }
            }
            else
            {
                returnValue = this._recordToBuild;
            }

            return returnValue;
        }

        #endregion //Methods
    }
}
