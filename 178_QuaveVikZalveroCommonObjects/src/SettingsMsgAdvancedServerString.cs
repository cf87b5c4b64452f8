/*
 * Holds fourteen server settings as strings and packs them into, or unpacks them from, one
 * fixed-width 48-character text record. Parallel switch methods give each index its name, offset,
 * width and property. Property setters keep each value at or under its width, and either space-pad
 * or trim it according to AutoTrimFields. The tRecBuffer getter concatenates padded values in
 * index order through _recordToBuild. The tRecBuffer setter slices incoming text sequentially with
 * the _recordToSplit/_nextStartField cursor and hands each slice to the setters. Cloning, clearing
 * and changing AutoTrimFields all reuse these paths, so they share the same normalization.
 */
using System;

// This is the structure file for the Server string

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Serializable, so a serialized instance carries all its fields, the build and parse scratch
    /// fields included.
    /// </summary>
    [Serializable]
    public class SettingsMsgAdvancedServerString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// 48 equals the fourteen widths from tFieldLength added together
        /// (6+6+6+6+4+1+1+1+1+5+5+1+4+1). It is the length GetRecord pads the built record up to.
        /// </summary>
        private short _fixedRecordLength = 48;
        /// <summary>
        /// False makes short values get space-padded to their width; true makes them trimmed at
        /// both ends.
        /// </summary>
        private bool _autoTrimFields = false;

        /// <summary>
        /// Loop limit for indexes 0 to 13. Every switch method needs a case for each of these
        /// indexes, in the same order.
        /// </summary>
        private int _fieldCount = 14;

        /// <summary>
        /// Initial values are unpadded empty strings, so a fresh object shows empty properties
        /// until it is assigned a value or parsed from a record.
        /// </summary>
        private string _pollingInterval = string.Empty;
        private string _checkWinsockIntervals = string.Empty;
        private string _retryClientInterval = string.Empty;
        private string _intervalToExpireMsg = string.Empty;
        private string _winSockTimeOut = string.Empty;
        private string _useCompressionYN = string.Empty;
        private string _useEncryptionYN = string.Empty;
        private string _hubEncryptionType = string.Empty;
        private string _limitHubPortRangeYN = string.Empty;
        private string _hubPortStartNum = string.Empty;
        private string _hubPortEndNum = string.Empty;
        private string _echoHubHeartBeatYN = string.Empty;
        private string _heartBeatInterval = string.Empty;
        private string _hubMissedHeartBeat = string.Empty;

        public SettingsMsgAdvancedServerString()
        {

        }

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // Setting the flag first matters: the self-assignment below builds the record with
                // the current values, then re-parses it under the new mode. For example, a
                // HubPortStartNum stored as "8080 " becomes "8080" when trimming is turned on.
                _autoTrimFields = value;

                // invoke the setter to update all the field properties to use this setting.
                tRecBuffer = tRecBuffer;
            }

        }
        /// <summary>
        /// Records that Dispose has run. There are no streams or handles among the fields to
        /// release.
        /// </summary>
        private bool _disposed;

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        // Dispose(bool disposing) executes in two distinct scenarios.
        // If disposing equals true, the method has been called directly
        // or indirectly by a user's code. Managed and unmanaged resources
        // can be disposed.
        // If disposing equals false, the method has been called by the
        // runtime from inside the finalizer and you should not reference
        // other objects. Only unmanaged resources can be disposed.
        private void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!(_disposed))
            {
                // Note disposing has been done.
                _disposed = true;
            }
        }

        /// <summary>
        /// Index-to-name lookup kept in step with tFieldByName, tFieldLength and tGetFieldValue.
        /// Any index outside 0 to 13 yields an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch(fieldNumber)
            {
                case 0:
                    return "PollingInterval";
                case 1:
                    return "CheckWinsockIntervals";
                case 2:
                    return "RetryClientInterval";
                case 3:
                    return "IntervalToExpireMsg";
                case 4:
                    return "WinSockTimeOut";
                case 5:
                    return "UseCompressionYN";
                case 6:
                    return "UseEncryptionYN";
                case 7:
                    return "HubEncryptionType";
                case 8:
                    return "LimitHubPortRangeYN";
                case 9:
                    return "HubPortStartNum";
                case 10:
                    return "HubPortEndNum";
                case 11:
                    return "EchoHubHeartBeatYN";
                case 12:
                    return "HeartBeatInterval";
                case 13:
                    return "HubMissedHeartBeat";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reverse lookup, exact and case-sensitive. An unrecognized name gives -1, which no other
        /// switch method here treats as a field.
        /// </summary>
        public short tFieldByName(string fieldName)
        {

            switch(fieldName)
            {
                case "PollingInterval":
                    return 0;
                case "CheckWinsockIntervals":
                    return 1;
                case "RetryClientInterval":
                    return 2;
                case "IntervalToExpireMsg":
                    return 3;
                case "WinSockTimeOut":
                    return 4;
                case "UseCompressionYN":
                    return 5;
                case "UseEncryptionYN":
                    return 6;
                case "HubEncryptionType":
                    return 7;
                case "LimitHubPortRangeYN":
                    return 8;
                case "HubPortStartNum":
                    return 9;
                case "HubPortEndNum":
                    return 10;
                case "EchoHubHeartBeatYN":
                    return 11;
                case "HeartBeatInterval":
                    return 12;
                case "HubMissedHeartBeat":
                    return 13;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, each the running total of the earlier widths. For example,
        /// HubPortStartNum (index 9) starts at 32 = 6+6+6+6+4+1+1+1+1, and HubMissedHeartBeat
        /// (index 13) occupies the last character, 47. An unknown index returns 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch(fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 6;
                case 2:
                    return 12;
                case 3:
                    return 18;
                case 4:
                    return 24;
                case 5:
                    return 28;
                case 6:
                    return 29;
                case 7:
                    return 30;
                case 8:
                    return 31;
                case 9:
                    return 32;
                case 10:
                    return 37;
                case 11:
                    return 42;
                case 12:
                    return 43;
                case 13:
                    return 47;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Slot widths, read in index order by both the build and the parse in tRecBuffer.
        /// Enlarging one moves every later field and changes the 48 total. Unknown indexes return
        /// 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch(fieldNumber)
            {
                case 0:
                    return 6;
                case 1:
                    return 6;
                case 2:
                    return 6;
                case 3:
                    return 6;
                case 4:
                    return 4;
                case 5:
                    return 1;
                case 6:
                    return 1;
                case 7:
                    return 1;
                case 8:
                    return 1;
                case 9:
                    return 5;
                case 10:
                    return 5;
                case 11:
                    return 1;
                case 12:
                    return 4;
                case 13:
                    return 1;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reads through the property getters, so the result is either width-padded or trimmed,
        /// depending on the mode used when the value was set.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch(fieldNumber)
            {
                case 0:
                    return PollingInterval;
                case 1:
                    return CheckWinsockIntervals;
                case 2:
                    return RetryClientInterval;
                case 3:
                    return IntervalToExpireMsg;
                case 4:
                    return WinSockTimeOut;
                case 5:
                    return UseCompressionYN;
                case 6:
                    return UseEncryptionYN;
                case 7:
                    return HubEncryptionType;
                case 8:
                    return LimitHubPortRangeYN;
                case 9:
                    return HubPortStartNum;
                case 10:
                    return HubPortEndNum;
                case 11:
                    return EchoHubHeartBeatYN;
                case 12:
                    return HeartBeatInterval;
                case 13:
                    return HubMissedHeartBeat;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Assignment goes through each property setter, which enforces the field width. An index
        /// not in 0 to 13 does nothing. A null value is not accepted, since the setters begin by
        /// reading value.Length.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch(fieldNumber)
            {
                case 0:
                    PollingInterval = fieldValue;
                    break;
                case 1:
                    CheckWinsockIntervals = fieldValue;
                    break;
                case 2:
                    RetryClientInterval = fieldValue;
                    break;
                case 3:
                    IntervalToExpireMsg = fieldValue;
                    break;
                case 4:
                    WinSockTimeOut = fieldValue;
                    break;
                case 5:
                    UseCompressionYN = fieldValue;
                    break;
                case 6:
                    UseEncryptionYN = fieldValue;
                    break;
                case 7:
                    HubEncryptionType = fieldValue;
                    break;
                case 8:
                    LimitHubPortRangeYN = fieldValue;
                    break;
                case 9:
                    HubPortStartNum = fieldValue;
                    break;
                case 10:
                    HubPortEndNum = fieldValue;
                    break;
                case 11:
                    EchoHubHeartBeatYN = fieldValue;
                    break;
                case 12:
                    HeartBeatInterval = fieldValue;
                    break;
                case 13:
                    HubMissedHeartBeat = fieldValue;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Assigns empty to each of the 14 fields. Depending on AutoTrimFields, the result is all
        /// spaces of each width or all empty strings.
        /// </summary>
        public void tClearRec()
        {
            for (int i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue((short)i, string.Empty);
            }
        }

        /// <summary>
        /// The source's tRecBuffer is fetched by reflection and parsed here, so values are
        /// re-normalized to this instance's trim mode. Only the short type Name is compared, so a
        /// same-named class in another namespace is also tried.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if ((sourceRecObj != null))
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A name mismatch, a null source, or an exception in the reflection or
                        // cast all parse an empty record, which blanks every field.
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
                tRecBuffer = string.Empty;
            }

        }

        /// <summary>
        /// Scratch fields shared by the private helpers during one build or parse. Interleaving two
        /// of these on the same instance would corrupt the shared state.
        /// </summary>
        private string _recordToSplit = null;
        /// <summary>
        /// One-based position of the next unread character. -1 stops all further reads.
        /// </summary>
        private short _nextStartField;
        private string _recordToBuild = null;

        /// <summary>
        /// Only reached for values not longer than the width. For example, "8080" in the 5-wide
        /// port slot becomes "8080 " untrimmed, or stays "8080" when trimming.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields) return fieldValue.Trim();
            else return fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Widths of zero or less skip padding. The tRecBuffer getter pre-pads values and always
        /// passes -1.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if(fieldLength > 0)
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            else
                _recordToBuild = _recordToBuild + field;
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is one-based; GetField converts it with -1 for Substring.
            _nextStartField = 1;
        }
        private string GetField(short fieldLength)
        {
            string returnField = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // A slice that would run past the end throws and falls to the catch. For
                        // example, a 26-character record leaves WinSockTimeOut (index 24, width 4)
                        // empty, although 2 characters remain there.
                        returnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // When the slice ends exactly at or beyond the end, the walk stops
                        // cleanly. For example, a 30-character record fills fields 0 to 6, the
                        // cursor becomes 31, and fields 7 to 13 read empty. A full 48-character
                        // record ends with the cursor at 49.
                        if (_nextStartField > _recordToSplit.Length) _nextStartField = -1;
                    }
                    else
                    {
                        // Non-positive widths read everything left and then stop the walk.
                        returnField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // The cursor is set to -1 so that later fields are not read from a shifted
                // position. A null record also ends up here.
                _nextStartField = -1;
                return string.Empty;
            }

            return returnField;
        }

        public int tFieldCount
        {
            get { return _fieldCount; }
        }
        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // Each value is padded to its width first, so trimmed values still occupy
                    // their full slot.
                    if (tFieldName(i) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

                // Since each of the 14 padded slots has its exact width, the joined text is 48
                // characters, and GetRecord leaves it as is.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // The parse mirrors the build, using the same order and widths, so the getter's
                // output round-trips. Characters past the 48th are never read.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each slice is assigned through a setter, which applies the current trim
                        // mode.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }

                }
            }
        }
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        public string PollingInterval
        {
            get { return _pollingInterval; }
            set
            {
                // Input over 6 characters keeps its first 6 untouched, even when trimming is on.
                // For example, "1234567" is stored as "123456". Shorter input is padded or
                // trimmed. The later setters do the same with widths 4, 1 and 5.
                if(value.Length > 6)
                    _pollingInterval = value.Substring(0, 6);
                else
                    _pollingInterval = GetAutoTrimmedField(value, 6);
            }

        }

        public string CheckWinsockIntervals
        {
            get { return _checkWinsockIntervals; }
            set
            {
                if(value.Length > 6)
                    _checkWinsockIntervals = value.Substring(0, 6);
                else
                    _checkWinsockIntervals = GetAutoTrimmedField(value, 6);
            }

        }

        public string RetryClientInterval
        {
            get { return _retryClientInterval; }
            set
            {
                if(value.Length > 6)
                    _retryClientInterval = value.Substring(0, 6);
                else
                    _retryClientInterval = GetAutoTrimmedField(value, 6);
            }

        }

        public string IntervalToExpireMsg
        {
            get { return _intervalToExpireMsg; }
            set
            {
                if(value.Length > 6)
                    _intervalToExpireMsg = value.Substring(0, 6);
                else
                    _intervalToExpireMsg = GetAutoTrimmedField(value, 6);
            }

        }

        public string WinSockTimeOut
        {
            get { return _winSockTimeOut; }
            set
            {
                // Width 4 matches slot 4 of tFieldLength. For example, "30" is stored as "30  " or
                // as "30".
                if(value.Length > 4)
                    _winSockTimeOut = value.Substring(0, 4);
                else
                    _winSockTimeOut = GetAutoTrimmedField(value, 4);
            }

        }

        public string UseCompressionYN
        {
            get { return _useCompressionYN; }
            set
            {
                if(value.Length > 1)
                    _useCompressionYN = value.Substring(0, 1);
                else
                    _useCompressionYN = GetAutoTrimmedField(value, 1);
            }

        }

        public string UseEncryptionYN
        {
            get { return _useEncryptionYN; }
            set
            {
                if(value.Length > 1)
                    _useEncryptionYN = value.Substring(0, 1);
                else
                    _useEncryptionYN = GetAutoTrimmedField(value, 1);
            }

        }

        public string HubEncryptionType
        {
            get { return _hubEncryptionType; }
            set
            {
                if(value.Length > 1)
                    _hubEncryptionType = value.Substring(0, 1);
                else
                    _hubEncryptionType = GetAutoTrimmedField(value, 1);
            }

        }

        public string LimitHubPortRangeYN
        {
            get { return _limitHubPortRangeYN; }
            set
            {
                if(value.Length > 1)
                    _limitHubPortRangeYN = value.Substring(0, 1);
                else
                    _limitHubPortRangeYN = GetAutoTrimmedField(value, 1);
            }

        }

        public string HubPortStartNum
        {
            get { return _hubPortStartNum; }
            set
            {
                // Width 5 matches slot 9. For example, a port value of "65535" fills the slot
                // exactly and is stored unchanged in either mode.
                if(value.Length > 5)
                    _hubPortStartNum = value.Substring(0, 5);
                else
                    _hubPortStartNum = GetAutoTrimmedField(value, 5);
            }

        }

        public string HubPortEndNum
        {
            get { return _hubPortEndNum; }
            set
            {
                if(value.Length > 5)
                    _hubPortEndNum = value.Substring(0, 5);
                else
                    _hubPortEndNum = GetAutoTrimmedField(value, 5);
            }

        }

        public string EchoHubHeartBeatYN
        {
            get { return _echoHubHeartBeatYN; }
            set
            {
                if(value.Length > 1)
                    _echoHubHeartBeatYN = value.Substring(0, 1);
                else
                    _echoHubHeartBeatYN = GetAutoTrimmedField(value, 1);
            }

        }

        public string HeartBeatInterval
        {
            get { return _heartBeatInterval; }
            set
            {
                if(value.Length > 4)
                    _heartBeatInterval = value.Substring(0, 4);
                else
                    _heartBeatInterval = GetAutoTrimmedField(value, 4);
            }

        }

        public string HubMissedHeartBeat
        {
            get { return _hubMissedHeartBeat; }
            set
            {
                if(value.Length > 1)
                    _hubMissedHeartBeat = value.Substring(0, 1);
                else
                    _hubMissedHeartBeat = GetAutoTrimmedField(value, 1);
            }

        }

        /// <summary>
        /// Right-pads a short record to smallestLength. Text already at or above that length, or a
        /// non-positive length, is returned without cutting.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnRecord = string.Empty;
	        if(_recordToBuild.Length < smallestLength)
	        {
                if (smallestLength > 0)
                {
                    // PadRight has already made the text exactly smallestLength long, so this
                    // Substring returns all of it.
                    returnRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnRecord = _recordToBuild;
                }
		        
	        }
	        else
	        {
		        returnRecord = _recordToBuild;
	        }

	        return returnRecord;
        }
    }
}
