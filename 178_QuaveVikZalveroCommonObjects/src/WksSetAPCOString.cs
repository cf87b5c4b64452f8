/*
 * Maps a 63-character fixed-width text record onto seven string properties and maps the properties
 * back into a record. tFieldLength and tFieldName drive both directions. Reading tRecBuffer pads
 * each value to its width and joins the values, and assigning it cuts the string into consecutive
 * pieces with GetField, whose cursor _nextStartField should only be advanced by that in-order
 * loop. Setters cap each value at its width and then pad or trim it according to AutoTrimFields.
 * No field is named VarPortion here, so the VarPortion branches in tRecBuffer never match and any
 * characters past 63 are ignored.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class WksSetAPCOString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Equals the sum of the seven widths, 45+5+3+3+3+3+1 = 63. ApcoEnabledYN, at offset 62, is
        /// the last character.
        /// </summary>
        private short _fixedRecordLength = 63;
        /// <summary>
        /// Fields are numbered 0 to 6, and both tRecBuffer loops cover exactly that range.
        /// </summary>
        private int _fieldCount = 7;
        private string _interfaceIPAddress = String.Empty;
        private string _interfacePort = String.Empty;
        private string _heartBeatInterval = String.Empty;
        private string _missedHeartBeats = String.Empty;
        private string _numberRetries = String.Empty;
        private string _retryInterval = String.Empty;
        private string _apcoEnabledYN = String.Empty;
        private bool _disposed = false;
        /// <summary>
        /// When true, setters trim values. When false, they pad values with spaces to the field
        /// width.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// Record being split during a tRecBuffer assignment, set by PrepGetField.
        /// </summary>
        private string _recordToSplit = null;
        /// <summary>
        /// One-based read position for GetField. It is -1 after the end is reached or a read fails,
        /// and every later read then yields an empty string.
        /// </summary>
        private short _nextStartField = 0;
        /// <summary>
        /// Accumulator for the record being built, reset by PrepAddToRecord.
        /// </summary>
        private string _recordToBuild = null;

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set 
            {
                _autoTrimFields = value; 
                // Rebuilds the record and parses it again so that values already stored are
                // re-padded or re-trimmed under the new setting. For example, an InterfacePort
                // held as "80" padded to 5 characters becomes "80" when trimming is turned on.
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
                // Clears the accumulator so that each read builds a fresh string.
                PrepAddToRecord();
                for (int i = 0; i <= this.tFieldCount - 1; i++)
                {
                    // No field in this layout is named VarPortion, so every field takes this
                    // branch.
                    if (tFieldName(Convert.ToInt16(i)) != "VarPortion")
                    {
                        // Each value is padded to its width and setters never store more than the
                        // width, so the result is always exactly 63 characters and GetRecord has
                        // nothing to pad.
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
                // Resets the shared cursor to position 1. The loop below must read the fields in
                // order because each GetField call moves the cursor.
                PrepGetField(value);
                for (int i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (tFieldName(Convert.ToInt16(i)) != "VarPortion")
                    {
                        // A short record stops the split at the first field it can't fully hold.
                        // With 60 characters, fields 0 to 4 are filled because they end at 59, but
                        // RetryInterval needs characters 59 to 61 and fails, so it and
                        // ApcoEnabledYN are set from empty strings.
                        tSetFieldValue(Convert.ToInt16(i), GetField(tFieldLength(Convert.ToInt16(i))));
                    }
                    else if (tFieldName(Convert.ToInt16(i)) == "VarPortion")
                    {
                        tSetFieldValue(Convert.ToInt16(i), GetField(-1));
                    }
                }
            }
        }

        public string InterfaceIPAddress
        {
            get { return _interfaceIPAddress; }
            set
            {
                // Longer values keep their first 45 characters and are not trimmed. Shorter values
                // go through GetAutoTrimmedField, and a null value throws at value.Length.
                if (value.Length > tFieldLength(0))
                {
                    _interfaceIPAddress = value.Substring(0, Convert.ToInt32(tFieldLength(0)));
                }
                else
                {
                    _interfaceIPAddress = GetAutoTrimmedField(value, tFieldLength(0));
                }
            }
        }

        public string InterfacePort
        {
            get { return _interfacePort; }
            set
            {
                // Width 5, so "123456" is stored as "12345".
                if (value.Length > tFieldLength(1))
                {
                    _interfacePort = value.Substring(0, Convert.ToInt32(tFieldLength(1)));
                }
                else
                {
                    _interfacePort = GetAutoTrimmedField(value, tFieldLength(1));
                }
            }
        }

        public string HeartBeatInterval
        {
            get { return _heartBeatInterval; }
            set
            {
                if (value.Length > tFieldLength(2))
                {
                    _heartBeatInterval = value.Substring(0, Convert.ToInt32(tFieldLength(2)));
                }
                else
                {
                    _heartBeatInterval = GetAutoTrimmedField(value, tFieldLength(2));
                }
            }
        }

        public string MissedHeartBeats
        {
            get { return _missedHeartBeats; }
            set
            {
                if (value.Length > tFieldLength(3))
                {
                    _missedHeartBeats = value.Substring(0, Convert.ToInt32(tFieldLength(3)));
                }
                else
                {
                    _missedHeartBeats = GetAutoTrimmedField(value, tFieldLength(3));
                }
            }
        }

        public string NumberRetries
        {
            get { return _numberRetries; }
            set
            {
                if (value.Length > tFieldLength(4))
                {
                    _numberRetries = value.Substring(0, Convert.ToInt32(tFieldLength(4)));
                }
                else
                {
                    _numberRetries = GetAutoTrimmedField(value, tFieldLength(4));
                }
            }
        }

        public string RetryInterval
        {
            get { return _retryInterval; }
            set
            {
                if (value.Length > tFieldLength(5))
                {
                    _retryInterval = value.Substring(0, Convert.ToInt32(tFieldLength(5)));
                }
                else
                {
                    _retryInterval = GetAutoTrimmedField(value, tFieldLength(5));
                }
            }
        }

        public string ApcoEnabledYN
        {
            get { return _apcoEnabledYN; }
            set
            {
                // Width 1, so "YES" is stored as "Y".
                if (value.Length > tFieldLength(6))
                {
                    _apcoEnabledYN = value.Substring(0, Convert.ToInt32(tFieldLength(6)));
                }
                else
                {
                    _apcoEnabledYN = GetAutoTrimmedField(value, tFieldLength(6));
                }
            }
        }

        public void Dispose()
        {
            // Only sets _disposed; the instance holds nothing else to release.
            this.Dispose(true);
            // This object will be cleaned up by the Dispose method
            // Therefore, you should call GC.SupressFinalize to
            // prevent any future attempts at garbage collection    
            System.GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Sets the flag once; repeated calls change nothing.
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Gives the property name for a field number, and numbers outside 0 to 6 yield an empty
        /// string. tFieldByName reverses it, returning -1 for an unknown name, with case-sensitive
        /// matching.
        /// </summary>
        public String tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "InterfaceIPAddress";
                case 1:
                    return "InterfacePort";
                case 2:
                    return "HeartBeatInterval";
                case 3:
                    return "MissedHeartBeats";
                case 4:
                    return "NumberRetries";
                case 5:
                    return "RetryInterval";
                case 6:
                    return "ApcoEnabledYN";
                default:
                    return String.Empty;
            }
        }

        public short tFieldByName(String fieldName)
        {
            switch (fieldName)
            {
                case "InterfaceIPAddress":
                    return 0;
                case "InterfacePort":
                    return 1;
                case "HeartBeatInterval":
                    return 2;
                case "MissedHeartBeats":
                    return 3;
                case "NumberRetries":
                    return 4;
                case "RetryInterval":
                    return 5;
                case "ApcoEnabledYN":
                    return 6;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, each equal to the previous start plus the previous width
        /// (InterfacePort at 0 + 45). tRecBuffer works only from the widths, so these offsets must
        /// be kept consistent with them by hand. An unknown number returns 0, which is the same as
        /// the start of field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 45;
                case 2:
                    return 50;
                case 3:
                    return 53;
                case 4:
                    return 56;
                case 5:
                    return 59;
                case 6:
                    return 62;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Widths of the seven fields, with 0 for an unknown number.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 45;
                case 1:
                    return 5;
                case 2:
                    return 3;
                case 3:
                    return 3;
                case 4:
                    return 3;
                case 5:
                    return 3;
                case 6:
                    return 1;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns values as stored: padded, or trimmed when AutoTrimFields is on.
        /// </summary>
        public String tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return InterfaceIPAddress;
                case 1:
                    return InterfacePort;
                case 2:
                    return HeartBeatInterval;
                case 3:
                    return MissedHeartBeats;
                case 4:
                    return NumberRetries;
                case 5:
                    return RetryInterval;
                case 6:
                    return ApcoEnabledYN;
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Assigns through the setters, so the width cap and the pad or trim rules apply. An
        /// unknown number is ignored, and a null value throws in the setter.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, String fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    InterfaceIPAddress = fieldValue;
                    break;
                case 1:
                    InterfacePort = fieldValue;
                    break;
                case 2:
                    HeartBeatInterval = fieldValue;
                    break;
                case 3:
                    MissedHeartBeats = fieldValue;
                    break;
                case 4:
                    NumberRetries = fieldValue;
                    break;
                case 5:
                    RetryInterval = fieldValue;
                    break;
                case 6:
                    ApcoEnabledYN = fieldValue;
                    break;
                default:
                    break;
            }
        }

        public void tClearRec()
        {
            // Empties all seven fields through the setters. With trimming off, each field becomes
            // spaces of its width, for example five spaces for InterfacePort.
            for (short i = 0; i <= this.tFieldCount - 1; i++)
            {
                tSetFieldValue(i, String.Empty);
            }
        }

        /// <summary>
        /// Copies another instance by parsing its tRecBuffer into this one, comparing only simple
        /// type names. A null source, a different name, or any exception during the reflective read
        /// clears all fields instead.
        /// </summary>
        public void tClone(Object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The property is looked up on this object's type and then read from the
                        // source.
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
                // An empty record makes the first GetField fail, so every field is reset.
                this.tRecBuffer = String.Empty;
            }
        }

        #region Private helper methods

        /// <summary>
        /// With width 5, "80" becomes "80" plus three spaces when trimming is off, and "80" when it
        /// is on.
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
        /// tRecBuffer always passes -1, so the already padded value is appended unchanged.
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
        /// Cuts the next fieldLength characters, or the rest of the string for a length of 0 or
        /// less, and advances the cursor. Any exception, including Substring past the end, a null
        /// record or an Int16 overflow, sets the cursor to -1 and returns an empty string.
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
                            // A 63-character record leaves the cursor at 64 after ApcoEnabledYN,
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
                // From here on, every remaining field in the loop is read as empty.
                _nextStartField = -1;
                return String.Empty;
            }
            // Whatever we got in the try, send it back
            return fieldToReturn;
        }

        /// <summary>
        /// Pads a shorter built string to smallestLength and returns longer strings uncut. A length
        /// of 0 or less returns the string untouched.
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
