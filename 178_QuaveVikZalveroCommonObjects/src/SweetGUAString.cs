/*
 * Maps one fixed-width text record of 539 characters onto 49 string properties and back. Each
 * property setter cuts its value to the field's width, then pads it with spaces or trims it,
 * depending on AutoTrimFields. Reading tRecBuffer walks the fields in number order, pads each to
 * its width from tFieldLength and joins them. Writing tRecBuffer walks the same order with a
 * 1-based cursor, cutting the string into slices and passing each through tSetFieldValue to the
 * matching property. The numbered lookup methods (name, position, length, get, set) must agree
 * with each other and with the widths hard-coded in the setters.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class SweetGUAString : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        /// <summary>
        /// When true, setters store values trimmed at both ends; when false, they store values
        /// right-padded to the field width. It starts false, so padding is the default mode.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Parser state for the tRecBuffer setter: the string being cut up, stored by PrepGetField
        /// and read by GetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next character GetField will read; -1 means the record is used
        /// up or a read failed, after which every GetField call returns an empty string. A short is
        /// enough, since positions reach at most 540.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Builder state for the tRecBuffer getter: reset by PrepAddToRecord, grown by AddToRecord
        /// and returned by GetRecord.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Sum of all 49 field widths; for example, the last field starts at 528 and is 11 wide,
        /// ending at 539. GetRecord pads a built record up to this length.
        /// </summary>
        private short _fixedRecordLength = 539;
        /// <summary>
        /// Number of fields the buffer loops visit, numbered 0 to 48; each numbered switch must
        /// cover exactly these numbers.
        /// </summary>
        private int _fieldCount = 49;
        /// <summary>
        /// Every field starts empty, so a new instance yields a record of 539 spaces from
        /// tRecBuffer, while the properties themselves return empty strings until something is
        /// assigned.
        /// </summary>
        private string _recordType = string.Empty;
        private string _inHouseUse = string.Empty;
        private string _guarantorNumber = string.Empty;
        private string _sSN = string.Empty;
        private string _memberNumber = string.Empty;
        private string _memberEffectiveDate = string.Empty;
        private string _memberExpireDate = string.Empty;
        private string _alternateFormatYN = string.Empty;
        private string _lastName = string.Empty;
        private string _firstName = string.Empty;
        private string _middleInitial = string.Empty;
        private string _generation = string.Empty;
        private string _title = string.Empty;
        private string _dOB = string.Empty;
        private string _sex = string.Empty;
        private string _facilityID = string.Empty;
        private string _address1 = string.Empty;
        private string _address2 = string.Empty;
        private string _cityID = string.Empty;
        private string _cityExtension = string.Empty;
        private string _city = string.Empty;
        private string _state = string.Empty;
        private string _zIPCode = string.Empty;
        private string _phone1 = string.Empty;
        private string _phone1Ext = string.Empty;
        private string _future2 = string.Empty;
        private string _phone2 = string.Empty;
        private string _phone2Ext = string.Empty;
        private string _future3 = string.Empty;
        private string _zoneID = string.Empty;
        private string _eMail = string.Empty;
        private string _alternateDateFrom = string.Empty;
        private string _alternatedateTo = string.Empty;
        private string _alternateAddress1 = string.Empty;
        private string _alternateAddress2 = string.Empty;
        private string _alternateCityID = string.Empty;
        private string _alternateCityExt = string.Empty;
        private string _alternateCity = string.Empty;
        private string _alternateState = string.Empty;
        private string _alternateZIPCode = string.Empty;
        private string _alternatePhone1 = string.Empty;
        private string _alternatePhone1Ext = string.Empty;
        private string _future4 = string.Empty;
        private string _alternatePhone2 = string.Empty;
        private string _alternatePhone2Ext = string.Empty;
        private string _future5 = string.Empty;
        private string _employerID = string.Empty;
        private string _employmentStatus = string.Empty;
        private string _future6 = string.Empty;

        public SweetGUAString()
        {
        }

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // The flag must change before the round trip below, because the rebuilt buffer is
                // fed back through the property setters, which read it. Example: LastName stored
                // as Smith plus 15 spaces; switching to true rebuilds the 539-character record,
                // re-splits it, and the setter trims the 20-character slice back to Smith.
                // Switching back to false pads it to 20 again.
                _autoTrimFields = value;
                // Re-apply the current values so they follow the new trim setting.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Read-only; the loops in tRecBuffer and tClearRec count fields from this value.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Record width reported to callers and used as the minimum length of the built record.
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Whole record as one string. Reading builds it from the current property values; writing
        /// parses a string and overwrites every property, giving empty or space values to fields
        /// the string does not reach.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Clears the builder so each read starts from nothing rather than appending to the
                // previous result.
                PrepAddToRecord();
                // Fields are appended in number order, so output offsets equal the running sum of
                // widths, which is what tFieldStartPosition lists.
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    // Values are padded here because trimmed values can be shorter than their
                    // field; setters already cut anything longer, so each piece is exactly its
                    // width. The -1 tells AddToRecord to append the piece as it is.
                    if (tFieldName(fieldNumber) != "VarPortion")
                        AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
                    else
                        AddToRecord(tGetFieldValue(fieldNumber), -1);
                }
                // With every field at its exact width the result is already 539 long, so this only
                // changes it if it came out shorter.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the cursor to the first character; a null or short value is not rejected
                // here, because GetField absorbs the failure.
                PrepGetField(value);
                // Fields are read in the same order they are written, so a string produced by the
                // getter gives back the same values. Example: a 10-character value fills field 0
                // (3) and field 1 (1), then the 11-wide field 2 would run past the end, so it and
                // every later field receive empty strings.
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    // Each slice passes through the property setter, so it is padded or trimmed
                    // according to AutoTrimFields; characters past position 539 are never read.
                    if (tFieldName(fieldNumber) != "VarPortion")
                        tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
                    else
                        tSetFieldValue(fieldNumber, GetField(-1));
                }
            }
        }

        public string RecordType
        {
            get { return _recordType; }
            // Rule shared by every setter below: a value longer than the width keeps only its
            // first characters, untrimmed, while a value that fits goes to GetAutoTrimmedField.
            // Example with width 3 and trimming off: ABCD becomes ABC, and A becomes A plus two
            // spaces. The Length check means a null value throws NullReferenceException.
            set { _recordType = value.Length > 3 ? value.Substring(0, 3) : GetAutoTrimmedField(value, 3); }
        }

        public string InHouseUse
        {
            get { return _inHouseUse; }
            // With trimming on, a one-space value is stored as an empty string.
            set { _inHouseUse = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        public string GuarantorNumber
        {
            get { return _guarantorNumber; }
            set { _guarantorNumber = value.Length > 11 ? value.Substring(0, 11) : GetAutoTrimmedField(value, 11); }
        }

        public string SSN
        {
            get { return _sSN; }
            set { _sSN = value.Length > 9 ? value.Substring(0, 9) : GetAutoTrimmedField(value, 9); }
        }

        public string MemberNumber
        {
            get { return _memberNumber; }
            set { _memberNumber = value.Length > 11 ? value.Substring(0, 11) : GetAutoTrimmedField(value, 11); }
        }

        public string MemberEffectiveDate
        {
            get { return _memberEffectiveDate; }
            set { _memberEffectiveDate = value.Length > 8 ? value.Substring(0, 8) : GetAutoTrimmedField(value, 8); }
        }

        public string MemberExpireDate
        {
            get { return _memberExpireDate; }
            set { _memberExpireDate = value.Length > 8 ? value.Substring(0, 8) : GetAutoTrimmedField(value, 8); }
        }

        public string AlternateFormatYN
        {
            get { return _alternateFormatYN; }
            set { _alternateFormatYN = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        public string LastName
        {
            get { return _lastName; }
            // Example with trimming on: a 25-character name keeps its first 20 characters as they
            // are, leading spaces included, because trimming only applies to values that fit.
            set { _lastName = value.Length > 20 ? value.Substring(0, 20) : GetAutoTrimmedField(value, 20); }
        }

        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value.Length > 15 ? value.Substring(0, 15) : GetAutoTrimmedField(value, 15); }
        }

        public string MiddleInitial
        {
            get { return _middleInitial; }
            set { _middleInitial = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        public string Generation
        {
            get { return _generation; }
            set { _generation = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        public string Title
        {
            get { return _title; }
            set { _title = value.Length > 15 ? value.Substring(0, 15) : GetAutoTrimmedField(value, 15); }
        }

        public string DOB
        {
            get { return _dOB; }
            set { _dOB = value.Length > 8 ? value.Substring(0, 8) : GetAutoTrimmedField(value, 8); }
        }

        public string Sex
        {
            get { return _sex; }
            set { _sex = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        public string FacilityID
        {
            get { return _facilityID; }
            set { _facilityID = value.Length > 11 ? value.Substring(0, 11) : GetAutoTrimmedField(value, 11); }
        }

        public string Address1
        {
            get { return _address1; }
            set { _address1 = value.Length > 30 ? value.Substring(0, 30) : GetAutoTrimmedField(value, 30); }
        }

        public string Address2
        {
            get { return _address2; }
            set { _address2 = value.Length > 30 ? value.Substring(0, 30) : GetAutoTrimmedField(value, 30); }
        }

        public string CityID
        {
            get { return _cityID; }
            set { _cityID = value.Length > 11 ? value.Substring(0, 11) : GetAutoTrimmedField(value, 11); }
        }

        public string CityExtension
        {
            get { return _cityExtension; }
            set { _cityExtension = value.Length > 4 ? value.Substring(0, 4) : GetAutoTrimmedField(value, 4); }
        }

        public string City
        {
            get { return _city; }
            set { _city = value.Length > 30 ? value.Substring(0, 30) : GetAutoTrimmedField(value, 30); }
        }

        public string State
        {
            get { return _state; }
            // Example: with trimming off, N becomes N plus one space; with trimming on, N plus a
            // space becomes N.
            set { _state = value.Length > 2 ? value.Substring(0, 2) : GetAutoTrimmedField(value, 2); }
        }

        public string ZIPCode
        {
            get { return _zIPCode; }
            set { _zIPCode = value.Length > 5 ? value.Substring(0, 5) : GetAutoTrimmedField(value, 5); }
        }

        public string Phone1
        {
            get { return _phone1; }
            set { _phone1 = value.Length > 10 ? value.Substring(0, 10) : GetAutoTrimmedField(value, 10); }
        }

        public string Phone1Ext
        {
            get { return _phone1Ext; }
            set { _phone1Ext = value.Length > 5 ? value.Substring(0, 5) : GetAutoTrimmedField(value, 5); }
        }

        public string Future2
        {
            get { return _future2; }
            set { _future2 = value.Length > 10 ? value.Substring(0, 10) : GetAutoTrimmedField(value, 10); }
        }

        public string Phone2
        {
            get { return _phone2; }
            set { _phone2 = value.Length > 10 ? value.Substring(0, 10) : GetAutoTrimmedField(value, 10); }
        }

        public string Phone2Ext
        {
            get { return _phone2Ext; }
            set { _phone2Ext = value.Length > 5 ? value.Substring(0, 5) : GetAutoTrimmedField(value, 5); }
        }

        public string Future3
        {
            get { return _future3; }
            set { _future3 = value.Length > 10 ? value.Substring(0, 10) : GetAutoTrimmedField(value, 10); }
        }

        public string ZoneID
        {
            get { return _zoneID; }
            set { _zoneID = value.Length > 11 ? value.Substring(0, 11) : GetAutoTrimmedField(value, 11); }
        }

        public string EMail
        {
            get { return _eMail; }
            // Widest field at 40 characters; a longer value is cut to its first 40.
            set { _eMail = value.Length > 40 ? value.Substring(0, 40) : GetAutoTrimmedField(value, 40); }
        }

        public string AlternateDateFrom
        {
            get { return _alternateDateFrom; }
            set { _alternateDateFrom = value.Length > 8 ? value.Substring(0, 8) : GetAutoTrimmedField(value, 8); }
        }

        public string AlternatedateTo
        {
            get { return _alternatedateTo; }
            set { _alternatedateTo = value.Length > 8 ? value.Substring(0, 8) : GetAutoTrimmedField(value, 8); }
        }

        public string AlternateAddress1
        {
            get { return _alternateAddress1; }
            set { _alternateAddress1 = value.Length > 30 ? value.Substring(0, 30) : GetAutoTrimmedField(value, 30); }
        }

        public string AlternateAddress2
        {
            get { return _alternateAddress2; }
            set { _alternateAddress2 = value.Length > 30 ? value.Substring(0, 30) : GetAutoTrimmedField(value, 30); }
        }

        public string AlternateCityID
        {
            get { return _alternateCityID; }
            set { _alternateCityID = value.Length > 11 ? value.Substring(0, 11) : GetAutoTrimmedField(value, 11); }
        }

        public string AlternateCityExt
        {
            get { return _alternateCityExt; }
            set { _alternateCityExt = value.Length > 4 ? value.Substring(0, 4) : GetAutoTrimmedField(value, 4); }
        }

        public string AlternateCity
        {
            get { return _alternateCity; }
            set { _alternateCity = value.Length > 30 ? value.Substring(0, 30) : GetAutoTrimmedField(value, 30); }
        }

        public string AlternateState
        {
            get { return _alternateState; }
            set { _alternateState = value.Length > 2 ? value.Substring(0, 2) : GetAutoTrimmedField(value, 2); }
        }

        public string AlternateZIPCode
        {
            get { return _alternateZIPCode; }
            set { _alternateZIPCode = value.Length > 5 ? value.Substring(0, 5) : GetAutoTrimmedField(value, 5); }
        }

        public string AlternatePhone1
        {
            get { return _alternatePhone1; }
            set { _alternatePhone1 = value.Length > 10 ? value.Substring(0, 10) : GetAutoTrimmedField(value, 10); }
        }

        public string AlternatePhone1Ext
        {
            get { return _alternatePhone1Ext; }
            set { _alternatePhone1Ext = value.Length > 5 ? value.Substring(0, 5) : GetAutoTrimmedField(value, 5); }
        }

        public string Future4
        {
            get { return _future4; }
            set { _future4 = value.Length > 10 ? value.Substring(0, 10) : GetAutoTrimmedField(value, 10); }
        }

        public string AlternatePhone2
        {
            get { return _alternatePhone2; }
            set { _alternatePhone2 = value.Length > 10 ? value.Substring(0, 10) : GetAutoTrimmedField(value, 10); }
        }

        public string AlternatePhone2Ext
        {
            get { return _alternatePhone2Ext; }
            set { _alternatePhone2Ext = value.Length > 5 ? value.Substring(0, 5) : GetAutoTrimmedField(value, 5); }
        }

        public string Future5
        {
            get { return _future5; }
            set { _future5 = value.Length > 10 ? value.Substring(0, 10) : GetAutoTrimmedField(value, 10); }
        }

        public string EmployerID
        {
            get { return _employerID; }
            set { _employerID = value.Length > 11 ? value.Substring(0, 11) : GetAutoTrimmedField(value, 11); }
        }

        public string EmploymentStatus
        {
            get { return _employmentStatus; }
            set { _employmentStatus = value.Length > 2 ? value.Substring(0, 2) : GetAutoTrimmedField(value, 2); }
        }

        public string Future6
        {
            get { return _future6; }
            // Last field, ending at offset 539; its width must match case 48 in tFieldLength.
            set { _future6 = value.Length > 11 ? value.Substring(0, 11) : GetAutoTrimmedField(value, 11); }
        }

        /// <summary>
        /// Dispose pattern: runs the private overload with disposing set to true, then tells the
        /// garbage collector not to call a finalizer for this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Marks the object disposed the first time it runs; a second call finds the flag already
        /// set and changes nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Maps a field number to its property name; any number outside 0 to 48 gives an empty
        /// string. The tRecBuffer loops compare this name to decide how to pad each field.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "RecordType";
                case 1: return "InHouseUse";
                case 2: return "GuarantorNumber";
                case 3: return "SSN";
                case 4: return "MemberNumber";
                case 5: return "MemberEffectiveDate";
                case 6: return "MemberExpireDate";
                case 7: return "AlternateFormatYN";
                case 8: return "LastName";
                case 9: return "FirstName";
                case 10: return "MiddleInitial";
                case 11: return "Generation";
                case 12: return "Title";
                case 13: return "DOB";
                case 14: return "Sex";
                case 15: return "FacilityID";
                case 16: return "Address1";
                case 17: return "Address2";
                case 18: return "CityID";
                case 19: return "CityExtension";
                case 20: return "City";
                case 21: return "State";
                case 22: return "ZIPCode";
                case 23: return "Phone1";
                case 24: return "Phone1Ext";
                case 25: return "Future2";
                case 26: return "Phone2";
                case 27: return "Phone2Ext";
                case 28: return "Future3";
                case 29: return "ZoneID";
                case 30: return "EMail";
                case 31: return "AlternateDateFrom";
                case 32: return "AlternatedateTo";
                case 33: return "AlternateAddress1";
                case 34: return "AlternateAddress2";
                case 35: return "AlternateCityID";
                case 36: return "AlternateCityExt";
                case 37: return "AlternateCity";
                case 38: return "AlternateState";
                case 39: return "AlternateZIPCode";
                case 40: return "AlternatePhone1";
                case 41: return "AlternatePhone1Ext";
                case 42: return "Future4";
                case 43: return "AlternatePhone2";
                case 44: return "AlternatePhone2Ext";
                case 45: return "Future5";
                case 46: return "EmployerID";
                case 47: return "EmploymentStatus";
                case 48: return "Future6";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName: an exact, case-sensitive match on the property name, returning -1
        /// for anything else, a null name included.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "RecordType": return 0;
                case "InHouseUse": return 1;
                case "GuarantorNumber": return 2;
                case "SSN": return 3;
                case "MemberNumber": return 4;
                case "MemberEffectiveDate": return 5;
                case "MemberExpireDate": return 6;
                case "AlternateFormatYN": return 7;
                case "LastName": return 8;
                case "FirstName": return 9;
                case "MiddleInitial": return 10;
                case "Generation": return 11;
                case "Title": return 12;
                case "DOB": return 13;
                case "Sex": return 14;
                case "FacilityID": return 15;
                case "Address1": return 16;
                case "Address2": return 17;
                case "CityID": return 18;
                case "CityExtension": return 19;
                case "City": return 20;
                case "State": return 21;
                case "ZIPCode": return 22;
                case "Phone1": return 23;
                case "Phone1Ext": return 24;
                case "Future2": return 25;
                case "Phone2": return 26;
                case "Phone2Ext": return 27;
                case "Future3": return 28;
                case "ZoneID": return 29;
                case "EMail": return 30;
                case "AlternateDateFrom": return 31;
                case "AlternatedateTo": return 32;
                case "AlternateAddress1": return 33;
                case "AlternateAddress2": return 34;
                case "AlternateCityID": return 35;
                case "AlternateCityExt": return 36;
                case "AlternateCity": return 37;
                case "AlternateState": return 38;
                case "AlternateZIPCode": return 39;
                case "AlternatePhone1": return 40;
                case "AlternatePhone1Ext": return 41;
                case "Future4": return 42;
                case "AlternatePhone2": return 43;
                case "AlternatePhone2Ext": return 44;
                case "Future5": return 45;
                case "EmployerID": return 46;
                case "EmploymentStatus": return 47;
                case "Future6": return 48;
                default: return -1;
            }
        }

        /// <summary>
        /// Zero-based offset of each field in the record; each entry equals the previous offset
        /// plus the previous width, e.g. LastName at 52 plus 20 puts FirstName at 72. Unknown
        /// numbers return 0, the same as field 0, so the result cannot reveal a bad number.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 3;
                case 2: return 4;
                case 3: return 15;
                case 4: return 24;
                case 5: return 35;
                case 6: return 43;
                case 7: return 51;
                case 8: return 52;
                case 9: return 72;
                case 10: return 87;
                case 11: return 88;
                case 12: return 89;
                case 13: return 104;
                case 14: return 112;
                case 15: return 113;
                case 16: return 124;
                case 17: return 154;
                case 18: return 184;
                case 19: return 195;
                case 20: return 199;
                case 21: return 229;
                case 22: return 231;
                case 23: return 236;
                case 24: return 246;
                case 25: return 251;
                case 26: return 261;
                case 27: return 271;
                case 28: return 276;
                case 29: return 286;
                case 30: return 297;
                case 31: return 337;
                case 32: return 345;
                case 33: return 353;
                case 34: return 383;
                case 35: return 413;
                case 36: return 424;
                case 37: return 428;
                case 38: return 458;
                case 39: return 460;
                case 40: return 465;
                case 41: return 475;
                case 42: return 480;
                case 43: return 490;
                case 44: return 500;
                case 45: return 505;
                case 46: return 515;
                case 47: return 526;
                case 48: return 528;
                default: return 0;
            }
        }

        /// <summary>
        /// Width of each field; the values must equal the limits in the matching property setters,
        /// since the getter pads to this width while the setter cuts to its own. An unknown number
        /// returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 3;
                case 1: return 1;
                case 2: return 11;
                case 3: return 9;
                case 4: return 11;
                case 5: return 8;
                case 6: return 8;
                case 7: return 1;
                case 8: return 20;
                case 9: return 15;
                case 10: return 1;
                case 11: return 1;
                case 12: return 15;
                case 13: return 8;
                case 14: return 1;
                case 15: return 11;
                case 16: return 30;
                case 17: return 30;
                case 18: return 11;
                case 19: return 4;
                case 20: return 30;
                case 21: return 2;
                case 22: return 5;
                case 23: return 10;
                case 24: return 5;
                case 25: return 10;
                case 26: return 10;
                case 27: return 5;
                case 28: return 10;
                case 29: return 11;
                case 30: return 40;
                case 31: return 8;
                case 32: return 8;
                case 33: return 30;
                case 34: return 30;
                case 35: return 11;
                case 36: return 4;
                case 37: return 30;
                case 38: return 2;
                case 39: return 5;
                case 40: return 10;
                case 41: return 5;
                case 42: return 10;
                case 43: return 10;
                case 44: return 5;
                case 45: return 10;
                case 46: return 11;
                case 47: return 2;
                case 48: return 11;
                default: return 0;
            }
        }

        /// <summary>
        /// Reads through the public getters, so the value carries whatever padding or trimming the
        /// setter applied; an unknown number gives an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return RecordType;
                case 1: return InHouseUse;
                case 2: return GuarantorNumber;
                case 3: return SSN;
                case 4: return MemberNumber;
                case 5: return MemberEffectiveDate;
                case 6: return MemberExpireDate;
                case 7: return AlternateFormatYN;
                case 8: return LastName;
                case 9: return FirstName;
                case 10: return MiddleInitial;
                case 11: return Generation;
                case 12: return Title;
                case 13: return DOB;
                case 14: return Sex;
                case 15: return FacilityID;
                case 16: return Address1;
                case 17: return Address2;
                case 18: return CityID;
                case 19: return CityExtension;
                case 20: return City;
                case 21: return State;
                case 22: return ZIPCode;
                case 23: return Phone1;
                case 24: return Phone1Ext;
                case 25: return Future2;
                case 26: return Phone2;
                case 27: return Phone2Ext;
                case 28: return Future3;
                case 29: return ZoneID;
                case 30: return EMail;
                case 31: return AlternateDateFrom;
                case 32: return AlternatedateTo;
                case 33: return AlternateAddress1;
                case 34: return AlternateAddress2;
                case 35: return AlternateCityID;
                case 36: return AlternateCityExt;
                case 37: return AlternateCity;
                case 38: return AlternateState;
                case 39: return AlternateZIPCode;
                case 40: return AlternatePhone1;
                case 41: return AlternatePhone1Ext;
                case 42: return Future4;
                case 43: return AlternatePhone2;
                case 44: return AlternatePhone2Ext;
                case 45: return Future5;
                case 46: return EmployerID;
                case 47: return EmploymentStatus;
                case 48: return Future6;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Writes through the public setters, so cutting and padding apply exactly as for direct
        /// assignment; an unknown number changes nothing, and a null value throws from the setter's
        /// Length check.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: RecordType = fieldValue; break;
                case 1: InHouseUse = fieldValue; break;
                case 2: GuarantorNumber = fieldValue; break;
                case 3: SSN = fieldValue; break;
                case 4: MemberNumber = fieldValue; break;
                case 5: MemberEffectiveDate = fieldValue; break;
                case 6: MemberExpireDate = fieldValue; break;
                case 7: AlternateFormatYN = fieldValue; break;
                case 8: LastName = fieldValue; break;
                case 9: FirstName = fieldValue; break;
                case 10: MiddleInitial = fieldValue; break;
                case 11: Generation = fieldValue; break;
                case 12: Title = fieldValue; break;
                case 13: DOB = fieldValue; break;
                case 14: Sex = fieldValue; break;
                case 15: FacilityID = fieldValue; break;
                case 16: Address1 = fieldValue; break;
                case 17: Address2 = fieldValue; break;
                case 18: CityID = fieldValue; break;
                case 19: CityExtension = fieldValue; break;
                case 20: City = fieldValue; break;
                case 21: State = fieldValue; break;
                case 22: ZIPCode = fieldValue; break;
                case 23: Phone1 = fieldValue; break;
                case 24: Phone1Ext = fieldValue; break;
                case 25: Future2 = fieldValue; break;
                case 26: Phone2 = fieldValue; break;
                case 27: Phone2Ext = fieldValue; break;
                case 28: Future3 = fieldValue; break;
                case 29: ZoneID = fieldValue; break;
                case 30: EMail = fieldValue; break;
                case 31: AlternateDateFrom = fieldValue; break;
                case 32: AlternatedateTo = fieldValue; break;
                case 33: AlternateAddress1 = fieldValue; break;
                case 34: AlternateAddress2 = fieldValue; break;
                case 35: AlternateCityID = fieldValue; break;
                case 36: AlternateCityExt = fieldValue; break;
                case 37: AlternateCity = fieldValue; break;
                case 38: AlternateState = fieldValue; break;
                case 39: AlternateZIPCode = fieldValue; break;
                case 40: AlternatePhone1 = fieldValue; break;
                case 41: AlternatePhone1Ext = fieldValue; break;
                case 42: Future4 = fieldValue; break;
                case 43: AlternatePhone2 = fieldValue; break;
                case 44: AlternatePhone2Ext = fieldValue; break;
                case 45: Future5 = fieldValue; break;
                case 46: EmployerID = fieldValue; break;
                case 47: EmploymentStatus = fieldValue; break;
                case 48: Future6 = fieldValue; break;
            }
        }

        /// <summary>
        /// Assigns an empty string to every field, which stores width-many spaces when trimming is
        /// off and empty strings when it is on; the built record is 539 spaces either way.
        /// </summary>
        public void tClearRec()
        {
            for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
            {
                tSetFieldValue(fieldNumber, string.Empty);
            }
        }

        /// <summary>
        /// Copies another instance's values by reading its tRecBuffer through reflection and
        /// parsing it here. The copy goes through this object's setters, so this object's
        /// AutoTrimFields decides padding, not the source's.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // Compares only the short type name, not namespace or assembly; a null source or a
                // different name clears this record instead.
                if (sourceRecObj != null && sourceRecObj.GetType().Name == GetType().Name)
                {
                    // The PropertyInfo comes from this type, so if the source only shares the
                    // name, GetValue throws and the catch clears the record.
                    tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                }
                else
                {
                    // Parsing an empty string fails on the first field, so every field is set from
                    // an empty string, the same effect as tClearRec.
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Any exception while reading the source ends with this record cleared.
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Applied only to values that already fit the width; longer values are cut by the caller
        /// before reaching here.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim removes whitespace at both ends, so a value with leading spaces loses them too.
            if (_autoTrimFields)
                return fieldValue.Trim();
            // A value already at full width comes back unchanged; for example, a 5-character ZIP
            // code stays 5 characters.
            return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Must run before the first AddToRecord of a build, or the new fields would be appended
        /// after the previous record.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive width pads the piece to at least that width; zero or negative appends it
        /// unchanged, which is how tRecBuffer calls it after padding itself. Padding never cuts, so
        /// a longer piece is appended whole.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }

        /// <summary>
        /// Stores the string and sets the cursor to 1, the first character in 1-based terms; must
        /// run before the GetField calls for a new record.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice of the stored record and moves the cursor past it; once the
        /// cursor is -1 it returns an empty string without reading.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string field = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // The cursor is 1-based, hence the -1 to get the Substring index. Example:
                        // after field 0 of width 3, the cursor is 4 and field 1 is read from index
                        // 3.
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Reaching exactly the end also counts as used up: for a 539-character
                        // record the cursor becomes 540 after the last field and is set to -1.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        // A width of zero or less takes everything from the cursor to the end and
                        // marks the record used up.
                        field = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Substring throws when the slice would run past the end or the stored record is
                // null; the partial field is dropped and every later field also comes back empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return field;
        }

        /// <summary>
        /// Returns the built record, padded on the right when it is shorter than smallestLength; a
        /// longer record is returned as is, not cut, and a smallestLength of zero or less turns
        /// padding off.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            if (_recordToBuild.Length < smallestLength && smallestLength > 0)
                return _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
            return _recordToBuild;
        }
    }
}
