/*
 * Holds a 9-field settings record both as one string property per field and as a single
 * 101-character fixed-width text record. Reading tRecBuffer pads each property to its table width
 * and joins them. Assigning tRecBuffer slices the text in table order and pushes each slice
 * through tSetFieldValue into the property setters. Those setters cut over-long values and,
 * depending on AutoTrimFields, either trim or space-pad shorter ones. The index switches for name,
 * start, length, get and set must all describe the same layout.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects {
    [Serializable]
    public class SettingDataIntString : IDisposable, IZalveroCommonObject {
        #region fields and properties
        /// <summary>
        /// Set by Dispose; later Dispose calls change nothing further.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Chooses between trimming short values (true) and space-padding them to width (false, the
        /// default).
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// The flag is stored first, and then the record is serialised and parsed back, so every
        /// field is re-normalised under the new mode. For example, turning it on makes
        /// Mobile_PanicButton "Y    " become "Y".
        /// </summary>
        public bool AutoTrimFields {
            get { return _autoTrimFields; }
            set {
                _autoTrimFields = value;
                tRecBuffer = tRecBuffer; //trigger reformat
            }
        }

        /// <summary>
        /// Sum of the widths 15+25+25+15+5+1+1+4+10 = 101, which equals MsgSvrId's start (91) plus
        /// its width (10). A width change must also update this value and every later start.
        /// </summary>
        private short _fixedRecordLength = 101;
        public int tFieldCount {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Must equal the number of cases 0 to 8 in the field switches, because the record loops
        /// use it as their bound.
        /// </summary>
        private int _fieldCount = 9;
        public short tFixedRecLen {
            get { return _fixedRecordLength; }
        }

        public string tRecBuffer {
            get {
                string recordToReturn = string.Empty;

                // Empties the shared build buffer before appending, since AddToRecord never clears
                // it.
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++) {
                    // Each field contributes exactly its width, because setters cap values at that
                    // width and padding fills the rest. Dmx_Term_Name therefore always sits at
                    // offsets 15 to 39.
                    if (tFieldName(i) != "VarPortion") {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion") {
                        AddToRecord(tGetFieldValue(i), -1); //use custom incoming fieldlength
                    }
                }
                // The build is exactly 101 characters, so GetRecord returns it as built.
                return GetRecord(tFixedRecLen);
            }
            set {
                // Starts reading at the first character. Fields are sliced in index order and must
                // be laid out in that order.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++) {
                    if (tFieldName(i) != "VarPortion") {
                        // Short input fills only the fields that fit. For example, 40 characters
                        // fill Dmx_Term_Ori (0 to 14) and Dmx_Term_Name (15 to 39). The cursor
                        // then passes the end, and the remaining seven fields get empty strings.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion") {
                        tSetFieldValue(i, GetField(-1)); //use custom incoming fieldlength
                    }
                }
            }
        }

        private string _dmx_Term_Ori = string.Empty;
        /// <summary>
        /// Every setter below cuts values longer than its width to the leading characters and
        /// normalises shorter ones with GetAutoTrimmedField. A null value throws at value.Length.
        /// </summary>
        public string Dmx_Term_Ori {
            get { return _dmx_Term_Ori; }
            set {
                if (value.Length > 15) {
                    _dmx_Term_Ori = value.Substring(0, 15);
                }
                else {
                    _dmx_Term_Ori = GetAutoTrimmedField(value, 15);
                }
            }
        }

        private string _dmx_Term_Name = string.Empty;
        public string Dmx_Term_Name {
            get { return _dmx_Term_Name; }
            set {
                if (value.Length > 25) {
                    _dmx_Term_Name = value.Substring(0, 25);
                }
                else {
                    _dmx_Term_Name = GetAutoTrimmedField(value, 25);
                }
            }
        }

        private string _dmx_Oper_Name = string.Empty;
        public string Dmx_Oper_Name {
            get { return _dmx_Oper_Name; }
            set {
                if (value.Length > 25) {
                    _dmx_Oper_Name = value.Substring(0, 25);
                }
                else {
                    _dmx_Oper_Name = GetAutoTrimmedField(value, 25);
                }
            }
        }

        private string _dmx_Oper_Password = string.Empty;
        /// <summary>
        /// Width 15, stored and serialised as plain text like every other field.
        /// </summary>
        public string Dmx_Oper_Password {
            get { return _dmx_Oper_Password; }
            set {
                if (value.Length > 15) {
                    _dmx_Oper_Password = value.Substring(0, 15);
                }
                else {
                    _dmx_Oper_Password = GetAutoTrimmedField(value, 15);
                }
            }
        }

        private string _mobile_PanicButton = string.Empty;
        /// <summary>
        /// Width 5, starting at offset 80.
        /// </summary>
        public string Mobile_PanicButton {
            get { return _mobile_PanicButton; }
            set {
                if (value.Length > 5) {
                    _mobile_PanicButton = value.Substring(0, 5);
                }
                else {
                    _mobile_PanicButton = GetAutoTrimmedField(value, 5);
                }
            }
        }

        private string _mobile_Del_Name = string.Empty;
        /// <summary>
        /// Width 1, so "yes" is stored as "y", and an empty value becomes one space unless trimming
        /// is on.
        /// </summary>
        public string Mobile_Del_Name {
            get { return _mobile_Del_Name; }
            set {
                if (value.Length > 1) {
                    _mobile_Del_Name = value.Substring(0, 1);
                }
                else {
                    _mobile_Del_Name = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _mobile_Del_Value = string.Empty;
        public string Mobile_Del_Value {
            get { return _mobile_Del_Value; }
            set {
                if (value.Length > 1) {
                    _mobile_Del_Value = value.Substring(0, 1);
                }
                else {
                    _mobile_Del_Value = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _interfaceListenPort = string.Empty;
        /// <summary>
        /// Width 4 with no numeric check, so "8080" fits, but "65535" is stored as "6553".
        /// </summary>
        public string InterfaceListenPort {
            get { return _interfaceListenPort; }
            set {
                if (value.Length > 4) {
                    _interfaceListenPort = value.Substring(0, 4);
                }
                else {
                    _interfaceListenPort = GetAutoTrimmedField(value, 4);
                }
            }
        }

        private string _msgSvrId = string.Empty;
        /// <summary>
        /// Last field, covering offsets 91 to 100.
        /// </summary>
        public string MsgSvrId {
            get { return _msgSvrId; }
            set {
                if (value.Length > 10) {
                    _msgSvrId = value.Substring(0, 10);
                }
                else {
                    _msgSvrId = GetAutoTrimmedField(value, 10);
                }
            }
        }

        #endregion
        #region IDisposable implementation
        /// <summary>
        /// Only marks the instance disposed; all members stay usable afterwards.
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
        /// Returns the property name for indexes 0 to 8 and an empty string otherwise, mirroring
        /// tFieldByName.
        /// </summary>
        public string tFieldName(short fieldNumber) {
            switch (fieldNumber) {
                case 0: {
                        return "Dmx_Term_Ori";
                    }
                case 1: {
                        return "Dmx_Term_Name";
                    }
                case 2: {
                        return "Dmx_Oper_Name";
                    }
                case 3: {
                        return "Dmx_Oper_Password";
                    }
                case 4: {
                        return "Mobile_PanicButton";
                    }
                case 5: {
                        return "Mobile_Del_Name";
                    }
                case 6: {
                        return "Mobile_Del_Value";
                    }
                case 7: {
                        return "InterfaceListenPort";
                    }
                case 8: {
                        return "MsgSvrId";
                    }
            }
            return string.Empty;
        }

        /// <summary>
        /// Case-sensitive exact match; unknown names return -1.
        /// </summary>
        public short tFieldByName(string fieldName) {
            switch (fieldName) {
                case "Dmx_Term_Ori": {
                        return 0;
                    }
                case "Dmx_Term_Name": {
                        return 1;
                    }
                case "Dmx_Oper_Name": {
                        return 2;
                    }
                case "Dmx_Oper_Password": {
                        return 3;
                    }
                case "Mobile_PanicButton": {
                        return 4;
                    }
                case "Mobile_Del_Name": {
                        return 5;
                    }
                case "Mobile_Del_Value": {
                        return 6;
                    }
                case "InterfaceListenPort": {
                        return 7;
                    }
                case "MsgSvrId": {
                        return 8;
                    }
            }
            return -1; //fieldname not found
        }

        /// <summary>
        /// Zero-based offsets, each the previous start plus the previous width; for example,
        /// InterfaceListenPort is at 87 = 86 + 1. Unknown indexes return 0, the same value as field
        /// 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber) {
            switch (fieldNumber) {
                case 0: {
                        return 0;
                    }
                case 1: {
                        return 15;
                    }
                case 2: {
                        return 40;
                    }
                case 3: {
                        return 65;
                    }
                case 4: {
                        return 80;
                    }
                case 5: {
                        return 85;
                    }
                case 6: {
                        return 86;
                    }
                case 7: {
                        return 87;
                    }
                case 8: {
                        return 91;
                    }
            }
            return 0; //fieldname not found
        }

        /// <summary>
        /// An unknown index returns 0, which GetField would treat as a request for the rest of the
        /// record.
        /// </summary>
        public short tFieldLength(short fieldNumber) {
            switch (fieldNumber) {
                case 0: {
                        return 15;
                    }
                case 1: {
                        return 25;
                    }
                case 2: {
                        return 25;
                    }
                case 3: {
                        return 15;
                    }
                case 4: {
                        return 5;
                    }
                case 5: {
                        return 1;
                    }
                case 6: {
                        return 1;
                    }
                case 7: {
                        return 4;
                    }
                case 8: {
                        return 10;
                    }
            }
            return 0; //fieldname not found
        }


        public string tGetFieldValue(short fieldNumber) {
            switch (fieldNumber) {
                case 0: {
                        return Dmx_Term_Ori;
                    }
                case 1: {
                        return Dmx_Term_Name;
                    }
                case 2: {
                        return Dmx_Oper_Name;
                    }
                case 3: {
                        return Dmx_Oper_Password;
                    }
                case 4: {
                        return Mobile_PanicButton;
                    }
                case 5: {
                        return Mobile_Del_Name;
                    }
                case 6: {
                        return Mobile_Del_Value;
                    }
                case 7: {
                        return InterfaceListenPort;
                    }
                case 8: {
                        return MsgSvrId;
                    }
            }
            return string.Empty;
        }

        /// <summary>
        /// Goes through the setters, so parsed slices get the same cutting and trim-or-pad rules;
        /// unknown indexes are ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue) {
            switch (fieldNumber) {
                case 0: {
                        Dmx_Term_Ori = fieldValue;
                        break;
                    }
                case 1: {
                        Dmx_Term_Name = fieldValue;
                        break;
                    }
                case 2: {
                        Dmx_Oper_Name = fieldValue;
                        break;
                    }
                case 3: {
                        Dmx_Oper_Password = fieldValue;
                        break;
                    }
                case 4: {
                        Mobile_PanicButton = fieldValue;
                        break;
                    }
                case 5: {
                        Mobile_Del_Name = fieldValue;
                        break;
                    }
                case 6: {
                        Mobile_Del_Value = fieldValue;
                        break;
                    }
                case 7: {
                        InterfaceListenPort = fieldValue;
                        break;
                    }
                case 8: {
                        MsgSvrId = fieldValue;
                        break;
                    }
            }
        }

        /// <summary>
        /// Each field becomes spaces of its width, or empty when trimming. The serialised record is
        /// 101 spaces in both cases.
        /// </summary>
        public void tClearRec() {
            for (short i = 0; i <= tFieldCount - 1; i++) {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies the source's serialised record and parses it here, so values are re-normalised
        /// under this instance's trim mode. A null source, a type with another simple name, or any
        /// exception clears this record instead.
        /// </summary>
        public void tClone(object sourceRecObj) {
            try {
                if (sourceRecObj != null) {
                    if (sourceRecObj.GetType().Name == GetType().Name) {
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else {
                        tRecBuffer = string.Empty;
                    }
                }
                else {
                    tRecBuffer = string.Empty;
                }
            }
            catch {
                tRecBuffer = string.Empty;
            }
        }
        #endregion
        #region utility methods for object

        /// <summary>
        /// Called only for values within the width; trimming removes spaces at both ends and
        /// ignores the width.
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

        private string _recordToBuild;
        private void PrepAddToRecord() {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Simulates BAL's Ready to File command helper
        /// </summary>
        /// <param name="fieldLength">field length wanted, else send -1 for automatic</param>
        private void AddToRecord(string field, short fieldLength) {
            // A positive length pads without cutting; -1 appends the text as given.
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
        /// One-based read position; -1 stops all further reads, which then return empty strings.
        /// </summary>
        private short _nextStartField;
        private void PrepGetField(string entireRecord) {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        private string GetField(short fieldLength) {
            string result = string.Empty;
            try {
                if (_nextStartField > 0) {
                    if (fieldLength > 0) {
                        // Throws if the field runs past the end of the text. The catch then drops
                        // that field whole and stops reading; null text takes the same path.
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);

                        // For example, after MsgSvrId in a 101-character record, the cursor is 92
                        // + 10 = 102, which is past the end.
                        if (_nextStartField > _recordToSplit.Length) {
                            _nextStartField = -1;
                        }
                    }
                    else {
                        // A non-positive length reads everything that remains.
                        result = _recordToSplit.Substring(_nextStartField - 1); //get rest of record
                        _nextStartField = -1;
                    }
                }
            }
            catch {
                _nextStartField = -1;
                return string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Pads a shorter build to smallestLength and returns a build that is equal or longer
        /// unchanged; it never truncates.
        /// </summary>
        private string GetRecord(short smallestLength) {
            string tempRecord = string.Empty;

            //default padding to a substantial length, to facilitate sending to a smaller length
            if (_recordToBuild.Length < smallestLength) {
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
