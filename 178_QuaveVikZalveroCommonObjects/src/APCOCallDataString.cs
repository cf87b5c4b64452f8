/*
 * Holds one call record of 29 named text fields and converts it to and from a single fixed-width
 * string of 329 characters. Each field has a property whose setter cuts the value to the field's
 * width and then either trims it or pads it to that width, depending on AutoTrimFields. The
 * number-indexed tables (tFieldName, tFieldLength, tGetFieldValue, tSetFieldValue) let tRecBuffer
 * walk the fields in order. Its getter pads each value and joins them, and its setter slices the
 * input left to right with a moving cursor and feeds each slice back through the setters. Field
 * order is the layout, so the tables must agree with each other and with the record length.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class APCOCallDataString : IDisposable, IZalveroCommonObject
    {
        #region Global Declarations
        /// <summary>
        /// Set by the first Dispose call and read only by Dispose(bool). No other member checks it,
        /// so a disposed instance keeps working.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// When true, setters store Trim()med values. When false, they store values padded with
        /// spaces to the full field width. Changing it through AutoTrimFields re-applies the rule
        /// to every stored field.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// Input string being parsed by the tRecBuffer setter. PrepGetField sets it and GetField
        /// reads consecutive slices from it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position in _recordToSplit where the next GetField slice starts. A value of -1
        /// means the input is used up or a slice failed, and from then on every GetField call
        /// returns an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Scratch buffer that the tRecBuffer getter appends padded fields to. It is reset at the
        /// start of each build, so nothing carries over between reads.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Equals the sum of all 29 field widths (1+1+15+...+32 = 329), which is also the start of
        /// the last field plus its width (297+32). GetRecord pads a shorter build up to this
        /// length.
        /// </summary>
        private short _fixedRecordLength = 329;
        /// <summary>
        /// Upper bound for every field loop. Field numbers run 0 to 28, matching the cases in the
        /// switch tables below.
        /// </summary>
        private int _fieldCount = 29;
        private string _msgType = string.Empty;
        private string _serviceType = string.Empty;
        private string _callNumber = string.Empty;
        private string _dispatcherID = string.Empty;
        private string _callerLastName = string.Empty;
        private string _callerFirstName = string.Empty;
        private string _callerMiddleName = string.Empty;
        private string _callerNameQualifier = string.Empty;
        private string _callerPhone = string.Empty;
        private string _jur = string.Empty;
        private string _streetNum = string.Empty;
        private string _streetName = string.Empty;
        private string _streetSuffix = string.Empty;
        private string _streetApt = string.Empty;
        private string _iStreetNum = string.Empty;
        private string _iStreetName = string.Empty;
        private string _iStreetSuffix = string.Empty;
        private string _iStreetApt = string.Empty;
        private string _location = string.Empty;
        private string _callReason = string.Empty;
        private string _callReasonDesc = string.Empty;
        private string _city = string.Empty;
        private string _state = string.Empty;
        private string _zipCode = string.Empty;
        private string _streetPreDir = string.Empty;
        private string _streetPostDir = string.Empty;
        private string _iStreetPreDir = string.Empty;
        private string _iStreetPostDir = string.Empty;
        private string _caseID = string.Empty;
        #endregion
        #region Public Properties
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                this._autoTrimFields = value;
                // Call the get and set methods to refresh the data
                //  (e.g. refresh the _msgType field)
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        public int tFieldCount { get { return _fieldCount; } }

        public short tFixedRecLen { get { return _fixedRecordLength; } }

        public string tRecBuffer
        {
            // Builds the record fresh on every read, so it reflects the latest setter calls. Each
            // stored value is at most its field width because the setters cut longer input, and
            // PadRight fills it to exactly that width. For example, a trimmed "AB" in the 15-wide
            // CallNumber becomes "AB" plus 13 spaces. The 29 slots therefore add up to 329
            // characters.
            get
            {
                _recordToBuild = string.Empty;

                PrepAddToRecord();

                // Fields are appended in number order, and that order alone places each one at the
                // offset listed in tFieldStartPosition.
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                        AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    else if (tFieldName(i) == "VarPortion")
                        AddToRecord(this.tGetFieldValue(i), -1);
                }

                // A full build is already 329 characters long, so GetRecord returns it unchanged.
                // It pads only when the build comes out shorter.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Resets the parse cursor to the first character. GetField depends on this having
                // run before its first call.
                this.PrepGetField(value);

                // Each slice is as wide as its field and taken in number order, so the input is
                // read at the fixed offsets. If the input ends inside a field, that field and all
                // later ones are set from an empty string (spaces when AutoTrimFields is off). For
                // example, a 10-character string fills MsgType and ServiceType, then the 15-wide
                // CallNumber slice fails and everything after it is set empty. Characters past
                // position 329 are ignored, and a null string sets every field from an empty
                // string.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    else if (tFieldName(i) == "VarPortion")
                        tSetFieldValue(i, GetField(-1));
                }
            }
        }

        public string MsgType
        {
            get
            {
                return _msgType;
            }
            // All setters follow this rule. Input longer than the field width is cut to its first
            // characters without trimming, and shorter or equal input goes through
            // GetAutoTrimmedField. For MsgType (width 1), "XY" becomes "X", while "" becomes " "
            // with trimming off or stays "" with it on. A null value throws when its Length is
            // read.
            set
            {
                if (value.Length > 1)
                    this._msgType = value.Substring(0, 1);
                else
                    this._msgType = this.GetAutoTrimmedField(value, 1);
            }
        }

        public string ServiceType
        {
            get
            {
                return _serviceType;
            }
            set
            {
                if (value.Length > 1)
                    this._serviceType = value.Substring(0, 1);
                else
                    this._serviceType = this.GetAutoTrimmedField(value, 1);
            }
        }

        public string CallNumber
        {
            get
            {
                return _callNumber;
            }
            set
            {
                // With AutoTrimFields on, a value longer than 15 is cut to 15 characters but not
                // trimmed. Spaces inside those 15 characters stay until the field next passes
                // through tRecBuffer's setter.
                if (value.Length > 15)
                    this._callNumber = value.Substring(0, 15);
                else
                    this._callNumber = this.GetAutoTrimmedField(value, 15);
            }
        }

        public string DispatcherID
        {
            get
            {
                return _dispatcherID;
            }
            set
            {
                if (value.Length > 7)
                    this._dispatcherID = value.Substring(0, 7);
                else
                    this._dispatcherID = this.GetAutoTrimmedField(value, 7);
            }
        }

        public string CallerLastName
        {
            get
            {
                return _callerLastName;
            }
            set
            {
                if (value.Length > 20)
                    this._callerLastName = value.Substring(0, 20);
                else
                    this._callerLastName = this.GetAutoTrimmedField(value, 20);
            }
        }

        public string CallerFirstName
        {
            get
            {
                return _callerFirstName;
            }
            set
            {
                if (value.Length > 14)
                    this._callerFirstName = value.Substring(0, 14);
                else
                    this._callerFirstName = this.GetAutoTrimmedField(value, 14);
            }
        }

        public string CallerMiddleName
        {
            get
            {
                return _callerMiddleName;
            }
            set
            {
                if (value.Length > 14)
                    this._callerMiddleName = value.Substring(0, 14);
                else
                    this._callerMiddleName = this.GetAutoTrimmedField(value, 14);
            }
        }

        public string CallerNameQualifier
        {
            get
            {
                return _callerNameQualifier;
            }
            set
            {
                if (value.Length > 4)
                    this._callerNameQualifier = value.Substring(0, 4);
                else
                    this._callerNameQualifier = this.GetAutoTrimmedField(value, 4);
            }
        }

        public string CallerPhone
        {
            get
            {
                return _callerPhone;
            }
            set
            {
                if (value.Length > 14)
                    this._callerPhone = value.Substring(0, 14);
                else
                    this._callerPhone = this.GetAutoTrimmedField(value, 14);
            }
        }

        public string Jur
        {
            get
            {
                return _jur;
            }
            set
            {
                if (value.Length > 3)
                    this._jur = value.Substring(0, 3);
                else
                    this._jur = this.GetAutoTrimmedField(value, 3);
            }
        }

        public string StreetNum
        {
            get
            {
                return _streetNum;
            }
            set
            {
                if (value.Length > 6)
                    this._streetNum = value.Substring(0, 6);
                else
                    this._streetNum = this.GetAutoTrimmedField(value, 6);
            }
        }

        public string StreetName
        {
            get
            {
                return _streetName;
            }
            set
            {
                if (value.Length > 25)
                    this._streetName = value.Substring(0, 25);
                else
                    this._streetName = this.GetAutoTrimmedField(value, 25);
            }
        }

        public string StreetSuffix
        {
            get
            {
                return _streetSuffix;
            }
            set
            {
                if (value.Length > 4)
                    this._streetSuffix = value.Substring(0, 4);
                else
                    this._streetSuffix = this.GetAutoTrimmedField(value, 4);
            }
        }

        public string StreetApt
        {
            get
            {
                return _streetApt;
            }
            set
            {
                if (value.Length > 5)
                    this._streetApt = value.Substring(0, 5);
                else
                    this._streetApt = this.GetAutoTrimmedField(value, 5);
            }
        }

        public string IStreetNum
        {
            get
            {
                return _iStreetNum;
            }
            set
            {
                if (value.Length > 6)
                    this._iStreetNum = value.Substring(0, 6);
                else
                    this._iStreetNum = this.GetAutoTrimmedField(value, 6);
            }
        }

        public string IStreetName
        {
            get
            {
                return _iStreetName;
            }
            set
            {
                if (value.Length > 25)
                    this._iStreetName = value.Substring(0, 25);
                else
                    this._iStreetName = this.GetAutoTrimmedField(value, 25);
            }
        }

        public string IStreetSuffix
        {
            get
            {
                return _iStreetSuffix;
            }
            set
            {
                if (value.Length > 4)
                    this._iStreetSuffix = value.Substring(0, 4);
                else
                    this._iStreetSuffix = this.GetAutoTrimmedField(value, 4);
            }
        }

        public string IStreetApt
        {
            get
            {
                return _iStreetApt;
            }
            set
            {
                if (value.Length > 5)
                    this._iStreetApt = value.Substring(0, 5);
                else
                    this._iStreetApt = this.GetAutoTrimmedField(value, 5);
            }
        }

        public string Location
        {
            get
            {
                return _location;
            }
            set
            {
                if (value.Length > 45)
                    this._location = value.Substring(0, 45);
                else
                    this._location = this.GetAutoTrimmedField(value, 45);
            }
        }

        public string CallReason
        {
            get
            {
                return _callReason;
            }
            set
            {
                if (value.Length > 4)
                    this._callReason = value.Substring(0, 4);
                else
                    this._callReason = this.GetAutoTrimmedField(value, 4);
            }
        }

        public string CallReasonDesc
        {
            get
            {
                return _callReasonDesc;
            }
            set
            {
                if (value.Length > 30)
                    this._callReasonDesc = value.Substring(0, 30);
                else
                    this._callReasonDesc = this.GetAutoTrimmedField(value, 30);
            }
        }

        public string City
        {
            get
            {
                return _city;
            }
            set
            {
                if (value.Length > 25)
                    this._city = value.Substring(0, 25);
                else
                    this._city = this.GetAutoTrimmedField(value, 25);
            }
        }

        public string State
        {
            get
            {
                return _state;
            }
            set
            {
                if (value.Length > 2)
                    this._state = value.Substring(0, 2);
                else
                    this._state = this.GetAutoTrimmedField(value, 2);
            }
        }

        public string ZipCode
        {
            get
            {
                return _zipCode;
            }
            set
            {
                if (value.Length > 10)
                    this._zipCode = value.Substring(0, 10);
                else
                    this._zipCode = this.GetAutoTrimmedField(value, 10);
            }
        }

        public string StreetPreDir
        {
            get
            {
                return _streetPreDir;
            }
            set
            {
                if (value.Length > 2)
                    this._streetPreDir = value.Substring(0, 2);
                else
                    this._streetPreDir = this.GetAutoTrimmedField(value, 2);
            }
        }

        public string StreetPostDir
        {
            get
            {
                return _streetPostDir;
            }
            set
            {
                if (value.Length > 2)
                    this._streetPostDir = value.Substring(0, 2);
                else
                    this._streetPostDir = this.GetAutoTrimmedField(value, 2);
            }
        }

        public string IStreetPreDir
        {
            get
            {
                return _iStreetPreDir;
            }
            set
            {
                if (value.Length > 2)
                    this._iStreetPreDir = value.Substring(0, 2);
                else
                    this._iStreetPreDir = this.GetAutoTrimmedField(value, 2);
            }
        }

        public string IStreetPostDir
        {
            get
            {
                return _iStreetPostDir;
            }
            set
            {
                if (value.Length > 2)
                    this._iStreetPostDir = value.Substring(0, 2);
                else
                    this._iStreetPostDir = this.GetAutoTrimmedField(value, 2);
            }
        }

        public string CaseID
        {
            get
            {
                return _caseID;
            }
            // The widths in these setters repeat the numbers in tFieldLength. If a setter allowed
            // more characters than tFieldLength, PadRight would not shorten the value, and every
            // later field in the built record would shift right.
            set
            {
                if (value.Length > 32)
                    this._caseID = value.Substring(0, 32);
                else
                    this._caseID = this.GetAutoTrimmedField(value, 32);
            }
        }
        #endregion
        #region Class Contstructor/Destructor
        /// <summary>
        /// All fields start as unpadded empty strings, because the initializers bypass the setters,
        /// and AutoTrimFields starts off. tRecBuffer still pads them on output.
        /// </summary>
        public APCOCallDataString()
        {
        }

        /// <summary>
        /// Only marks the instance as disposed. No field is released or cleared, so the object
        /// remains usable afterwards.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The flag makes repeated calls leave the state unchanged.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Maps a field number to the name of its property, and numbers outside 0–28 give an empty
        /// string. tFieldByName is the inverse and must list the same pairs.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "MsgType";
                case 1:
                    return "ServiceType";
                case 2:
                    return "CallNumber";
                case 3:
                    return "DispatcherID";
                case 4:
                    return "CallerLastName";
                case 5:
                    return "CallerFirstName";
                case 6:
                    return "CallerMiddleName";
                case 7:
                    return "CallerNameQualifier";
                case 8:
                    return "CallerPhone";
                case 9:
                    return "Jur";
                case 10:
                    return "StreetNum";
                case 11:
                    return "StreetName";
                case 12:
                    return "StreetSuffix";
                case 13:
                    return "StreetApt";
                case 14:
                    return "IStreetNum";
                case 15:
                    return "IStreetName";
                case 16:
                    return "IStreetSuffix";
                case 17:
                    return "IStreetApt";
                case 18:
                    return "Location";
                case 19:
                    return "CallReason";
                case 20:
                    return "CallReasonDesc";
                case 21:
                    return "City";
                case 22:
                    return "State";
                case 23:
                    return "ZipCode";
                case 24:
                    return "StreetPreDir";
                case 25:
                    return "StreetPostDir";
                case 26:
                    return "IStreetPreDir";
                case 27:
                    return "IStreetPostDir";
                case 28:
                    return "CaseID";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive. Any other name, including null, falls to the
        /// default and returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "MsgType":
                    return 0;
                case "ServiceType":
                    return 1;
                case "CallNumber":
                    return 2;
                case "DispatcherID":
                    return 3;
                case "CallerLastName":
                    return 4;
                case "CallerFirstName":
                    return 5;
                case "CallerMiddleName":
                    return 6;
                case "CallerNameQualifier":
                    return 7;
                case "CallerPhone":
                    return 8;
                case "Jur":
                    return 9;
                case "StreetNum":
                    return 10;
                case "StreetName":
                    return 11;
                case "StreetSuffix":
                    return 12;
                case "StreetApt":
                    return 13;
                case "IStreetNum":
                    return 14;
                case "IStreetName":
                    return 15;
                case "IStreetSuffix":
                    return 16;
                case "IStreetApt":
                    return 17;
                case "Location":
                    return 18;
                case "CallReason":
                    return 19;
                case "CallReasonDesc":
                    return 20;
                case "City":
                    return 21;
                case "State":
                    return 22;
                case "ZipCode":
                    return 23;
                case "StreetPreDir":
                    return 24;
                case "StreetPostDir":
                    return 25;
                case "IStreetPreDir":
                    return 26;
                case "IStreetPostDir":
                    return 27;
                case "CaseID":
                    return 28;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Gives the zero-based offset of each field inside the 329-character record, which is the
        /// running sum of the widths before it; field 3, for example, starts at 1+1+15 = 17. The
        /// record getter and parser do not read this table and rely on field order instead, so it
        /// must be kept in step with tFieldLength by hand. Numbers outside 0–28 return 0, the same
        /// as field 0, so check the number against tFieldCount first.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 1;
                case 2:
                    return 2;
                case 3:
                    return 17;
                case 4:
                    return 24;
                case 5:
                    return 44;
                case 6:
                    return 58;
                case 7:
                    return 72;
                case 8:
                    return 76;
                case 9:
                    return 90;
                case 10:
                    return 93;
                case 11:
                    return 99;
                case 12:
                    return 124;
                case 13:
                    return 128;
                case 14:
                    return 133;
                case 15:
                    return 139;
                case 16:
                    return 164;
                case 17:
                    return 168;
                case 18:
                    return 173;
                case 19:
                    return 218;
                case 20:
                    return 222;
                case 21:
                    return 252;
                case 22:
                    return 277;
                case 23:
                    return 279;
                case 24:
                    return 289;
                case 25:
                    return 291;
                case 26:
                    return 293;
                case 27:
                    return 295;
                case 28:
                    return 297;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Gives the width of each field in characters. The record getter pads to these widths and
        /// the parser slices by them, so this table fixes the layout. Out-of-range numbers give 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 1;
                case 1:
                    return 1;
                case 2:
                    return 15;
                case 3:
                    return 7;
                case 4:
                    return 20;
                case 5:
                    return 14;
                case 6:
                    return 14;
                case 7:
                    return 4;
                case 8:
                    return 14;
                case 9:
                    return 3;
                case 10:
                    return 6;
                case 11:
                    return 25;
                case 12:
                    return 4;
                case 13:
                    return 5;
                case 14:
                    return 6;
                case 15:
                    return 25;
                case 16:
                    return 4;
                case 17:
                    return 5;
                case 18:
                    return 45;
                case 19:
                    return 4;
                case 20:
                    return 30;
                case 21:
                    return 25;
                case 22:
                    return 2;
                case 23:
                    return 10;
                case 24:
                    return 2;
                case 25:
                    return 2;
                case 26:
                    return 2;
                case 27:
                    return 2;
                case 28:
                    return 32;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored value, which is trimmed or padded according to the AutoTrimFields
        /// setting when it was last set. Out-of-range numbers give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.MsgType;
                case 1:
                    return this.ServiceType;
                case 2:
                    return this.CallNumber;
                case 3:
                    return this.DispatcherID;
                case 4:
                    return this.CallerLastName;
                case 5:
                    return this.CallerFirstName;
                case 6:
                    return this.CallerMiddleName;
                case 7:
                    return this.CallerNameQualifier;
                case 8:
                    return this.CallerPhone;
                case 9:
                    return this.Jur;
                case 10:
                    return this.StreetNum;
                case 11:
                    return this.StreetName;
                case 12:
                    return this.StreetSuffix;
                case 13:
                    return this.StreetApt;
                case 14:
                    return this.IStreetNum;
                case 15:
                    return this.IStreetName;
                case 16:
                    return this.IStreetSuffix;
                case 17:
                    return this.IStreetApt;
                case 18:
                    return this.Location;
                case 19:
                    return this.CallReason;
                case 20:
                    return this.CallReasonDesc;
                case 21:
                    return this.City;
                case 22:
                    return this.State;
                case 23:
                    return this.ZipCode;
                case 24:
                    return this.StreetPreDir;
                case 25:
                    return this.StreetPostDir;
                case 26:
                    return this.IStreetPreDir;
                case 27:
                    return this.IStreetPostDir;
                case 28:
                    return this.CaseID;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Routes the value through the matching property setter, so cutting and trimming apply. A
        /// number outside 0–28 matches no case and the call changes nothing, while a null value
        /// throws inside the setter.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.MsgType = fieldValue;
                    break;
                case 1:
                    this.ServiceType = fieldValue;
                    break;
                case 2:
                    this.CallNumber = fieldValue;
                    break;
                case 3:
                    this.DispatcherID = fieldValue;
                    break;
                case 4:
                    this.CallerLastName = fieldValue;
                    break;
                case 5:
                    this.CallerFirstName = fieldValue;
                    break;
                case 6:
                    this.CallerMiddleName = fieldValue;
                    break;
                case 7:
                    this.CallerNameQualifier = fieldValue;
                    break;
                case 8:
                    this.CallerPhone = fieldValue;
                    break;
                case 9:
                    this.Jur = fieldValue;
                    break;
                case 10:
                    this.StreetNum = fieldValue;
                    break;
                case 11:
                    this.StreetName = fieldValue;
                    break;
                case 12:
                    this.StreetSuffix = fieldValue;
                    break;
                case 13:
                    this.StreetApt = fieldValue;
                    break;
                case 14:
                    this.IStreetNum = fieldValue;
                    break;
                case 15:
                    this.IStreetName = fieldValue;
                    break;
                case 16:
                    this.IStreetSuffix = fieldValue;
                    break;
                case 17:
                    this.IStreetApt = fieldValue;
                    break;
                case 18:
                    this.Location = fieldValue;
                    break;
                case 19:
                    this.CallReason = fieldValue;
                    break;
                case 20:
                    this.CallReasonDesc = fieldValue;
                    break;
                case 21:
                    this.City = fieldValue;
                    break;
                case 22:
                    this.State = fieldValue;
                    break;
                case 23:
                    this.ZipCode = fieldValue;
                    break;
                case 24:
                    this.StreetPreDir = fieldValue;
                    break;
                case 25:
                    this.StreetPostDir = fieldValue;
                    break;
                case 26:
                    this.IStreetPreDir = fieldValue;
                    break;
                case 27:
                    this.IStreetPostDir = fieldValue;
                    break;
                case 28:
                    this.CaseID = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Runs each field setter with an empty string. With AutoTrimFields off, every field
        /// becomes spaces of its width; with it on, every field becomes empty. Either way,
        /// tRecBuffer then returns 329 spaces.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= this.tFieldCount - 1; i++)
            {
                this.tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies by passing the source's full record string through this instance's parser, so
        /// this object's AutoTrimFields setting decides trimming, not the source's. A null source,
        /// a source whose type name differs, or any exception during the copy leaves every field
        /// cleared.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the short type name, not the namespace. Reflection then reads
                    // tRecBuffer through this type's property, so a source of a different type
                    // with the same name throws, and the catch clears the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                        this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    else
                        this.tRecBuffer = string.Empty;	// If cloning isn't supported then we need to make sure this is cleared
                }
                else
                    this.tRecBuffer = string.Empty;	// If cloning isn't supported then we need to make sure this is cleared
            }
            catch
            {
                this.tRecBuffer = string.Empty;	// If cloning isn't supported then we need to make sure this is cleared
            }
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Every setter uses this for values no longer than the field width. Trim removes
        /// whitespace at both ends, so " 12 " becomes "12" with trimming on. With trimming off,
        /// PadRight only adds spaces on the right and keeps leading ones.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (this._autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Must run before the AddToRecord calls of a build; otherwise pieces would be appended to
        /// the previous build's output.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive fieldLength pads the piece before appending it. Zero or negative appends it
        /// unchanged, which is how the record getter calls it after padding values itself. PadRight
        /// never shortens, so an over-wide piece would shift every later field.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            else
                _recordToBuild = _recordToBuild + field;
        }

        /// <summary>
        /// Starts the cursor at 1 because GetField works in one-based positions and subtracts 1
        /// when slicing.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor. A length of zero or
        /// less returns everything from the cursor to the end and marks the input used up.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnVal = string.Empty;

            try
            {
                // A cursor of -1 skips the read entirely, so the method returns an empty string.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when fewer than fieldLength characters remain or when
                        // the record is null. The catch then returns empty, so a partly present
                        // field is dropped rather than returned short.
                        returnVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // For example, with a 329-character record the cursor before CaseID is
                        // 298. After adding 32 it is 330, which is past the length, so it becomes
                        // -1.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        returnVal = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Marking the input as used up means that after one short or missing field, every
                // later field also reads as empty instead of being read from a shifted offset.
                _nextStartField = -1;
                return string.Empty;
            }

            return returnVal;
        }

        /// <summary>
        /// Pads a shorter build with spaces to smallestLength. A build of that length or longer, or
        /// a non-positive smallestLength, is returned untouched, so this never truncates.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnVal = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    returnVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    returnVal = _recordToBuild;
            }
            else
                returnVal = _recordToBuild;

            return returnVal;
        }
        #endregion
    }
}
