/*
 * Holds one vehicle row of a fixed-width, 288-character text record as 27 string fields and
 * converts between that record and the fields. Parallel switch tables give each field index its
 * name, start offset, width and backing property, and every property setter cuts a value to its
 * width and then pads or trims it according to AutoTrimFields. Reading tRecBuffer walks the fields
 * in index order, pads each one and joins them through the private builder. Writing tRecBuffer
 * walks the same order and cuts the text into width-sized slices through the private splitter,
 * passing each slice to the matching property. Builder and splitter keep their progress in
 * instance fields, so each build or split must begin with its Prep call before any Add or Get
 * call.
 */
using System;
using System.Linq;

namespace QuaveVik.Zalvero.Common.Objects
{
  /// <summary>
  /// Serializable covers every instance field, including the split and build scratch fields and the
  /// disposed flag.
  /// </summary>
  [Serializable()]
    public class AcVeh : IDisposable, IZalveroCommonObject
    {
        #region Variable

        /// <summary>
        /// Set by the first Dispose call; no other shown member reads it.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// Read by GetAutoTrimmedField on every field assignment; while false, stored values are
        /// padded to their full width.
        /// </summary>
        private bool _autoTrimFields = false; //default is that we will NOT automatically trim and return fields.
        /// <summary>
        /// Text currently being split by GetField; only PrepGetField sets it, from the tRecBuffer
        /// setter.
        /// </summary>
        private String _recordToSplit;
        /// <summary>
        /// 1-based read position into _recordToSplit; -1 means the end was reached or a read
        /// failed, and from then on GetField returns empty strings.
        /// </summary>
        private Int16 _nextStartField;
        /// <summary>
        /// Accumulates the text built by AddToRecord; PrepAddToRecord resets it at the start of
        /// each tRecBuffer read.
        /// </summary>
        private String _recordToBuild;

        #endregion

        #region Construction/Destruction

        /// <summary>
        /// All backing fields start as empty strings, so a fresh instance's tRecBuffer reads as 288
        /// spaces.
        /// </summary>
        public AcVeh()
        {
        }

