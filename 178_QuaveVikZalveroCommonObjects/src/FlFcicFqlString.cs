/*
 * Keeps seven text fields and converts them to and from one fixed-width record string of 57
 * characters. Reading tRecBuffer pads each stored value to its width and joins them in
 * field-number order. Assigning tRecBuffer cuts the string from the left into slices of each width
 * and stores them through the property setters, so width limits and AutoTrimFields apply on both
 * paths. The tField methods give the same layout by number, name, offset and width for generic
 * access, clearing and copying. Split and build progress lives in instance fields, so each
 * tRecBuffer call must finish before another starts on the same instance.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    #region Namespaces

    using System;

    #endregion Namespaces

    [Serializable]
    public class FlFcicFqlString : IDisposable, IZalveroCommonObject
    {
        //Message FQL to self "Search for whole or part of license plate number(s) or Vin(s) (starting from the right), plate type and/or year (optional), and stop at first positive response OR negative response" (69)
        //for supporting imported files
        //Updated for FCIC CJIS Remote Terminal.pdf version Apr2009.01.pdf

        #region Constants

        private short _fixedRecordLength = 57;
        /// <summary>
        /// The loops run 0 to tFieldCount - 1, so this must equal the seven cases in each tField
        /// switch. The length of 57 above is the sum of the widths 4 + 9 + 10 + 4 + 20 + 2 + 8.
        /// </summary>
        private int _fieldCount = 7;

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
        /// One-based read position in _recordToSplit for the next GetField. The value -1 means no
        /// more reads, so any further fields come back empty.
        /// </summary>
        private short _nextStartField;
        private string _recordToBuild;

        /// <summary>
        /// Only the setters write these values, and they keep each within its width. All start
        /// empty, so a new instance renders as 57 spaces.
        /// </summary>
        private string _msgKey = string.Empty;
        private string _senderOri = string.Empty;
        private string _licPlateNumber = string.Empty;
        private string _licPlateYear = string.Empty;
        private string _vin = string.Empty;
        private string _seqOfVin = string.Empty;
        private string _titleNumber = string.Empty;

        #endregion Fields

        #region AutoTrim fields on set

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // The record is built from the current values and split again, so every field is
                // stored anew under the new flag; the flag therefore has to be assigned first. A
                // Vin stored as "ABC" plus 17 spaces becomes "ABC" once trimming is turned on.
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
        /// Field n sits directly after field n - 1 with no separators; for example, Vin takes
        /// offsets 27 to 46.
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

                // The joined fields already total 57 characters, because no stored value exceeds
                // its width; GetRecord would only pad a shorter string.
                requestedRecord = GetRecord(tFixedRecLen);

                return requestedRecord;
            }
            set
            {
                //break record into fields
                PrepGetField(value);

                // Fields are filled in order from a shared cursor. With a 30-character input,
                // MsgKey, SenderOri, LicPlateNumber and LicPlateYear (ending at 27) are filled.
                // Vin's 20-character slice fails, so Vin, SeqOfVin and TitleNumber are left empty.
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
                // AutoTrimFields says. Shorter or equal input is trimmed or padded to 4 by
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

        #region LicPlateNumber Property: GetSetLicPlateNumber

        /// <summary>
        /// Width 10, offsets 13 to 22.
        /// </summary>
        public string LicPlateNumber
        {
            get { return _licPlateNumber; }
            set
            {
                if (value.Length > 10)
                {
                    _licPlateNumber = value.Substring(0, 10);
                    return;
                }
                _licPlateNumber = GetAutoTrimmedField(value, 10);
            }
        }

        #endregion LicPlateNumber Property: GetSetLicPlateNumber

        #region LicPlateYear Property: GetSetLicPlateYear

        /// <summary>
        /// Width 4, offsets 23 to 26; stored as text and not checked as a year.
        /// </summary>
        public string LicPlateYear
        {
            get { return _licPlateYear; }
            set
            {
                if (value.Length > 4)
                {
                    _licPlateYear = value.Substring(0, 4);
                    return;
                }
                _licPlateYear = GetAutoTrimmedField(value, 4);
            }
        }

        #endregion LicPlateYear Property: GetSetLicPlateYear

        #region Vin Property: GetSetVin

        /// <summary>
        /// Width 20, offsets 27 to 46; a 25-character value keeps its first 20 characters.
        /// </summary>
        public string Vin
        {
            get { return _vin; }
            set
            {
                if (value.Length > 20)
                {
                    _vin = value.Substring(0, 20);
                    return;
                }
                _vin = GetAutoTrimmedField(value, 20);
            }
        }

        #endregion Vin Property: GetSetVin

        #region SeqOfVin Property: GetSetSeqOfVin

        /// <summary>
        /// Width 2, offsets 47 to 48.
        /// </summary>
        public string SeqOfVin
        {
            get { return _seqOfVin; }
            set
            {
                if (value.Length > 2)
                {
                    _seqOfVin = value.Substring(0, 2);
                    return;
                }
                _seqOfVin = GetAutoTrimmedField(value, 2);
            }
        }

        #endregion SeqOfVin Property: GetSetSeqOfVin

        #region TitleNumber Property: GetSetTitleNumber

        /// <summary>
        /// Width 8, offsets 49 to 56, which end the 57-character record.
        /// </summary>
        public string TitleNumber
        {
            get { return _titleNumber; }
            set
            {
                if (value.Length > 8)
                {
                    _titleNumber = value.Substring(0, 8);
                    return;
                }
                _titleNumber = GetAutoTrimmedField(value, 8);
            }
        }

        #endregion TitleNumber Property: GetSetTitleNumber

        public FlFcicFqlString()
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
        /// Numbers 0 to 6 map to the property names in record order; any other number gives an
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
                    return "LicPlateNumber";
                case 3:
                    return "LicPlateYear";
                case 4:
                    return "Vin";
                case 5:
                    return "SeqOfVin";
                case 6:
                    return "TitleNumber";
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
                case "LicPlateNumber":
                    return 2;
                case "LicPlateYear":
                    return 3;
                case "Vin":
                    return 4;
                case "SeqOfVin":
                    return 5;
                case "TitleNumber":
                    return 6;
            }
            return -1;
        }

        /// <summary>
        /// Zero-based offsets, each the sum of the earlier widths (Vin at 27 = 4 + 9 + 10 + 4).
        /// tRecBuffer advances by tFieldLength instead of reading these, so both tables must change
        /// together. Unknown numbers give 0.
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
                    return 23;
                case 4:
                    return 27;
                case 5:
                    return 47;
                case 6:
                    return 49;
            }
            return 0;
        }

        /// <summary>
        /// tRecBuffer uses these widths for both padding and slicing, and they must agree with the
        /// cut-off lengths in the setters.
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
                    return 10;
                case 3:
                    return 4;
                case 4:
                    return 20;
                case 5:
                    return 2;
                case 6:
                    return 8;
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
                    return LicPlateNumber;
                case 3:
                    return LicPlateYear;
                case 4:
                    return Vin;
                case 5:
                    return SeqOfVin;
                case 6:
                    return TitleNumber;
            }
            return string.Empty;
        }

        /// <summary>
        /// Routes through the setters so that cutting and trimming apply; unknown numbers are
        /// ignored.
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
                    LicPlateNumber = fieldValue;
                    break;
                case 3:
                    LicPlateYear = fieldValue;
                    break;
                case 4:
                    Vin = fieldValue;
                    break;
                case 5:
                    SeqOfVin = fieldValue;
                    break;
                case 6:
                    TitleNumber = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Each field becomes spaces of its width when trimming is off, or empty when it is on;
        /// tRecBuffer then returns 57 spaces either way.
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

                // Matches on the simple type name only; a same-named type from elsewhere makes
                // GetValue throw, and the catch clears this record. The copy passes through the
                // record string, so it is split again under this instance's AutoTrimFields.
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
        /// Trimming removes white space on both sides, while padding only adds spaces on the right,
        /// so callers cut longer values first.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Emptying the buffer here keeps a new build from being appended to the previous one.
        /// </summary>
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
        /// Example on a 57-character record: reading TitleNumber takes indices 49 to 56 and moves
        /// the cursor from 50 to 58. That is beyond the length, so the cursor becomes -1.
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
                        // A non-positive length reads to the end of the string and ends any
                        // further reads.
                        requestedField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // The failed field and all later ones come back empty.
                _nextStartField = -1;
                return string.Empty;
            }

            return requestedField;
        }

        /// <summary>
        /// Pads shorter output to smallestLength with spaces and never truncates longer output; a
        /// non-positive smallestLength returns the record unchanged.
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
