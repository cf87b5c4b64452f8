/*
 * Maps one knowledge base item record onto a 385-character fixed-width string of 28 text fields,
 * and back again. Each field has a number, a name, a zero-based start offset and a width, all
 * given by parallel switch tables. Each field also has a string property whose setter cuts values
 * longer than the width and either right-pads shorter ones with spaces or trims them, depending on
 * AutoTrimFields. The tRecBuffer getter walks the fields in number order, pads each one and
 * concatenates them. Its setter walks the same order, slicing the incoming string with a one-based
 * cursor that PrepGetField and GetField share through instance state. tClone, tClearRec and the
 * AutoTrimFields setter all route values back through the field setters, so the same width rules
 * apply to them.
 */
using System;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Knowledge Base Item
    /// Key1: 1. KBItemID
    /// Order: KBItemID,TypeCode,ActiveYN,Summary,DescCommentListID,SymtomsCommentListID,SolutionCommentListID,KeyWordsListID,VersionListID,CreatedDate,CreatedTime,CreationEmployeeID,ModifiedDate,ModifiedTime,ModifiedEmployeeID,LastStatusCode,All,Ams,Civ,Ems,Fms,Inv,Jms,Mobile,Mps,Qst,Rms,@filler
    /// </summary>
    [Serializable]
    public class KBItem : IDisposable, IZalveroCommonObject
    {
        #region Constructors and Inherited Methods

        /// <summary>
        /// Constructor.
        /// </summary>
        public KBItem()
        {
        }

        /// <summary>
        /// Required method for IDisposable inherited interface.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes of the object resources.
        /// </summary>
        /// <param name="disposing">A boolean value indicating whether or not the items are being disposed.</param>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        #endregion

        #region Inherited Methods

        /// <summary>
        /// Name of field.
        /// </summary>
        /// <param name="fieldNumber">Field number.</param>
        /// <returns>Returns the name of the requested field. Empty string if not found.</returns>
        public string tFieldName(short fieldNumber)
        {
            // Numbers 0 to 27 follow the layout order that tRecBuffer uses; any other value,
            // including a negative one, returns String.Empty. These names must stay the exact
            // inverse of tFieldByName.
            switch (fieldNumber)
            {
                case 0: { return "KBItemID"; }
                case 1: { return "TypeCode"; }
                case 2: { return "ActiveYN"; }
                case 3: { return "Summary"; }
                case 4: { return "DescCommentListID"; }
                case 5: { return "SymtomsCommentListID"; }
                case 6: { return "SolutionCommentListID"; }
                case 7: { return "KeyWordsListID"; }
                case 8: { return "VersionListID"; }
                case 9: { return "CreatedDate"; }
                case 10: { return "CreatedTime"; }
                case 11: { return "CreationEmployeeID"; }
                case 12: { return "ModifiedDate"; }
                case 13: { return "ModifiedTime"; }
                case 14: { return "ModifiedEmployeeID"; }
                case 15: { return "LastStatusCode"; }
                case 16: { return "All"; }
                case 17: { return "Ams"; }
                case 18: { return "Civ"; }
                case 19: { return "Ems"; }
                case 20: { return "Fms"; }
                case 21: { return "Inv"; }
                case 22: { return "Jms"; }
                case 23: { return "Mobile"; }
                case 24: { return "Mps"; }
                case 25: { return "Qst"; }
                case 26: { return "Rms"; }
                // The last field is named Filler here and in tFieldByName, while the class summary
                // lists it as @filler; lookups by name only accept Filler.
                case 27: { return "Filler"; }
                default: { return String.Empty; }
            }
        }

        /// <summary>
        /// Field number of the name.
        /// </summary>
        /// <param name="fieldName">Name of the field.</param>
        /// <returns>Number of the field name. Negative one(-1) if not found.</returns>
        public short tFieldByName(string fieldName)
        {
            // The string switch is an exact, case-sensitive match, so "kbitemid" or a name with
            // surrounding spaces returns -1; a null name matches no case and also returns -1.
            switch (fieldName)
            {
                case "KBItemID": { return 0; }
                case "TypeCode": { return 1; }
                case "ActiveYN": { return 2; }
                case "Summary": { return 3; }
                case "DescCommentListID": { return 4; }
                case "SymtomsCommentListID": { return 5; }
                case "SolutionCommentListID": { return 6; }
                case "KeyWordsListID": { return 7; }
                case "VersionListID": { return 8; }
                case "CreatedDate": { return 9; }
                case "CreatedTime": { return 10; }
                case "CreationEmployeeID": { return 11; }
                case "ModifiedDate": { return 12; }
                case "ModifiedTime": { return 13; }
                case "ModifiedEmployeeID": { return 14; }
                case "LastStatusCode": { return 15; }
                case "All": { return 16; }
                case "Ams": { return 17; }
                case "Civ": { return 18; }
                case "Ems": { return 19; }
                case "Fms": { return 20; }
                case "Inv": { return 21; }
                case "Jms": { return 22; }
                case "Mobile": { return 23; }
                case "Mps": { return 24; }
                case "Qst": { return 25; }
                case "Rms": { return 26; }
                case "Filler": { return 27; }
                default: { return -1; }
            }
        }

        /// <summary>
        /// Starting position of field by number.
        /// </summary>
        /// <param name="fieldNumber">Field number.</param>
        /// <returns>Starting position of the requested field. Zero(0) if not found.</returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Offsets are zero-based, and each one is the previous offset plus the previous width
            // from tFieldLength. For example, Summary starts at 9 (ActiveYN sits at 8 with width
            // 1) and DescCommentListID starts at 109 (9 + 100). An unknown number also returns 0,
            // the same as field 0, so check tFieldLength for a non-zero width to tell a real field
            // from a miss.
            switch (fieldNumber)
            {
                case 0: { return 0; }
                case 1: { return 4; }
                case 2: { return 8; }
                case 3: { return 9; }
                case 4: { return 109; }
                case 5: { return 113; }
                case 6: { return 117; }
                case 7: { return 121; }
                case 8: { return 125; }
                case 9: { return 129; }
                case 10: { return 137; }
                case 11: { return 145; }
                case 12: { return 149; }
                case 13: { return 157; }
                case 14: { return 165; }
                case 15: { return 169; }
                case 16: { return 173; }
                case 17: { return 174; }
                case 18: { return 175; }
                case 19: { return 176; }
                case 20: { return 177; }
                case 21: { return 178; }
                case 22: { return 179; }
                case 23: { return 180; }
                case 24: { return 181; }
                case 25: { return 182; }
                case 26: { return 183; }
                // Filler starts at 184 and is 201 wide, so it ends exactly at the fixed record
                // length of 385.
                case 27: { return 184; }
                default: { return 0; }
            }
        }

        /// <summary>
        /// Length of field.
        /// </summary>
        /// <param name="fieldNumber">Field number.</param>
        /// <returns>Length of the requested field. Zero(0) if not found.</returns>
        public short tFieldLength(short fieldNumber)
        {
            // These widths drive both directions of tRecBuffer: the getter pads each value to this
            // width and the setter slices exactly this many characters. Changing one shifts every
            // later field, so it must be matched in tFieldStartPosition, in that field's property
            // setter and in _fixedRecordLength. The widths sum to 385; the first four fields alone
            // cover 4 + 4 + 1 + 100 = 109 characters.
            switch (fieldNumber)
            {
                case 0: { return 4; }
                case 1: { return 4; }
                case 2: { return 1; }
                case 3: { return 100; }
                case 4: { return 4; }
                case 5: { return 4; }
                case 6: { return 4; }
                case 7: { return 4; }
                case 8: { return 4; }
                case 9: { return 8; }
                case 10: { return 8; }
                case 11: { return 4; }
                case 12: { return 8; }
                case 13: { return 8; }
                case 14: { return 4; }
                case 15: { return 4; }
                case 16: { return 1; }
                case 17: { return 1; }
                case 18: { return 1; }
                case 19: { return 1; }
                case 20: { return 1; }
                case 21: { return 1; }
                case 22: { return 1; }
                case 23: { return 1; }
                case 24: { return 1; }
                case 25: { return 1; }
                case 26: { return 1; }
                case 27: { return 201; }
                default: { return 0; }
            }
        }

        /// <summary>
        /// Get the value of a field by number.
        /// </summary>
        /// <param name="fieldNumber">Field number.</param>
        /// <returns>String containing the value of the requested field. Empty string if not found.</returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the value as the property holds it: space-padded to the field width when
            // AutoTrimFields is off, and normally trimmed when it is on.
            switch (fieldNumber)
            {
                case 0: { return KBItemID; }
                case 1: { return TypeCode; }
                case 2: { return ActiveYN; }
                case 3: { return Summary; }
                case 4: { return DescCommentListID; }
                case 5: { return SymtomsCommentListID; }
                case 6: { return SolutionCommentListID; }
                case 7: { return KeyWordsListID; }
                case 8: { return VersionListID; }
                case 9: { return CreatedDate; }
                case 10: { return CreatedTime; }
                case 11: { return CreationEmployeeID; }
                case 12: { return ModifiedDate; }
                case 13: { return ModifiedTime; }
                case 14: { return ModifiedEmployeeID; }
                case 15: { return LastStatusCode; }
                case 16: { return All; }
                // @Ams is a verbatim identifier and refers to the same Ams property as the other
                // cases.
                case 17: { return @Ams; }
                case 18: { return Civ; }
                case 19: { return Ems; }
                case 20: { return Fms; }
                case 21: { return Inv; }
                case 22: { return Jms; }
                case 23: { return Mobile; }
                case 24: { return Mps; }
                case 25: { return Qst; }
                case 26: { return Rms; }
                case 27: { return Filler; }
                default: { return String.Empty; }
            }
        }

        /// <summary>
        /// Set a field's value by number.
        /// </summary>
        /// <param name="fieldNumber">Field number.</param>
        /// <param name="fieldValue">Field's value, as a string.</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Each assignment goes through the property setter, so the value is cut or padded to
            // the field width rather than stored raw. A number outside 0 to 27 matches no case and
            // is silently ignored, and a null fieldValue would throw at the setter's value.Length
            // check.
            switch (fieldNumber)
            {
                case 0: { KBItemID = fieldValue; break; }
                case 1: { TypeCode = fieldValue; break; }
                case 2: { ActiveYN = fieldValue; break; }
                case 3: { Summary = fieldValue; break; }
                case 4: { DescCommentListID = fieldValue; break; }
                case 5: { SymtomsCommentListID = fieldValue; break; }
                case 6: { SolutionCommentListID = fieldValue; break; }
                case 7: { KeyWordsListID = fieldValue; break; }
                case 8: { VersionListID = fieldValue; break; }
                case 9: { CreatedDate = fieldValue; break; }
                case 10: { CreatedTime = fieldValue; break; }
                case 11: { CreationEmployeeID = fieldValue; break; }
                case 12: { ModifiedDate = fieldValue; break; }
                case 13: { ModifiedTime = fieldValue; break; }
                case 14: { ModifiedEmployeeID = fieldValue; break; }
                case 15: { LastStatusCode = fieldValue; break; }
                case 16: { All = fieldValue; break; }
                case 17: { Ams = fieldValue; break; }
                case 18: { Civ = fieldValue; break; }
                case 19: { Ems = fieldValue; break; }
                case 20: { Fms = fieldValue; break; }
                case 21: { Inv = fieldValue; break; }
                case 22: { Jms = fieldValue; break; }
                case 23: { Mobile = fieldValue; break; }
                case 24: { Mps = fieldValue; break; }
                case 25: { Qst = fieldValue; break; }
                case 26: { Rms = fieldValue; break; }
                case 27: { Filler = fieldValue; break; }
            }
        }

        /// <summary>
        /// Reset the object's fields to blank.
        /// </summary>
        public void tClearRec()
        {
            // Passing String.Empty through each setter leaves every field as spaces of its full
            // width when AutoTrimFields is off (KBItemID becomes four spaces), and as an empty
            // string when it is on.
            for (short intCtr = 0; intCtr <= tFieldCount - 1; intCtr++)
            {
                tSetFieldValue(intCtr, String.Empty);
            }
        }

        /// <summary>
        /// Clone (deep-copy) of object.
        /// </summary>
        /// <param name="sourceRecObj">Object (or object merely cast as a reference-type object) being copied from.</param>
        public void tClone(Object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared, not the namespace or assembly. The
                    // tRecBuffer property is then read through this class's own property info, so
                    // a source whose type merely shares the name raises a reflection error, which
                    // the catch below turns into a cleared record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The copy passes through the source's fixed-width string, so values are
                        // re-sliced and re-padded by this object's setters under this object's
                        // AutoTrimFields mode, not copied field by field.
                        tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A source of a different type, like a null source below, clears this
                        // record by parsing an empty buffer, which leaves every field blank.
                        tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    tRecBuffer = String.Empty;
                }
            }
            catch
            {
                tRecBuffer = String.Empty;
            }
        }

        #endregion

        #region Non-Inherited Methods

        /// <summary>
        /// Only the property setters call this, and only for values no longer than fieldLength.
        /// With trimming off, "12" for a width-4 field becomes "12  "; with trimming on it becomes
        /// "12". Values longer than the width bypass this method and are cut without trimming.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return ((_autoTrimFields) ? fieldValue.Trim() : fieldValue.PadRight(fieldLength));
        }

        private void PrepAddToRecord()
        {
            // Resets the builder so each tRecBuffer read starts from nothing; without this, text
            // from the previous read would stay in front of the new record.
            _recordToBuild = String.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the field, while zero or a negative length appends it
            // unchanged. tRecBuffer uses the second form because it pads the value itself first.
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            // Stores the string being parsed, and the cursor is reset together with it, so every
            // tRecBuffer assignment starts at the first character.
            _recordToSplit = entireRecord;
            _nextStartField = 1;  // 1=first spot in strings
        }

        private string GetField(short fieldLength)
        {
            string tmpString = String.Empty;

            try
            {
                // A cursor of -1 means the end of the string was reached or an earlier slice
                // failed; every later call then returns String.Empty without touching the string.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        tmpString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);  // base-0 so take one
                        _nextStartField += fieldLength;
                        // For an exact-length 385-character buffer, the cursor is 185 + 201 = 386
                        // after Filler, which exceeds 385, so it becomes -1. A buffer of exactly
                        // 129 characters ends after VersionListID (cursor 130 > 129), and the
                        // remaining fields all get String.Empty.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A field length of zero or less takes the rest of the string from the
                        // cursor onward.
                        tmpString = _recordToSplit.Substring(_nextStartField - 1);  // base-0 so take one
                        _nextStartField = -1; // no more calls should succeed, we're at the end of the line
                    }
                }
            }
            catch
            {
                // Substring throws when the slice runs past the end or the string is null. For
                // example, a 100-character buffer fills KBItemID, TypeCode and ActiveYN, but
                // Summary asks for characters 10 to 109 and throws. That field and all later ones
                // then come back empty rather than partial.
                _nextStartField = -1;
                return String.Empty;
            }

            return tmpString;
        }

        private string GetRecord(short smallestLength)
        {
            string tmpString = String.Empty;

            // A shorter record is space-padded to smallestLength, and PadRight followed by
            // Substring yields exactly that many characters. A record that is already that long or
            // longer is returned unchanged and is never cut.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    tmpString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    tmpString = _recordToBuild;
                }
            }
            else
            {
                tmpString = _recordToBuild;
            }

            return tmpString;
        }
        #endregion

        #region Auto-Generated Code (ZALVERO)

        /* ------------------------------ Constants ------------------------------ */
        private const short _fixedRecordLength = 385;
        /// <summary>
        /// Must equal the number of cases in the field tables (0 to 27), because tRecBuffer and
        /// tClearRec use it as the loop bound.
        /// </summary>
        private const int _fieldCount = 28;

        /* ------------------------------ Variables ----------------------------- */
        private bool _disposed = false;
        /// <summary>
        /// Off by default, so newly set values are stored space-padded to their widths.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// _recordToSplit, _nextStartField and _recordToBuild are scratch state that carries from a
        /// Prep call to the Get calls within a single tRecBuffer access; they hold nothing
        /// meaningful between accesses.
        /// </summary>
        private string _recordToSplit = null;
        private short _nextStartField;
        private string _recordToBuild = null;

        /* ------------------------------ Methods ------------------------------ */
        /// <summary>
        /// Change all fields, flattened out, back and forth between a string and its fields where each field is padded or trimmed to its set length.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Fields are appended in field-number order, so each value's place in the result
                // comes only from the order and widths in the tables, not from
                // tFieldStartPosition.
                PrepAddToRecord();
                for (short intCtr = 0; intCtr <= tFieldCount - 1; intCtr++)
                {
                    if (tFieldName(intCtr) != "VarPortion")
                    {
                        // Padding here keeps every field at full width even when AutoTrimFields
                        // stored it trimmed, so the getter produces 385 characters in either mode.
                        AddToRecord(tGetFieldValue(intCtr).PadRight(tFieldLength(intCtr)), -1);
                    }
                    else if (tFieldName(intCtr) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(intCtr), -1);
                    }
                }
                // GetRecord pads to 385 if the concatenation is short. Because each setter caps
                // its value at the field width, the concatenation is normally exactly 385 already.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Parsing consumes the string left to right in field-number order. Characters
                // beyond position 385 are ignored, and a shorter string leaves the trailing fields
                // blank.
                PrepGetField(value);
                for (short intCtr = 0; intCtr <= tFieldCount - 1; intCtr++)
                {
                    if (tFieldName(intCtr) != "VarPortion")
                    {
                        // Each slice goes through tSetFieldValue and so through the property
                        // setter, which pads or trims it according to AutoTrimFields. For example,
                        // with trimming on, a Summary slice of "Printer offline" followed by 85
                        // spaces is stored as "Printer offline".
                        tSetFieldValue(intCtr, GetField(tFieldLength(intCtr)));
                    }
                    else if (tFieldName(intCtr) == "VarPortion")
                    {
                        tSetFieldValue(intCtr, GetField(-1));
                    }
                }
            }
        }

        /* ---------------------------- Properties ------------------------------ */
        /// <summary>
        /// AutoTrimFields determines whether fields are trimmed (trailing and leading spaces removed) when constructing each record.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // The self-assignment reads the buffer and parses it back, which applies the new mode
            // to every stored value. Turning trimming on strips the padding already stored;
            // turning it off pads trimmed values back to full width. The flag must be set first,
            // or the round trip would use the old mode.
            set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
        }

        /// <summary>
        /// Number of fields (columns).
        /// </summary>
        public int tFieldCount
        {
            // Returns the constant 28, used as the loop bound over field numbers 0 to 27.
            get { return _fieldCount; }
        }

        /// <summary>
        /// Fixed record length.
        /// </summary>
        public short tFixedRecLen
        {
            // Returns 385, the sum of all field widths; GetRecord pads a short build to this
            // length.
            get { return _fixedRecordLength; }
        }

        /* ---------------------------- Data Fields ----------------------------- */
        // Input Area is:  385 chars long
        private string _kBItemID = String.Empty;  // 4
        private string _typeCode = String.Empty;  // 4
        private string _activeYN = String.Empty;  // 1
        private string _summary = String.Empty;  // 100
        private string _descCommentListID = String.Empty;  // 4
        private string _symtomsCommentListID = String.Empty;  // 4
        private string _solutionCommentListID = String.Empty;  // 4
        private string _keyWordsListID = String.Empty;  // 4
        private string _versionListID = String.Empty;  // 4
        private string _createdDate = String.Empty;  // 8
        private string _createdTime = String.Empty;  // 8
        private string _creationEmployeeID = String.Empty;  // 4
        private string _modifiedDate = String.Empty;  // 8
        private string _modifiedTime = String.Empty;  // 8
        private string _modifiedEmployeeID = String.Empty;  // 4
        private string _lastStatusCode = String.Empty;  // 4
        private string _all = String.Empty;  // 1
        private string _ams = String.Empty;  // 1
        private string _civ = String.Empty;  // 1
        private string _ems = String.Empty;  // 1
        private string _fms = String.Empty;  // 1
        private string _inv = String.Empty;  // 1
        private string _jms = String.Empty;  // 1
        private string _mobile = String.Empty;  // 1
        private string _mps = String.Empty;  // 1
        private string _qst = String.Empty;  // 1
        private string _rms = String.Empty;  // 1
        /// <summary>
        /// The widths noted on these fields sum to 385, matching the constant and the Input Area
        /// note; Filler takes the last 201 characters.
        /// </summary>
        private string _filler = String.Empty;  // 201

        /* -------------------------- Data Properties --------------------------- */
        public string KBItemID
        {
            get
            {
                return _kBItemID;
            }
            set
            {
                // A value longer than 4 keeps only its first four characters, untrimmed even when
                // AutoTrimFields is on, so "  12345" is stored as "  12". Shorter values go
                // through GetAutoTrimmedField, and a null value throws on value.Length.
                if (value.Length > 4) { _kBItemID = value.Substring(0, 4); } else { _kBItemID = GetAutoTrimmedField(value, 4); }
            }
        }
        public string TypeCode
        {
            get
            {
                return _typeCode;
            }
            set
            {
                if (value.Length > 4) { _typeCode = value.Substring(0, 4); } else { _typeCode = GetAutoTrimmedField(value, 4); }
            }
        }
        public string ActiveYN
        {
            get
            {
                return _activeYN;
            }
            set
            {
                if (value.Length > 1) { _activeYN = value.Substring(0, 1); } else { _activeYN = GetAutoTrimmedField(value, 1); }
            }
        }
        public string Summary
        {
            get
            {
                return _summary;
            }
            set
            {
                // Summary follows the same rule with width 100: a 120-character summary keeps its
                // first 100 characters, while a 30-character one gets 70 spaces of padding unless
                // AutoTrimFields is on.
                if (value.Length > 100) { _summary = value.Substring(0, 100); } else { _summary = GetAutoTrimmedField(value, 100); }
            }
        }
        public string DescCommentListID
        {
            get
            {
                return _descCommentListID;
            }
            set
            {
                if (value.Length > 4) { _descCommentListID = value.Substring(0, 4); } else { _descCommentListID = GetAutoTrimmedField(value, 4); }
            }
        }
        public string SymtomsCommentListID
        {
            get
            {
                return _symtomsCommentListID;
            }
            set
            {
                if (value.Length > 4) { _symtomsCommentListID = value.Substring(0, 4); } else { _symtomsCommentListID = GetAutoTrimmedField(value, 4); }
            }
        }
        public string SolutionCommentListID
        {
            get
            {
                return _solutionCommentListID;
            }
            set
            {
                if (value.Length > 4) { _solutionCommentListID = value.Substring(0, 4); } else { _solutionCommentListID = GetAutoTrimmedField(value, 4); }
            }
        }
        public string KeyWordsListID
        {
            get
            {
                return _keyWordsListID;
            }
            set
            {
                if (value.Length > 4) { _keyWordsListID = value.Substring(0, 4); } else { _keyWordsListID = GetAutoTrimmedField(value, 4); }
            }
        }
        public string VersionListID
        {
            get
            {
                return _versionListID;
            }
            set
            {
                if (value.Length > 4) { _versionListID = value.Substring(0, 4); } else { _versionListID = GetAutoTrimmedField(value, 4); }
            }
        }
        public string CreatedDate
        {
            get
            {
                return _createdDate;
            }
            set
            {
                // Width 8 applies to CreatedDate, CreatedTime and their modified counterparts. The
                // value is stored as the given text, with no date or time parsing.
                if (value.Length > 8) { _createdDate = value.Substring(0, 8); } else { _createdDate = GetAutoTrimmedField(value, 8); }
            }
        }
        public string CreatedTime
        {
            get
            {
                return _createdTime;
            }
            set
            {
                if (value.Length > 8) { _createdTime = value.Substring(0, 8); } else { _createdTime = GetAutoTrimmedField(value, 8); }
            }
        }
        public string CreationEmployeeID
        {
            get
            {
                return _creationEmployeeID;
            }
            set
            {
                if (value.Length > 4) { _creationEmployeeID = value.Substring(0, 4); } else { _creationEmployeeID = GetAutoTrimmedField(value, 4); }
            }
        }
        public string ModifiedDate
        {
            get
            {
                return _modifiedDate;
            }
            set
            {
                if (value.Length > 8) { _modifiedDate = value.Substring(0, 8); } else { _modifiedDate = GetAutoTrimmedField(value, 8); }
            }
        }
        public string ModifiedTime
        {
            get
            {
                return _modifiedTime;
            }
            set
            {
                if (value.Length > 8) { _modifiedTime = value.Substring(0, 8); } else { _modifiedTime = GetAutoTrimmedField(value, 8); }
            }
        }
        public string ModifiedEmployeeID
        {
            get
            {
                return _modifiedEmployeeID;
            }
            set
            {
                if (value.Length > 4) { _modifiedEmployeeID = value.Substring(0, 4); } else { _modifiedEmployeeID = GetAutoTrimmedField(value, 4); }
            }
        }
        public string LastStatusCode
        {
            get
            {
                return _lastStatusCode;
            }
            set
            {
                if (value.Length > 4) { _lastStatusCode = value.Substring(0, 4); } else { _lastStatusCode = GetAutoTrimmedField(value, 4); }
            }
        }
        public string All
        {
            get
            {
                return _all;
            }
            set
            {
                // The single-character flags from All through Rms use width 1: "YES" is stored as
                // "Y", and an empty string becomes one space when trimming is off.
                if (value.Length > 1) { _all = value.Substring(0, 1); } else { _all = GetAutoTrimmedField(value, 1); }
            }
        }
        public string Ams
        {
            get
            {
                return _ams;
            }
            set
            {
                if (value.Length > 1) { _ams = value.Substring(0, 1); } else { _ams = GetAutoTrimmedField(value, 1); }
            }
        }
        public string Civ
        {
            get
            {
                return _civ;
            }
            set
            {
                if (value.Length > 1) { _civ = value.Substring(0, 1); } else { _civ = GetAutoTrimmedField(value, 1); }
            }
        }
        public string Ems
        {
            get
            {
                return _ems;
            }
            set
            {
                if (value.Length > 1) { _ems = value.Substring(0, 1); } else { _ems = GetAutoTrimmedField(value, 1); }
            }
        }
        public string Fms
        {
            get
            {
                return _fms;
            }
            set
            {
                if (value.Length > 1) { _fms = value.Substring(0, 1); } else { _fms = GetAutoTrimmedField(value, 1); }
            }
        }
        public string Inv
        {
            get
            {
                return _inv;
            }
            set
            {
                if (value.Length > 1) { _inv = value.Substring(0, 1); } else { _inv = GetAutoTrimmedField(value, 1); }
            }
        }
        public string Jms
        {
            get
            {
                return _jms;
            }
            set
            {
                if (value.Length > 1) { _jms = value.Substring(0, 1); } else { _jms = GetAutoTrimmedField(value, 1); }
            }
        }
        public string Mobile
        {
            get
            {
                return _mobile;
            }
            set
            {
                if (value.Length > 1) { _mobile = value.Substring(0, 1); } else { _mobile = GetAutoTrimmedField(value, 1); }
            }
        }
        public string Mps
        {
            get
            {
                return _mps;
            }
            set
            {
                if (value.Length > 1) { _mps = value.Substring(0, 1); } else { _mps = GetAutoTrimmedField(value, 1); }
            }
        }
        public string Qst
        {
            get
            {
                return _qst;
            }
            set
            {
                if (value.Length > 1) { _qst = value.Substring(0, 1); } else { _qst = GetAutoTrimmedField(value, 1); }
            }
        }
        public string Rms
        {
            get
            {
                return _rms;
            }
            set
            {
                if (value.Length > 1) { _rms = value.Substring(0, 1); } else { _rms = GetAutoTrimmedField(value, 1); }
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
                // Filler holds up to 201 characters; because it is the last field, text past
                // character 385 of an assigned buffer never reaches it.
                if (value.Length > 201) { _filler = value.Substring(0, 201); } else { _filler = GetAutoTrimmedField(value, 201); }
            }
        }
        #endregion
    }
}
