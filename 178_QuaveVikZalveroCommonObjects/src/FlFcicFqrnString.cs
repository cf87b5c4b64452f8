/*
 * Keeps six text fields, MsgKey, SenderOri and four name parts, and converts them to and from one
 * fixed-width record string of 93 characters. Reading tRecBuffer pads each stored value to its
 * width and joins them in field-number order. Assigning tRecBuffer cuts the string from the left
 * into slices of each width and stores them through the property setters, so width limits and
 * AutoTrimFields apply both ways. The tField methods expose the layout by number for generic
 * reading, writing, clearing and copying. Build and split progress is kept in instance fields, so
 * tRecBuffer calls on one instance must not overlap.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    #region Namespaces

    using System;

    #endregion Namespaces

    [Serializable]
    public class FlFcicFqrnString : IDisposable, IZalveroCommonObject
    {
        //Message FQRN to self "Search to retrieve driver information based on name (52)
        //for supporting imported files
        //Updated for FCIC CJIS Remote Terminal.pdf version Apr2009.01.pdf
        //Updated for CJIS_Remote_Terminal_FCIC_II_Specs.pdf 

        #region Constants

        private short _fixedRecordLength = 93;
        /// <summary>
        /// Must equal the six cases in each tField switch, because the loops run 0 to tFieldCount -
        /// 1. The length of 93 above is 4 + 9 + 20 + 20 + 30 + 10.
        /// </summary>
        private int _fieldCount = 6;

        #endregion Constants

        #region Fields

        /// <summary>
        /// Only Dispose sets this, so that a repeated call returns early.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Off by default, so values up to full width are stored padded with spaces.
        /// </summary>
        private bool _autoTrimFields;
        private string _recordToSplit;
        /// <summary>
        /// One-based read position for the next GetField. The value -1 means the string is used up,
        /// and later fields come back empty.
        /// </summary>
        private short _nextStartField;
        private string _recordToBuild;

        /// <summary>
        /// Only the setters write these values, and they keep each within its width; all start
        /// empty, so a new instance renders as 93 spaces.
        /// </summary>
        private string _msgKey = string.Empty;
        private string _senderOri = string.Empty;
        private string _firstName = string.Empty;
        private string _middleName = string.Empty;
        private string _lastName = string.Empty;
        private string _suffixName = string.Empty;

        #endregion Fields

        #region AutoTrim fields on set

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // The current values are rendered and split again so each field is stored anew
                // under the flag assigned just above. A LastName stored trimmed as "LEE" becomes
                // "LEE" plus 27 spaces once trimming is turned off.
                tRecBuffer = tRecBuffer; //to force resetting of all fields
            }
        }

        #endregion AutoTrim fields on set

        #region tRecBuffer Properties: GetSetRecord

        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Field n follows field n - 1 directly with no separators; for example, LastName takes
        /// offsets 53 to 82.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                var requestedRecord = string.Empty;

                //build the record from fields
                PrepAddToRecord();

                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {
                        //pad to fixed field size
                        AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
                    }
                    else if (tFieldName(fieldNumber) == "VarPortion")
                    {
                        //add as is
                        AddToRecord(tGetFieldValue(fieldNumber), -1);
                    }
                }

                // The joined fields already total 93 characters, since no stored value exceeds its
                // width.
                requestedRecord = GetRecord(tFixedRecLen);

                return requestedRecord;
            }
            set
            {
                //break record into fields
                PrepGetField(value);

                // Fields are filled in order from a shared cursor. With a 40-character input,
                // MsgKey, SenderOri and FirstName (ending at 33) are filled. MiddleName's
                // 20-character slice from 33 fails, so MiddleName, LastName and SuffixName are
                // left empty.
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {
                        tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
                    }
                    else if (tFieldName(fieldNumber) == "VarPortion")
                    {
                        tSetFieldValue(fieldNumber, GetField(-1));
                    }
                }
            }
        }

        #endregion tRecBuffer Properties: GetSetRecord

        #region MsgKey Property: GetSetMsgKey

        public string MsgKey
        {
            get { return _msgKey; }
            set
            {
                // Longer input keeps its first 4 characters without trimming or padding, whatever
                // AutoTrimFields says. Shorter or equal input is trimmed or padded by
                // GetAutoTrimmedField. A null value throws when Length is read.
                if (value.Length > 4)
                {
                    _msgKey = value.Substring(0, 4);
                    return;
                }
                _msgKey = GetAutoTrimmedField(value, 4);
            }
        }

        #endregion MsgKey Property: GetSetMsgKey

        #region SenderOri Property: GetSetSenderOri

        /// <summary>
        /// Width 9, offsets 4 to 12; same rule as MsgKey.
        /// </summary>
        public string SenderOri
        {
            get { return _senderOri; }
            set
            {
                if (value.Length > 9)
                {
                    _senderOri = value.Substring(0, 9);
                    return;
                }
                _senderOri = GetAutoTrimmedField(value, 9);
            }
        }

        #endregion SenderOri Property: GetSetSenderOri

        #region FirstName Property: GetSetFirstName

        /// <summary>
        /// Width 20, offsets 13 to 32.
        /// </summary>
        public string FirstName
        {
            get { return _firstName; }
            set
            {
                if (value.Length > 20)
                {
                    _firstName = value.Substring(0, 20);
                    return;
                }
                _firstName = GetAutoTrimmedField(value, 20);
            }
        }

        #endregion FirstName Property: GetSetFirstName

        #region MiddleName Property: GetSetMiddleName

        /// <summary>
        /// Width 20, offsets 33 to 52.
        /// </summary>
        public string MiddleName
        {
            get { return _middleName; }
            set
            {
                if (value.Length > 20)
                {
                    _middleName = value.Substring(0, 20);
                    return;
                }
                _middleName = GetAutoTrimmedField(value, 20);
            }
        }

        #endregion MiddleName Property: GetSetMiddleName

        #region LastName Property: GetSetLastName

        /// <summary>
        /// Width 30, offsets 53 to 82; a 35-character value keeps its first 30 characters.
        /// </summary>
        public string LastName
        {
            get { return _lastName; }
            set
            {
                if (value.Length > 30)
                {
                    _lastName = value.Substring(0, 30);
                    return;
                }
                _lastName = GetAutoTrimmedField(value, 30);
            }
        }

        #endregion LastName Property: GetSetLastName

        #region SuffixName Property: GetSetSuffixName

        /// <summary>
        /// Width 10, offsets 83 to 92, which end the 93-character record.
        /// </summary>
        public string SuffixName
        {
            get { return _suffixName; }
            set
            {
                if (value.Length > 10)
                {
                    _suffixName = value.Substring(0, 10);
                    return;
                }
                _suffixName = GetAutoTrimmedField(value, 10);
            }
        }

        #endregion SuffixName Property: GetSetSuffixName

        public FlFcicFqrnString()
        {
            //INIT
        }

        /// <summary>
        /// Only records that Dispose ran and suppresses finalization; there is nothing else to
        /// release.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }
            _disposed = true;
        }

        #region tField Methods: FieldName, FieldByName, FieldStartPosition, FieldLength, GetFieldValue, SetFieldValue, ClearRec, Clone

        /// <summary>
        /// Numbers 0 to 5 map to the property names in record order; any other number gives an
        /// empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "MsgKey";
                case 1:
                    return "SenderOri";
                case 2:
                    return "FirstName";
                case 3:
                    return "MiddleName";
                case 4:
                    return "LastName";
                case 5:
                    return "SuffixName";
            }
            return string.Empty;
        }

        /// <summary>
        /// Case-sensitive reverse of tFieldName; an unknown or null name gives -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "MsgKey":
                    return 0;
                case "SenderOri":
                    return 1;
                case "FirstName":
                    return 2;
                case "MiddleName":
                    return 3;
                case "LastName":
                    return 4;
                case "SuffixName":
                    return 5;
            }
            return -1;
        }

        /// <summary>
        /// Zero-based offsets, each the sum of the earlier widths (LastName at 53 = 4 + 9 + 20 +
        /// 20). tRecBuffer does not read these but advances by tFieldLength, so the two tables must
        /// change together.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 4;
                case 2:
                    return 13;
                case 3:
                    return 33;
                case 4:
                    return 53;
                case 5:
                    return 83;
            }
            return 0;
        }

        /// <summary>
        /// tRecBuffer uses these widths for padding and slicing, and they must agree with the
        /// cut-off lengths in the setters; unknown numbers give 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 4;
                case 1:
                    return 9;
                case 2:
                    return 20;
                case 3:
                    return 20;
                case 4:
                    return 30;
                case 5:
                    return 10;
            }
            return 0;
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return MsgKey;
                case 1:
                    return SenderOri;
                case 2:
                    return FirstName;
                case 3:
                    return MiddleName;
                case 4:
                    return LastName;
                case 5:
                    return SuffixName;
            }
            return string.Empty;
        }

        /// <summary>
        /// Goes through the setters, so cutting and trimming apply; unknown numbers are ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    MsgKey = fieldValue;
                    break;
                case 1:
                    SenderOri = fieldValue;
                    break;
                case 2:
                    FirstName = fieldValue;
                    break;
                case 3:
                    MiddleName = fieldValue;
                    break;
                case 4:
                    LastName = fieldValue;
                    break;
                case 5:
                    SuffixName = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// With trimming off each field becomes spaces of its width, and with it on an empty
        /// string; tRecBuffer then returns 93 spaces.
        /// </summary>
        public void tClearRec()
        {
            for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
            {
                tSetFieldValue(fieldNumber, string.Empty);
            }
        }

        public void tClone(Object sourceRecObj)
        {
            try
            {
                if (sourceRecObj == null)
                {
                    tRecBuffer = string.Empty;
                    return;
                }

                var type = sourceRecObj.GetType();
                var prop = GetType().GetProperty("tRecBuffer");

                // Compares simple type names only; a same-named type from elsewhere makes GetValue
                // throw, and the catch clears this record. The source's record is split again
                // under this instance's AutoTrimFields.
                if (type.Name == GetType().Name)
                {
                    tRecBuffer = (string)prop.GetValue(sourceRecObj, null);
                    return;
                }

                tRecBuffer = string.Empty;
            }
            catch
            {
                tRecBuffer = string.Empty;
            }
        }

        #endregion tField Methods: FieldName, FieldByName, FieldStartPosition, FieldLength, GetFieldValue, SetFieldValue, ClearRec, Clone

        #region Private Methods

        /// <summary>
        /// Trimming strips white space on both sides, while padding only adds spaces on the right,
        /// which is why the setters cut longer values first.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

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
            _nextStartField = 1; //records are not zero-based, i.e. first character is position 1   >
        }

        /// <summary>
        /// Example on a 93-character record: SuffixName reads indices 83 to 92 and moves the cursor
        /// from 84 to 94. That is beyond the length, so the cursor becomes -1.
        /// </summary>
        private string GetField(short fieldLength)
        {
            var requestedField = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Turns the one-based cursor into a zero-based index; a slice past the end
                        // throws, and the catch returns an empty string.
                        requestedField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        requestedField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }

            return requestedField;
        }

        /// <summary>
        /// Pads shorter output to smallestLength with spaces and never truncates longer output.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            var requestedRecord = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    requestedRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    requestedRecord = _recordToBuild;
                }
            }
            else
            {
                requestedRecord = _recordToBuild;
            }

            return requestedRecord;
        }

        #endregion Private Methods
    }
}
