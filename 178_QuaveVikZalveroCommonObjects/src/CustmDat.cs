/*
 * Maps one fixed-width text record onto sixteen string fields: fifteen fixed-width fields fill the
 * first 407 characters, and VarPortion holds whatever follows. Reading tRecBuffer pads each field
 * to its width and joins them in index order. Writing it moves a cursor along the string and feeds
 * each slice through tSetFieldValue into the property setters. Those setters cut a value to its
 * width, then trim or pad it according to AutoTrimFields, and changing that flag round-trips the
 * buffer so stored values follow the new mode. The name, length, start and value tables must share
 * the field order the loops walk.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{

    /// <summary>
    /// The build and split helpers keep their progress in instance fields, so two tRecBuffer calls
    /// running at the same time on one instance would share and disturb that state.
    /// </summary>
    [global::System.Serializable()]
    public class CustmDat
        : IDisposable, IZalveroCommonObject
    {

        //hide "disposed" when changing code.
        private bool _disposed;

        #region private variables
        //These are the fixed length and the number of fields defined for
        //this object. These are contained in private variables which expose
        //properties.

        private Int16 _fixedRecordLength = 407;
        /// <summary>
        /// Field indexes run from 0 to 15 in every switch below. The widths of indexes 0 to 14 add
        /// up to the fixed length 407 (3+20+20+50+20+50+8+4+7+3+8+4+7+3+200), and index 15 is the
        /// variable tail.
        /// </summary>
        private Int32 _fieldCount = 16;
        //All of the fields defined for this existing record type
        private string _system = string.Empty;
        private string _section = string.Empty;
        private string _subSection = string.Empty;
        private string _frmName = string.Empty;
        private string _caseNumber = string.Empty;
        private string _ctrlName = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _createdInSystem = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _modifiedInSystem = string.Empty;
        private string _filler = string.Empty;
        /// <summary>
        /// Unbounded tail after the 407 fixed characters; unlike the other fields, its setter never
        /// cuts, pads or trims.
        /// </summary>
        private string _varPortion = string.Empty;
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
        /// String being split by the current tRecBuffer assignment; PrepGetField sets it and
        /// GetField reads it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next character GetField will take. The value -1 means the record
        /// is used up, and every further GetField call returns an empty string.
        /// </summary>
        private Int16 _nextStartField;
        /// <summary>
        /// Output gathered by AddToRecord while tRecBuffer is read; PrepAddToRecord resets it at
        /// the start.
        /// </summary>
        private string _recordToBuild;

        #endregion

        #region properties
        /// <summary>
        /// Chooses how the fixed-width setters store values that fit their width: trimmed of spaces
        /// when true, right-padded to full width when false.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Rebuilds the record from the current values and splits it straight back, so each
                // field passes through its setter again under the new mode. For example, System
                // "AB " becomes "AB" when the flag is switched on and "AB " again when it is
                // switched off. VarPortion is stored as is either way.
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
        /// The whole record as one string. The getter and setter undo each other as long as fixed
        /// values never exceed their widths, which the setters enforce.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                for (Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // PadRight only lengthens, so each fixed field takes exactly its width
                        // here because its setter already cut longer values; a trimmed "AB" in
                        // System is written out as "AB ".
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // The tail is appended without padding, so the record length is 407 plus
                        // the length of VarPortion.
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // With an empty VarPortion the joined string is already exactly 407 characters, so
                // GetRecord returns it unchanged; its padding only matters if the join comes out
                // shorter.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the cursor to position 1. The loop must then take the fields in index
                // order, because each GetField call starts where the previous one ended.
                PrepGetField(value);
                for (Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // A buffer too short for a whole field yields an empty value for that
                        // field and every later one. With a 10-character buffer, System gets
                        // characters 1 to 3, Section's Substring runs past the end, and GetField
                        // returns empty from then on.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // GetField(-1) takes everything that is left. For a 410-character buffer
                        // the cursor sits at 408 after Filler, so VarPortion gets the last 3
                        // characters. For exactly 407 characters the cursor has already become -1,
                        // and VarPortion is empty.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Every fixed-width setter follows the same rule, here with width 3. A longer value is cut
        /// to its first 3 characters and stored untrimmed; anything shorter goes through
        /// GetAutoTrimmedField. "ABCD" becomes "ABC", and " A" becomes " A " without auto-trim or
        /// "A" with it. A null value throws when its Length is read.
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

        public string CaseNumber
        {
            get { return _caseNumber; }
            set
            {
                if (value.Length > 20)
                {
                    _caseNumber = value.Substring(0, 20);
                    return;
                }
                _caseNumber = GetAutoTrimmedField(value, 20);
            }
        }

        public string CtrlName
        {
            get { return _ctrlName; }
            set
            {
                if (value.Length > 50)
                {
                    _ctrlName = value.Substring(0, 50);
                    return;
                }
                _ctrlName = GetAutoTrimmedField(value, 50);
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
        /// Widest fixed field at 200 characters, and the last one before VarPortion; it ends
        /// exactly at offset 407.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 200)
                {
                    _filler = value.Substring(0, 200);
                    return;
                }
                _filler = GetAutoTrimmedField(value, 200);
            }
        }

        public string VarPortion
        {
            get { return _varPortion; }
            set { _varPortion = value; }
        }
        #endregion

        /// <summary>
        /// Calls the private overload and stops finalization. No resources are released; only the
        /// _disposed flag is set.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing argument is not read; a second call finds the flag already set and does
        /// nothing.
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
        /// Maps an index to its property name; the tRecBuffer loops use this to single out
        /// VarPortion. Any index outside 0 to 15 returns an empty string.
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
                    return "CaseNumber";
                case 5:
                    return "CtrlName";
                case 6:
                    return "CreatedDate";
                case 7:
                    return "CreatedTime";
                case 8:
                    return "CreatedID";
                case 9:
                    return "CreatedInSystem";
                case 10:
                    return "ModifiedDate";
                case 11:
                    return "ModifiedTime";
                case 12:
                    return "ModifiedID";
                case 13:
                    return "ModifiedInSystem";
                case 14:
                    return "Filler";
                case 15:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName. The match is case-sensitive, and any other name returns -1.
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
                case "CaseNumber":
                    return 4;
                case "CtrlName":
                    return 5;
                case "CreatedDate":
                    return 6;
                case "CreatedTime":
                    return 7;
                case "CreatedID":
                    return 8;
                case "CreatedInSystem":
                    return 9;
                case "ModifiedDate":
                    return 10;
                case "ModifiedTime":
                    return 11;
                case "ModifiedID":
                    return 12;
                case "ModifiedInSystem":
                    return 13;
                case "Filler":
                    return 14;
                case "VarPortion":
                    return 15;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// 0-based offsets into the record. For example, Section starts at 3 because System is 3
        /// wide. tRecBuffer does not read this table; it relies on field order and tFieldLength, so
        /// both tables must change together. Unknown indexes return 0.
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
                    return 113;
                case 6:
                    return 163;
                case 7:
                    return 171;
                case 8:
                    return 175;
                case 9:
                    return 182;
                case 10:
                    return 185;
                case 11:
                    return 193;
                case 12:
                    return 197;
                case 13:
                    return 204;
                case 14:
                    return 207;
                case 15:
                    // VarPortion starts right after the fixed part, at offset 407.
                    return 407;
                default:
                    return 0;

            }
        }

        /// <summary>
        /// Width in characters for each index, matching the limits in the property setters; unknown
        /// indexes give 0. tRecBuffer does not use the VarPortion entry and instead reads that
        /// field to the end of the buffer.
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
                    return 20;
                case 5:
                    return 50;
                case 6:
                    return 8;
                case 7:
                    return 4;
                case 8:
                    return 7;
                case 9:
                    return 3;
                case 10:
                    return 8;
                case 11:
                    return 4;
                case 12:
                    return 7;
                case 13:
                    return 3;
                case 14:
                    return 200;
                case 15:
                    return 15977;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored value, which its setter has already padded or trimmed; unknown
        /// indexes give an empty string.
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
                    return CaseNumber;
                case 5:
                    return CtrlName;
                case 6:
                    return CreatedDate;
                case 7:
                    return CreatedTime;
                case 8:
                    return CreatedID;
                case 9:
                    return CreatedInSystem;
                case 10:
                    return ModifiedDate;
                case 11:
                    return ModifiedTime;
                case 12:
                    return ModifiedID;
                case 13:
                    return ModifiedInSystem;
                case 14:
                    return Filler;
                case 15:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Goes through the public setters, so values are cut and then padded or trimmed exactly as
        /// direct assignments would be; an unknown index changes nothing.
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
                    CaseNumber = fieldValue;
                    break;
                case 5:
                    CtrlName = fieldValue;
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
                    CreatedInSystem = fieldValue;
                    break;
                case 10:
                    ModifiedDate = fieldValue;
                    break;
                case 11:
                    ModifiedTime = fieldValue;
                    break;
                case 12:
                    ModifiedID = fieldValue;
                    break;
                case 13:
                    ModifiedInSystem = fieldValue;
                    break;
                case 14:
                    Filler = fieldValue;
                    break;
                case 15:
                    VarPortion = fieldValue;
                    break;
            }

        }

        /// <summary>
        /// Sets each field to empty through its setter, so fixed fields end up as full-width spaces
        /// unless AutoTrimFields is on. The last pass uses index 16, which matches no case and
        /// changes nothing.
        /// </summary>
        public void tClearRec()
        {
            for (Int16 i = 0; i <= tFieldCount; i++)
            {
                tSetFieldValue(i, string.Empty);
            }

        }

        /// <summary>
        /// Copies another record through its buffer text. The source counts as the same kind when
        /// its type's short Name matches. The value is read with this type's PropertyInfo, so a
        /// same-named type from another namespace makes GetValue throw. A null source, another type
        /// or any exception all assign an empty buffer, which clears every field.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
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
        /// Applies the auto-trim rule to values already within their width: when on, Trim removes
        /// spaces at both ends; when off, PadRight fills the value out to fieldLength.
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
        /// A positive fieldLength pads the piece first. tRecBuffer passes -1 and pads beforehand,
        /// so this call only appends.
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

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Takes the next fieldLength characters from the cursor, or all remaining text when
        /// fieldLength is not positive, then advances the cursor. Any exception, such as a null
        /// record or a slice past the end, returns empty and stops the cursor.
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
                        // The cursor becomes -1 once it passes the last character, so a buffer
                        // ending exactly at a field boundary makes the following fields empty
                        // without an exception.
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
                _nextStartField = -1;
                return string.Empty;
            }

            return temp;
        }

        /// <summary>
        /// Pads the built string out to smallestLength when it is shorter. Longer strings,
        /// including any VarPortion tail, are returned whole and never cut.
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
