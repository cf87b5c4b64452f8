/*
 * Keeps twenty text fields and converts them to and from one fixed-width record string of 198
 * characters. Reading tRecBuffer pads each stored value to its width and joins them in
 * field-number order. Assigning tRecBuffer walks the string from the left with a cursor, cuts one
 * width per field and stores each piece through its property setter. The tField methods expose the
 * same layout by number, name, offset and width, so callers can read, write, clear or copy fields
 * without naming each property. Build and split progress lives in instance fields, so one
 * tRecBuffer call must finish before the next starts on the same instance.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    #region Namespaces

    using System;

    #endregion Namespaces

    /// <summary>
    /// With this attribute, runtime serialization copies every instance field, the split cursor and
    /// build buffer included, not only the twenty values.
    /// </summary>
    [Serializable]
    public class FlFcicFqiString : IDisposable, IZalveroCommonObject
    {
        //Message FQI to self "Retrieve III file of message key type FQ and given information." (68)
        //for supporting imported files
        //Updated for FCIC CJIS Remote Terminal.pdf version Apr2009.01.pdf
        //Updated for CJIS_Remote_Terminal_FCIC_II_Specs.pdf  

        #region Constants

        private short _fixedRecordLength = 198;
        /// <summary>
        /// The loops in tRecBuffer and tClearRec run fieldNumber from 0 to tFieldCount - 1, so this
        /// count must match the twenty cases in each tField switch. The fixed length of 198 above
        /// is the sum of the widths in tFieldLength (4 + 9 + 20 + 20 + 30 + ... + 2 + 1).
        /// </summary>
        private int _fieldCount = 20;

        #endregion Constants

        #region Fields

        /// <summary>
        /// Set once by Dispose so that a second call returns early; nothing else in this class
        /// reads it.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// False by default, so values up to full width are stored right-padded with spaces; true
        /// stores them trimmed.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// The string last assigned to tRecBuffer; GetField slices it starting at _nextStartField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position in _recordToSplit where the next GetField read begins. The value -1
        /// marks the string as used up or a read as failed, and after that every further GetField
        /// returns an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Holds the record while the tRecBuffer getter appends fields; PrepAddToRecord empties it
        /// at the start of each build.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Only the matching property setter writes each value below, and the setter keeps it no
        /// longer than its field width. All values start empty, so a new instance renders as 198
        /// spaces.
        /// </summary>
        private string _msgKey = string.Empty;
        private string _senderOri = string.Empty;
        private string _firstName = string.Empty;
        private string _middleName = string.Empty;
        private string _lastName = string.Empty;
        private string _suffixName = string.Empty;
        private string _race = string.Empty;
        private string _sex = string.Empty;
        private string _dOB = string.Empty;
        private string _age = string.Empty;
        private string _flStateIdNumber = string.Empty;
        private string _sSN = string.Empty;
        private string _miscNumber = string.Empty;
        private string _fbiNumber = string.Empty;
        private string _flOffenderBasedTrackingNumber = string.Empty;
        private string _flDeptOfCorrectionNumber = string.Empty;
        private string _flDeptOfJuvenileNumber = string.Empty;
        private string _operatorLicNumber = string.Empty;
        private string _limitResponses = string.Empty;
        private string _flPurpose = string.Empty;

        #endregion Fields

        #region AutoTrim fields on set

        /// <summary>
        /// Changing the mode also rewrites every value already stored, not only values set later.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // The getter renders the current values padded to width and the setter splits them
                // again, so each field is stored anew under the flag just assigned. For that
                // reason the flag must be set first. Example: a FirstName of "JOHN" stored trimmed
                // becomes "JOHN" plus 16 spaces once trimming is turned off.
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
        /// Getter and setter share one layout: field n takes tFieldLength(n) characters directly
        /// after field n - 1, with no separators.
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
                    // Each value is padded to its width before it is appended, so a trimmed "AB"
                    // in MsgKey still fills 4 characters and every later field keeps its offset.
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

                // No stored value exceeds its width, so the joined string is already 198
                // characters. GetRecord would only pad a shorter string and leaves a longer one
                // untouched.
                requestedRecord = GetRecord(tFixedRecLen);

                return requestedRecord;
            }
            set
            {
                //break record into fields
                PrepGetField(value);

                // Fields are read strictly in number order because GetField advances a shared
                // cursor. A short record fills the fields it covers and leaves the rest empty.
                // With 60 characters, fields 0 to 3 (4 + 9 + 20 + 20 = 53) are filled, LastName's
                // 30-character slice from offset 53 fails and becomes empty, and every later field
                // is empty too. Characters beyond 198 are ignored.
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {
                        // The slice passes through the property setter, so it is trimmed when
                        // AutoTrimFields is on and kept at its exact width when it is off. An
                        // empty slice from a short record is padded to spaces when trimming is
                        // off.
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

        /// <summary>
        /// Width 4, record offsets 0 to 3.
        /// </summary>
        public string MsgKey
        {
            get { return _msgKey; }
            set
            {
                // Input longer than the width keeps its first 4 characters and is stored without
                // trimming or padding, even with AutoTrimFields on: "ABCDE" becomes "ABCD". A null
                // value throws here when Length is read.
                if (value.Length > 4)
                {
                    _msgKey = value.Substring(0, 4);
                    return;
                }
                // Input of up to 4 characters goes through GetAutoTrimmedField. "AB" is stored as
                // "AB" plus two spaces when trimming is off, and as "AB" when it is on.
                _msgKey = GetAutoTrimmedField(value, 4);
            }
        }

        #endregion MsgKey Property: GetSetMsgKey

        #region SenderOri Property: GetSetSenderOri

        /// <summary>
        /// Width 9, record offsets 4 to 12; same cut, trim or pad rule as MsgKey.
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
        /// Width 20, offsets 13 to 32; same rule as MsgKey, so a 25-character value keeps its first
        /// 20 characters.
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
        /// Width 20, offsets 33 to 52; same rule as MsgKey.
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
        /// Width 30, offsets 53 to 82; same rule as MsgKey.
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
        /// Width 10, offsets 83 to 92.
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

        #region Race Property: GetSetRace

        /// <summary>
        /// Width 1, offset 93. Longer input keeps only its first character, and with trimming on a
        /// single space is stored as an empty string.
        /// </summary>
        public string Race
        {
            get { return _race; }
            set
            {
                if (value.Length > 1)
                {
                    _race = value.Substring(0, 1);
                    return;
                }
                _race = GetAutoTrimmedField(value, 1);
            }
        }

        #endregion Race Property: GetSetRace

        #region Sex Property: GetSetSex

        /// <summary>
        /// Width 1, offset 94; same rule as Race.
        /// </summary>
        public string Sex
        {
            get { return _sex; }
            set
            {
                if (value.Length > 1)
                {
                    _sex = value.Substring(0, 1);
                    return;
                }
                _sex = GetAutoTrimmedField(value, 1);
            }
        }

        #endregion Sex Property: GetSetSex

        #region DOB Property: GetSetDOB

        /// <summary>
        /// Width 8, offsets 95 to 102. The text is stored as given, with no date parsing or
        /// checking.
        /// </summary>
        public string DOB
        {
            get { return _dOB; }
            set
            {
                if (value.Length > 8)
                {
                    _dOB = value.Substring(0, 8);
                    return;
                }
                _dOB = GetAutoTrimmedField(value, 8);
            }
        }

        #endregion DOB Property: GetSetDOB

        #region Age Property: GetSetAge

        /// <summary>
        /// Width 3, offsets 103 to 105; kept as text and not parsed as a number.
        /// </summary>
        public string Age
        {
            get { return _age; }
            set
            {
                if (value.Length > 3)
                {
                    _age = value.Substring(0, 3);
                    return;
                }
                _age = GetAutoTrimmedField(value, 3);
            }
        }

        #endregion Age Property: GetSetAge

        #region FlStateIdNumber Property: GetSetFlStateIdNumber

        /// <summary>
        /// Width 10, offsets 106 to 115.
        /// </summary>
        public string FlStateIdNumber
        {
            get { return _flStateIdNumber; }
            set
            {
                if (value.Length > 10)
                {
                    _flStateIdNumber = value.Substring(0, 10);
                    return;
                }
                _flStateIdNumber = GetAutoTrimmedField(value, 10);
            }
        }

        #endregion FlStateIdNumber Property: GetSetFlStateIdNumber

        #region SSN Property: GetSetSSN

        /// <summary>
        /// Width 9, offsets 116 to 124; every character given, separators included, counts toward
        /// the 9.
        /// </summary>
        public string SSN
        {
            get { return _sSN; }
            set
            {
                if (value.Length > 9)
                {
                    _sSN = value.Substring(0, 9);
                    return;
                }
                _sSN = GetAutoTrimmedField(value, 9);
            }
        }

        #endregion SSN Property: GetSetSSN

        #region MiscNumber Property: GetSetMiscNumber

        /// <summary>
        /// Width 15, offsets 125 to 139.
        /// </summary>
        public string MiscNumber
        {
            get { return _miscNumber; }
            set
            {
                if (value.Length > 15)
                {
                    _miscNumber = value.Substring(0, 15);
                    return;
                }
                _miscNumber = GetAutoTrimmedField(value, 15);
            }
        }

        #endregion MiscNumber Property: GetSetMiscNumber

        #region FbiNumber Property: GetSetFbiNumber

        /// <summary>
        /// Width 9, offsets 140 to 148.
        /// </summary>
        public string FbiNumber
        {
            get { return _fbiNumber; }
            set
            {
                if (value.Length > 9)
                {
                    _fbiNumber = value.Substring(0, 9);
                    return;
                }
                _fbiNumber = GetAutoTrimmedField(value, 9);
            }
        }

        #endregion FbiNumber Property: GetSetFbiNumber

        #region FlOffenderBasedTrackingNumber Property: GetSetFlOffenderBasedTrackingNumber

        /// <summary>
        /// Width 10, offsets 149 to 158.
        /// </summary>
        public string FlOffenderBasedTrackingNumber
        {
            get { return _flOffenderBasedTrackingNumber; }
            set
            {
                if (value.Length > 10)
                {
                    _flOffenderBasedTrackingNumber = value.Substring(0, 10);
                    return;
                }
                _flOffenderBasedTrackingNumber = GetAutoTrimmedField(value, 10);
            }
        }

        #endregion FlOffenderBasedTrackingNumber Property: GetSetFlOffenderBasedTrackingNumber

        #region FlDeptOfCorrectionNumber Property: GetSetFlDeptOfCorrectionNumber

        /// <summary>
        /// Width 6, offsets 159 to 164.
        /// </summary>
        public string FlDeptOfCorrectionNumber
        {
            get { return _flDeptOfCorrectionNumber; }
            set
            {
                if (value.Length > 6)
                {
                    _flDeptOfCorrectionNumber = value.Substring(0, 6);
                    return;
                }
                _flDeptOfCorrectionNumber = GetAutoTrimmedField(value, 6);
            }
        }

        #endregion FlDeptOfCorrectionNumber Property: GetSetFlDeptOfCorrectionNumber

        #region FlDeptOfJuvenileNumber Property: GetSetFlDeptOfJuvenileNumber

        /// <summary>
        /// Width 10, offsets 165 to 174.
        /// </summary>
        public string FlDeptOfJuvenileNumber
        {
            get { return _flDeptOfJuvenileNumber; }
            set
            {
                if (value.Length > 10)
                {
                    _flDeptOfJuvenileNumber = value.Substring(0, 10);
                    return;
                }
                _flDeptOfJuvenileNumber = GetAutoTrimmedField(value, 10);
            }
        }

        #endregion FlDeptOfJuvenileNumber Property: GetSetFlDeptOfJuvenileNumber

        #region OperatorLicNumber Property: GetSetOperatorLicNumber

        /// <summary>
        /// Width 20, offsets 175 to 194.
        /// </summary>
        public string OperatorLicNumber
        {
            get { return _operatorLicNumber; }
            set
            {
                if (value.Length > 20)
                {
                    _operatorLicNumber = value.Substring(0, 20);
                    return;
                }
                _operatorLicNumber = GetAutoTrimmedField(value, 20);
            }
        }

        #endregion OperatorLicNumber Property: GetSetOperatorLicNumber

        #region LimitResponses Property: GetSetLimitResponses

        /// <summary>
        /// Width 2, offsets 195 to 196; kept as text.
        /// </summary>
        public string LimitResponses
        {
            get { return _limitResponses; }
            set
            {
                if (value.Length > 2)
                {
                    _limitResponses = value.Substring(0, 2);
                    return;
                }
                _limitResponses = GetAutoTrimmedField(value, 2);
            }
        }

        #endregion LimitResponses Property: GetSetLimitResponses

        #region FlPurpose Property: GetSetFlPurpose

        /// <summary>
        /// Width 1, offset 197, the last character of the 198-character record.
        /// </summary>
        public string FlPurpose
        {
            get { return _flPurpose; }
            set
            {
                if (value.Length > 1)
                {
                    _flPurpose = value.Substring(0, 1);
                    return;
                }
                _flPurpose = GetAutoTrimmedField(value, 1);
            }
        }

        #endregion FlPurpose Property: GetSetFlPurpose

        /// <summary>
        /// The field initializers leave every value empty and AutoTrimFields off; the constructor
        /// adds nothing to that.
        /// </summary>
        public FlFcicFqiString()
        {
            //INIT
        }

        /// <summary>
        /// Holds no unmanaged resources; Dispose only records that it ran and suppresses
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Repeated calls do nothing more, because the flag is checked first.
        /// </summary>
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
        /// Maps 0 to 19 to the property names in record order; any other number gives an empty
        /// string. The names match the property identifiers, and tFieldByName reverses this map.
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
                case 6:
                    return "Race";
                case 7:
                    return "Sex";
                case 8:
                    return "DOB";
                case 9:
                    return "Age";
                case 10:
                    return "FlStateIdNumber";
                case 11:
                    return "SSN";
                case 12:
                    return "MiscNumber";
                case 13:
                    return "FbiNumber";
                case 14:
                    return "FlOffenderBasedTrackingNumber";
                case 15:
                    return "FlDeptOfCorrectionNumber";
                case 16:
                    return "FlDeptOfJuvenileNumber";
                case 17:
                    return "OperatorLicNumber";
                case 18:
                    return "LimitResponses";
                case 19:
                    return "FlPurpose";
            }
            return string.Empty;
        }

        /// <summary>
        /// Exact, case-sensitive match on the names that tFieldName returns; an unknown name, null
        /// included, gives -1.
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
                case "Race":
                    return 6;
                case "Sex":
                    return 7;
                case "DOB":
                    return 8;
                case "Age":
                    return 9;
                case "FlStateIdNumber":
                    return 10;
                case "SSN":
                    return 11;
                case "MiscNumber":
                    return 12;
                case "FbiNumber":
                    return 13;
                case "FlOffenderBasedTrackingNumber":
                    return 14;
                case "FlDeptOfCorrectionNumber":
                    return 15;
                case "FlDeptOfJuvenileNumber":
                    return 16;
                case "OperatorLicNumber":
                    return 17;
                case "LimitResponses":
                    return 18;
                case "FlPurpose":
                    return 19;
            }
            return -1;
        }

        /// <summary>
        /// Zero-based offsets, each the sum of the widths before it (LastName at 53 = 4 + 9 + 20 +
        /// 20). tRecBuffer does not read this table but advances by tFieldLength, so a width change
        /// has to be made in both. Numbers outside 0 to 19 return 0, the same as MsgKey.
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
                case 6:
                    return 93;
                case 7:
                    return 94;
                case 8:
                    return 95;
                case 9:
                    return 103;
                case 10:
                    return 106;
                case 11:
                    return 116;
                case 12:
                    return 125;
                case 13:
                    return 140;
                case 14:
                    return 149;
                case 15:
                    return 159;
                case 16:
                    return 165;
                case 17:
                    return 175;
                case 18:
                    return 195;
                case 19:
                    return 197;
            }
            return 0;
        }

        /// <summary>
        /// tRecBuffer uses these widths both to pad in its getter and to slice in its setter, and
        /// they must match the cut-off lengths in the property setters. Numbers outside 0 to 19
        /// return 0.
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
                case 6:
                    return 1;
                case 7:
                    return 1;
                case 8:
                    return 8;
                case 9:
                    return 3;
                case 10:
                    return 10;
                case 11:
                    return 9;
                case 12:
                    return 15;
                case 13:
                    return 9;
                case 14:
                    return 10;
                case 15:
                    return 6;
                case 16:
                    return 10;
                case 17:
                    return 20;
                case 18:
                    return 2;
                case 19:
                    return 1;
            }
            return 0;
        }

        /// <summary>
        /// Returns values as stored, padded or trimmed according to AutoTrimFields at the time they
        /// were set; unknown numbers give an empty string.
        /// </summary>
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
                case 6:
                    return Race;
                case 7:
                    return Sex;
                case 8:
                    return DOB;
                case 9:
                    return Age;
                case 10:
                    return FlStateIdNumber;
                case 11:
                    return SSN;
                case 12:
                    return MiscNumber;
                case 13:
                    return FbiNumber;
                case 14:
                    return FlOffenderBasedTrackingNumber;
                case 15:
                    return FlDeptOfCorrectionNumber;
                case 16:
                    return FlDeptOfJuvenileNumber;
                case 17:
                    return OperatorLicNumber;
                case 18:
                    return LimitResponses;
                case 19:
                    return FlPurpose;
            }
            return string.Empty;
        }

        /// <summary>
        /// Goes through the property setters, so cutting, trimming and padding apply just as for
        /// direct assignment. Unknown numbers are ignored, and a null value throws inside the
        /// setter.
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
                case 6:
                    Race = fieldValue;
                    break;
                case 7:
                    Sex = fieldValue;
                    break;
                case 8:
                    DOB = fieldValue;
                    break;
                case 9:
                    Age = fieldValue;
                    break;
                case 10:
                    FlStateIdNumber = fieldValue;
                    break;
                case 11:
                    SSN = fieldValue;
                    break;
                case 12:
                    MiscNumber = fieldValue;
                    break;
                case 13:
                    FbiNumber = fieldValue;
                    break;
                case 14:
                    FlOffenderBasedTrackingNumber = fieldValue;
                    break;
                case 15:
                    FlDeptOfCorrectionNumber = fieldValue;
                    break;
                case 16:
                    FlDeptOfJuvenileNumber = fieldValue;
                    break;
                case 17:
                    OperatorLicNumber = fieldValue;
                    break;
                case 18:
                    LimitResponses = fieldValue;
                    break;
                case 19:
                    FlPurpose = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Empties each field through its setter. With trimming off each field ends up as spaces of
        /// its width, and with it on as an empty string; either way tRecBuffer then returns 198
        /// spaces.
        /// </summary>
        public void tClearRec()
        {
            for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
            {
                tSetFieldValue(fieldNumber, string.Empty);
            }
        }

        /// <summary>
        /// Copies another instance by reading its record string and splitting it here. Null, a
        /// non-matching type or any failure leaves this record cleared instead.
        /// </summary>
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

                // Only the simple type name is compared, not the namespace or assembly.
                if (type.Name == GetType().Name)
                {
                    // Reading through this type's PropertyInfo throws if the source is a different
                    // type with the same name, and the catch below then clears the record. The
                    // copy is split again under this instance's AutoTrimFields, which is not taken
                    // from the source.
                    tRecBuffer = (string)prop.GetValue(sourceRecObj, null);
                    return;
                }

                tRecBuffer = string.Empty;
            }
            catch
            {
                // Any exception during reading or splitting ends in an empty record rather than
                // propagating.
                tRecBuffer = string.Empty;
            }
        }

        #endregion tField Methods: FieldName, FieldByName, FieldStartPosition, FieldLength, GetFieldValue, SetFieldValue, ClearRec, Clone

        #region Private Methods

        /// <summary>
        /// Trim removes white space on both sides. PadRight only adds spaces on the right and never
        /// cuts, which is why the setters cut longer values before calling here. Example with width
        /// 9: " AB" is stored as "AB" when trimming, and as " AB" followed by six spaces when not.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Must run before the first AddToRecord of each build, or the new record would be appended
        /// to the previous one.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length pads the field first. The getter passes -1 because it has already
        /// padded, so the text is appended as is.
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

        /// <summary>
        /// Points the cursor at the first character of the new string; each tRecBuffer assignment
        /// calls this before its GetField reads.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1; //records are not zero-based, i.e. first character is position 1   >
        }

        /// <summary>
        /// Returns the next fieldLength characters and moves the cursor past them. On a
        /// 198-character record the first call with 4 reads indices 0 to 3 and moves the cursor to
        /// 5. After the last field the cursor is 199, beyond the length, so it becomes -1.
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
                        // Turns the one-based cursor into a zero-based index. A slice running past
                        // the end throws, and the catch returns an empty string.
                        requestedField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Marks the string as used up once the cursor passes its last character,
                        // so later calls return empty without reading.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A length of zero or less takes everything from the cursor to the end and
                        // finishes the string.
                        requestedField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // The failed field and every later one come back empty, because the cursor stays
                // at -1.
                _nextStartField = -1;
                return string.Empty;
            }

            return requestedField;
        }

        /// <summary>
        /// Pads a record shorter than smallestLength with spaces up to that length. A longer or
        /// equal record, or a non-positive smallestLength, is returned unchanged, so this never
        /// truncates.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            var requestedRecord = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // PadRight already yields exactly smallestLength characters here, so the
                    // Substring keeps the whole string. Example: 190 characters with 198 gives the
                    // 190 plus 8 spaces.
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
