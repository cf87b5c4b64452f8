/*
 * Maps one 843-character fixed-width text record onto nineteen string fields, with no variable
 * tail. Reading tRecBuffer pads each field to its width and joins them in index order. Writing it
 * walks a 1-based cursor through the string and sends each slice through tSetFieldValue to its
 * property setter, which cuts the value to width and then trims or pads it according to
 * AutoTrimFields. Changing that flag round-trips the buffer, so every stored value is redone under
 * the new mode. The name, start, length and value tables share one field order that the build and
 * split loops rely on.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{

    /// <summary>
    /// The scratch strings and cursor used while building or splitting tRecBuffer are instance
    /// fields, so overlapping buffer reads or writes on one instance would share them.
    /// </summary>
    [global::System.Serializable()]
    public class CustmFrm
        : IDisposable, IZalveroCommonObject
    {

        //hide "disposed" when changing code.
        private bool _disposed;

        #region private variables
        //These are the fixed length and the number of fields defined for
        //this object. These are contained in private variables which expose
        //properties.

        private Int16 _fixedRecordLength = 843;
        /// <summary>
        /// Indexes 0 to 18. Their widths add up to the fixed length 843:
        /// 3+20+20+50+5+40+60+1+75+25+8+4+7+3+8+4+7+3+500.
        /// </summary>
        private Int32 _fieldCount = 19;
        //All of the fields defined for this existing record type
        private string _system = string.Empty;
        private string _section = string.Empty;
        private string _subSection = string.Empty;
        private string _frmName = string.Empty;
        private string _tabIndex = string.Empty;
        private string _caption = string.Empty;
        private string _filler2 = string.Empty;
        private string _visible = string.Empty;
        private string _titleOnReports = string.Empty;
        private string _filler3 = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _createdInSystem = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _modifiedInSystem = string.Empty;
        /// <summary>
        /// Last and widest field, 500 characters, covering 0-based offsets 343 to 842.
        /// </summary>
        private string _filler = string.Empty;
        #endregion

        #region "Other private methods and variables"
        //when the auto-trim property is set, the record is moved to the variable
        //so that the fields are actually able to be retrieved. Any fields which
        // are being set, however, may not have the auto-trim applied.
        //
        //The values need to be changed at that point, if the trimming capability is
        //important.
        //
        //this is due to the fact that the recBuffer is not being read, and is
        //therefore not being split into fields which are attainable.
        private bool _autoTrimFields;
        /// <summary>
        /// Input of the current tRecBuffer assignment, stored by PrepGetField and sliced by
        /// GetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based index of the next character to slice; -1 once the input is used up or a slice
        /// failed, after which GetField only returns empty strings.
        /// </summary>
        private Int16 _nextStartField;
        /// <summary>
        /// Text joined so far during a tRecBuffer read; PrepAddToRecord empties it before each
        /// build.
        /// </summary>
        private string _recordToBuild;

        #endregion

        #region properties
        /// <summary>
        /// When true, setters store values that fit their width with spaces trimmed from both ends;
        /// when false, they store them right-padded to full width.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Reading the buffer and assigning it back pushes every field through its setter
                // again, so the new mode applies to values already stored. With auto-trim switched
                // on, TabIndex "12   " becomes "12"; switched off, it is padded back to "12   ".
                tRecBuffer = tRecBuffer;
            }
        }

        public Int32 tFieldCount
        {
            get { return _fieldCount; }
        }

        public Int16 tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// The whole record as one string. Reading it joins the fields, and assigning it splits
        /// them again; the two match as long as no field is wider than its slot, which the setters
        /// enforce.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                for (Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    // No field of this record is named VarPortion, so every index takes the padded
                    // branch, and the record is built from fixed slices only.
                    if (tFieldName(i) != "VarPortion")
                    {
                        // PadRight lengthens but never shortens, so each slice is exactly its
                        // field width because the setters cut longer values. A trimmed Visible "Y"
                        // stays one character, and a trimmed Caption "Main" is written as "Main"
                        // plus 36 spaces.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // The nineteen padded slices come to exactly 843 characters, so GetRecord normally
                // returns the joined string unchanged.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Starts the cursor at position 1. Fields must then be read in index order, since
                // each GetField call continues where the last one stopped.
                PrepGetField(value);
                for (Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // With an 843-character buffer, TabIndex is characters 94 to 98 (1-based),
                        // and after Filler the cursor reaches 844 and turns -1. A 200-character
                        // buffer fills the fields through Visible, which ends at character 199.
                        // TitleOnReports' 75-character slice then runs past the end, so it and
                        // every later field come back empty.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Every fixed-width setter here works the same way, with its own width. A value longer
        /// than the width is cut to that many leading characters and stored without trimming; a
        /// shorter or equal value goes through GetAutoTrimmedField. A null value throws when its
        /// Length is read.
        /// </summary>
        public string System
        {
            get { return _system; }
            set
            {
                if (value.Length > 3)
                {
                    _system = value.Substring(0, 3);
                    return;
                }
                _system = GetAutoTrimmedField(value, 3);
            }
        }

        public string Section
        {
            get { return _section; }
            set
            {
                if (value.Length > 20)
                {
                    _section = value.Substring(0, 20);
                    return;
                }
                _section = GetAutoTrimmedField(value, 20);
            }
        }

        public string SubSection
        {
            get { return _subSection; }
            set
            {
                if (value.Length > 20)
                {
                    _subSection = value.Substring(0, 20);
                    return;
                }
                _subSection = GetAutoTrimmedField(value, 20);
            }
        }

        public string FrmName
        {
            get { return _frmName; }
            set
            {
                if (value.Length > 50)
                {
                    _frmName = value.Substring(0, 50);
                    return;
                }
                _frmName = GetAutoTrimmedField(value, 50);
            }
        }

        public string TabIndex
        {
            get { return _tabIndex; }
            set
            {
                if (value.Length > 5)
                {
                    _tabIndex = value.Substring(0, 5);
                    return;
                }
                _tabIndex = GetAutoTrimmedField(value, 5);
            }
        }

        public string Caption
        {
            get { return _caption; }
            set
            {
                if (value.Length > 40)
                {
                    _caption = value.Substring(0, 40);
                    return;
                }
                _caption = GetAutoTrimmedField(value, 40);
            }
        }

        public string Filler2
        {
            get { return _filler2; }
            set
            {
                if (value.Length > 60)
                {
                    _filler2 = value.Substring(0, 60);
                    return;
                }
                _filler2 = GetAutoTrimmedField(value, 60);
            }
        }

        /// <summary>
        /// One-character field: "YES" is stored as "Y", and an empty value becomes a single space
        /// unless auto-trim is on, in which case it stays empty.
        /// </summary>
        public string Visible
        {
            get { return _visible; }
            set
            {
                if (value.Length > 1)
                {
                    _visible = value.Substring(0, 1);
                    return;
                }
                _visible = GetAutoTrimmedField(value, 1);
            }
        }

        public string TitleOnReports
        {
            get { return _titleOnReports; }
            set
            {
                if (value.Length > 75)
                {
                    _titleOnReports = value.Substring(0, 75);
                    return;
                }
                _titleOnReports = GetAutoTrimmedField(value, 75);
            }
        }

        public string Filler3
        {
            get { return _filler3; }
            set
            {
                if (value.Length > 25)
                {
                    _filler3 = value.Substring(0, 25);
                    return;
                }
                _filler3 = GetAutoTrimmedField(value, 25);
            }
        }

        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                    return;
                }
                _createdDate = GetAutoTrimmedField(value, 8);
            }
        }

        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                    return;
                }
                _createdTime = GetAutoTrimmedField(value, 4);
            }
        }

        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                    return;
                }
                _createdID = GetAutoTrimmedField(value, 7);
            }
        }

        public string CreatedInSystem
        {
            get { return _createdInSystem; }
            set
            {
                if (value.Length > 3)
                {
                    _createdInSystem = value.Substring(0, 3);
                    return;
                }
                _createdInSystem = GetAutoTrimmedField(value, 3);
            }
        }

        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                    return;
                }
                _modifiedDate = GetAutoTrimmedField(value, 8);
            }
        }

        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                    return;
                }
                _modifiedTime = GetAutoTrimmedField(value, 4);
            }
        }

        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                    return;
                }
                _modifiedID = GetAutoTrimmedField(value, 7);
            }
        }

        public string ModifiedInSystem
        {
            get { return _modifiedInSystem; }
            set
            {
                if (value.Length > 3)
                {
                    _modifiedInSystem = value.Substring(0, 3);
                    return;
                }
                _modifiedInSystem = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// At 500 characters this field takes up most of the 843-character record and closes it.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 500)
                {
                    _filler = value.Substring(0, 500);
                    return;
                }
                _filler = GetAutoTrimmedField(value, 500);
            }
        }
        #endregion

        /// <summary>
        /// Runs the private overload and suppresses finalization. Only the _disposed flag changes;
        /// nothing is released.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing parameter is not read, and repeated calls leave the flag set and do
        /// nothing further.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                //make sure we do not redispose these items.
                this._disposed = true;
            }
        }

        /// <summary>
        /// Index to property name, used by the tRecBuffer loops to test for a tail field. Indexes
        /// outside 0 to 18 give an empty string.
        /// </summary>
        public string tFieldName(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {

                case 0:
                    return "System";
                case 1:
                    return "Section";
                case 2:
                    return "SubSection";
                case 3:
                    return "FrmName";
                case 4:
                    return "TabIndex";
                case 5:
                    return "Caption";
                case 6:
                    return "Filler2";
                case 7:
                    return "Visible";
                case 8:
                    return "TitleOnReports";
                case 9:
                    return "Filler3";
                case 10:
                    return "CreatedDate";
                case 11:
                    return "CreatedTime";
                case 12:
                    return "CreatedID";
                case 13:
                    return "CreatedInSystem";
                case 14:
                    return "ModifiedDate";
                case 15:
                    return "ModifiedTime";
                case 16:
                    return "ModifiedID";
                case 17:
                    return "ModifiedInSystem";
                case 18:
                    return "Filler";
                default:
                    return string.Empty;

            }
        }

        /// <summary>
        /// Reverse lookup of tFieldName; names must match exactly, including case, or -1 is
        /// returned.
        /// </summary>
        public Int16 tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "System":
                    return 0;
                case "Section":
                    return 1;
                case "SubSection":
                    return 2;
                case "FrmName":
                    return 3;
                case "TabIndex":
                    return 4;
                case "Caption":
                    return 5;
                case "Filler2":
                    return 6;
                case "Visible":
                    return 7;
                case "TitleOnReports":
                    return 8;
                case "Filler3":
                    return 9;
                case "CreatedDate":
                    return 10;
                case "CreatedTime":
                    return 11;
                case "CreatedID":
                    return 12;
                case "CreatedInSystem":
                    return 13;
                case "ModifiedDate":
                    return 14;
                case "ModifiedTime":
                    return 15;
                case "ModifiedID":
                    return 16;
                case "ModifiedInSystem":
                    return 17;
                case "Filler":
                    return 18;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// 0-based offsets used by callers that need a field's position. tRecBuffer itself does not
        /// read them and relies on field order and tFieldLength instead, so widths and offsets must
        /// be edited together. Unknown indexes return 0.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                //start field location are calculated using field start+length accumulation


                case 0:
                    return 0;
                case 1:
                    return 3;
                case 2:
                    return 23;
                case 3:
                    return 43;
                case 4:
                    return 93;
                case 5:
                    // Caption starts at 98 because TabIndex starts at 93 and is 5 wide.
                    return 98;
                case 6:
                    return 138;
                case 7:
                    return 198;
                case 8:
                    return 199;
                case 9:
                    return 274;
                case 10:
                    return 299;
                case 11:
                    return 307;
                case 12:
                    return 311;
                case 13:
                    return 318;
                case 14:
                    return 321;
                case 15:
                    return 329;
                case 16:
                    return 333;
                case 17:
                    return 340;
                case 18:
                    return 343;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Character widths per index, the same numbers the property setters cut to; the split loop
        /// slices by these values. Unknown indexes give 0.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 3;
                case 1:
                    return 20;
                case 2:
                    return 20;
                case 3:
                    return 50;
                case 4:
                    return 5;
                case 5:
                    return 40;
                case 6:
                    return 60;
                case 7:
                    return 1;
                case 8:
                    return 75;
                case 9:
                    return 25;
                case 10:
                    return 8;
                case 11:
                    return 4;
                case 12:
                    return 7;
                case 13:
                    return 3;
                case 14:
                    return 8;
                case 15:
                    return 4;
                case 16:
                    return 7;
                case 17:
                    return 3;
                case 18:
                    return 500;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the value as its setter left it, already padded or trimmed; unknown indexes
        /// return an empty string.
        /// </summary>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.System;
                case 1:
                    return Section;
                case 2:
                    return SubSection;
                case 3:
                    return FrmName;
                case 4:
                    return TabIndex;
                case 5:
                    return Caption;
                case 6:
                    return Filler2;
                case 7:
                    return Visible;
                case 8:
                    return TitleOnReports;
                case 9:
                    return Filler3;
                case 10:
                    return CreatedDate;
                case 11:
                    return CreatedTime;
                case 12:
                    return CreatedID;
                case 13:
                    return CreatedInSystem;
                case 14:
                    return ModifiedDate;
                case 15:
                    return ModifiedTime;
                case 16:
                    return ModifiedID;
                case 17:
                    return ModifiedInSystem;
                case 18:
                    return Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Assigns through the public setters, so cutting and padding or trimming happen exactly as
        /// with direct property assignment; an index outside 0 to 18 is ignored.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.System = fieldValue;
                    break;
                case 1:
                    Section = fieldValue;
                    break;
                case 2:
                    SubSection = fieldValue;
                    break;
                case 3:
                    FrmName = fieldValue;
                    break;
                case 4:
                    TabIndex = fieldValue;
                    break;
                case 5:
                    Caption = fieldValue;
                    break;
                case 6:
                    Filler2 = fieldValue;
                    break;
                case 7:
                    Visible = fieldValue;
                    break;
                case 8:
                    TitleOnReports = fieldValue;
                    break;
                case 9:
                    Filler3 = fieldValue;
                    break;
                case 10:
                    CreatedDate = fieldValue;
                    break;
                case 11:
                    CreatedTime = fieldValue;
                    break;
                case 12:
                    CreatedID = fieldValue;
                    break;
                case 13:
                    CreatedInSystem = fieldValue;
                    break;
                case 14:
                    ModifiedDate = fieldValue;
                    break;
                case 15:
                    ModifiedTime = fieldValue;
                    break;
                case 16:
                    ModifiedID = fieldValue;
                    break;
                case 17:
                    ModifiedInSystem = fieldValue;
                    break;
                case 18:
                    Filler = fieldValue;
                    break;
            }

        }

        /// <summary>
        /// Walks indexes 0 to 18 and assigns empty strings, so fields become full-width spaces when
        /// auto-trim is off, or empty strings when it is on.
        /// </summary>
        public void tClearRec()
        {
            for (Int16 i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies a source record by reading its tRecBuffer and assigning it here. A null source, a
        /// type with a different short Name, or any exception during the copy all assign an empty
        /// buffer and so clear every field.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type Name is compared. A same-named type from another
                    // namespace passes this test, but then GetValue with this type's PropertyInfo
                    // throws, and the catch clears the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        //retrieve the sourceRecord Buffer value
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer")
                        .GetValue(sourceRecObj, null);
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
                this.tRecBuffer = string.Empty;
            }

        }

        /// <summary>
        /// Handles values already within the field width. With auto-trim on, surrounding spaces are
        /// removed; with it off, the value is padded on the right to fieldLength.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {
            if ((_autoTrimFields))
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }

        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Pads the piece first when fieldLength is positive. tRecBuffer pads its pieces itself and
        /// passes -1, so here the piece is only appended.
        /// </summary>
        private void AddToRecord(string field, Int16 fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild = _recordToBuild + field;
            }


        }

        /// <summary>
        /// Must run before the first GetField of a split, since it sets both the source text and
        /// the starting cursor.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Slices fieldLength characters at the cursor and moves it forward, or takes the rest of
        /// the text when fieldLength is not positive. Once the cursor is -1, every call returns an
        /// empty string.
        /// </summary>
        private string GetField(Int16 fieldLength)
        {
            string temp = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        temp = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Moving past the final character ends the split. For an exactly
                        // 843-character buffer this happens right after Filler, with the cursor at
                        // 844.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        temp = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A null input or a slice that runs past the end lands here: the field comes back
                // empty, and the cursor is stopped so all later fields are empty too.
                _nextStartField = -1;
                return string.Empty;
            }

            return temp;
        }

        /// <summary>
        /// Pads the joined text to smallestLength when it is shorter and otherwise returns it
        /// whole, so a longer result is never cut.
        /// </summary>
        private string GetRecord(Int16 smallestLength)
        {
            string temp = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    temp = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    temp = _recordToBuild;
                }
            }
            else
            {
                temp = _recordToBuild;
            }
            return temp;

        }
    }
}
