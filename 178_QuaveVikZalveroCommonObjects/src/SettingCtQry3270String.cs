/*
 * Holds a 23-field settings record both as one string property per field and as a single
 * fixed-width text record, and converts between the two forms. Reading tRecBuffer pads each
 * property to its width and joins them through PrepAddToRecord, AddToRecord and GetRecord.
 * Assigning tRecBuffer slices the text left to right through PrepGetField and GetField, and passes
 * each slice through tSetFieldValue into the matching property setter. The index methods
 * tFieldName, tFieldLength, tFieldStartPosition, tGetFieldValue and tSetFieldValue form the field
 * table that both directions walk in order 0 to 22. Every property setter cuts or normalises its
 * value to the field width, and AutoTrimFields decides whether short values are trimmed or
 * space-padded.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects {
    [Serializable]
    public class SettingCtQry3270String : IDisposable, IZalveroCommonObject {
        #region fields and properties
        /// <summary>
        /// Set by Dispose; later Dispose calls leave it true and do nothing else.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// When false, which is the default, setters pad short values with spaces to the field
        /// width. When true, they trim both ends, so stored values can be shorter than the width.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// The new mode is stored before the round trip so that the re-parse uses it. The getter
        /// serialises every field padded to width, and the setter parses that text back, so each
        /// property passes through its setter again. Turning the mode on strips padding from every
        /// field; turning it off pads every field back, e.g. RemotePort "80" becomes "80   ".
        /// </summary>
        public bool AutoTrimFields {
            get { return _autoTrimFields; }
            set {
                _autoTrimFields = value;
                tRecBuffer = tRecBuffer; //trigger reformat
            }
        }

        /// <summary>
        /// Sum of all 23 widths: 10+2+9+1+15+5+1+50+1+100+100+100+15+100+2+100+5+5+200+20+20+5+45 =
        /// 911. This is also field 22's start (866) plus its width (45). Changing any width means
        /// changing this value, every later start position, tFieldLength and the property's own
        /// width constant together.
        /// </summary>
        private short _fixedRecordLength = 911;
        public int tFieldCount {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Must equal the number of cases 0 to 22 in the field-table switches, because the record
        /// loops run from 0 to this value minus one.
        /// </summary>
        private int _fieldCount = 23;
        public short tFixedRecLen {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// A read rebuilds the text from the current properties, and a write parses text into them.
        /// A read after a write therefore returns the values as the setters normalised them, not
        /// necessarily the exact text written.
        /// </summary>
        public string tRecBuffer {
            get {
                string recordToReturn = string.Empty;

                // Resets the shared build buffer. AddToRecord only appends to it, so without this
                // reset a second read would continue the previous record.
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++) {
                    // Each value is padded to its table width before it is appended, and setters
                    // never store more than that width. Every field therefore adds exactly its
                    // width and lands at tFieldStartPosition(i); for example, RemoteIp always
                    // occupies offsets 22 to 36.
                    if (tFieldName(i) != "VarPortion") {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion") {
                        AddToRecord(tGetFieldValue(i), -1); //use custom incoming fieldlength
                    }
                }
                // With all 23 fields at full width the built text is exactly 911 characters, so
                // GetRecord returns it as built.
                return GetRecord(tFixedRecLen);
            }
            set {
                // Points the read cursor at the first character. Fields are consumed strictly in
                // table order, so the loop order must match the start positions.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++) {
                    if (tFieldName(i) != "VarPortion") {
                        // A record shorter than 911 characters fills only the fields that fit
                        // completely. The first field that runs past the end, and every later one,
                        // receives an empty string, which its setter then pads or leaves empty.
                        // For example, 15 characters fill NextCorrelationId (0 to 9) and
                        // YearsQueryStored (10 to 11), but InterfaceOri needs offsets up to 20 and
                        // is left empty. Text past 911 characters is ignored.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion") {
                        tSetFieldValue(i, GetField(-1)); //use custom incoming fieldlength
                    }
                }
            }
        }

        private string _nextCorrelationId = string.Empty;
        /// <summary>
        /// Every property setter below follows the same rule with its own width, and that width
        /// must match tFieldLength for its index. Assigning null throws at value.Length.
        /// </summary>
        public string NextCorrelationId {
            get { return _nextCorrelationId; }
            set {
                // An over-long value keeps its first 10 characters untrimmed, even in trim mode.
                // For example, "  ABCDEFGHIJ" (12 characters) is stored as "  ABCDEFGH", leading
                // spaces included.
                if (value.Length > 10) {
                    _nextCorrelationId = value.Substring(0, 10);
                }
                else {
                    // Values of 10 characters or fewer are normalised, so "AB" becomes "AB" plus 8
                    // spaces, or stays "AB" when trimming.
                    _nextCorrelationId = GetAutoTrimmedField(value, 10);
                }
            }
        }

        private string _yearsQueryStored = string.Empty;
        /// <summary>
        /// Width 2, matching tFieldLength(1) and start 10.
        /// </summary>
        public string YearsQueryStored {
            get { return _yearsQueryStored; }
            set {
                if (value.Length > 2) {
                    _yearsQueryStored = value.Substring(0, 2);
                }
                else {
                    _yearsQueryStored = GetAutoTrimmedField(value, 2);
                }
            }
        }

        private string _interfaceOri = string.Empty;
        /// <summary>
        /// Width 9, starting at offset 12.
        /// </summary>
        public string InterfaceOri {
            get { return _interfaceOri; }
            set {
                if (value.Length > 9) {
                    _interfaceOri = value.Substring(0, 9);
                }
                else {
                    _interfaceOri = GetAutoTrimmedField(value, 9);
                }
            }
        }

        private string _autoDriverLookup = string.Empty;
        public string AutoDriverLookup {
            get { return _autoDriverLookup; }
            set {
                if (value.Length > 1) {
                    _autoDriverLookup = value.Substring(0, 1);
                }
                else {
                    _autoDriverLookup = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _remoteIp = string.Empty;
        /// <summary>
        /// Width 15; the text is not checked as an address, only cut or normalised.
        /// </summary>
        public string RemoteIp {
            get { return _remoteIp; }
            set {
                if (value.Length > 15) {
                    _remoteIp = value.Substring(0, 15);
                }
                else {
                    _remoteIp = GetAutoTrimmedField(value, 15);
                }
            }
        }

        private string _remotePort = string.Empty;
        public string RemotePort {
            get { return _remotePort; }
            set {
                if (value.Length > 5) {
                    _remotePort = value.Substring(0, 5);
                }
                else {
                    _remotePort = GetAutoTrimmedField(value, 5);
                }
            }
        }

        private string _showFollowupSeperately = string.Empty;
        public string ShowFollowupSeperately {
            get { return _showFollowupSeperately; }
            set {
                if (value.Length > 1) {
                    _showFollowupSeperately = value.Substring(0, 1);
                }
                else {
                    _showFollowupSeperately = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _appId = string.Empty;
        /// <summary>
        /// Width 50, the field running from offset 43 to 92.
        /// </summary>
        public string AppId {
            get { return _appId; }
            set {
                if (value.Length > 50) {
                    _appId = value.Substring(0, 50);
                }
                else {
                    _appId = GetAutoTrimmedField(value, 50);
                }
            }
        }

        private string _testModeYN = string.Empty;
        public string TestModeYN {
            get { return _testModeYN; }
            set {
                if (value.Length > 1) {
                    _testModeYN = value.Substring(0, 1);
                }
                else {
                    _testModeYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _nletsWebSvrURL = string.Empty;
        /// <summary>
        /// Width 100; values of any content are cut at 100 characters.
        /// </summary>
        public string NletsWebSvrURL {
            get { return _nletsWebSvrURL; }
            set {
                if (value.Length > 100) {
                    _nletsWebSvrURL = value.Substring(0, 100);
                }
                else {
                    _nletsWebSvrURL = GetAutoTrimmedField(value, 100);
                }
            }
        }

        private string _ncicWebSvrURL = string.Empty;
        public string NcicWebSvrURL {
            get { return _ncicWebSvrURL; }
            set {
                if (value.Length > 100) {
                    _ncicWebSvrURL = value.Substring(0, 100);
                }
                else {
                    _ncicWebSvrURL = GetAutoTrimmedField(value, 100);
                }
            }
        }

        private string _certWebSvrURL = string.Empty;
        public string CertWebSvrURL {
            get { return _certWebSvrURL; }
            set {
                if (value.Length > 100) {
                    _certWebSvrURL = value.Substring(0, 100);
                }
                else {
                    _certWebSvrURL = GetAutoTrimmedField(value, 100);
                }
            }
        }

        private string _ibsIp = string.Empty;
        /// <summary>
        /// Width 15, starting at offset 394.
        /// </summary>
        public string IbsIp {
            get { return _ibsIp; }
            set {
                if (value.Length > 15) {
                    _ibsIp = value.Substring(0, 15);
                }
                else {
                    _ibsIp = GetAutoTrimmedField(value, 15);
                }
            }
        }

        private string _zalveroWebSvrURL = string.Empty;
        public string ZalveroWebSvrURL {
            get { return _zalveroWebSvrURL; }
            set {
                if (value.Length > 100) {
                    _zalveroWebSvrURL = value.Substring(0, 100);
                }
                else {
                    _zalveroWebSvrURL = GetAutoTrimmedField(value, 100);
                }
            }
        }

        private string _maxSessions = string.Empty;
        /// <summary>
        /// Stored as text with no numeric check, so "123" is kept as "12".
        /// </summary>
        public string MaxSessions {
            get { return _maxSessions; }
            set {
                if (value.Length > 2) {
                    _maxSessions = value.Substring(0, 2);
                }
                else {
                    _maxSessions = GetAutoTrimmedField(value, 2);
                }
            }
        }

        private string _stateServerIPAddress = string.Empty;
        public string StateServerIPAddress {
            get { return _stateServerIPAddress; }
            set {
                if (value.Length > 100) {
                    _stateServerIPAddress = value.Substring(0, 100);
                }
                else {
                    _stateServerIPAddress = GetAutoTrimmedField(value, 100);
                }
            }
        }

        private string _stateServerPort = string.Empty;
        /// <summary>
        /// Width 5, so "65536" fits whole, but "123456" is stored as "12345".
        /// </summary>
        public string StateServerPort {
            get { return _stateServerPort; }
            set {
                if (value.Length > 5) {
                    _stateServerPort = value.Substring(0, 5);
                }
                else {
                    _stateServerPort = GetAutoTrimmedField(value, 5);
                }
            }
        }

        private string _sessionTimeout = string.Empty;
        public string SessionTimeout {
            get { return _sessionTimeout; }
            set {
                if (value.Length > 5) {
                    _sessionTimeout = value.Substring(0, 5);
                }
                else {
                    _sessionTimeout = GetAutoTrimmedField(value, 5);
                }
            }
        }

        private string _lUList = string.Empty;
        /// <summary>
        /// Widest field at 200 characters, covering offsets 621 to 820.
        /// </summary>
        public string LUList {
            get { return _lUList; }
            set {
                if (value.Length > 200) {
                    _lUList = value.Substring(0, 200);
                }
                else {
                    _lUList = GetAutoTrimmedField(value, 200);
                }
            }
        }

        private string _stateUserId = string.Empty;
        public string StateUserId {
            get { return _stateUserId; }
            set {
                if (value.Length > 20) {
                    _stateUserId = value.Substring(0, 20);
                }
                else {
                    _stateUserId = GetAutoTrimmedField(value, 20);
                }
            }
        }

        private string _statePassword = string.Empty;
        /// <summary>
        /// Width 20, held and serialised as plain text like every other field.
        /// </summary>
        public string StatePassword {
            get { return _statePassword; }
            set {
                if (value.Length > 20) {
                    _statePassword = value.Substring(0, 20);
                }
                else {
                    _statePassword = GetAutoTrimmedField(value, 20);
                }
            }
        }

        private string _requestTimeout = string.Empty;
        public string RequestTimeout {
            get { return _requestTimeout; }
            set {
                if (value.Length > 5) {
                    _requestTimeout = value.Substring(0, 5);
                }
                else {
                    _requestTimeout = GetAutoTrimmedField(value, 5);
                }
            }
        }

        private string _filler = string.Empty;
        /// <summary>
        /// Last field: it starts at 866 and ends the 911-character record.
        /// </summary>
        public string Filler {
            get { return _filler; }
            set {
                if (value.Length > 45) {
                    _filler = value.Substring(0, 45);
                }
                else {
                    _filler = GetAutoTrimmedField(value, 45);
                }
            }
        }

        #endregion
        #region IDisposable implementation
        /// <summary>
        /// Only marks the instance disposed. Nothing is released, and the properties and record
        /// methods keep working afterwards.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing) {
            if (!_disposed) {
                _disposed = true;
            }
        }
        #endregion
        #region IZalveroCommonObject properties and methods

        /// <summary>
        /// Maps an index to the property name, and any index outside 0 to 22 returns an empty
        /// string. tFieldByName must stay its exact inverse.
        /// </summary>
        public string tFieldName(short fieldNumber) {
            switch (fieldNumber) {
                case 0: {
                        return "NextCorrelationId";
                    }
                case 1: {
                        return "YearsQueryStored";
                    }
                case 2: {
                        return "InterfaceOri";
                    }
                case 3: {
                        return "AutoDriverLookup";
                    }
                case 4: {
                        return "RemoteIp";
                    }
                case 5: {
                        return "RemotePort";
                    }
                case 6: {
                        return "ShowFollowupSeperately";
                    }
                case 7: {
                        return "AppId";
                    }
                case 8: {
                        return "TestModeYN";
                    }
                case 9: {
                        return "NletsWebSvrURL";
                    }
                case 10: {
                        return "NcicWebSvrURL";
                    }
                case 11: {
                        return "CertWebSvrURL";
                    }
                case 12: {
                        return "IbsIp";
                    }
                case 13: {
                        return "ZalveroWebSvrURL";
                    }
                case 14: {
                        return "MaxSessions";
                    }
                case 15: {
                        return "StateServerIPAddress";
                    }
                case 16: {
                        return "StateServerPort";
                    }
                case 17: {
                        return "SessionTimeout";
                    }
                case 18: {
                        return "LUList";
                    }
                case 19: {
                        return "StateUserId";
                    }
                case 20: {
                        return "StatePassword";
                    }
                case 21: {
                        return "RequestTimeout";
                    }
                case 22: {
                        return "Filler";
                    }
            }
            return string.Empty;
        }

        /// <summary>
        /// Exact, case-sensitive match, so any other text, including a name that differs only in
        /// case, returns -1.
        /// </summary>
        public short tFieldByName(string fieldName) {
            switch (fieldName) {
                case "NextCorrelationId": {
                        return 0;
                    }
                case "YearsQueryStored": {
                        return 1;
                    }
                case "InterfaceOri": {
                        return 2;
                    }
                case "AutoDriverLookup": {
                        return 3;
                    }
                case "RemoteIp": {
                        return 4;
                    }
                case "RemotePort": {
                        return 5;
                    }
                case "ShowFollowupSeperately": {
                        return 6;
                    }
                case "AppId": {
                        return 7;
                    }
                case "TestModeYN": {
                        return 8;
                    }
                case "NletsWebSvrURL": {
                        return 9;
                    }
                case "NcicWebSvrURL": {
                        return 10;
                    }
                case "CertWebSvrURL": {
                        return 11;
                    }
                case "IbsIp": {
                        return 12;
                    }
                case "ZalveroWebSvrURL": {
                        return 13;
                    }
                case "MaxSessions": {
                        return 14;
                    }
                case "StateServerIPAddress": {
                        return 15;
                    }
                case "StateServerPort": {
                        return 16;
                    }
                case "SessionTimeout": {
                        return 17;
                    }
                case "LUList": {
                        return 18;
                    }
                case "StateUserId": {
                        return 19;
                    }
                case "StatePassword": {
                        return 20;
                    }
                case "RequestTimeout": {
                        return 21;
                    }
                case "Filler": {
                        return 22;
                    }
            }
            return -1; //fieldname not found
        }

        /// <summary>
        /// Zero-based offsets, each equal to the previous start plus the previous width; for
        /// example, AppId starts at 43 = 42 + 1. An unknown index returns 0, the same as field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber) {
            switch (fieldNumber) {
                case 0: {
                        return 0;
                    }
                case 1: {
                        return 10;
                    }
                case 2: {
                        return 12;
                    }
                case 3: {
                        return 21;
                    }
                case 4: {
                        return 22;
                    }
                case 5: {
                        return 37;
                    }
                case 6: {
                        return 42;
                    }
                case 7: {
                        return 43;
                    }
                case 8: {
                        return 93;
                    }
                case 9: {
                        return 94;
                    }
                case 10: {
                        return 194;
                    }
                case 11: {
                        return 294;
                    }
                case 12: {
                        return 394;
                    }
                case 13: {
                        return 409;
                    }
                case 14: {
                        return 509;
                    }
                case 15: {
                        return 511;
                    }
                case 16: {
                        return 611;
                    }
                case 17: {
                        return 616;
                    }
                case 18: {
                        return 621;
                    }
                case 19: {
                        return 821;
                    }
                case 20: {
                        return 841;
                    }
                case 21: {
                        return 861;
                    }
                case 22: {
                        return 866;
                    }
            }
            return 0; //fieldname not found
        }

        /// <summary>
        /// The same widths are used to pad on output and to slice on input. An unknown index
        /// returns 0, which GetField would treat as "read the rest of the record".
        /// </summary>
        public short tFieldLength(short fieldNumber) {
            switch (fieldNumber) {
                case 0: {
                        return 10;
                    }
                case 1: {
                        return 2;
                    }
                case 2: {
                        return 9;
                    }
                case 3: {
                        return 1;
                    }
                case 4: {
                        return 15;
                    }
                case 5: {
                        return 5;
                    }
                case 6: {
                        return 1;
                    }
                case 7: {
                        return 50;
                    }
                case 8: {
                        return 1;
                    }
                case 9: {
                        return 100;
                    }
                case 10: {
                        return 100;
                    }
                case 11: {
                        return 100;
                    }
                case 12: {
                        return 15;
                    }
                case 13: {
                        return 100;
                    }
                case 14: {
                        return 2;
                    }
                case 15: {
                        return 100;
                    }
                case 16: {
                        return 5;
                    }
                case 17: {
                        return 5;
                    }
                case 18: {
                        return 200;
                    }
                case 19: {
                        return 20;
                    }
                case 20: {
                        return 20;
                    }
                case 21: {
                        return 5;
                    }
                case 22: {
                        return 45;
                    }
            }
            return 0; //fieldname not found
        }


        /// <summary>
        /// Returns the value as its setter stored it, padded or trimmed; an unknown index gives an
        /// empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber) {
            switch (fieldNumber) {
                case 0: {
                        return NextCorrelationId;
                    }
                case 1: {
                        return YearsQueryStored;
                    }
                case 2: {
                        return InterfaceOri;
                    }
                case 3: {
                        return AutoDriverLookup;
                    }
                case 4: {
                        return RemoteIp;
                    }
                case 5: {
                        return RemotePort;
                    }
                case 6: {
                        return ShowFollowupSeperately;
                    }
                case 7: {
                        return AppId;
                    }
                case 8: {
                        return TestModeYN;
                    }
                case 9: {
                        return NletsWebSvrURL;
                    }
                case 10: {
                        return NcicWebSvrURL;
                    }
                case 11: {
                        return CertWebSvrURL;
                    }
                case 12: {
                        return IbsIp;
                    }
                case 13: {
                        return ZalveroWebSvrURL;
                    }
                case 14: {
                        return MaxSessions;
                    }
                case 15: {
                        return StateServerIPAddress;
                    }
                case 16: {
                        return StateServerPort;
                    }
                case 17: {
                        return SessionTimeout;
                    }
                case 18: {
                        return LUList;
                    }
                case 19: {
                        return StateUserId;
                    }
                case 20: {
                        return StatePassword;
                    }
                case 21: {
                        return RequestTimeout;
                    }
                case 22: {
                        return Filler;
                    }
            }
            return string.Empty;
        }

        /// <summary>
        /// Routes through the public setters so that parsed slices get the same cut and trim-or-pad
        /// rules as direct assignments. Unknown indexes are ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue) {
            switch (fieldNumber) {
                case 0: {
                        NextCorrelationId = fieldValue;
                        break;
                    }
                case 1: {
                        YearsQueryStored = fieldValue;
                        break;
                    }
                case 2: {
                        InterfaceOri = fieldValue;
                        break;
                    }
                case 3: {
                        AutoDriverLookup = fieldValue;
                        break;
                    }
                case 4: {
                        RemoteIp = fieldValue;
                        break;
                    }
                case 5: {
                        RemotePort = fieldValue;
                        break;
                    }
                case 6: {
                        ShowFollowupSeperately = fieldValue;
                        break;
                    }
                case 7: {
                        AppId = fieldValue;
                        break;
                    }
                case 8: {
                        TestModeYN = fieldValue;
                        break;
                    }
                case 9: {
                        NletsWebSvrURL = fieldValue;
                        break;
                    }
                case 10: {
                        NcicWebSvrURL = fieldValue;
                        break;
                    }
                case 11: {
                        CertWebSvrURL = fieldValue;
                        break;
                    }
                case 12: {
                        IbsIp = fieldValue;
                        break;
                    }
                case 13: {
                        ZalveroWebSvrURL = fieldValue;
                        break;
                    }
                case 14: {
                        MaxSessions = fieldValue;
                        break;
                    }
                case 15: {
                        StateServerIPAddress = fieldValue;
                        break;
                    }
                case 16: {
                        StateServerPort = fieldValue;
                        break;
                    }
                case 17: {
                        SessionTimeout = fieldValue;
                        break;
                    }
                case 18: {
                        LUList = fieldValue;
                        break;
                    }
                case 19: {
                        StateUserId = fieldValue;
                        break;
                    }
                case 20: {
                        StatePassword = fieldValue;
                        break;
                    }
                case 21: {
                        RequestTimeout = fieldValue;
                        break;
                    }
                case 22: {
                        Filler = fieldValue;
                        break;
                    }
            }
        }

        /// <summary>
        /// With AutoTrimFields off each field becomes spaces of its width, and with it on each
        /// becomes empty. A following read of tRecBuffer yields 911 spaces either way.
        /// </summary>
        public void tClearRec() {
            for (short i = 0; i <= tFieldCount - 1; i++) {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies through text: the source's record is read and parsed here. Values are therefore
        /// re-normalised under this instance's AutoTrimFields, and the source's own trim setting is
        /// not copied.
        /// </summary>
        public void tClone(object sourceRecObj) {
            try {
                if (sourceRecObj != null) {
                    // Types are compared by simple name only, not by namespace.
                    if (sourceRecObj.GetType().Name == GetType().Name) {
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else {
                        // A source with a different type name clears this record, because parsing
                        // empty text makes every GetField return an empty string.
                        tRecBuffer = string.Empty;
                    }
                }
                else {
                    tRecBuffer = string.Empty;
                }
            }
            catch {
                // Any exception raised while reading the source or parsing its text also falls
                // back to the cleared state.
                tRecBuffer = string.Empty;
            }
        }
        #endregion
        #region utility methods for object

        /// <summary>
        /// Called only with values no longer than fieldLength. Trim ignores the width, e.g. " 23 "
        /// becomes "23", while PadRight(5) turns "23" into "23   ".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
            if (_autoTrimFields) {
                return fieldValue.Trim();
            }
            else {
                return fieldValue.PadRight(fieldLength);
            }
        }
        #endregion
        #region methods to insert/retrieve file fields 

        /// <summary>
        /// Build buffer for the read path, shared across AddToRecord calls and read by GetRecord.
        /// </summary>
        private string _recordToBuild;
        private void PrepAddToRecord() {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Simulates BAL's Ready to File command helper
        /// </summary>
        /// <param name="fieldLength">field length wanted, else send -1 for automatic</param>
        private void AddToRecord(string field, short fieldLength) {
            // A positive length pads but never cuts: "ab" with length 4 gives "ab  ", while a
            // 6-character field with length 4 is appended whole. The record getter pads first and
            // passes -1.
            if (fieldLength > 0) {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else //use size of field
            {
                _recordToBuild += field;
            }
        }

        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next character to read. A value of -1 means the text is used
        /// up or a read failed, after which GetField returns empty strings.
        /// </summary>
        private short _nextStartField;
        private void PrepGetField(string entireRecord) {
            _recordToSplit = entireRecord;
            // Starts at 1 because GetField subtracts 1 before calling Substring.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength) {
            string result = string.Empty;
            try {
                if (_nextStartField > 0) {
                    if (fieldLength > 0) {
                        // Substring throws when fewer than fieldLength characters remain. The
                        // catch then returns an empty string and ends reading, so a partly present
                        // field is dropped whole.
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);

                        // Passing the text's length means nothing is left. After the 45-character
                        // Filler of a 911-character record, the cursor is 867 + 45 = 912.
                        if (_nextStartField > _recordToSplit.Length) {
                            _nextStartField = -1;
                        }
                    }
                    else {
                        // A non-positive length takes everything that remains.
                        result = _recordToSplit.Substring(_nextStartField - 1); //get rest of record
                        _nextStartField = -1;
                    }
                }
            }
            catch {
                // This also covers null record text, so assigning null to tRecBuffer leaves every
                // field empty or space-padded.
                _nextStartField = -1;
                return string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Pads a short build up to smallestLength. A build that is equal in length or longer is
        /// returned unchanged, so nothing is truncated here.
        /// </summary>
        private string GetRecord(short smallestLength) {
            string tempRecord = string.Empty;

            //default padding to a substantial length, to facilitate sending to a smaller length
            if (_recordToBuild.Length < smallestLength) {
                // For example, 900 built characters with smallestLength 911 gain 11 trailing
                // spaces.
                if (smallestLength > 0) tempRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    tempRecord = _recordToBuild;
            }
            else {
                tempRecord = _recordToBuild;
            }

            return tempRecord;
        }
        #endregion
    }
}