        /// <summary>
        /// Releases nothing beyond setting the disposed flag; a second call does nothing more,
        /// because the private overload acts only the first time.
        /// </summary>
        public void Dispose()
        {
            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue
            // and prevent finalization code for this object
            // from executing a second time.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing argument is not consulted; the only effect is setting _disposed once.
        /// </summary>
        private void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion

        #region Properties Specific To Csi

        /// <summary>
        /// Equals the sum of the 27 widths in tFieldLength (20+3+4+...+9 = 288), and also the last
        /// start offset 279 plus its width 9.
        /// </summary>
        private Int16 _fixedRecordLength = 288;
        /// <summary>
        /// The loops in tRecBuffer and tClearRec run indexes 0 to 26 from this count, and the
        /// lookup switches cover exactly those indexes.
        /// </summary>
        private Int32 _fieldCount = 27;

        public Int32 tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        public Int16 tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// The whole record as one string; this is the only path between flat text and the field
        /// properties, and both AutoTrimFields and tClone go through it.
        /// </summary>
        public String tRecBuffer
        {
            get
            {
                // Clears the builder so that text from an earlier read is not appended to.
                PrepAddToRecord();
                for (Int16 fieldIndex = 0; fieldIndex <= tFieldCount - 1; fieldIndex++)
                {
                    // None of the 27 names in tFieldName equals VarPortion, so each field takes
                    // this first branch.
                    if (tFieldName(fieldIndex) != "VarPortion")
                    {
                        // Padding here restores full width for values stored trimmed; for example
                        // Make held as "GM" goes in as "GM  ". Passing -1 tells AddToRecord to
                        // append the piece unchanged.
                        AddToRecord(tGetFieldValue(fieldIndex).PadRight(tFieldLength(fieldIndex)), -1);
                    }
                    else
                    {
                        AddToRecord(tGetFieldValue(fieldIndex), -1);
                    }
                }
                // Pads a shorter result to 288 characters; a longer one would be returned uncut.
                return GetRecord(tFixedRecLen);
            }
            // A null value makes the first Substring in GetField throw; the catch there sets the
            // cursor to -1, so every field is then set from an empty string.
            set
            {
                // Stores the text and resets the read position to 1 before the first slice.
                PrepGetField(value);
                for (Int16 fieldIndex = 0; fieldIndex <= tFieldCount - 1; fieldIndex++)
                {
                    if (tFieldName(fieldIndex) != "VarPortion")
                    {
                        // Each call takes the next width-sized slice, so the index order here must
                        // match the widths' order. For example Year (index 2) is read from
                        // characters 23–26, after AccidentNum's 20 and UnitNum's 3. The property
                        // setter then pads or trims the slice.
                        tSetFieldValue(fieldIndex, GetField(tFieldLength(fieldIndex)));
                    }
                    else
                    {
                        tSetFieldValue(fieldIndex, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Maps an index to its field name; any index outside 0–26 yields an empty string.
        /// tFieldByName is its inverse, so the two must change together.
        /// </summary>
        public String tFieldName(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "AccidentNum";
                case 1: return "UnitNum";
                case 2: return "Year";
                case 3: return "Make";
                case 4: return "Style";
                case 5: return "Model";
                case 6: return "Color1";
                case 7: return "Color2";
                case 8: return "VIN";
                case 9: return "RegState";
                case 10: return "RegNum";
                case 11: return "PlateType";
                case 12: return "RegExpDate";
                case 13: return "TowedTo";
                case 14: return "TowedToDesc";
                case 15: return "TowedBy";
                case 16: return "TowedByDesc";
                case 17: return "OperatorInsCo";
                case 18: return "OperatorPolicyNum";
                case 19: return "RegRevokedDate";
                case 20: return "CreatedDate";
                case 21: return "CreatedTime";
                case 22: return "CreatedID";
                case 23: return "ModifiedDate";
                case 24: return "ModifiedTime";
                case 25: return "ModifiedID";
                case 26: return "Filler";
                default: return String.Empty;
            }
        }

        /// <summary>
        /// Reverse of tFieldName. Matching is case-sensitive, and an unknown name returns -1.
        /// </summary>
        public Int16 tFieldByName(String fieldName)
        {
            switch (fieldName)
            {
                case "AccidentNum": return 0;
                case "UnitNum": return 1;
                case "Year": return 2;
                case "Make": return 3;
                case "Style": return 4;
                case "Model": return 5;
                case "Color1": return 6;
                case "Color2": return 7;
                case "VIN": return 8;
                case "RegState": return 9;
                case "RegNum": return 10;
                case "PlateType": return 11;
                case "RegExpDate": return 12;
                case "TowedTo": return 13;
                case "TowedToDesc": return 14;
                case "TowedBy": return 15;
                case "TowedByDesc": return 16;
                case "OperatorInsCo": return 17;
                case "OperatorPolicyNum": return 18;
                case "RegRevokedDate": return 19;
                case "CreatedDate": return 20;
                case "CreatedTime": return 21;
                case "CreatedID": return 22;
                case "ModifiedDate": return 23;
                case "ModifiedTime": return 24;
                case "ModifiedID": return 25;
                case "Filler": return 26;
                default: return -1;
            }
        }

        /// <summary>
        /// Zero-based offset of each field; each value is the previous start plus the previous
        /// width, for example Model at 33 = Style's 31 + 2. Building and splitting do not read this
        /// table and derive positions from the widths in order instead. An out-of-range index
        /// returns 0, the same as AccidentNum.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 20;
                case 2: return 23;
                case 3: return 27;
                case 4: return 31;
                case 5: return 33;
                case 6: return 63;
                case 7: return 66;
                case 8: return 69;
                case 9: return 86;
                case 10: return 88;
                case 11: return 100;
                case 12: return 110;
                case 13: return 118;
                case 14: return 123;
                case 15: return 153;
                case 16: return 158;
                case 17: return 188;
                case 18: return 213;
                case 19: return 233;
                case 20: return 241;
                case 21: return 249;
                case 22: return 253;
                case 23: return 260;
                case 24: return 268;
                case 25: return 272;
                case 26: return 279;
                default: return 0;
            }
        }

        /// <summary>
        /// These widths drive both splitting and padding in tRecBuffer and must match the caps in
        /// the property setters. An out-of-range index returns 0.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 20;
                case 1: return 3;
                case 2: return 4;
                case 3: return 4;
                case 4: return 2;
                case 5: return 30;
                case 6: return 3;
                case 7: return 3;
                case 8: return 17;
                case 9: return 2;
                case 10: return 12;
                case 11: return 10;
                case 12: return 8;
                case 13: return 5;
                case 14: return 30;
                case 15: return 5;
                case 16: return 30;
                case 17: return 25;
                case 18: return 20;
                case 19: return 8;
                case 20: return 8;
                case 21: return 4;
                case 22: return 7;
                case 23: return 8;
                case 24: return 4;
                case 25: return 7;
                case 26: return 9;
                default: return 0;
            }
        }

        /// <summary>
        /// Returns a stored value by index, padded or trimmed as it was stored; an unknown index
        /// gives an empty string.
        /// </summary>
        public String tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return AccidentNum;
                case 1: return UnitNum;
                case 2: return Year;
                case 3: return Make;
                case 4: return Style;
                case 5: return Model;
                case 6: return Color1;
                case 7: return Color2;
                case 8: return VIN;
                case 9: return RegState;
                case 10: return RegNum;
                case 11: return PlateType;
                case 12: return RegExpDate;
                case 13: return TowedTo;
                case 14: return TowedToDesc;
                case 15: return TowedBy;
                case 16: return TowedByDesc;
                case 17: return OperatorInsCo;
                case 18: return OperatorPolicyNum;
                case 19: return RegRevokedDate;
                case 20: return CreatedDate;
                case 21: return CreatedTime;
                case 22: return CreatedID;
                case 23: return ModifiedDate;
                case 24: return ModifiedTime;
                case 25: return ModifiedID;
                case 26: return Filler;
                default: return String.Empty;
            }
        }

