/*
 * Maps a 15-character fixed-width text record onto five short string properties and maps the
 * properties back into a record. Reading tRecBuffer pads each value to its width from tFieldLength
 * and joins the values in field order. Assigning tRecBuffer slices the string in the same order
 * with GetField, whose cursor _nextStartField is shared state. Setters cap values at the field
 * width and then pad or trim them according to AutoTrimFields. Characters past position 15 are
 * ignored.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class WksSetConGenString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Sum of the five widths: 10+1+2+1+1 = 15.
        /// </summary>
        private short _fixedRecordLength = 15;
        /// <summary>
        /// Fields are numbered 0 to 4, and both tRecBuffer loops cover exactly that range.
        /// </summary>
        private int _fieldCount = 5;
        private string _defaultTheme = String.Empty;
        private string _lockThemeYN = String.Empty;
        private string _securityTemplate = String.Empty;
        private string _limitRightsYN = String.Empty;
        private string _grantRightsYN = String.Empty;
        private bool _disposed = false;
        /// <summary>
        /// True stores trimmed values, and false stores values padded to the field width.
        /// </summary>
        private bool _autoTrimFields = false;
        private string _recordToSplit = null;
        /// <summary>
        /// One-based read position, or -1 once reading has stopped, after which GetField only
        /// returns empty strings.
        /// </summary>
        private short _nextStartField = 0;
        private string _recordToBuild = null;

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set 
            {
                _autoTrimFields = value; 
                // Re-parses the current record so that stored values take on the new pad or trim
                // setting. For example, a DefaultTheme held as "Blue" padded to 10 characters
                // becomes "Blue".
                tRecBuffer = this.tRecBuffer;
            }
        }

        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        public string tRecBuffer
        {
            get
            {
                string recordBuffer = String.Empty;
                // Clears the accumulator so that each read starts over.
                PrepAddToRecord();
                for (int i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (tFieldName(Convert.ToInt16(i)) != "VarPortion")
                    {
                        // Each of the five fields is padded to its width, so the result is always
                        // exactly 15 characters.
                        AddToRecord(tGetFieldValue(Convert.ToInt16(i)).PadRight(tFieldLength(Convert.ToInt16(i))), -1);
                    }
                    else if (tFieldName(Convert.ToInt16(i)) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(Convert.ToInt16(i)), -1);
                    }
                }
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Resets the cursor to position 1. The fields must be read in order because each
                // GetField call advances it.
                PrepGetField(value);
                for (int i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (tFieldName(Convert.ToInt16(i)) != "VarPortion")
                    {
                        // A 12-character record fills DefaultTheme and LockThemeYN and leaves the
                        // cursor at 12. SecurityTemplate then needs characters 11 and 12
                        // (zero-based), which don't exist, so it and both later fields are set
                        // from empty strings.
                        tSetFieldValue(Convert.ToInt16(i), GetField(tFieldLength(Convert.ToInt16(i))));
                    }
                    else if (tFieldName(Convert.ToInt16(i)) == "VarPortion")
                    {
                        tSetFieldValue(Convert.ToInt16(i), GetField(-1));
                    }
                }
            }
        }

        public string DefaultTheme
        {
            get { return _defaultTheme; }
            set
            {
                // Longer values keep their first 10 characters and are not trimmed. Shorter values
                // go through GetAutoTrimmedField, and null throws at value.Length.
                if (value.Length > tFieldLength(0))
                {
                    _defaultTheme = value.Substring(0, Convert.ToInt32(tFieldLength(0)));
                }
                else
                {
                    _defaultTheme = GetAutoTrimmedField(value, tFieldLength(0));
                }
            }
        }

        public string LockThemeYN
        {
            get { return _lockThemeYN; }
            set
            {
                // Width 1, so "No" is stored as "N", and an empty value becomes one space unless
                // trimming is on.
                if (value.Length > tFieldLength(1))
                {
                    _lockThemeYN = value.Substring(0, Convert.ToInt32(tFieldLength(1)));
                }
                else
                {
                    _lockThemeYN = GetAutoTrimmedField(value, tFieldLength(1));
                }
            }
        }

        public string SecurityTemplate
        {
            get { return _securityTemplate; }
            set
            {
                // Width 2, so "ABC" is stored as "AB".
                if (value.Length > tFieldLength(2))
                {
                    _securityTemplate = value.Substring(0, Convert.ToInt32(tFieldLength(2)));
                }
                else
                {
                    _securityTemplate = GetAutoTrimmedField(value, tFieldLength(2));
                }
            }
        }

        public string LimitRightsYN
        {
            get { return _limitRightsYN; }
            set
            {
                if (value.Length > tFieldLength(3))
                {
                    _limitRightsYN = value.Substring(0, Convert.ToInt32(tFieldLength(3)));
                }
                else
                {
                    _limitRightsYN = GetAutoTrimmedField(value, tFieldLength(3));
                }
            }
        }

        public string GrantRightsYN
        {
            get { return _grantRightsYN; }
            set
            {
                if (value.Length > tFieldLength(4))
                {
                    _grantRightsYN = value.Substring(0, Convert.ToInt32(tFieldLength(4)));
                }
                else
                {
                    _grantRightsYN = GetAutoTrimmedField(value, tFieldLength(4));
                }
            }
        }

        public void Dispose()
        {
            // Only sets _disposed; nothing else is released.
            this.Dispose(true);
            // This object will be cleaned up by the Dispose method
            // Therefore, you should call GC.SupressFinalize to
            // prevent any future attempts at garbage collection    
            System.GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Gives the property name for a field number, and numbers outside 0 to 4 yield an empty
        /// string. tFieldByName reverses it and returns -1 for an unknown name.
        /// </summary>
        public String tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "DefaultTheme";
                case 1:
                    return "LockThemeYN";
                case 2:
                    return "SecurityTemplate";
                case 3:
                    return "LimitRightsYN";
                case 4:
                    return "GrantRightsYN";
                default:
                    return String.Empty;
            }
        }

        public short tFieldByName(String fieldName)
        {
            switch (fieldName)
            {
                case "DefaultTheme":
                    return 0;
                case "LockThemeYN":
                    return 1;
                case "SecurityTemplate":
                    return 2;
                case "LimitRightsYN":
                    return 3;
                case "GrantRightsYN":
                    return 4;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, each the previous start plus the previous width (LimitRightsYN at 11
        /// + 2 = 13). The build and split code does not read them, and an unknown number returns 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 10;
                case 2:
                    return 11;
                case 3:
                    return 13;
                case 4:
                    return 14;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Widths of the five fields, with 0 for an unknown number.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 10;
                case 1:
                    return 1;
                case 2:
                    return 2;
                case 3:
                    return 1;
                case 4:
                    return 1;
                default:
                    return 0;
            }
        }

        public String tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return DefaultTheme;
                case 1:
                    return LockThemeYN;
                case 2:
                    return SecurityTemplate;
                case 3:
                    return LimitRightsYN;
                case 4:
                    return GrantRightsYN;
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Goes through the setters, so the width cap and the pad or trim rules apply. An unknown
        /// number is ignored, and a null value throws.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, String fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    DefaultTheme = fieldValue;
                    break;
                case 1:
                    LockThemeYN = fieldValue;
                    break;
                case 2:
                    SecurityTemplate = fieldValue;
                    break;
                case 3:
                    LimitRightsYN = fieldValue;
                    break;
                case 4:
                    GrantRightsYN = fieldValue;
                    break;
                default:
                    break;
            }
        }

        public void tClearRec()
        {
            // Empties all five fields. With trimming off, DefaultTheme becomes ten spaces and each
            // one-character field becomes a single space.
            for (short i = 0; i <= this.tFieldCount - 1; i++)
            {
                tSetFieldValue(i, String.Empty);
            }
        }

        /// <summary>
        /// Parses the source's tRecBuffer into this instance when the simple type names match.
        /// Otherwise, including for a null source or any exception during the reflective read, it
        /// clears every field.
        /// </summary>
        public void tClone(Object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        this.tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    this.tRecBuffer = String.Empty;
                }
            }
            catch
            {
                this.tRecBuffer = String.Empty;
            }
        }

        #region Private helper methods

        /// <summary>
        /// With width 2, "A" becomes "A " when trimming is off and "A" when it is on.
        /// </summary>
        private string GetAutoTrimmedField(String fieldValue, short fieldLength)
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

        private void PrepAddToRecord()
        {
            // Reset the string to build
            _recordToBuild = String.Empty;
        }

        /// <summary>
        /// tRecBuffer always passes -1, so the already padded value is appended as it is.
        /// </summary>
        private void AddToRecord(String field, short fieldLength)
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
        /// Positions are one-based, and GetField subtracts one before each Substring call.
        /// </summary>
        private void PrepGetField(String entireRecord)
        {
            // Set the string to split to the string to split
            _recordToSplit = entireRecord;
            // Start the substring at the first position - regular VB numbering to start
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters, or the rest of the string for a length of 0 or
        /// less, and advances the cursor. Any exception sets the cursor to -1 and yields an empty
        /// string for this call and every later one.
        /// </summary>
        private String GetField(short fieldLength)
        {
            String fieldToReturn = String.Empty;
            try
            {
                // If the last value of nextstart position was -1, the string was passed in as empty.
                // Do nothing, we'll return an empty string below
                if (_nextStartField > 0)
                {
                    // If the field length doesn't equal -1, we're not at the end, return the substring of the desired length
                    if (fieldLength > 0)
                    {
                        // We haven't gotten to the end  of the field, return the field
                        fieldToReturn = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        // Advance the start to the next spot
                        _nextStartField = Convert.ToInt16(_nextStartField + fieldLength);
                        // If we're at the end of the field, flag it as the end
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            // A 15-character record leaves the cursor at 16 after GrantRightsYN,
                            // which closes it.
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // If we're at the end, return the whole thing and 
                        fieldToReturn = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return String.Empty;
            }
            // Whatever we got in the try, send it back
            return fieldToReturn;
        }

        /// <summary>
        /// Pads a built string shorter than smallestLength and returns a longer one uncut.
        /// </summary>
        private String GetRecord(short smallestLength)
        {
            String recordToReturn = String.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // The built record is less than the desired length, add the difference and return the string the entire length
                    recordToReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    recordToReturn = _recordToBuild;
                }
            }
            else
            {
                recordToReturn = _recordToBuild;
            }
            return recordToReturn;
        }

        #endregion
    }
}
