/*
 * Holds a narrative header as 23 fixed-width text fields and converts between them and one
 * 309-character string through tRecBuffer. Reading tRecBuffer pads each stored value to its width
 * and joins the values in index order. Assigning tRecBuffer slices the string left to right with a
 * 1-based cursor and passes each slice to the matching property setter. Switch tables map field
 * numbers 0 to 22 to names, offsets, widths and properties, so the buffer loops and callers can
 * address fields by index. AutoTrimFields decides whether setters keep values trimmed or padded,
 * and toggling it pushes every field through a rebuild-and-parse round trip.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Narrative Header Record.
    /// Help Links:
    /// SSPure_SharedObjects
    /// Object Layouts
    /// </summary>
    [Serializable]
    public class NarrHead : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Sum of all 23 widths, which equals Filler's offset 209 plus its width 100; because the
        /// getter pads every field to its width, each record it builds is exactly this long.
        /// </summary>
        private const short _fixedRecordLength = 309;
        /// <summary>
        /// Count of indexes 0 through 22 that the loops visit; adding a field means extending this
        /// and every switch table together, keeping offsets contiguous.
        /// </summary>
        private const int _fieldCount = 23;

        /// <summary>
        /// _CaseNum
        /// </summary>
        private string _caseNum = string.Empty;

        /// <summary>
        /// _autoTrimFields
        /// </summary>
        private bool _autoTrimFields = false;

        /// <summary>
        /// GetAutoTrimmedField
        /// </summary>
        /// <param name="fieldValue"></param>
        /// <param name="fieldLength"></param>
        /// <returns></returns>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Only values that fit the width reach here. With trimming off, "A" for the 7-wide ID
            // becomes "A" plus six spaces; with trimming on, " A " becomes "A", and a blank value
            // becomes an empty string.
            if (this._autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// AutoTrimFields
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set 
            {
                this._autoTrimFields = value;
                // Because the getter always pads and the parse re-runs every setter, a value
                // stored as "X" plus padding comes back as just "X" once trimming is turned on,
                // and is padded out to its width again when trimming is turned off.
                this.tRecBuffer = this.tRecBuffer; // force it to re-formulate the record
            }
        }

        /// <summary>
        /// CaseNum
        /// </summary>
        public string CaseNum
        {
            get { return _caseNum; }
            set
            {
                // CaseNum occupies offsets 0 to 19. Values over 20 characters are cut, not
                // trimmed, so spaces inside the kept part survive even with AutoTrimFields on;
                // null input throws on Length, as in every setter here.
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

        /// <summary>
        /// _iD
        /// </summary>
        private string _iD = string.Empty;

        /// <summary>
        /// ID
        /// </summary>
        public string ID
        {
            get { return _iD; }
            set
            {
                // ID occupies offsets 20 to 26; input of 8 or more characters keeps only its first
                // 7.
                if (value.Length > 7)
                {
                    _iD = value.Substring(0, 7);
                }
                else
                {
                    _iD = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// _seq
        /// </summary>
        private string _seq = string.Empty;

        /// <summary>
        /// Seq
        /// </summary>
        public string Seq
        {
            get { return _seq; }
            set
            {
                // Seq occupies offsets 27 to 29; CaseNum, ID and Seq have the same widths and
                // offsets as the first three fields of Narr.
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

        /// <summary>
        /// _desc
        /// </summary>
        private string _desc = string.Empty;

        /// <summary>
        /// Desc
        /// </summary>
        public string Desc
        {
            get { return _desc; }
            set
            {
                // Desc spans offsets 30 to 89, the widest field after Filler; a 75-character
                // description keeps its first 60 characters, and a shorter one is padded to 60
                // with trimming off.
                if (value.Length > 60)
                {
                    _desc = value.Substring(0, 60);
                }
                else
                {
                    _desc = GetAutoTrimmedField(value, 60);
                }
            }
        }

        /// <summary>
        /// _createdDate
        /// </summary>
        private string _createdDate = string.Empty;

        /// <summary>
        /// CreatedDate
        /// </summary>
        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                // CreatedDate occupies offsets 90 to 97. The setter checks only length, so any
                // text up to 8 characters is accepted as given.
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

        /// <summary>
        /// _createdTime
        /// </summary>
        private string _createdTime = string.Empty;

        /// <summary>
        /// CreatedTime
        /// </summary>
        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                // CreatedTime occupies offsets 98 to 101; a 6-character input keeps its first 4
                // characters.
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

        /// <summary>
        /// _createdID
        /// </summary>
        private string _createdID = string.Empty;

        /// <summary>
        /// CreatedID
        /// </summary>
        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                // CreatedID occupies offsets 102 to 108, the same 7-character width as ID and the
                // other ID fields.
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

        /// <summary>
        /// _approvalDate
        /// </summary>
        private string _approvalDate = string.Empty;

        /// <summary>
        /// ApprovalDate
        /// </summary>
        public string ApprovalDate
        {
            get { return _approvalDate; }
            set
            {
                // ApprovalDate occupies offsets 109 to 116; with trimming off an empty value is
                // stored as 8 spaces, so the property then returns spaces rather than an empty
                // string.
                if (value.Length > 8)
                {
                    _approvalDate = value.Substring(0, 8);
                }
                else
                {
                    _approvalDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// _approvalTime
        /// </summary>
        private string _approvalTime = string.Empty;

        /// <summary>
        /// ApprovalTime
        /// </summary>
        public string ApprovalTime
        {
            get { return _approvalTime; }
            set
            {
                // ApprovalTime occupies offsets 117 to 120; like every setter here, it only limits
                // length and does not check content.
                if (value.Length > 4)
                {
                    _approvalTime = value.Substring(0, 4);
                }
                else
                {
                    _approvalTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// _approvalID
        /// </summary>
        private string _approvalID = string.Empty;

        /// <summary>
        /// ApprovalID
        /// </summary>
        public string ApprovalID
        {
            get { return _approvalID; }
            set
            {
                // ApprovalID occupies offsets 121 to 127; input longer than 7 characters keeps its
                // first 7.
                if (value.Length > 7)
                {
                    _approvalID = value.Substring(0, 7);
                }
                else
                {
                    _approvalID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// _holdBack
        /// </summary>
        private string _holdBack = string.Empty;

        /// <summary>
        /// HoldBack
        /// </summary>
        public string HoldBack
        {
            get { return _holdBack; }
            set
            {
                // HoldBack is the single character at offset 128: "Yes" is stored as "Y", and an
                // empty value is stored as one space with trimming off, or as an empty string with
                // it on.
                if (value.Length > 1)
                {
                    _holdBack = value.Substring(0, 1);
                }
                else
                {
                    _holdBack = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// _personnelID
        /// </summary>
        private string _personnelID = string.Empty;

        /// <summary>
        /// PersonnelID
        /// </summary>
        public string PersonnelID
        {
            get { return _personnelID; }
            set
            {
                // PersonnelID occupies offsets 129 to 135, directly after the one-character
                // HoldBack.
                if (value.Length > 7)
                {
                    _personnelID = value.Substring(0, 7);
                }
                else
                {
                    _personnelID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// _modifiedDate
        /// </summary>
        private string _modifiedDate = string.Empty;

        /// <summary>
        /// ModifiedDate
        /// </summary>
        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                // ModifiedDate occupies offsets 136 to 143; as with the other date fields, only
                // the 8-character width is enforced.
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

        /// <summary>
        /// _modifiedTime
        /// </summary>
        private string _modifiedTime = string.Empty;

        /// <summary>
        /// ModifiedTime
        /// </summary>
        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                // ModifiedTime occupies offsets 144 to 147; values shorter than 4 are padded only
                // while trimming is off.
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

        /// <summary>
        /// _modifiedID
        /// </summary>
        private string _modifiedID = string.Empty;

        /// <summary>
        /// ModifiedID
        /// </summary>
        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                // ModifiedID occupies offsets 148 to 154; the 7-character cut applies whether or
                // not trimming is on.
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

        /// <summary>
        /// _caseType
        /// </summary>
        private string _caseType = string.Empty;

        /// <summary>
        /// CaseType
        /// </summary>
        public string CaseType
        {
            get { return _caseType; }
            set
            {
                // CaseType is the single character at offset 155; only the first character of
                // longer input is kept.
                if (value.Length > 1)
                {
                    _caseType = value.Substring(0, 1);
                }
                else
                {
                    _caseType = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// _editByCreatorOnly
        /// </summary>
        private string _editByCreatorOnly = string.Empty;

        /// <summary>
        /// EditByCreatorOnly
        /// </summary>
        public string EditByCreatorOnly
        {
            get { return _editByCreatorOnly; }
            set
            {
                // EditByCreatorOnly is the single character at offset 156; it is a string like the
                // other fields, so any character is accepted.
                if (value.Length > 1)
                {
                    _editByCreatorOnly = value.Substring(0, 1);
                }
                else
                {
                    _editByCreatorOnly = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// _narrHeadID
        /// </summary>
        private string _narrHeadID = string.Empty;

        /// <summary>
        /// NarrHeadID
        /// </summary>
        public string NarrHeadID
        {
            get { return _narrHeadID; }
            set
            {
                // NarrHeadID spans offsets 157 to 188; input over 32 characters keeps its first
                // 32, and shorter input is padded to 32 while trimming is off.
                if (value.Length > 32)
                {
                    _narrHeadID = value.Substring(0, 32);
                }
                else
                {
                    _narrHeadID = GetAutoTrimmedField(value, 32);
                }
            }
        }

        /// <summary>
        /// _narrChangedDate
        /// </summary>
        private string _narrChangedDate = string.Empty;

        /// <summary>
        /// NarrChangedDate
        /// </summary>
        public string NarrChangedDate
        {
            get { return _narrChangedDate; }
            set
            {
                // NarrChangedDate occupies offsets 189 to 196.
                if (value.Length > 8)
                {
                    _narrChangedDate = value.Substring(0, 8);
                }
                else
                {
                    _narrChangedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// _narrChangedTime
        /// </summary>
        private string _narrChangedTime = string.Empty;

        /// <summary>
        /// NarrChangedTime
        /// </summary>
        public string NarrChangedTime
        {
            get { return _narrChangedTime; }
            set
            {
                // NarrChangedTime occupies offsets 197 to 200.
                if (value.Length > 4)
                {
                    _narrChangedTime = value.Substring(0, 4);
                }
                else
                {
                    _narrChangedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// _narrChangedID
        /// </summary>
        private string _narrChangedID = string.Empty;

        /// <summary>
        /// NarrChangedID
        /// </summary>
        public string NarrChangedID
        {
            get { return _narrChangedID; }
            set
            {
                // NarrChangedID occupies offsets 201 to 207, ending right before the one-character
                // ExcludeFromDataShare.
                if (value.Length > 7)
                {
                    _narrChangedID = value.Substring(0, 7);
                }
                else
                {
                    _narrChangedID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// _excludeFromDataShare
        /// </summary>
        private string _excludeFromDataShare = string.Empty;

        /// <summary>
        /// ExcludeFromDataShare
        /// </summary>
        public string ExcludeFromDataShare
        {
            get { return _excludeFromDataShare; }
            set
            {
                // ExcludeFromDataShare is the single character at offset 208; "No" would be stored
                // as "N".
                if (value.Length > 1)
                {
                    _excludeFromDataShare = value.Substring(0, 1);
                }
                else
                {
                    _excludeFromDataShare = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// _filler
        /// </summary>
        private string _filler = string.Empty;

        /// <summary>
        /// Filler
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                // Filler closes the record at offsets 209 to 308; it is read and written like any
                // other field, so text placed here survives a round trip through tRecBuffer.
                if (value.Length > 100)
                {
                    _filler = value.Substring(0, 100);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 100);
                }
            }
        }

        /// <summary>
        /// tFieldCount
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        /// <summary>
        /// tFixedRecLen
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// tRecBuffer
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // the get only gets the current record, the set only sets the current object, so
                // the Get is not allowed to change the record. 
                PrepAddToRecord();

                // Every field takes the padded branch, since none of the 23 is named VarPortion;
                // each stored value is padded to its width, so the built string is 309 characters
                // whatever AutoTrimFields is, and GetRecord returns it unchanged.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }

                }

                // even though we want the smallest record length to be the fixed length,
                // do not actually change the fixed record length fields
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                // the get only gets the current record, the set only sets the current object, so
                // the Get is not allowed to change the record. 
                PrepGetField(value);

                // GetField keeps one cursor across iterations, so fields must be read in index
                // order; slices are taken by width, so the incoming string must follow this exact
                // layout.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Characters past 309 are ignored. A shorter record loses the field it
                        // ends inside and every later field, e.g. a 50-character record fills
                        // CaseNum, ID and Seq and leaves Desc onward empty; exactly 209 characters
                        // fill everything but Filler.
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
        /// tFieldName
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public string tFieldName(short fieldNumber)
        {
            // Name lookup by index; the buffer loops use it only to test for "VarPortion", and
            // indexes outside 0 to 22 give an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return "CaseNum";
                case 1:
                    return "ID";
                case 2:
                    return "Seq";
                case 3:
                    return "Desc";
                case 4:
                    return "CreatedDate";
                case 5:
                    return "CreatedTime";
                case 6:
                    return "CreatedID";
                case 7:
                    return "ApprovalDate";
                case 8:
                    return "ApprovalTime";
                case 9:
                    return "ApprovalID";
                case 10:
                    return "HoldBack";
                case 11:
                    return "PersonnelID";
                case 12:
                    return "ModifiedDate";
                case 13:
                    return "ModifiedTime";
                case 14:
                    return "ModifiedID";
                case 15:
                    return "CaseType";
                case 16:
                    return "EditByCreatorOnly";
                case 17:
                    return "NarrHeadID";
                case 18:
                    return "NarrChangedDate";
                case 19:
                    return "NarrChangedTime";
                case 20:
                    return "NarrChangedID";
                case 21:
                    return "ExcludeFromDataShare";
                case 22:
                    return "Filler";
            }
            return string.Empty;

        }
        /// <summary>
        /// tFieldByName
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public short tFieldByName(string fieldName)
        {
            // Reverse of tFieldName with an exact, case-sensitive match: "Desc" gives 3, while
            // "desc" or any unknown name gives -1.
            switch (fieldName)
            {
                case "CaseNum":
                    return 0;
                case "ID":
                    return 1;
                case "Seq":
                    return 2;
                case "Desc":
                    return 3;
                case "CreatedDate":
                    return 4;
                case "CreatedTime":
                    return 5;
                case "CreatedID":
                    return 6;
                case "ApprovalDate":
                    return 7;
                case "ApprovalTime":
                    return 8;
                case "ApprovalID":
                    return 9;
                case "HoldBack":
                    return 10;
                case "PersonnelID":
                    return 11;
                case "ModifiedDate":
                    return 12;
                case "ModifiedTime":
                    return 13;
                case "ModifiedID":
                    return 14;
                case "CaseType":
                    return 15;
                case "EditByCreatorOnly":
                    return 16;
                case "NarrHeadID":
                    return 17;
                case "NarrChangedDate":
                    return 18;
                case "NarrChangedTime":
                    return 19;
                case "NarrChangedID":
                    return 20;
                case "ExcludeFromDataShare":
                    return 21;
                case "Filler":
                    return 22;
            }
            return -1;

        }
        /// <summary>
        /// tFieldStartPosition
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Each offset is the previous offset plus the previous width, e.g. Desc at 30 plus 60
            // gives CreatedDate at 90. The buffer code slices by width alone, so this table and
            // tFieldLength must be changed together.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 27;
                case 3:
                    return 30;
                case 4:
                    return 90;
                case 5:
                    return 98;
                case 6:
                    return 102;
                case 7:
                    return 109;
                case 8:
                    return 117;
                case 9:
                    return 121;
                case 10:
                    return 128;
                case 11:
                    return 129;
                case 12:
                    return 136;
                case 13:
                    return 144;
                case 14:
                    return 148;
                case 15:
                    return 155;
                case 16:
                    return 156;
                case 17:
                    return 157;
                case 18:
                    return 189;
                case 19:
                    return 197;
                case 20:
                    return 201;
                case 21:
                    return 208;
                case 22:
                    return 209;
            }
            return 0;

        }
        /// <summary>
        /// tFieldLength
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public short tFieldLength(short fieldNumber)
        {
            // Widths used both to pad on build and to slice on parse; they sum to 309, and an
            // unknown index returns 0.
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 7;
                case 2:
                    return 3;
                case 3:
                    return 60;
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
                    return 1;
                case 11:
                    return 7;
                case 12:
                    return 8;
                case 13:
                    return 4;
                case 14:
                    return 7;
                case 15:
                    return 1;
                case 16:
                    return 1;
                case 17:
                    return 32;
                case 18:
                    return 8;
                case 19:
                    return 4;
                case 20:
                    return 7;
                case 21:
                    return 1;
                case 22:
                    return 100;
            }
            return 0;

        }

        /// <summary>
        /// tGetFieldValue
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns values as stored: full width with trimming off, possibly shorter with it on;
            // tRecBuffer pads them either way.
            switch (fieldNumber)
            {
                case 0:
                    return CaseNum;
                case 1:
                    return ID;
                case 2:
                    return Seq;
                case 3:
                    return Desc;
                case 4:
                    return CreatedDate;
                case 5:
                    return CreatedTime;
                case 6:
                    return CreatedID;
                case 7:
                    return ApprovalDate;
                case 8:
                    return ApprovalTime;
                case 9:
                    return ApprovalID;
                case 10:
                    return HoldBack;
                case 11:
                    return PersonnelID;
                case 12:
                    return ModifiedDate;
                case 13:
                    return ModifiedTime;
                case 14:
                    return ModifiedID;
                case 15:
                    return CaseType;
                case 16:
                    return EditByCreatorOnly;
                case 17:
                    return NarrHeadID;
                case 18:
                    return NarrChangedDate;
                case 19:
                    return NarrChangedTime;
                case 20:
                    return NarrChangedID;
                case 21:
                    return ExcludeFromDataShare;
                case 22:
                    return Filler;
            }
            return string.Empty;

        }

        /// <summary>
        /// tSetFieldValue
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <param name="fieldValue"></param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Every assignment goes through the property setter, so width limits and the trim rule
            // apply; an index outside 0 to 22 is ignored.
            switch (fieldNumber)
            {
                case 0:
                    {
                        CaseNum = fieldValue;
                        return;
                    }
                case 1:
                    {
                        ID = fieldValue;
                        return;
                    }
                case 2:
                    {
                        Seq = fieldValue;
                        return;
                    }
                case 3:
                    {
                        Desc = fieldValue;
                        return;
                    }
                case 4:
                    {
                        CreatedDate = fieldValue;
                        return;
                    }
                case 5:
                    {
                        CreatedTime = fieldValue;
                        return;
                    }
                case 6:
                    {
                        CreatedID = fieldValue;
                        return;
                    }
                case 7:
                    {
                        ApprovalDate = fieldValue;
                        return;
                    }
                case 8:
                    {
                        ApprovalTime = fieldValue;
                        return;
                    }
                case 9:
                    {
                        ApprovalID = fieldValue;
                        return;
                    }
                case 10:
                    {
                        HoldBack = fieldValue;
                        return;
                    }
                case 11:
                    {
                        PersonnelID = fieldValue;
                        return;
                    }
                case 12:
                    {
                        ModifiedDate = fieldValue;
                        return;
                    }
                case 13:
                    {
                        ModifiedTime = fieldValue;
                        return;
                    }
                case 14:
                    {
                        ModifiedID = fieldValue;
                        return;
                    }
                case 15:
                    {
                        CaseType = fieldValue;
                        return;
                    }
                case 16:
                    {
                        EditByCreatorOnly = fieldValue;
                        return;
                    }
                case 17:
                    {
                        NarrHeadID = fieldValue;
                        return;
                    }
                case 18:
                    {
                        NarrChangedDate = fieldValue;
                        return;
                    }
                case 19:
                    {
                        NarrChangedTime = fieldValue;
                        return;
                    }
                case 20:
                    {
                        NarrChangedID = fieldValue;
                        return;
                    }
                case 21:
                    {
                        ExcludeFromDataShare = fieldValue;
                        return;
                    }
                case 22:
                    {
                        Filler = fieldValue;
                        return;
                    }
            }

        }

        /// <summary>
        /// Initialize the object to empty values
        /// </summary>
        public void tClearRec()
        {
            // Clearing through the setters means that with trimming off each field holds spaces at
            // its width rather than an empty string.
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// tClone
        /// </summary>
        /// <param name="sourceRecObj"></param>
        public void tClone(object sourceRecObj)
        {
            // the interface parameter declares us to take an object. We MUST make sure it is the 
            // proper type before taking it's RecBuffer, but if anything unexpected happens, just
            // blank the record, don't generate any exception.
            try
            {
                // Null, a type with a different name, or any thrown exception all lead to
                // assigning an empty buffer, which clears every field.
                if (sourceRecObj != null)
                {
                    // Compares simple names only; a same-named type from elsewhere passes this
                    // test, but GetValue then throws for the wrong target and the catch blanks
                    // this record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Copies through the source's rebuilt 309-character record, so field
                        // values transfer but the source's AutoTrimFields flag does not; this
                        // object's own rule is applied during the parse.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
                // Exceptions stop here, so callers only ever see an emptied record, never the
                // error.
                this.tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// _disposed
        /// </summary>
        private bool _disposed = false;

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) only flips _disposed; no other state is released, and the fields stay
            // readable afterward.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        #region "AddToRecord"
        /// <summary>
        /// _recordToBuild
        /// </summary>
        private string _recordToBuild = string.Empty;

        /// <summary>
        /// PrepAddToRecord
        /// </summary>
        private void PrepAddToRecord()
        {
            // Empties the scratch string before each build; without this, a second read of
            // tRecBuffer would append to the previous record.
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// AddToRecord
        /// </summary>
        /// <param name="field"></param>
        /// <param name="fieldLength"></param>
        private void AddToRecord(string field, short fieldLength)
        {
            // tRecBuffer pads before calling and passes -1, so from there the plain append always
            // runs.
            if (fieldLength > 0)
            {
                this._recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild += field;
            }
        }
        #endregion

        #region "GetField"
        /// <summary>
        /// _recordToSplit
        /// </summary>
        private string _recordToSplit = string.Empty;

        /// <summary>
        /// _nextStartField
        /// </summary>
        private short _nextStartField = 1;
        
        /// <summary>
        /// PrepGetField
        /// </summary>
        /// <param name="entireRecord"></param>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            // Resets the 1-based cursor to the start; a later value of -1 means the record is used
            // up, and every further GetField returns empty.
            this._nextStartField = 1;
        }

        /// <summary>
        /// GetField
        /// </summary>
        /// <param name="fieldLength"></param>
        /// <returns></returns>
        private string GetField(short fieldLength)
        {
            string strReturnField = string.Empty;

            try
            {
                // Once the cursor is -1, no slice is taken and the empty default is returned.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // The zero-based start is the cursor minus one; Substring throws when
                        // fewer than fieldLength characters remain, so a partial field is dropped,
                        // not kept.
                        strReturnField = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField = (short)(this._nextStartField + fieldLength);
                        // An exactly 309-character record ends with the cursor at 310, which marks
                        // it used up.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        strReturnField = this._recordToSplit.Substring(this._nextStartField - 1);

                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // An empty or null record fails on the first slice, so all 23 fields are set from
                // empty strings, which become padded spaces with trimming off.
                this._nextStartField = -1;
                strReturnField = string.Empty;
            }

            return strReturnField;
        }
        #endregion

        /// <summary>
        /// GetRecord
        /// </summary>
        /// <param name="smallestLength"></param>
        /// <returns></returns>
        private string GetRecord(short smallestLength)
        {
            string Rec = string.Empty;

            // Pads a short build up to smallestLength; a build of that length or longer is
            // returned as is and is never truncated.
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    Rec = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    Rec = this._recordToBuild;
                }
            }
            else
            {
                Rec = this._recordToBuild;
            }

            return Rec;
        }
    }
}
