/*
 * Maps a 22-field fixed-width record of exactly 146 characters to and from string properties, from
 * Action at offset 0 to Filler at offset 144. Reading tRecBuffer pads each field to its width from
 * tFieldLength and joins the fields in index order. Writing it walks a 1-based cursor across the
 * string and passes each slice to the matching property setter, which truncates over-long values
 * and trims or pads the rest according to AutoTrimFields. The numbered t* methods expose name,
 * offset, width and value by field index. The build and split helpers keep their progress in
 * instance fields shared between calls.
 */
using System;
using System.Reflection;
namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Serialization carries every private field, including the helpers' scratch strings and
    /// cursor.
    /// </summary>
    [Serializable()]
    public class PollFile : IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
    {
#region "Member Variables"
        /// <summary>
        /// Equals the sum of the 22 widths in tFieldLength, so Filler at offset 144 with width 2
        /// ends exactly here.
        /// </summary>
        private short _fixedRecordLength = 146;
        /// <summary>
        /// Indexes 0 to 21 are valid for every numbered method.
        /// </summary>
        private System.Int32 _fieldCount = 22;
        private string _action = string.Empty;
        private string _caseNum = string.Empty;
        private string _seq = string.Empty;
        private string _forDate = string.Empty;
        private string _forTime = string.Empty;
        private string _jur = string.Empty;
        private string _siteNum = string.Empty;
        private string _unit = string.Empty;
        private string _post = string.Empty;
        private string _shift = string.Empty;
        private string _iD1 = string.Empty;
        private string _iD2 = string.Empty;
        private string _iD3 = string.Empty;
        private string _iD4 = string.Empty;
        private string _iD5 = string.Empty;
        private string _iD6 = string.Empty;
        private string _station = string.Empty;
        private string _returnCode = string.Empty;
        private string _caseNumCreated = string.Empty;
        private string _responderID = string.Empty;
        private string _mobilNotification = string.Empty;
        private string _filler = string.Empty;
        /// <summary>
        /// Defaults to false, so short values are stored padded with spaces until trimming is
        /// turned on.
        /// </summary>
        private bool _autoTrimFields;
#endregion
#region "IDisposable Member Variables"
        private bool _disposed = false;
#endregion

        public PollFile()
        {
        }
#region IDisposable Support

        /// summary: "Clean up any resources being used."
        private void Dispose(bool disposing)
        {
            // Only sets a flag; there is nothing else to release.
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
#endregion
        /// <summary>
        /// Maps an index to a property name; out-of-range indexes give an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "Action";
                case 1:
                    return "CaseNum";
                case 2:
                    return "Seq";
                case 3:
                    return "ForDate";
                case 4:
                    return "ForTime";
                case 5:
                    return "Jur";
                case 6:
                    return "SiteNum";
                case 7:
                    return "Unit";
                case 8:
                    return "Post";
                case 9:
                    return "Shift";
                case 10:
                    return "ID1";
                case 11:
                    return "ID2";
                case 12:
                    return "ID3";
                case 13:
                    return "ID4";
                case 14:
                    return "ID5";
                case 15:
                    return "ID6";
                case 16:
                    return "Station";
                case 17:
                    return "ReturnCode";
                case 18:
                    return "CaseNumCreated";
                case 19:
                    return "ResponderID";
                case 20:
                    return "MobilNotification";
                case 21:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Case-sensitive exact lookup; for example, "caseNum" gives -1, as does any unknown name.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "Action":
                    return 0;
                case "CaseNum":
                    return 1;
                case "Seq":
                    return 2;
                case "ForDate":
                    return 3;
                case "ForTime":
                    return 4;
                case "Jur":
                    return 5;
                case "SiteNum":
                    return 6;
                case "Unit":
                    return 7;
                case "Post":
                    return 8;
                case "Shift":
                    return 9;
                case "ID1":
                    return 10;
                case "ID2":
                    return 11;
                case "ID3":
                    return 12;
                case "ID4":
                    return 13;
                case "ID5":
                    return 14;
                case "ID6":
                    return 15;
                case "Station":
                    return 16;
                case "ReturnCode":
                    return 17;
                case "CaseNumCreated":
                    return 18;
                case "ResponderID":
                    return 19;
                case "MobilNotification":
                    return 20;
                case "Filler":
                    return 21;
                default:
                    return -1;
            }
        }
        /// <summary>
        /// Zero-based offsets, each the sum of the preceding widths; for example, Seq starts at 1 +
        /// 20 = 21 and ForDate at 21 + 3 = 24. tRecBuffer ignores these and packs by width, so they
        /// must stay in step with tFieldLength.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 1;
                case 2:
                    return 21;
                case 3:
                    return 24;
                case 4:
                    return 32;
                case 5:
                    return 36;
                case 6:
                    return 39;
                case 7:
                    return 49;
                case 8:
                    return 56;
                case 9:
                    return 62;
                case 10:
                    return 63;
                case 11:
                    return 70;
                case 12:
                    return 77;
                case 13:
                    return 84;
                case 14:
                    return 91;
                case 15:
                    return 98;
                case 16:
                    return 105;
                case 17:
                    return 111;
                case 18:
                    return 112;
                case 19:
                    return 132;
                case 20:
                    return 142;
                case 21:
                    return 144;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Widths that drive both packing and splitting; changing one shifts every later field in
        /// tRecBuffer. Unknown indexes give 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 1;
                case 1:
                    return 20;
                case 2:
                    return 3;
                case 3:
                    return 8;
                case 4:
                    return 4;
                case 5:
                    return 3;
                case 6:
                    return 10;
                case 7:
                    return 7;
                case 8:
                    return 6;
                case 9:
                    return 1;
                case 10:
                    return 7;
                case 11:
                    return 7;
                case 12:
                    return 7;
                case 13:
                    return 7;
                case 14:
                    return 7;
                case 15:
                    return 7;
                case 16:
                    return 6;
                case 17:
                    return 1;
                case 18:
                    return 20;
                case 19:
                    return 10;
                case 20:
                    return 2;
                case 21:
                    return 2;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Returns the stored value, padded or trimmed according to the AutoTrimFields setting when
        /// it was assigned.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.Action;
                case 1:
                    return this.CaseNum;
                case 2:
                    return this.Seq;
                case 3:
                    return this.ForDate;
                case 4:
                    return this.ForTime;
                case 5:
                    return this.Jur;
                case 6:
                    return this.SiteNum;
                case 7:
                    return this.Unit;
                case 8:
                    return this.Post;
                case 9:
                    return this.Shift;
                case 10:
                    return this.ID1;
                case 11:
                    return this.ID2;
                case 12:
                    return this.ID3;
                case 13:
                    return this.ID4;
                case 14:
                    return this.ID5;
                case 15:
                    return this.ID6;
                case 16:
                    return this.Station;
                case 17:
                    return this.ReturnCode;
                case 18:
                    return this.CaseNumCreated;
                case 19:
                    return this.ResponderID;
                case 20:
                    return this.MobilNotification;
                case 21:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Passes the value through the property setter, so width limits apply; a null value throws
        /// there because the setter reads its Length, and an unknown index is ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.Action = fieldValue;
                    break;
                case 1:
                    this.CaseNum = fieldValue;
                    break;
                case 2:
                    this.Seq = fieldValue;
                    break;
                case 3:
                    this.ForDate = fieldValue;
                    break;
                case 4:
                    this.ForTime = fieldValue;
                    break;
                case 5:
                    this.Jur = fieldValue;
                    break;
                case 6:
                    this.SiteNum = fieldValue;
                    break;
                case 7:
                    this.Unit = fieldValue;
                    break;
                case 8:
                    this.Post = fieldValue;
                    break;
                case 9:
                    this.Shift = fieldValue;
                    break;
                case 10:
                    this.ID1 = fieldValue;
                    break;
                case 11:
                    this.ID2 = fieldValue;
                    break;
                case 12:
                    this.ID3 = fieldValue;
                    break;
                case 13:
                    this.ID4 = fieldValue;
                    break;
                case 14:
                    this.ID5 = fieldValue;
                    break;
                case 15:
                    this.ID6 = fieldValue;
                    break;
                case 16:
                    this.Station = fieldValue;
                    break;
                case 17:
                    this.ReturnCode = fieldValue;
                    break;
                case 18:
                    this.CaseNumCreated = fieldValue;
                    break;
                case 19:
                    this.ResponderID = fieldValue;
                    break;
                case 20:
                    this.MobilNotification = fieldValue;
                    break;
                case 21:
                    this.Filler = fieldValue;
                    break;
                default:

                    break;
            }
        }
        /// <summary>
        /// With trimming off, each field becomes spaces of its width, so tRecBuffer then yields 146
        /// spaces.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }
        /// <summary>
        /// Copies another record of the same type name by serializing it and parsing the result
        /// here.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if ((sourceRecObj != null))
                {
                    // Only the simple type name is compared; a same-named class elsewhere passes
                    // this test and then fails in reflection, which the catch turns into a cleared
                    // record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Reflection reads the source's tRecBuffer, so the source's own getter
                        // builds the 146-character string this setter parses.
                        this.tRecBuffer = ((string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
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
                // Any error leaves every field empty or blank-padded, as parsing an empty string
                // reads nothing.
                this.tRecBuffer = string.Empty;
            }
        }
#region AUTOTRIM
        /// <summary>
        /// Toggling the mode rewrites all stored values under the new rule.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                // Serializes and then reparses the record; for example, with trimming turned on,
                // Unit "U1" plus 5 spaces becomes "U1".
                tRecBuffer = tRecBuffer;
            }
        }
        /// <summary>
        /// Only called for values no longer than the field width; longer values are cut by the
        /// setter before reaching here.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }
