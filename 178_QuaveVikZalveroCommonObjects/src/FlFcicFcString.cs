/*
 * Holds one fixed-width record of eleven text fields and converts it both ways between the
 * separate field values and a single 289-character string. Each field has a number, a name, a
 * width and a zero-based offset, kept in parallel switch tables that must stay in step with
 * tFieldCount and tFixedRecLen. Reading tRecBuffer pads every field to its width in number order
 * and joins them. Writing it cuts the string into consecutive slices with a shared cursor and
 * passes each slice to the matching property setter through tSetFieldValue. Those setters cut
 * over-long input to the field width and otherwise trim or right-pad it according to
 * AutoTrimFields.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class FlFcicFcString : IDisposable, IZalveroCommonObject
    {

        /// <summary>
        /// Becomes true on the first Dispose call; the class holds nothing else to release.
        /// </summary>
        private bool _disposed = false;

        #region Private Variables
        /// <summary>
        /// Defaults to false, so until AutoTrimFields is set each setter right-pads short values to
        /// the full field width.
        /// </summary>
        private bool _autoTrimFields;
        #endregion Private Variables

        #region Public Properties

        /// <summary>
        /// Bool to Trim fields or not on assignment
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // The flag is stored before the self-assignment of tRecBuffer below. That
                // assignment rebuilds the padded record from the current values and parses it back
                // through every setter under the new setting. For example, a MsgKey of "AB  "
                // becomes "AB" when trimming is switched on, and "AB" becomes "AB  " when it is
                // switched off.
                _autoTrimFields = value;
                //---reset & re-trim record structure anytime this changes...
                tRecBuffer = tRecBuffer;
            }
        }

        #endregion Public Properties
    
        /// <summary>
        /// String being cut apart by the tRecBuffer setter; set by PrepGetField and read by
        /// GetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position in _recordToSplit where the next GetField slice starts. It is -1 once
        /// the string is used up or a slice has failed, after which every later GetField returns an
        /// empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulates the record while the tRecBuffer getter runs; PrepAddToRecord empties it
        /// first.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Equals the sum of all eleven widths in tFieldLength: 4+9+10+6+10+10+1+30+8+1+200 = 289.
        /// GetRecord pads a shorter build up to this length.
        /// </summary>
        private short _fixedRecordLength = 289;
        /// <summary>
        /// Both tRecBuffer loops and tClearRec visit field numbers 0 through tFieldCount - 1, so
        /// this must match the cases in tFieldName, tFieldLength, tGetFieldValue and
        /// tSetFieldValue.
        /// </summary>
        private int _fieldCount = 11;

        /// <summary>
        /// Field values start as empty strings rather than padded ones, even with trimming off,
        /// until a setter runs; the tRecBuffer getter pads them anyway.
        /// </summary>
        private string _msgKey = string.Empty;
        private string _senderOri = string.Empty;
        private string _stateIdentification = string.Empty;
        private string _flDeptCorrections = string.Empty;
        private string _flDeptJuvenileJustice = string.Empty;
        private string _flOffenderBasedTracking = string.Empty;
        private string _purpose = string.Empty;
        private string _attention = string.Empty;
        private string _dateOfArrest = string.Empty;
        private string _summaryOption = string.Empty;
        private string _misc = string.Empty;

        /// <summary>
        /// The length of the fixed portion of the record
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// The number of fields in the record.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        /// <summary>
        /// The whole record as one string. The getter builds it fresh from the current field values
        /// on every read, and the setter replaces all field values at once from the given string.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                for (short jCnt = 0; jCnt <= (tFieldCount - 1); jCnt++)
                {
                    if (tFieldName(jCnt) != "VarPortion")
                    {
                        // Setters never keep a value wider than its field, so padding each one to
                        // its width puts every field at its offset from tFieldStartPosition. The
                        // joined string is therefore exactly 289 characters long.
                        AddToRecord(tGetFieldValue(jCnt).PadRight(tFieldLength(jCnt), ' '), -1);
                    }
                    else if (tFieldName(jCnt) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(jCnt), -1);
                    }
                }
                // With every field at full width the build already has 289 characters, so
                // GetRecord returns it unchanged here.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the cursor to the first character so each write parses from the start of
                // the new string.
                PrepGetField(value);
                for (short jCnt = 0; jCnt <= (tFieldCount - 1); jCnt++)
                {
                    if (tFieldName(jCnt) != "VarPortion")
                    {
                        // Each slice is exactly the field width and runs through the property
                        // setter, so it is trimmed or kept padded per AutoTrimFields. Take a
                        // 10-character string: MsgKey gets characters 0-3, but the 9-character
                        // SenderOri slice at offset 4 would run past the end, so it and every
                        // later field are set to empty.
                        tSetFieldValue(jCnt, GetField(tFieldLength(jCnt)));
                    }
                    else if (tFieldName(jCnt) == "VarPortion")
                    {
                        tSetFieldValue(jCnt, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Every field property follows the same rule. Input longer than the width is cut to its
        /// first characters and stored without trimming, while shorter or equal input goes through
        /// GetAutoTrimmedField. For example, "  ABCDE" is stored as "  AB" even with AutoTrimFields
        /// on. Assigning null throws when the setter reads its length.
        /// </summary>
        public string MsgKey
        {
            get
            {
                return _msgKey;
            }
            set
            {
                if (value.Length > 4)
                {
                    _msgKey = value.Substring(0, 4);
                }
                else
                {
                    _msgKey = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string SenderOri
        {
            get
            {
                return _senderOri;
            }
            set
            {
                if (value.Length > 9)
                {
                    _senderOri = value.Substring(0, 9);
                }
                else
                {
                    _senderOri = GetAutoTrimmedField(value, 9);
                }
            }
        }

        public string StateIdentification
        {
            get
            {
                return _stateIdentification;
            }
            set
            {
                if (value.Length > 10)
                {
                    _stateIdentification = value.Substring(0, 10);
                }
                else
                {
                    _stateIdentification = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string FlDeptCorrections
        {
            get
            {
                return _flDeptCorrections;
            }
            set
            {
                if (value.Length > 6)
                {
                    _flDeptCorrections = value.Substring(0, 6);
                }
                else
                {
                    _flDeptCorrections = GetAutoTrimmedField(value, 6);
                }
            }
        }

        public string FlDeptJuvenileJustice
        {
            get
            {
                return _flDeptJuvenileJustice;
            }
            set
            {
                if (value.Length > 10)
                {
                    _flDeptJuvenileJustice = value.Substring(0, 10);
                }
                else
                {
                    _flDeptJuvenileJustice = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string FlOffenderBasedTracking
        {
            get
            {
                return _flOffenderBasedTracking;
            }
            set
            {
                if (value.Length > 10)
                {
                    _flOffenderBasedTracking = value.Substring(0, 10);
                }
                else
                {
                    _flOffenderBasedTracking = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string Purpose
        {
            get
            {
                return _purpose;
            }
            set
            {
                if (value.Length > 1)
                {
                    _purpose = value.Substring(0, 1);
                }
                else
                {
                    _purpose = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string Attention
        {
            get
            {
                return _attention;
            }
            set
            {
                if (value.Length > 30)
                {
                    _attention = value.Substring(0, 30);
                }
                else
                {
                    _attention = GetAutoTrimmedField(value, 30);
                }
            }
        }

        public string DateOfArrest
        {
            get
            {
                return _dateOfArrest;
            }
            set
            {
                if (value.Length > 8)
                {
                    _dateOfArrest = value.Substring(0, 8);
                }
                else
                {
                    _dateOfArrest = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string SummaryOption
        {
            get
            {
                return _summaryOption;
            }
            set
            {
                if (value.Length > 1)
                {
                    _summaryOption = value.Substring(0, 1);
                }
                else
                {
                    _summaryOption = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string Misc
        {
            get
            {
                return _misc;
            }
            set
            {
                // Misc is the last and widest field; in a parsed 289-character record its slice
                // covers offsets 89 to 288.
                if (value.Length > 200)
                {
                    _misc = value.Substring(0, 200);
                }
                else
                {
                    _misc = GetAutoTrimmedField(value, 200);
                }
            }
        }

        /// <summary>
        /// A new record has every field empty and AutoTrimFields off.
        /// </summary>
        public FlFcicFcString()
        {
        }

        //---public methods

        //IDisposable Implementation
        public void Dispose()
        {
            //call grim reaper of private methods
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        //grim reaper of private methods
        private void Dispose(bool disposing)
        {
            // Only the flag changes; later calls find it set and do nothing.
            if (!this._disposed)
            {
                //---no unmanaged resources to release....

                //mark as completed...
                _disposed = true;
            }
        }

        /// <summary>
        /// Maps a field number from 0 to 10 to its property name, the same strings tFieldByName
        /// accepts; any other number gives an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0 :
                    return "MsgKey";
                case 1 :
                    return "SenderOri";
                case 2 :
                    return "StateIdentification";
                case 3 :
                    return "FlDeptCorrections";
                case 4 :
                    return "FlDeptJuvenileJustice";
                case 5 :
                    return "FlOffenderBasedTracking";
                case 6 :
                    return "Purpose";
                case 7 :
                    return "Attention";
                case 8 :
                    return "DateOfArrest";
                case 9 :
                    return "SummaryOption";
                case 10 :
                    return "Misc";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName using an exact, case-sensitive match. An unknown name gives -1,
        /// which tGetFieldValue answers with an empty string and tSetFieldValue ignores.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case  "MsgKey" :
                    return 0;
                case  "SenderOri" :
                    return 1;
                case  "StateIdentification" :
                    return 2;
                case  "FlDeptCorrections" :
                    return 3;
                case  "FlDeptJuvenileJustice" :
                    return 4;
                case  "FlOffenderBasedTracking" :
                    return 5;
                case  "Purpose" :
                    return 6;
                case  "Attention" :
                    return 7;
                case  "DateOfArrest" :
                    return 8;
                case  "SummaryOption" :
                    return 9;
                case  "Misc" :
                    return 10;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offset of each field within the record, each equal to the previous offset
        /// plus the previous width, for example Attention at 49 + 1 = 50. An unknown number also
        /// gives 0. tRecBuffer does not read this table; it places fields by their order and
        /// widths.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0 :
                    return 0;
                case 1 :
                    return 4;
                case 2 :
                    return 13;
                case 3 :
                    return 23;
                case 4 :
                    return 29;
                case 5 :
                    return 39;
                case 6 :
                    return 49;
                case 7 :
                    return 50;
                case 8 :
                    return 80;
                case 9 :
                    return 88;
                case 10 :
                    return 89;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Width of each field. The property setters repeat the same numbers as literals, so a
        /// width change must be made there, here and in tFixedRecLen together. An unknown number
        /// gives 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0 :
                    return 4;
                case 1 :
                    return 9;
                case 2 :
                    return 10;
                case 3 :
                    return 6;
                case 4 :
                    return 10;
                case 5 :
                    return 10;
                case 6 :
                    return 1;
                case 7 :
                    return 30;
                case 8 :
                    return 8;
                case 9 :
                    return 1;
                case 10 :
                    return 200;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored value of a field by number, unpadded if trimming is on; unknown
        /// numbers give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0 :
                    return MsgKey;
                case 1 :
                    return SenderOri;
                case 2 :
                    return StateIdentification;
                case 3 :
                    return FlDeptCorrections;
                case 4 :
                    return FlDeptJuvenileJustice;
                case 5 :
                    return FlOffenderBasedTracking;
                case 6 :
                    return Purpose;
                case 7 :
                    return Attention;
                case 8 :
                    return DateOfArrest;
                case 9 :
                    return SummaryOption;
                case 10 :
                    return Misc;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Assigns through the property setter, so the same width cut and trim rules apply; an
        /// unknown number changes nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0 :
                    MsgKey = fieldValue;
                    break;
                case 1 :
                    SenderOri = fieldValue;
                    break;
                case 2 :
                    StateIdentification = fieldValue;
                    break;
                case 3 :
                    FlDeptCorrections = fieldValue;
                    break;
                case 4 :
                    FlDeptJuvenileJustice = fieldValue;
                    break;
                case 5 :
                    FlOffenderBasedTracking = fieldValue;
                    break;
                case 6 :
                    Purpose = fieldValue;
                    break;
                case 7 :
                    Attention = fieldValue;
                    break;
                case 8 :
                    DateOfArrest = fieldValue;
                    break;
                case 9 :
                    SummaryOption = fieldValue;
                    break;
                case 10 :
                    Misc = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Sets every field to empty through its setter. With AutoTrimFields off each field ends up
        /// as spaces of its full width; with it on, as an empty string.
        /// </summary>
        public void tClearRec()
        {
            for (short jCnt = 0; jCnt <= (tFieldCount - 1); jCnt++)
            {
                tSetFieldValue(jCnt, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record of this type by reading its tRecBuffer string and parsing it here,
        /// so the copy follows this object's AutoTrimFields setting rather than the source's.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type names are compared, not namespaces or inheritance.
                    if (sourceRecObj.GetType().Name.ToString() == this.GetType().Name)
                    {
                        // The property is looked up on this object's type and read from the
                        // source; if that read throws, the catch below clears the record.
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        //---data type mismatch
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Assigning an empty string makes the first GetField slice fail, so every field is
                // cleared as tClearRec would.
                tRecBuffer = string.Empty;
            }
        }

        #region Private Methods
        
        /// <summary>
        /// Gets an auto trimmed field value.  The caller uses this so that passed values are handled as dictated by the settings on the object and field such that we can always trim the trailing white space of fixed
        /// record string variables....
        /// </summary>
        /// <param name="fieldValue"></param>
        /// <param name="fieldLength"></param>
        /// <returns></returns>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // For width 4 with trimming on, " AB " becomes "AB". With it off, "AB" becomes "AB  "
            // and " AB " stays as it is, leading space included.
            string strTemp = fieldValue;
            //---handle auto trim as configured by user....
            if (_autoTrimFields == true) strTemp = strTemp.Trim();
            //---if we're not supposed to auto trim but are pad right
            if (_autoTrimFields == false) strTemp = strTemp.PadRight(fieldLength);

            return strTemp;
        }


        private void PrepAddToRecord()
        {
            // Must run before the AddToRecord calls, since they append to whatever is already in
            // _recordToBuild.
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive width pads the piece to that width. tRecBuffer passes -1 and pads each field
        /// itself, so the piece is appended as given.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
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
            _recordToSplit = entireRecord;
            // The cursor is one-based; GetField subtracts one when calling Substring.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string result = string.Empty;

            try
            {
                // A cursor of -1 means the string was used up or failed earlier, so the empty
                // result is returned.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Cuts the next slice and moves past it. For the last field of a
                        // 289-character record the cursor is 90, the slice is offsets 89-288, and
                        // the cursor becomes 290. That is past the end, so it is set to -1.
                        result = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField += fieldLength;
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A non-positive width takes everything from the cursor to the end.
                        result = _recordToSplit.Substring((_nextStartField - 1));
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Substring throws when the slice runs past the end or the record is null. Setting
                // -1 makes every later field come back empty as well.
                _nextStartField = -1;
                return string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Pads a record shorter than smallestLength up to exactly that length, so a 10-character
        /// build becomes 289 characters. A build of that length or longer, or a non-positive
        /// smallestLength, is returned unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string result = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    result = _recordToBuild;
                }
            }
            else
            {
                result = _recordToBuild;
            }
            return result;
        }

        #endregion
    }
}