        /// <summary>
        /// Routes each index to its property setter, so the same width cap and trim rule apply; an
        /// unknown index is ignored. A null value throws inside the setter when it reads Length.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, String fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: AccidentNum = fieldValue; break;
                case 1: UnitNum = fieldValue; break;
                case 2: Year = fieldValue; break;
                case 3: Make = fieldValue; break;
                case 4: Style = fieldValue; break;
                case 5: Model = fieldValue; break;
                case 6: Color1 = fieldValue; break;
                case 7: Color2 = fieldValue; break;
                case 8: VIN = fieldValue; break;
                case 9: RegState = fieldValue; break;
                case 10: RegNum = fieldValue; break;
                case 11: PlateType = fieldValue; break;
                case 12: RegExpDate = fieldValue; break;
                case 13: TowedTo = fieldValue; break;
                case 14: TowedToDesc = fieldValue; break;
                case 15: TowedBy = fieldValue; break;
                case 16: TowedByDesc = fieldValue; break;
                case 17: OperatorInsCo = fieldValue; break;
                case 18: OperatorPolicyNum = fieldValue; break;
                case 19: RegRevokedDate = fieldValue; break;
                case 20: CreatedDate = fieldValue; break;
                case 21: CreatedTime = fieldValue; break;
                case 22: CreatedID = fieldValue; break;
                case 23: ModifiedDate = fieldValue; break;
                case 24: ModifiedTime = fieldValue; break;
                case 25: ModifiedID = fieldValue; break;
                case 26: Filler = fieldValue; break;
                default: break;
            }
        }

        /// <summary>
        /// Sets each field from an empty string, which leaves blanks of full width when
        /// AutoTrimFields is off and empty strings when it is on.
        /// </summary>
        public void tClearRec()
        {
            for (Int16 tClearRecCount = 0; tClearRecCount <= tFieldCount - 1; tClearRecCount++)
            {
                tSetFieldValue(tClearRecCount, String.Empty);
            }
        }

    /// <summary>
    /// Copies another record by reading its tRecBuffer through reflection and assigning it here, so
    /// the copied text passes through this object's own split and trim rules.
    /// </summary>
    public void tClone(Object sourceRecObj)
    {
      try
      {
        if (sourceRecObj != null)
        {
          // Only the short type name is compared, not the namespace. If a different type with the
          // same name is passed, GetValue throws, and the catch turns the result into a blank
          // record.
          if (sourceRecObj.GetType().Name == this.GetType().Name)
          {
                        tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
          }
          else
          {
                        // A source of any other type blanks every field instead of keeping the old
                        // values.
                        tRecBuffer = String.Empty;
          }
        }
        else
        {
                    // A null source also blanks every field.
                    tRecBuffer = String.Empty;
        }
      }
      catch
      {
                // Any exception from the reflective read ends with all fields blanked.
                tRecBuffer = String.Empty;
      }
    }

    public Boolean AutoTrimFields
    {
      get
      {
        return _autoTrimFields;
      }
      set
      {
        _autoTrimFields = value;
        // A round trip: the getter rebuilds the padded record from the current values, and the
        // setter splits it again, so every stored field is re-stored under the new flag. The flag
        // must already be set, as it is on the line above. For example, turning trimming on turns
        // Make "GM  " into "GM", and turning it off pads it back.
        this.tRecBuffer = this.tRecBuffer;
      }
    }

        /// <summary>
        /// Called by the property setters only for values no longer than the width. Longer values
        /// are cut by the setter and never reach this method, so they are never trimmed.
        /// </summary>
        private String GetAutoTrimmedField(String fieldValue, Int16 fieldLength)
        {
            // Trim removes spaces from both ends, so a value with leading blanks such as " 12"
            // becomes "12" and loses its position within the field.
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }

        #endregion

        #region Record Fields

        /// <summary>
        /// Backing values for the 27 fields. After any assignment each holds at most its width in
        /// characters, and exactly its width while AutoTrimFields is off.
        /// </summary>
        private String _accidentNum = String.Empty;
        private String _unitNum = String.Empty;
        private String _year = String.Empty;
        private String _make = String.Empty;
        private String _style = String.Empty;
        private String _model = String.Empty;
        private String _color1 = String.Empty;
        private String _color2 = String.Empty;
        private String _vIN = String.Empty;
        private String _regState = String.Empty;
        private String _regNum = String.Empty;
        private String _plateType = String.Empty;
        private String _regExpDate = String.Empty;
        private String _towedTo = String.Empty;
        private String _towedToDesc = String.Empty;
        private String _towedBy = String.Empty;
        private String _towedByDesc = String.Empty;
        private String _operatorInsCo = String.Empty;
        private String _operatorPolicyNum = String.Empty;
        private String _regRevokedDate = String.Empty;
        private String _createdDate = String.Empty;
        private String _createdTime = String.Empty;
        private String _createdID = String.Empty;
        private String _modifiedDate = String.Empty;
        private String _modifiedTime = String.Empty;
        private String _modifiedID = String.Empty;
        private String _filler = String.Empty;

        /// <summary>
        /// Every field property follows the same pattern: a value longer than the width keeps its
        /// first width characters as they are, and a shorter or equal one goes through
        /// GetAutoTrimmedField. A null value throws on Length.
        /// </summary>
        public String AccidentNum
        {
            get { return _accidentNum; }
            set
            {
                // For example, a 25-character value keeps its first 20 characters, untrimmed even
                // when AutoTrimFields is on.
                if (value.Length > 20)
                    _accidentNum = value.Substring(0, 20);
                else
                    _accidentNum = GetAutoTrimmedField(value, 20);
            }
        }

        public String UnitNum
        {
            get { return _unitNum; }
            set
            {
                if (value.Length > 3)
                    _unitNum = value.Substring(0, 3);
                else
                    _unitNum = GetAutoTrimmedField(value, 3);
            }
        }

        public String Year
        {
            get { return _year; }
            set
            {
                if (value.Length > 4)
                    _year = value.Substring(0, 4);
                else
                    _year = GetAutoTrimmedField(value, 4);
            }
        }

        public String Make
        {
            get { return _make; }
            set
            {
                if (value.Length > 4)
                    _make = value.Substring(0, 4);
                else
                    _make = GetAutoTrimmedField(value, 4);
            }
        }

        public String Style
        {
            get { return _style; }
            set
            {
                if (value.Length > 2)
                    _style = value.Substring(0, 2);
                else
                    _style = GetAutoTrimmedField(value, 2);
            }
        }

        public String Model
        {
            get { return _model; }
            set
            {
                if (value.Length > 30)
                    _model = value.Substring(0, 30);
                else
                    _model = GetAutoTrimmedField(value, 30);
            }
        }

        public String Color1
        {
            get { return _color1; }
            set
            {
                if (value.Length > 3)
                    _color1 = value.Substring(0, 3);
                else
                    _color1 = GetAutoTrimmedField(value, 3);
            }
        }

        public String Color2
        {
            get { return _color2; }
            set
            {
                if (value.Length > 3)
                    _color2 = value.Substring(0, 3);
                else
                    _color2 = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// With width 17, a full 17-character value passes through GetAutoTrimmedField unchanged,
        /// unless trimming is on and it has spaces at either end.
        /// </summary>
        public String VIN
        {
            get { return _vIN; }
            set
            {
                if (value.Length > 17)
                    _vIN = value.Substring(0, 17);
                else
                    _vIN = GetAutoTrimmedField(value, 17);
            }
        }

        public String RegState
        {
            get { return _regState; }
            set
            {
                if (value.Length > 2)
                    _regState = value.Substring(0, 2);
                else
                    _regState = GetAutoTrimmedField(value, 2);
            }
        }

        public String RegNum
        {
            get { return _regNum; }
            set
            {
                if (value.Length > 12)
                    _regNum = value.Substring(0, 12);
                else
                    _regNum = GetAutoTrimmedField(value, 12);
            }
        }

        public String PlateType
        {
            get { return _plateType; }
            set
            {
                if (value.Length > 10)
                    _plateType = value.Substring(0, 10);
                else
                    _plateType = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// The dates in this record are plain 8-character strings; no format is parsed or checked.
        /// </summary>
        public String RegExpDate
        {
            get { return _regExpDate; }
            set
            {
                if (value.Length > 8)
                    _regExpDate = value.Substring(0, 8);
                else
                    _regExpDate = GetAutoTrimmedField(value, 8);
            }
        }

        public String TowedTo
        {
            get { return _towedTo; }
            set
            {
                if (value.Length > 5)
                    _towedTo = value.Substring(0, 5);
                else
                    _towedTo = GetAutoTrimmedField(value, 5);
            }
        }

        public String TowedToDesc
        {
            get { return _towedToDesc; }
            set
            {
                if (value.Length > 30)
                    _towedToDesc = value.Substring(0, 30);
                else
                    _towedToDesc = GetAutoTrimmedField(value, 30);
            }
        }

        public String TowedBy
        {
            get { return _towedBy; }
            set
            {
                if (value.Length > 5)
                    _towedBy = value.Substring(0, 5);
                else
                    _towedBy = GetAutoTrimmedField(value, 5);
            }
        }

        public String TowedByDesc
        {
            get { return _towedByDesc; }
            set
            {
                if (value.Length > 30)
                    _towedByDesc = value.Substring(0, 30);
                else
                    _towedByDesc = GetAutoTrimmedField(value, 30);
            }
        }

        public String OperatorInsCo
        {
            get { return _operatorInsCo; }
            set
            {
                if (value.Length > 25)
                    _operatorInsCo = value.Substring(0, 25);
                else
                    _operatorInsCo = GetAutoTrimmedField(value, 25);
            }
        }

        public String OperatorPolicyNum
        {
            get { return _operatorPolicyNum; }
            set
            {
                if (value.Length > 20)
                    _operatorPolicyNum = value.Substring(0, 20);
                else
                    _operatorPolicyNum = GetAutoTrimmedField(value, 20);
            }
        }

        public String RegRevokedDate
        {
            get { return _regRevokedDate; }
            set
            {
                if (value.Length > 8)
                    _regRevokedDate = value.Substring(0, 8);
                else
                    _regRevokedDate = GetAutoTrimmedField(value, 8);
            }
        }

        public String CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length > 8)
                    _createdDate = value.Substring(0, 8);
                else
                    _createdDate = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Like the date fields, the time is stored as given, only cut or padded, without parsing.
        /// </summary>
        public String CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length > 4)
                    _createdTime = value.Substring(0, 4);
                else
                    _createdTime = GetAutoTrimmedField(value, 4);
            }
        }

        public String CreatedID
        {
            get { return _createdID; }
            set
            {
                if (value.Length > 7)
                    _createdID = value.Substring(0, 7);
                else
                    _createdID = GetAutoTrimmedField(value, 7);
            }
        }

        public String ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8)
                    _modifiedDate = value.Substring(0, 8);
                else
                    _modifiedDate = GetAutoTrimmedField(value, 8);
            }
        }

        public String ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4)
                    _modifiedTime = value.Substring(0, 4);
                else
                    _modifiedTime = GetAutoTrimmedField(value, 4);
            }
        }

        public String ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7)
                    _modifiedID = value.Substring(0, 7);
                else
                    _modifiedID = GetAutoTrimmedField(value, 7);
            }
        }

        /// <summary>
        /// As the last field, index 26, it covers characters 279–287 and is split and rebuilt like
        /// any other, so its content round-trips.
        /// </summary>
        public String Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 9)
                    _filler = value.Substring(0, 9);
                else
                    _filler = GetAutoTrimmedField(value, 9);
            }
        }

        #endregion

        #region Private Record Splitter

        /// <summary>
        /// Must run before the first AddToRecord of a build; the tRecBuffer getter calls it first.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }

        /// <summary>
        /// A positive fieldLength pads the piece to that width before appending it. Zero or a
        /// negative length appends the piece unchanged, which is how tRecBuffer calls it after
        /// padding the value itself.
        /// </summary>
        private void AddToRecord(String field, Int16 fieldLength)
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
        /// Starts a split by keeping the text and setting the 1-based cursor to its first
        /// character.
        /// </summary>
        private void PrepGetField(String entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and moves the cursor past them; a length of zero
        /// or less returns the rest of the text. Once the cursor is -1, every later call returns an
        /// empty string.
        /// </summary>
        private String GetField(Int16 fieldLength)
        {
            String returnValue = String.Empty;
            try
            {
                if (_nextStartField <= 0)
                {
                    // Do nothing.
                }
                else if (fieldLength > 0)
                 {
                     // The cursor is 1-based, hence the -1. For example, with cursor 24 and width
                     // 4 the slice is zero-based characters 23–26, and the cursor moves on to 28.
                     returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                   _nextStartField = (Int16)(_nextStartField + fieldLength);

                   // For a 288-character record, the last slice moves the cursor to 289, which
                   // marks the end.
                   if (_nextStartField > _recordToSplit.Length)
                   {
                       // the end of the string has been reached.
                       _nextStartField = -1;
                   }
                }
                else
                {
                    // last field
                    returnValue = _recordToSplit.Substring(_nextStartField - 1);
                    // After taking the rest of the text nothing remains, so later calls return
                    // empty strings.
                    _nextStartField = -1;
                }
            }
            catch
            {
                // A record too short for the requested slice, or a null record, lands here. For
                // example, with 95 characters RegNum (88–99) fails: it and every later field get
                // empty strings, while the ten fields before it keep their slices.
                _nextStartField = -1;
                return String.Empty;
            }
            return returnValue;
        }

        /// <summary>
        /// Pads the built text up to smallestLength; text that is already that long or longer is
        /// returned whole.
        /// </summary>
        private String GetRecord(Int16 smallestLength)
        {
            String returnValue = String.Empty;
            // Because every value is padded to its width, the built text is exactly 288 characters
            // and this test is false; padding applies only to shorter text.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnValue = _recordToBuild;
                }
            }
            else
            {
                // Text of the requested length or longer is returned without trimming or cutting.
                returnValue = _recordToBuild;
            }
            return returnValue;
        }

        #endregion

  }
}