#endregion
#region FIXEDLENGTH
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }
        /// <summary>
        /// The getter always yields 146 characters, because no field is named VarPortion and each
        /// value is padded to its width.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Clears the build buffer left by any earlier read.
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Setters keep each value within its width, so PadRight only ever adds
                        // spaces and never changes the offsets.
                        AddToRecord((tGetFieldValue(i)).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // The build is already 146 characters, so GetRecord returns it as built.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Starts the cursor at the first character; fields must be read in index order
                // because each read advances it by that field's width.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // With a short input, for example 100 characters, fields through ID5
                        // (ending at 98) are filled, and the ID6 read at offset 98 fails, so ID6
                        // and all later fields get empty strings. Characters past 146 are ignored.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
                return;
            }
        }
#endregion
#region FIELDDEFINITIONS
        public string Action
        {
            get
            {
                return _action;
            }
            set
            {
                // Action is the single character at offset 0; "ADD" is stored as "A".
                if (value.Length > 1)
                {
                    _action = value.Substring(0, 1);
                }
                else
                {
                    _action = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string CaseNum
        {
            get
            {
                return _caseNum;
            }
            set
            {
                // CaseNum fills offsets 1–20; extra characters are dropped without trimming, even
                // when AutoTrimFields is on.
                if (value.Length > 20)
                {
                    _caseNum = value.Substring(0, 20);
                }
                else
                {
                    _caseNum = GetAutoTrimmedField(value, 20);
                }
            }
        }
        public string Seq
        {
            get
            {
                return _seq;
            }
            set
            {
                // Seq fills offsets 21–23; with trimming off, "7" is stored as "7" followed by two
                // spaces.
                if (value.Length > 3)
                {
                    _seq = value.Substring(0, 3);
                }
                else
                {
                    _seq = GetAutoTrimmedField(value, 3);
                }
            }
        }
        public string ForDate
        {
            get
            {
                return _forDate;
            }
            set
            {
                // ForDate fills offsets 24–31; only the length is checked, not the content.
                if (value.Length > 8)
                {
                    _forDate = value.Substring(0, 8);
                }
                else
                {
                    _forDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string ForTime
        {
            get
            {
                return _forTime;
            }
            set
            {
                // ForTime fills offsets 32–35; a five-character value keeps its first four
                // characters.
                if (value.Length > 4)
                {
                    _forTime = value.Substring(0, 4);
                }
                else
                {
                    _forTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string Jur
        {
            get
            {
                return _jur;
            }
            set
            {
                // Jur fills offsets 36–38.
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
        public string SiteNum
        {
            get
            {
                return _siteNum;
            }
            set
            {
                // SiteNum fills offsets 39–48.
                if (value.Length > 10)
                {
                    _siteNum = value.Substring(0, 10);
                }
                else
                {
                    _siteNum = GetAutoTrimmedField(value, 10);
                }
            }
        }
        public string Unit
        {
            get
            {
                return _unit;
            }
            set
            {
                // Unit fills offsets 49–55.
                if (value.Length > 7)
                {
                    _unit = value.Substring(0, 7);
                }
                else
                {
                    _unit = GetAutoTrimmedField(value, 7);
                }
            }
        }
        public string Post
        {
            get
            {
                return _post;
            }
            set
            {
                // Post fills offsets 56–61.
                if (value.Length > 6)
                {
                    _post = value.Substring(0, 6);
                }
                else
                {
                    _post = GetAutoTrimmedField(value, 6);
                }
            }
        }
        public string Shift
        {
            get
            {
                return _shift;
            }
            set
            {
                // Shift is the single character at offset 62.
                if (value.Length > 1)
                {
                    _shift = value.Substring(0, 1);
                }
                else
                {
                    _shift = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string ID1
        {
            get
            {
                return _iD1;
            }
            set
            {
                // ID1 to ID6 are six consecutive seven-character slots at offsets 63, 70, 77, 84,
                // 91 and 98.
                if (value.Length > 7)
                {
                    _iD1 = value.Substring(0, 7);
                }
                else
                {
                    _iD1 = GetAutoTrimmedField(value, 7);
                }
            }
        }
        public string ID2
        {
            get
            {
                return _iD2;
            }
            set
            {
                if (value.Length > 7)
                {
                    _iD2 = value.Substring(0, 7);
                }
                else
                {
                    _iD2 = GetAutoTrimmedField(value, 7);
                }
            }
        }
        public string ID3
        {
            get
            {
                return _iD3;
            }
            set
            {
                if (value.Length > 7)
                {
                    _iD3 = value.Substring(0, 7);
                }
                else
                {
                    _iD3 = GetAutoTrimmedField(value, 7);
                }
            }
        }
        public string ID4
        {
            get
            {
                return _iD4;
            }
            set
            {
                if (value.Length > 7)
                {
                    _iD4 = value.Substring(0, 7);
                }
                else
                {
                    _iD4 = GetAutoTrimmedField(value, 7);
                }
            }
        }
        public string ID5
        {
            get
            {
                return _iD5;
            }
            set
            {
                if (value.Length > 7)
                {
                    _iD5 = value.Substring(0, 7);
                }
                else
                {
                    _iD5 = GetAutoTrimmedField(value, 7);
                }
            }
        }
        public string ID6
        {
            get
            {
                return _iD6;
            }
            set
            {
                if (value.Length > 7)
                {
                    _iD6 = value.Substring(0, 7);
                }
                else
                {
                    _iD6 = GetAutoTrimmedField(value, 7);
                }
            }
        }
        public string Station
        {
            get
            {
                return _station;
            }
            set
            {
                // Station fills offsets 105–110.
                if (value.Length > 6)
                {
                    _station = value.Substring(0, 6);
                }
                else
                {
                    _station = GetAutoTrimmedField(value, 6);
                }
            }
        }
        public string ReturnCode
        {
            get
            {
                return _returnCode;
            }
            set
            {
                // ReturnCode is the single character at offset 111.
                if (value.Length > 1)
                {
                    _returnCode = value.Substring(0, 1);
                }
                else
                {
                    _returnCode = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string CaseNumCreated
        {
            get
            {
                return _caseNumCreated;
            }
            set
            {
                // CaseNumCreated fills offsets 112–131, the same width as CaseNum.
                if (value.Length > 20)
                {
                    _caseNumCreated = value.Substring(0, 20);
                }
                else
                {
                    _caseNumCreated = GetAutoTrimmedField(value, 20);
                }
            }
        }
        public string ResponderID
        {
            get
            {
                return _responderID;
            }
            set
            {
                // ResponderID fills offsets 132–141.
                if (value.Length > 10)
                {
                    _responderID = value.Substring(0, 10);
                }
                else
                {
                    _responderID = GetAutoTrimmedField(value, 10);
                }
            }
        }
        public string MobilNotification
        {
            get
            {
                return _mobilNotification;
            }
            set
            {
                // MobilNotification fills offsets 142–143.
                if (value.Length > 2)
                {
                    _mobilNotification = value.Substring(0, 2);
                }
                else
                {
                    _mobilNotification = GetAutoTrimmedField(value, 2);
                }
            }
        }
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // Filler fills offsets 144–145 and is the last field, so it ends at the
                // 146-character fixed length.
                if (value.Length > 2)
                {
                    _filler = value.Substring(0, 2);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 2);
                }
            }
        }
#endregion
#region RECORDSPLIT
        /// <summary>
        /// The string currently being split by GetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next unread character; -1 means the input is used up or a read
        /// failed.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Collects the record text while the tRecBuffer getter runs.
        /// </summary>
        private string _recordToBuild;
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
        /// <summary>
        /// Appends the text, padded when a positive width is given; tRecBuffer passes -1 and pads
        /// beforehand.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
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
        /// Returns the next slice and advances the cursor; with the cursor at -1, every call yields
        /// an empty string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string strFound = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Converts the 1-based cursor to a 0-based index; for example, cursor 22
                        // with width 3 reads Seq from characters 21–23 and moves the cursor to 25.
                        strFound = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // After Filler the cursor reaches 147, past a 146-character input, so it
                        // is marked as exhausted.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A zero or negative width reads from the cursor to the end of the string.
                        strFound = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Reached when a slice runs past the end; later fields then read empty rather than
                // misaligned text.
                _nextStartField = -1;
                return string.Empty;
            }
            return strFound;
        }
        /// <summary>
        /// Pads a shorter build to smallestLength; a longer build or a non-positive length is
        /// returned unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string strBuffer = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // The padded string is exactly smallestLength long, so the Substring keeps all
                    // of it.
                    strBuffer = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    strBuffer = _recordToBuild;
                }
            }
            else
            {
                strBuffer = _recordToBuild;
            }
            return strBuffer;
        }
#endregion
    } // end of PollFile class

} // end of namespace

//------ End of PollFile.cs ------
