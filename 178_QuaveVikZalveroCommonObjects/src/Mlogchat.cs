/*
 * Maps one message log record between text and twenty string fields: nineteen fixed-width fields
 * followed by a VarPortion field of any length. Field numbers, names, start positions and widths
 * come from the eMlogchat values. The tRecBuffer getter joins the fixed fields, each padded to its
 * width, appends VarPortion unpadded and pads the result to the fixed record length. The setter
 * slices the fixed fields by width from a moving cursor and gives all remaining text to
 * VarPortion. Fixed fields pass through setters that cut, pad or trim them according to
 * AutoTrimFields, while VarPortion is stored exactly as given.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Mlogchat
    /// </summary>
    [Serializable]
    public class Mlogchat : IDisposable, IZalveroCommonObject
    {

        /// <summary>
        /// Minimum length of a built record: GetRecord pads with spaces up to 241 characters, so a
        /// record with a short or empty VarPortion still reaches that length, while a longer one is
        /// returned whole.
        /// </summary>
        private short _fixedRecordLength = 241;
        /// <summary>
        /// Includes VarPortion, so the record loops visit field numbers 0 through 19.
        /// </summary>
        private int _fieldCount = 20;

        /// <summary>
        /// Only records that Dispose ran; no member checks it before doing work.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Starts false, so fixed fields are padded to their widths until AutoTrimFields is set.
        /// </summary>
        private bool _autoTrimFields;

        #region - Mlogchat fields declarations -

        private string _autoIncID = string.Empty;
        private string _priority = string.Empty;
        private string _msgServerID = string.Empty;
        private string _msgLogDate = string.Empty;
        private string _msgLogTime = string.Empty;
        private string _instance = string.Empty;
        private string _seq = string.Empty;
        private string _connectionType = string.Empty;
        private string _deviceIDFrom = string.Empty;
        private string _personnelID = string.Empty;
        private string _deviceIDTo = string.Empty;
        private string _iPAddress = string.Empty;
        private string _messageType = string.Empty;
        private string _routingAgencyFrom = string.Empty;
        private string _routingAgencyTo = string.Empty;
        private string _msgDirectionSR = string.Empty;
        private string _msgErrorYN = string.Empty;
        private string _unitIDFrom = string.Empty;
        private string _filler = string.Empty;
        private string _varPortion = string.Empty;

        #endregion

        #region - Record Utilities -
        /// <summary>
        /// Text being split during a tRecBuffer assignment; PrepGetField replaces it at the start
        /// of each one.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based read position in _recordToSplit; -1 marks the text as exhausted or a failed
        /// read, after which GetField yields only empty strings, VarPortion included.
        /// </summary>
        private short _nextStartField;
        #endregion

        #region - Record Utilities -
        /// <summary>
        /// Text collected while the tRecBuffer getter runs; PrepAddToRecord clears it first.
        /// </summary>
        private string _recordToBuild;
        #endregion

        #region - Mlogchat Functions -

        /// <summary>
        /// There are no resources to release; this sets the disposed flag and suppresses
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing argument is not used; repeated calls leave the state unchanged.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        /// <summary>
        /// Returns the name for a field number, or an empty string for an unknown number.
        /// tRecBuffer relies on the name "VarPortion" from here to switch that field to unpadded
        /// writing and read-to-end parsing. A name change here would make VarPortion be treated as
        /// a fixed field.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case (short)eMlogchat.AutoIncID:
                    return "AutoIncID";
                case (short)eMlogchat.Priority:
                    return "Priority";
                case (short)eMlogchat.MsgServerID:
                    return "MsgServerID";
                case (short)eMlogchat.MsgLogDate:
                    return "MsgLogDate";
                case (short)eMlogchat.MsgLogTime:
                    return "MsgLogTime";
                case (short)eMlogchat.Instance:
                    return "Instance";
                case (short)eMlogchat.Seq:
                    return "Seq";
                case (short)eMlogchat.ConnectionType:
                    return "ConnectionType";
                case (short)eMlogchat.DeviceIDFrom:
                    return "DeviceIDFrom";
                case (short)eMlogchat.PersonnelID:
                    return "PersonnelID";
                case (short)eMlogchat.DeviceIDTo:
                    return "DeviceIDTo";
                case (short)eMlogchat.IPAddress:
                    return "IPAddress";
                case (short)eMlogchat.MessageType:
                    return "MessageType";
                case (short)eMlogchat.RoutingAgencyFrom:
                    return "RoutingAgencyFrom";
                case (short)eMlogchat.RoutingAgencyTo:
                    return "RoutingAgencyTo";
                case (short)eMlogchat.MsgDirectionSR:
                    return "MsgDirectionSR";
                case (short)eMlogchat.MsgErrorYN:
                    return "MsgErrorYN";
                case (short)eMlogchat.UnitIDFrom:
                    return "UnitIDFrom";
                case (short)eMlogchat.Filler:
                    return "Filler";
                case (short)eMlogchat.VarPortion:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Exact, case-sensitive lookup from name to field number; any other text, including an
        /// empty string, returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "AutoIncID":
                    return (short)eMlogchat.AutoIncID;
                case "Priority":
                    return (short)eMlogchat.Priority;
                case "MsgServerID":
                    return (short)eMlogchat.MsgServerID;
                case "MsgLogDate":
                    return (short)eMlogchat.MsgLogDate;
                case "MsgLogTime":
                    return (short)eMlogchat.MsgLogTime;
                case "Instance":
                    return (short)eMlogchat.Instance;
                case "Seq":
                    return (short)eMlogchat.Seq;
                case "ConnectionType":
                    return (short)eMlogchat.ConnectionType;
                case "DeviceIDFrom":
                    return (short)eMlogchat.DeviceIDFrom;
                case "PersonnelID":
                    return (short)eMlogchat.PersonnelID;
                case "DeviceIDTo":
                    return (short)eMlogchat.DeviceIDTo;
                case "IPAddress":
                    return (short)eMlogchat.IPAddress;
                case "MessageType":
                    return (short)eMlogchat.MessageType;
                case "RoutingAgencyFrom":
                    return (short)eMlogchat.RoutingAgencyFrom;
                case "RoutingAgencyTo":
                    return (short)eMlogchat.RoutingAgencyTo;
                case "MsgDirectionSR":
                    return (short)eMlogchat.MsgDirectionSR;
                case "MsgErrorYN":
                    return (short)eMlogchat.MsgErrorYN;
                case "UnitIDFrom":
                    return (short)eMlogchat.UnitIDFrom;
                case "Filler":
                    return (short)eMlogchat.Filler;
                case "VarPortion":
                    return (short)eMlogchat.VarPortion;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Declared start column of each field, or 0 for unknown numbers. Splitting and building
        /// never read these values: positions follow from the field order and the widths alone.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case (short)eMlogchat.AutoIncID:
                    return (short)eMlogchat.AutoIncIDStart;
                case (short)eMlogchat.Priority:
                    return (short)eMlogchat.PriorityStart;
                case (short)eMlogchat.MsgServerID:
                    return (short)eMlogchat.MsgServerIDStart;
                case (short)eMlogchat.MsgLogDate:
                    return (short)eMlogchat.MsgLogDateStart;
                case (short)eMlogchat.MsgLogTime:
                    return (short)eMlogchat.MsgLogTimeStart;
                case (short)eMlogchat.Instance:
                    return (short)eMlogchat.InstanceStart;
                case (short)eMlogchat.Seq:
                    return (short)eMlogchat.SeqStart;
                case (short)eMlogchat.ConnectionType:
                    return (short)eMlogchat.ConnectionTypeStart;
                case (short)eMlogchat.DeviceIDFrom:
                    return (short)eMlogchat.DeviceIDFromStart;
                case (short)eMlogchat.PersonnelID:
                    return (short)eMlogchat.PersonnelIDStart;
                case (short)eMlogchat.DeviceIDTo:
                    return (short)eMlogchat.DeviceIDToStart;
                case (short)eMlogchat.IPAddress:
                    return (short)eMlogchat.IPAddressStart;
                case (short)eMlogchat.MessageType:
                    return (short)eMlogchat.MessageTypeStart;
                case (short)eMlogchat.RoutingAgencyFrom:
                    return (short)eMlogchat.RoutingAgencyFromStart;
                case (short)eMlogchat.RoutingAgencyTo:
                    return (short)eMlogchat.RoutingAgencyToStart;
                case (short)eMlogchat.MsgDirectionSR:
                    return (short)eMlogchat.MsgDirectionSRStart;
                case (short)eMlogchat.MsgErrorYN:
                    return (short)eMlogchat.MsgErrorYNStart;
                case (short)eMlogchat.UnitIDFrom:
                    return (short)eMlogchat.UnitIDFromStart;
                case (short)eMlogchat.Filler:
                    return (short)eMlogchat.FillerStart;
                case (short)eMlogchat.VarPortion:
                    return (short)eMlogchat.VarPortionStart;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Width of each field, or 0 for unknown numbers. For fixed fields this is the slice size
        /// when parsing and the pad width when building. VarPortion's width is not used by
        /// tRecBuffer in either direction, and it does not bound what VarPortion can hold.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case (short)eMlogchat.AutoIncID:
                    return (short)eMlogchat.AutoIncIDLength;
                case (short)eMlogchat.Priority:
                    return (short)eMlogchat.PriorityLength;
                case (short)eMlogchat.MsgServerID:
                    return (short)eMlogchat.MsgServerIDLength;
                case (short)eMlogchat.MsgLogDate:
                    return (short)eMlogchat.MsgLogDateLength;
                case (short)eMlogchat.MsgLogTime:
                    return (short)eMlogchat.MsgLogTimeLength;
                case (short)eMlogchat.Instance:
                    return (short)eMlogchat.InstanceLength;
                case (short)eMlogchat.Seq:
                    return (short)eMlogchat.SeqLength;
                case (short)eMlogchat.ConnectionType:
                    return (short)eMlogchat.ConnectionTypeLength;
                case (short)eMlogchat.DeviceIDFrom:
                    return (short)eMlogchat.DeviceIDFromLength;
                case (short)eMlogchat.PersonnelID:
                    return (short)eMlogchat.PersonnelIDLength;
                case (short)eMlogchat.DeviceIDTo:
                    return (short)eMlogchat.DeviceIDToLength;
                case (short)eMlogchat.IPAddress:
                    return (short)eMlogchat.IPAddressLength;
                case (short)eMlogchat.MessageType:
                    return (short)eMlogchat.MessageTypeLength;
                case (short)eMlogchat.RoutingAgencyFrom:
                    return (short)eMlogchat.RoutingAgencyFromLength;
                case (short)eMlogchat.RoutingAgencyTo:
                    return (short)eMlogchat.RoutingAgencyToLength;
                case (short)eMlogchat.MsgDirectionSR:
                    return (short)eMlogchat.MsgDirectionSRLength;
                case (short)eMlogchat.MsgErrorYN:
                    return (short)eMlogchat.MsgErrorYNLength;
                case (short)eMlogchat.UnitIDFrom:
                    return (short)eMlogchat.UnitIDFromLength;
                case (short)eMlogchat.Filler:
                    return (short)eMlogchat.FillerLength;
                case (short)eMlogchat.VarPortion:
                    return (short)eMlogchat.VarPortionLength;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the current value of a field through its property; an unknown number gives an
        /// empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case (short)eMlogchat.AutoIncID:
                    return this.AutoIncID;
                case (short)eMlogchat.Priority:
                    return this.Priority;
                case (short)eMlogchat.MsgServerID:
                    return this.MsgServerID;
                case (short)eMlogchat.MsgLogDate:
                    return this.MsgLogDate;
                case (short)eMlogchat.MsgLogTime:
                    return this.MsgLogTime;
                case (short)eMlogchat.Instance:
                    return this.Instance;
                case (short)eMlogchat.Seq:
                    return this.Seq;
                case (short)eMlogchat.ConnectionType:
                    return this.ConnectionType;
                case (short)eMlogchat.DeviceIDFrom:
                    return this.DeviceIDFrom;
                case (short)eMlogchat.PersonnelID:
                    return this.PersonnelID;
                case (short)eMlogchat.DeviceIDTo:
                    return this.DeviceIDTo;
                case (short)eMlogchat.IPAddress:
                    return this.IPAddress;
                case (short)eMlogchat.MessageType:
                    return this.MessageType;
                case (short)eMlogchat.RoutingAgencyFrom:
                    return this.RoutingAgencyFrom;
                case (short)eMlogchat.RoutingAgencyTo:
                    return this.RoutingAgencyTo;
                case (short)eMlogchat.MsgDirectionSR:
                    return this.MsgDirectionSR;
                case (short)eMlogchat.MsgErrorYN:
                    return this.MsgErrorYN;
                case (short)eMlogchat.UnitIDFrom:
                    return this.UnitIDFrom;
                case (short)eMlogchat.Filler:
                    return this.Filler;
                case (short)eMlogchat.VarPortion:
                    return this.VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Routes the value through the matching property, so the width and auto-trim rules apply
        /// to fixed fields while VarPortion takes the value unchanged. An unmatched number is
        /// ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case (short)eMlogchat.AutoIncID:
                    this.AutoIncID = fieldValue;
                    break;
                case (short)eMlogchat.Priority:
                    this.Priority = fieldValue;
                    break;
                case (short)eMlogchat.MsgServerID:
                    this.MsgServerID = fieldValue;
                    break;
                case (short)eMlogchat.MsgLogDate:
                    this.MsgLogDate = fieldValue;
                    break;
                case (short)eMlogchat.MsgLogTime:
                    this.MsgLogTime = fieldValue;
                    break;
                case (short)eMlogchat.Instance:
                    this.Instance = fieldValue;
                    break;
                case (short)eMlogchat.Seq:
                    this.Seq = fieldValue;
                    break;
                case (short)eMlogchat.ConnectionType:
                    this.ConnectionType = fieldValue;
                    break;
                case (short)eMlogchat.DeviceIDFrom:
                    this.DeviceIDFrom = fieldValue;
                    break;
                case (short)eMlogchat.PersonnelID:
                    this.PersonnelID = fieldValue;
                    break;
                case (short)eMlogchat.DeviceIDTo:
                    this.DeviceIDTo = fieldValue;
                    break;
                case (short)eMlogchat.IPAddress:
                    this.IPAddress = fieldValue;
                    break;
                case (short)eMlogchat.MessageType:
                    this.MessageType = fieldValue;
                    break;
                case (short)eMlogchat.RoutingAgencyFrom:
                    this.RoutingAgencyFrom = fieldValue;
                    break;
                case (short)eMlogchat.RoutingAgencyTo:
                    this.RoutingAgencyTo = fieldValue;
                    break;
                case (short)eMlogchat.MsgDirectionSR:
                    this.MsgDirectionSR = fieldValue;
                    break;
                case (short)eMlogchat.MsgErrorYN:
                    this.MsgErrorYN = fieldValue;
                    break;
                case (short)eMlogchat.UnitIDFrom:
                    this.UnitIDFrom = fieldValue;
                    break;
                case (short)eMlogchat.Filler:
                    this.Filler = fieldValue;
                    break;
                case (short)eMlogchat.VarPortion:
                    this.VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Blanks the fields by trying numbers 0 through tFieldCount inclusive. A number with no
        /// field is ignored by tSetFieldValue. Cleared fixed fields hold spaces of full width when
        /// auto-trim is off and empty strings when it is on; VarPortion becomes an empty string.
        /// </summary>
        public void tClearRec()
        {
            for (short F = 0; F <= this.tFieldCount; F++)
            {
                this.tSetFieldValue(F, string.Empty);
            }
        }

        /// <summary>
        /// Takes over another object's values by reading its record text and parsing it into this
        /// object. On a type mismatch, a null source or any exception, the record is blanked
        /// instead.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the short type names, not the namespaces.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The reflected tRecBuffer property of this type is invoked on the source,
                        // and the text is parsed here. Fixed fields therefore take this object's
                        // auto-trim mode, while VarPortion keeps whatever text followed the fixed
                        // part.
                        this.tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // An empty buffer makes the first slice throw inside GetField. The cursor
                        // closes and every field, VarPortion included, becomes empty.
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
                // Failures in reflection, the cast or parsing all end with a blanked record
                // instead of an exception.
                this.tRecBuffer = String.Empty;
            }
        }


        #endregion

        /// <summary>
        /// AutoTrimFields
        /// 
        /// .NET may misinterpret fields longer than the max string length as a double byte character. 
        /// 
        /// Not padding the string with white space when building the record buffer allows the .NET field values
        /// to match the Imagicast Classic Visual Basic values.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set {
                _autoTrimFields = value;
                // Rebuilds and re-parses the record so stored fixed fields switch to the new mode.
                // VarPortion survives the round trip only as part of the text, so any trailing
                // spaces added by padding to 241 characters become part of it.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// Used only when the value fits the width. For a width of 4, "7" becomes "7   " with
        /// auto-trim off and "7" with it on.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (this._autoTrimFields) {
                return fieldValue.Trim();
            }
            else {
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// Clears the build text; calling it first keeps one build from appending to the last.
        /// </summary>
        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// Positive lengths pad the piece; tRecBuffer always passes -1 and pads fixed fields
        /// itself, so VarPortion is appended exactly as stored. A null VarPortion adds nothing.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0) {
                this._recordToBuild += field.PadRight(fieldLength);
            }
            else {
                this._recordToBuild += field;
            }
        }

        /// <summary>
        /// Starts a parse at the first character of the given text.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice of the record and moves the cursor. For a 25-character record, a
        /// width-10 read at cursor 1 gives characters 1 to 10 and moves to 11. A width-15 read
        /// gives 11 to 25 and moves to 26, which is past the end, so the cursor becomes -1. A later
        /// VarPortion read then returns an empty string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnValue = string.Empty;

            try
            {
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when fewer than fieldLength characters remain; the catch then
                        // returns an empty string, so a cut-off fixed field is lost rather than
                        // shortened.
                        returnValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // The VarPortion path: everything from the cursor to the end of the
                        // record, however long, after which the cursor is closed.
                        returnValue = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Closing the cursor on failure makes all later reads of this parse return empty
                // strings.
                this._nextStartField = -1;
                returnValue = string.Empty;
            }
            return returnValue;

        }

        /// <summary>
        /// Pads the build when it is shorter than smallestLength and returns it unchanged
        /// otherwise. A 230-character build becomes 241 characters; a 300-character build stays
        /// 300.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnValue = string.Empty;
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    returnValue = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnValue = this._recordToBuild;
                }
            }
            else
            {
                returnValue = this._recordToBuild;
            }
            return returnValue;
        }

        #region - Mlogchat Properties -

        /// <summary>
        /// Count of fields the record loops cover, VarPortion included.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return this._fieldCount;
            }
        }

        /// <summary>
        /// Minimum length of the built record text.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return this._fixedRecordLength;
            }
        }

        /// <summary>
        /// Converts all fields to one line of text on read and back on write. Reading and writing
        /// visit the fields in the same order, so fixed widths line up and VarPortion is always the
        /// tail.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string returnValue = string.Empty;
                this.PrepAddToRecord();
                for (short F = 0; F <= (this.tFieldCount - 1); F++)
                {
                    switch (this.tFieldName(F))
                    {
                        default:
                            // Padding here keeps later fields at their columns even when auto-trim
                            // has stored shorter values.
                            this.AddToRecord(this.tGetFieldValue(F).PadRight(this.tFieldLength(F)), -1);
                            break;
                        case "VarPortion":
                            // VarPortion is added without padding, so the record length depends on
                            // its content.
                            this.AddToRecord(this.tGetFieldValue(F), -1);
                            break;
                    }
                }
                // Short results are padded to 241; longer ones are kept whole.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // A null assignment is absorbed: the first Substring fails inside GetField and
                // every field becomes empty.
                this.PrepGetField(value);
                for (short F = 0; F <= (this.tFieldCount - 1); F++)
                {
                    switch (this.tFieldName(F))
                    {
                        default:
                            // Fixed fields are cut in field-number order by width alone, so each
                            // one starts where the previous one ended.
                            this.tSetFieldValue(F, this.GetField(this.tFieldLength(F)));
                            break;
                        case "VarPortion":
                            // -1 tells GetField to return the rest of the text; any padding
                            // GetRecord added to reach 241 characters is included.
                            this.tSetFieldValue(F, this.GetField(-1));
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Each fixed field property below shares this setter rule. A value longer than the width
        /// is cut to the width and not trimmed, even with auto-trim on. Any other value is padded
        /// to the width, or trimmed when auto-trim is on. A null value throws on the Length check.
        /// </summary>
        public string AutoIncID
        {
            get { return _autoIncID; }
            set {
                if (value.Length > (short)eMlogchat.AutoIncIDLength) {
                    this._autoIncID = value.Substring(0, (short)eMlogchat.AutoIncIDLength);
                }
                else {
                    this._autoIncID = this.GetAutoTrimmedField(value, (short)eMlogchat.AutoIncIDLength);
                }
            }
        }

        public string Priority
        {
            get { return _priority; }
            set {
                if (value.Length > (short)eMlogchat.PriorityLength) {
                    this._priority = value.Substring(0, (short)eMlogchat.PriorityLength);
                }
                else {
                    this._priority = this.GetAutoTrimmedField(value, (short)eMlogchat.PriorityLength);
                }
            }
        }

        public string MsgServerID
        {
            get { return _msgServerID; }
            set {
                if (value.Length > (short)eMlogchat.MsgServerIDLength) {
                    this._msgServerID = value.Substring(0, (short)eMlogchat.MsgServerIDLength);
                }
                else {
                    this._msgServerID = this.GetAutoTrimmedField(value, (short)eMlogchat.MsgServerIDLength);
                }
            }
        }

        public string MsgLogDate
        {
            get { return _msgLogDate; }
            set {
                if (value.Length > (short)eMlogchat.MsgLogDateLength) {
                    this._msgLogDate = value.Substring(0, (short)eMlogchat.MsgLogDateLength);
                }
                else {
                    this._msgLogDate = this.GetAutoTrimmedField(value, (short)eMlogchat.MsgLogDateLength);
                }
            }
        }

        public string MsgLogTime
        {
            get { return _msgLogTime; }
            set {
                if (value.Length > (short)eMlogchat.MsgLogTimeLength) {
                    this._msgLogTime = value.Substring(0, (short)eMlogchat.MsgLogTimeLength);
                }
                else {
                    this._msgLogTime = this.GetAutoTrimmedField(value, (short)eMlogchat.MsgLogTimeLength);
                }
            }
        }

        /// <summary>
        /// Same width and auto-trim rules as the other fixed fields.
        /// </summary>
        public string Instance
        {
            get { return _instance; }
            set {
                if (value.Length > (short)eMlogchat.InstanceLength) {
                    this._instance = value.Substring(0, (short)eMlogchat.InstanceLength);
                }
                else {
                    this._instance = this.GetAutoTrimmedField(value, (short)eMlogchat.InstanceLength);
                }
            }
        }

        public string Seq
        {
            get { return _seq; }
            set {
                if (value.Length > (short)eMlogchat.SeqLength) {
                    this._seq = value.Substring(0, (short)eMlogchat.SeqLength);
                }
                else {
                    this._seq = this.GetAutoTrimmedField(value, (short)eMlogchat.SeqLength);
                }
            }
        }

        public string ConnectionType
        {
            get { return _connectionType; }
            set {
                if (value.Length > (short)eMlogchat.ConnectionTypeLength) {
                    this._connectionType = value.Substring(0, (short)eMlogchat.ConnectionTypeLength);
                }
                else {
                    this._connectionType = this.GetAutoTrimmedField(value, (short)eMlogchat.ConnectionTypeLength);
                }
            }
        }

        public string DeviceIDFrom
        {
            get { return _deviceIDFrom; }
            set {
                if (value.Length > (short)eMlogchat.DeviceIDFromLength) {
                    this._deviceIDFrom = value.Substring(0, (short)eMlogchat.DeviceIDFromLength);
                }
                else {
                    this._deviceIDFrom = this.GetAutoTrimmedField(value, (short)eMlogchat.DeviceIDFromLength);
                }
            }
        }

        public string PersonnelID
        {
            get { return _personnelID; }
            set {
                if (value.Length > (short)eMlogchat.PersonnelIDLength) {
                    this._personnelID = value.Substring(0, (short)eMlogchat.PersonnelIDLength);
                }
                else {
                    this._personnelID = this.GetAutoTrimmedField(value, (short)eMlogchat.PersonnelIDLength);
                }
            }
        }

        public string DeviceIDTo
        {
            get { return _deviceIDTo; }
            set {
                if (value.Length > (short)eMlogchat.DeviceIDToLength) {
                    this._deviceIDTo = value.Substring(0, (short)eMlogchat.DeviceIDToLength);
                }
                else {
                    this._deviceIDTo = this.GetAutoTrimmedField(value, (short)eMlogchat.DeviceIDToLength);
                }
            }
        }

        /// <summary>
        /// Values longer than the field width are cut to the width like any other fixed field.
        /// </summary>
        public string IPAddress
        {
            get { return _iPAddress; }
            set {
                if (value.Length > (short)eMlogchat.IPAddressLength) {
                    this._iPAddress = value.Substring(0, (short)eMlogchat.IPAddressLength);
                }
                else {
                    this._iPAddress = this.GetAutoTrimmedField(value, (short)eMlogchat.IPAddressLength);
                }
            }
        }

        public string MessageType
        {
            get { return _messageType; }
            set {
                if (value.Length > (short)eMlogchat.MessageTypeLength) {
                    this._messageType = value.Substring(0, (short)eMlogchat.MessageTypeLength);
                }
                else {
                    this._messageType = this.GetAutoTrimmedField(value, (short)eMlogchat.MessageTypeLength);
                }
            }
        }

        public string RoutingAgencyFrom
        {
            get { return _routingAgencyFrom; }
            set {
                if (value.Length > (short)eMlogchat.RoutingAgencyFromLength) {
                    this._routingAgencyFrom = value.Substring(0, (short)eMlogchat.RoutingAgencyFromLength);
                }
                else {
                    this._routingAgencyFrom = this.GetAutoTrimmedField(value, (short)eMlogchat.RoutingAgencyFromLength);
                }
            }
        }

        public string RoutingAgencyTo
        {
            get { return _routingAgencyTo; }
            set {
                if (value.Length > (short)eMlogchat.RoutingAgencyToLength) {
                    this._routingAgencyTo = value.Substring(0, (short)eMlogchat.RoutingAgencyToLength);
                }
                else {
                    this._routingAgencyTo = this.GetAutoTrimmedField(value, (short)eMlogchat.RoutingAgencyToLength);
                }
            }
        }

        public string MsgDirectionSR
        {
            get { return _msgDirectionSR; }
            set {
                if (value.Length > (short)eMlogchat.MsgDirectionSRLength) {
                    this._msgDirectionSR = value.Substring(0, (short)eMlogchat.MsgDirectionSRLength);
                }
                else {
                    this._msgDirectionSR = this.GetAutoTrimmedField(value, (short)eMlogchat.MsgDirectionSRLength);
                }
            }
        }

        /// <summary>
        /// No check is made on the content; any text within the width is accepted.
        /// </summary>
        public string MsgErrorYN
        {
            get { return _msgErrorYN; }
            set {
                if (value.Length > (short)eMlogchat.MsgErrorYNLength) {
                    this._msgErrorYN = value.Substring(0, (short)eMlogchat.MsgErrorYNLength);
                }
                else {
                    this._msgErrorYN = this.GetAutoTrimmedField(value, (short)eMlogchat.MsgErrorYNLength);
                }
            }
        }

        public string UnitIDFrom
        {
            get { return _unitIDFrom; }
            set {
                if (value.Length > (short)eMlogchat.UnitIDFromLength) {
                    this._unitIDFrom = value.Substring(0, (short)eMlogchat.UnitIDFromLength);
                }
                else {
                    this._unitIDFrom = this.GetAutoTrimmedField(value, (short)eMlogchat.UnitIDFromLength);
                }
            }
        }

        /// <summary>
        /// Serialized in its own slot like the other fixed fields, directly before VarPortion.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set {
                if (value.Length > (short)eMlogchat.FillerLength) {
                    this._filler = value.Substring(0, (short)eMlogchat.FillerLength);
                }
                else {
                    this._filler = this.GetAutoTrimmedField(value, (short)eMlogchat.FillerLength);
                }
            }
        }

        /// <summary>
        /// Unlike the fixed fields, this setter applies no width, padding or trimming, and it
        /// accepts null. Whatever is stored is written verbatim at the end of tRecBuffer.
        /// </summary>
        public string VarPortion
        {
            get { return _varPortion; }
            set {
                this._varPortion = value;
            }
        }

        #endregion
    }
}
