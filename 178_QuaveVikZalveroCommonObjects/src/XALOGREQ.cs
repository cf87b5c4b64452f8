/*
 * Maps a record made of a 256-character fixed-width header of twenty fields, followed by
 * open-ended trailing text called VarPortion, onto twenty-one string properties, and back again.
 * The fixed-field setters cap each value at its width and then trim or right-pad it, depending on
 * AutoTrimFields. VarPortion is stored exactly as given. Reading tRecBuffer pads each fixed field
 * and appends VarPortion unpadded. Writing tRecBuffer slices the fixed fields off the front in
 * field-number order and gives VarPortion whatever remains. Field numbers 0 to 20 link the name,
 * width, offset, getter and setter tables, so these must be changed together.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    #region Imports ...
    using System;
    using Enumerations;
    #endregion

    [Serializable]
    public class XALOGREQ : IDisposable, IZalveroCommonObject
    {
        #region Class Level Declarations ...
        /// <summary>
        /// Set once by Dispose; no other state is released.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// When true, fixed-field setters store values trimmed. When false, they right-pad values
        /// to the field width, so CaseType "A" is stored as "A ". VarPortion is not affected.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Width of the fixed header only: the twenty widths from XACorrID (15) to Filler (50) add
        /// up to 256. VarPortion is not counted, so a built record is 256 characters plus the
        /// length of VarPortion.
        /// </summary>
        private readonly short _fixedRecordLength = 256;
        /// <summary>
        /// Counts VarPortion as field 20, so loops over fields visit 0 through 20.
        /// </summary>
        private readonly int _fieldCount = 21;
        private String _xACorrID = String.Empty;
        private String _xACorrSeq = String.Empty;
        private String _xAMsgType = String.Empty;
        private String _msgServerID = String.Empty;
        private String _requestingORI = String.Empty;
        private String _deviceIDFrom = String.Empty;
        private String _unitID = String.Empty;
        private String _officerID = String.Empty;
        private String _caseNum = String.Empty;
        private String _caseType = String.Empty;
        private String _sSN = String.Empty;
        private String _lastName = String.Empty;
        private String _firstName = String.Empty;
        private String _dOB = String.Empty;
        private String _oLNState = String.Empty;
        private String _oLNNumber = String.Empty;
        private String _createdDate = String.Empty;
        private String _createdTime = String.Empty;
        private String _createdSec = String.Empty;
        private String _filler = String.Empty;
        /// <summary>
        /// Holds the text that follows character 256, with no width limit.
        /// </summary>
        private String _varPortion = String.Empty;
        #endregion

        #region Interface Implementation(s) ...

        #region IZalveroCommonObject
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Builds the record and parses it back so each fixed field runs through its setter
                // again under the new mode, which is why the flag is set first. VarPortion is read
                // back from everything after the header, so its text survives. Example: LastName
                // stored as "SMITH" padded to 20 is read back as those 20 characters and, with
                // trimming now on, stored as "SMITH".
                tRecBuffer = tRecBuffer;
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
                var record = String.Empty;
                PrepAddToRecord();
                // Fields are emitted in field-number order with no separators, so VarPortion, as
                // field 20, always comes last.
                for (short xx = 0; xx <= tFieldCount - 1; xx++)
                {
                    if (tFieldName(xx) != "VarPortion")
                    {
                        // Each fixed field is padded to its tFieldLength, so it lands at its
                        // tFieldStartPosition offset. The -1 stops AddToRecord from padding again.
                        AddToRecord(tGetFieldValue(xx).PadRight(tFieldLength(xx)), -1);
                    }
                    else if (tFieldName(xx) == "VarPortion")
                    {
                        // VarPortion is appended as is, so its length alone decides how far the
                        // record runs beyond 256. The width tFieldLength reports for it is not
                        // used here.
                        AddToRecord(tGetFieldValue(xx), -1);
                    }
                }
                // The fixed fields always add up to 256 characters, so this call does not pad. A
                // record with a 40-character VarPortion comes back 296 characters long.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Parsing is positional: each GetField call takes the next slice, so this loop
                // must visit fields in the same order as the getter above.
                PrepGetField(value);
                for (short xx = 0; xx <= tFieldCount - 1; xx++)
                {
                    if (tFieldName(xx) != "VarPortion")
                    {
                        // A header shorter than 256 characters leaves the field that runs past the
                        // end, and every field after it, empty, VarPortion included. Example: a
                        // 100-character input fills fields 0 to 7 (characters 1 to 83). CaseNum
                        // needs characters 84 to 103, so CaseNum and every later field are set to
                        // empty.
                        tSetFieldValue(xx, GetField(tFieldLength(xx)));
                    }
                    else if (tFieldName(xx) == "VarPortion")
                    {
                        // Takes the rest of the string from character 257 onward. If the input is
                        // exactly 256 characters, the Filler slice has already set the position to
                        // -1, so VarPortion becomes empty.
                        tSetFieldValue(xx, GetField(-1));
                    }
                }
            }
        }
        #endregion

        #region IXALOGREQ
        public string XACorrID
        {
            get { return _xACorrID; }
            set
            {
                // value.Length is read first, so a null value throws here. A value of up to 15
                // characters goes through GetAutoTrimmedField. A longer value keeps its first 15
                // characters as they are, untrimmed even when AutoTrimFields is true.
                if (value.Length <= 15)
                {
                    _xACorrID = GetAutoTrimmedField(value, 15);
                }
                else
                {
                    _xACorrID = value.Substring(0, 15);
                }
            }
        }

        public string XACorrSeq
        {
            get { return _xACorrSeq; }
            set
            {
                // Example: "1" stays "1" with trimming on and becomes "1  " with it off, while
                // "1234" is stored as "123".
                if (value.Length <= 3)
                {
                    _xACorrSeq = GetAutoTrimmedField(value, 3);
                }
                else
                {
                    _xACorrSeq = value.Substring(0, 3);
                }
            }
        }

        public string XAMsgType
        {
            get { return _xAMsgType; }
            set
            {
                if (value.Length <= 6)
                {
                    _xAMsgType = GetAutoTrimmedField(value, 6);
                }
                else
                {
                    _xAMsgType = value.Substring(0, 6);
                }
            }
        }

        public string MsgServerID
        {
            get { return _msgServerID; }
            set
            {
                if (value.Length <= 10)
                {
                    _msgServerID = GetAutoTrimmedField(value, 10);
                }
                else
                {
                    _msgServerID = value.Substring(0, 10);
                }
            }
        }

        public string RequestingORI
        {
            get { return _requestingORI; }
            set
            {
                if (value.Length <= 20)
                {
                    _requestingORI = GetAutoTrimmedField(value, 20);
                }
                else
                {
                    _requestingORI = value.Substring(0, 20);
                }
            }
        }

        public string DeviceIDFrom
        {
            get { return _deviceIDFrom; }
            set
            {
                if (value.Length <= 15)
                {
                    _deviceIDFrom = GetAutoTrimmedField(value, 15);
                }
                else
                {
                    _deviceIDFrom = value.Substring(0, 15);
                }
            }
        }

        public string UnitID
        {
            get { return _unitID; }
            set
            {
                if (value.Length <= 7)
                {
                    _unitID = GetAutoTrimmedField(value, 7);
                }
                else
                {
                    _unitID = value.Substring(0, 7);
                }
            }
        }

        public string OfficerID
        {
            get { return _officerID; }
            set
            {
                if (value.Length <= 7)
                {
                    _officerID = GetAutoTrimmedField(value, 7);
                }
                else
                {
                    _officerID = value.Substring(0, 7);
                }
            }
        }

        public string CaseNum
        {
            get { return _caseNum; }
            set
            {
                if (value.Length <= 20)
                {
                    _caseNum = GetAutoTrimmedField(value, 20);
                }
                else
                {
                    _caseNum = value.Substring(0, 20);
                }
            }
        }

        public string CaseType
        {
            get { return _caseType; }
            set
            {
                if (value.Length <= 2)
                {
                    _caseType = GetAutoTrimmedField(value, 2);
                }
                else
                {
                    _caseType = value.Substring(0, 2);
                }
            }
        }

        public string SSN
        {
            get { return _sSN; }
            set
            {
                // An 11-character value is stored as it is, with no padding or trimming needed
                // beyond any surrounding spaces when trimming is on. A 12-character value loses
                // its last character.
                if (value.Length <= 11)
                {
                    _sSN = GetAutoTrimmedField(value, 11);
                }
                else
                {
                    _sSN = value.Substring(0, 11);
                }
            }
        }

        public string LastName
        {
            get { return _lastName; }
            set
            {
                if (value.Length <= 20)
                {
                    _lastName = GetAutoTrimmedField(value, 20);
                }
                else
                {
                    _lastName = value.Substring(0, 20);
                }
            }
        }

        public string FirstName
        {
            get { return _firstName; }
            set
            {
                if (value.Length <= 14)
                {
                    _firstName = GetAutoTrimmedField(value, 14);
                }
                else
                {
                    _firstName = value.Substring(0, 14);
                }
            }
        }

        public string DOB
        {
            get { return _dOB; }
            set
            {
                if (value.Length <= 8)
                {
                    _dOB = GetAutoTrimmedField(value, 8);
                }
                else
                {
                    _dOB = value.Substring(0, 8);
                }
            }
        }

        public string OLNState
        {
            get { return _oLNState; }
            set
            {
                if (value.Length <= 2)
                {
                    _oLNState = GetAutoTrimmedField(value, 2);
                }
                else
                {
                    _oLNState = value.Substring(0, 2);
                }
            }
        }

        public string OLNNumber
        {
            get { return _oLNNumber; }
            set
            {
                // The widest fixed field apart from Filler; anything past 30 characters is
                // dropped, not carried over into the next field.
                if (value.Length <= 30)
                {
                    _oLNNumber = GetAutoTrimmedField(value, 30);
                }
                else
                {
                    _oLNNumber = value.Substring(0, 30);
                }
            }
        }

        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length <= 8)
                {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
                else
                {
                    _createdDate = value.Substring(0, 8);
                }
            }
        }

        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length <= 4)
                {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
                else
                {
                    _createdTime = value.Substring(0, 4);
                }
            }
        }

        public string CreatedSec
        {
            get { return _createdSec; }
            set
            {
                if (value.Length <= 4)
                {
                    _createdSec = GetAutoTrimmedField(value, 4);
                }
                else
                {
                    _createdSec = value.Substring(0, 4);
                }
            }
        }

        public string Filler
        {
            get { return _filler; }
            set
            {
                // Filler is stored and rebuilt like any other field, so characters 207 to 256 of a
                // parsed record keep whatever text they held.
                if (value.Length <= 50)
                {
                    _filler = GetAutoTrimmedField(value, 50);
                }
                else
                {
                    _filler = value.Substring(0, 50);
                }
            }
        }

        public string VarPortion
        {
            get { return _varPortion; }
            set
            {
                // Not capped, trimmed or padded, and AutoTrimFields has no effect on it. When the
                // record is built, C# string concatenation turns a null here into no text.
                _varPortion = value;
            }
        }
        #endregion

        #endregion

        #region Constructor(s) ...
        /// <summary>
        /// Every field starts as an empty string, so until values are set tRecBuffer returns 256
        /// spaces.
        /// </summary>
        public XALOGREQ() { }
        #endregion

        #region Destructor(s) ...
        // Implement IDisposable
        // - Follow the Microsoft guidelines at http://msdn.microsoft.com/en-us/library/b1yfkh5e(v=VS.100).aspx
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        private void Dispose(Boolean disposing)
        {
            // The first call sets the flag and later calls find it already set. The disposing
            // argument does not change what happens.
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        #endregion
        
        #region Method(s) ...
        #region IZalveroCommonObject

        /// <summary>
        /// Returns an empty string for any number outside 0 to 20.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "XACorrID";
                case 1:
                    return "XACorrSeq";
                case 2:
                    return "XAMsgType";
                case 3:
                    return "MsgServerID";
                case 4:
                    return "RequestingORI";
                case 5:
                    return "DeviceIDFrom";
                case 6:
                    return "UnitID";
                case 7:
                    return "OfficerID";
                case 8:
                    return "CaseNum";
                case 9:
                    return "CaseType";
                case 10:
                    return "SSN";
                case 11:
                    return "LastName";
                case 12:
                    return "FirstName";
                case 13:
                    return "DOB";
                case 14:
                    return "OLNState";
                case 15:
                    return "OLNNumber";
                case 16:
                    return "CreatedDate";
                case 17:
                    return "CreatedTime";
                case 18:
                    return "CreatedSec";
                case 19:
                    return "Filler";
                case 20:
                    return "VarPortion";
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Reverses tFieldName. Matching is exact and case-sensitive, and an unknown name returns
        /// -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "XACorrID":
                    return 0;
                case "XACorrSeq":
                    return 1;
                case "XAMsgType":
                    return 2;
                case "MsgServerID":
                    return 3;
                case "RequestingORI":
                    return 4;
                case "DeviceIDFrom":
                    return 5;
                case "UnitID":
                    return 6;
                case "OfficerID":
                    return 7;
                case "CaseNum":
                    return 8;
                case "CaseType":
                    return 9;
                case "SSN":
                    return 10;
                case "LastName":
                    return 11;
                case "FirstName":
                    return 12;
                case "DOB":
                    return 13;
                case "OLNState":
                    return 14;
                case "OLNNumber":
                    return 15;
                case "CreatedDate":
                    return 16;
                case "CreatedTime":
                    return 17;
                case "CreatedSec":
                    return 18;
                case "Filler":
                    return 19;
                case "VarPortion":
                    return 20;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Each zero-based offset is the previous offset plus the previous width; for example,
        /// MsgServerID starts at 18 + 6 = 24. The buffer code does not read these offsets, because
        /// it relies on field order and tFieldLength, so the two tables must be kept consistent by
        /// hand. Out-of-range numbers return 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 15;
                case 2:
                    return 18;
                case 3:
                    return 24;
                case 4:
                    return 34;
                case 5:
                    return 54;
                case 6:
                    return 69;
                case 7:
                    return 76;
                case 8:
                    return 83;
                case 9:
                    return 103;
                case 10:
                    return 105;
                case 11:
                    return 116;
                case 12:
                    return 136;
                case 13:
                    return 150;
                case 14:
                    return 158;
                case 15:
                    return 160;
                case 16:
                    return 190;
                case 17:
                    return 198;
                case 18:
                    return 202;
                case 19:
                    return 206;
                case 20:
                    // VarPortion starts where the 256-character header ends.
                    return 256;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// The fixed widths control both padding when a record is built and slicing when one is
        /// parsed. Out-of-range numbers return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 15;
                case 1:
                    return 3;
                case 2:
                    return 6;
                case 3:
                    return 10;
                case 4:
                    return 20;
                case 5:
                    return 15;
                case 6:
                    return 7;
                case 7:
                    return 7;
                case 8:
                    return 20;
                case 9:
                    return 2;
                case 10:
                    return 11;
                case 11:
                    return 20;
                case 12:
                    return 14;
                case 13:
                    return 8;
                case 14:
                    return 2;
                case 15:
                    return 30;
                case 16:
                    return 8;
                case 17:
                    return 4;
                case 18:
                    return 4;
                case 19:
                    return 50;
                case 20:
                    // The buffer code passes -1 for VarPortion instead of this width, so
                    // VarPortion is neither padded nor cut to it.
                    return 16128;
                default:
                    return 0;
            }
        }

        public String tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return XACorrID;
                case 1:
                    return XACorrSeq;
                case 2:
                    return XAMsgType;
                case 3:
                    return MsgServerID;
                case 4:
                    return RequestingORI;
                case 5:
                    return DeviceIDFrom;
                case 6:
                    return UnitID;
                case 7:
                    return OfficerID;
                case 8:
                    return CaseNum;
                case 9:
                    return CaseType;
                case 10:
                    return SSN;
                case 11:
                    return LastName;
                case 12:
                    return FirstName;
                case 13:
                    return DOB;
                case 14:
                    return OLNState;
                case 15:
                    return OLNNumber;
                case 16:
                    return CreatedDate;
                case 17:
                    return CreatedTime;
                case 18:
                    return CreatedSec;
                case 19:
                    return Filler;
                case 20:
                    return VarPortion;
                default:
                    return String.Empty;
            }
        }

        public void tSetFieldValue(Int16 fieldNumber, String fieldValue)
        {
            // Goes through the property setters, so fixed fields are capped and then trimmed or
            // padded. Numbers outside 0 to 20 are ignored.
            switch (fieldNumber)
            {
                case 0:
                    XACorrID = fieldValue;
                    break;
                case 1:
                    XACorrSeq = fieldValue;
                    break;
                case 2:
                    XAMsgType = fieldValue;
                    break;
                case 3:
                    MsgServerID = fieldValue;
                    break;
                case 4:
                    RequestingORI = fieldValue;
                    break;
                case 5:
                    DeviceIDFrom = fieldValue;
                    break;
                case 6:
                    UnitID = fieldValue;
                    break;
                case 7:
                    OfficerID = fieldValue;
                    break;
                case 8:
                    CaseNum = fieldValue;
                    break;
                case 9:
                    CaseType = fieldValue;
                    break;
                case 10:
                    SSN = fieldValue;
                    break;
                case 11:
                    LastName = fieldValue;
                    break;
                case 12:
                    FirstName = fieldValue;
                    break;
                case 13:
                    DOB = fieldValue;
                    break;
                case 14:
                    OLNState = fieldValue;
                    break;
                case 15:
                    OLNNumber = fieldValue;
                    break;
                case 16:
                    CreatedDate = fieldValue;
                    break;
                case 17:
                    CreatedTime = fieldValue;
                    break;
                case 18:
                    CreatedSec = fieldValue;
                    break;
                case 19:
                    Filler = fieldValue;
                    break;
                case 20:
                    VarPortion = fieldValue;
                    break;
            }
        }

        public void tClearRec()
        {
            // The loop runs up to and including tFieldCount, so it also calls tSetFieldValue with
            // 21, which matches no case and does nothing. With trimming off, each fixed field
            // becomes blanks of its width (XACorrID becomes 15 spaces), while VarPortion becomes
            // an empty string.
            for (short xx = 0; xx <= tFieldCount; xx++)
            {
                tSetFieldValue(xx, String.Empty);
            }
        }
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared. The buffer is then read through this
                    // type's tRecBuffer property by reflection, and any exception from that read
                    // is caught below.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        tRecBuffer = (string) GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    // A null source, a differently named source or a failed read all parse an
                    // empty buffer. Every slice then fails, so every field is set to empty.
                    tRecBuffer = String.Empty;
                }
            }
            catch
            {
                tRecBuffer = String.Empty;
            }
        }
        #endregion

        #region Private Methods(s) ...
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Fixed-field setters pass only values no longer than fieldLength, so the padded
            // result is exactly that width.
            return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        #region ZalveroRec Splitter/Builder Helpers
        #region Declarations ...
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next slice. A value of -1 means the record is used up or a
        /// slice failed, and from then on GetField returns empty strings.
        /// </summary>
        private short _nextStartField;
        private string _recordToBuild;
        #endregion

        private void PrepAddToRecord()
        {
            // Must run before the AddToRecord calls, because _recordToBuild keeps its content
            // between reads of tRecBuffer.
            _recordToBuild = String.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                // A positive length pads the field. The tRecBuffer getter always passes -1 because
                // it pads fixed fields beforehand.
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
            // Starts at 1 because GetField treats positions as one-based and subtracts 1 before
            // calling Substring.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            var returnVal = String.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when fewer than fieldLength characters remain; the
                        // catch below turns that into an empty result.
                        returnVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Example: in a 300-character record, Filler starts at 207, and 207 + 50 =
                        // 257, which is still within 300. VarPortion then gets characters 257 to
                        // 300, which is 44 characters.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A zero or negative length takes the remainder of the record, which is
                        // how VarPortion is read, and ends parsing.
                        returnVal = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // The failure is not reported to the caller; it only stops further slicing.
                _nextStartField = -1;
                return String.Empty;
            }
            return returnVal;
        }

        private string GetRecord(short smallestLength)
        {
            // guarantee a minimum length fields
            // Useful for XACorr records like Warrants Responses that need to 
            // force minimum lengths for the Non-Searchable field names/lengths.

            var returnVal = String.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // Example: a 200-character built string would get spaces added up to 256. A
                    // longer string, as any record with a non-empty VarPortion is, is returned
                    // unchanged and never cut.
                    returnVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnVal = _recordToBuild;
                }
            }
            else
            {
                returnVal = _recordToBuild;
            }
            return returnVal;
        }
        #endregion
        #endregion
        #endregion
    }
}
