/*
 * Holds one fixed-layout settings record of 14 string fields and converts it to and from a single
 * line of exactly 101 characters. Each field setter cuts its value to the field's width and then
 * trims or right-pads it, depending on AutoTrimFields. Reading tRecBuffer joins the fields in
 * index order through an accumulator. Writing tRecBuffer cuts consecutive slices from the input
 * through a 1-based cursor and sends each slice back through the setters. The name, start, length,
 * get and set tables are keyed by the same field index and must agree for the line layout to hold.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// The class holds only strings, shorts and bools, so the runtime serializers can store it as
    /// is.
    /// </summary>
    [Serializable()]
    public class SettingsMeQryString : IDisposable, IZalveroCommonObject
    {
        #region Private Members

        /// <summary>
        /// Read only by Dispose(bool), where it makes repeated Dispose calls return early.
        /// </summary>
        private bool _disposed;

        #region Record Internals

        /// <summary>
        /// False unless set, so setters pad values to their width by default; when true they store
        /// values trimmed.
        /// </summary>
        private bool _autoTrimFields;
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // The self-assignment builds a line from the current fields and parses it straight
                // back, so every value is stored again under the new mode. For example, with
                // trimming switched on, a DeviceId held as "ABC" plus eleven spaces becomes "ABC".
                // The flag must already be set, as it is on the line above.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Parse input and cursor for GetField. The cursor starts at 1, and -1 means nothing is
        /// left, so any later read returns an empty string.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Line under construction, cleared by PrepAddToRecord, extended by AddToRecord and
        /// returned by GetRecord.
        /// </summary>
        private string _recordToBuild;

        #endregion

        #region Record Definition

        /// <summary>
        /// Equals the sum of all 14 widths (10+15+5+2+5+14+2+1+1+1+1+11+1+32 = 101).
        /// </summary>
        private short _fixedRecordLength = 101;
        /// <summary>
        /// Indexes 0 to 13. There is no open-ended field, so every index has a fixed width.
        /// </summary>
        private int _fieldCount = 14;

        public int tFieldCount
        {
            get { return this._fieldCount; }
        }

        public short tFixedRecLen
        {
            get { return this._fixedRecordLength; }
        }

        #region Record Definition Structures
        public string tRecBuffer
        {
            get
            {
                string tRec = string.Empty;
                // Starts each read from an empty accumulator.
                this.PrepAddToRecord();
                for (short intLooper = 0; intLooper <= (this.tFieldCount - 1); intLooper++)
                {
                    // No index is named VarPortion in this record, so every field takes this
                    // padded branch and the other branch is never reached.
                    if (this.tFieldName(intLooper) != "VarPortion")
                    {
                        // Each value is padded to its width and appended with -1. Since setters
                        // cap values at their width, each field adds exactly its width.
                        AddToRecord(this.tGetFieldValue(intLooper).PadRight(this.tFieldLength(intLooper)), -1);
                    }
                    else if (this.tFieldName(intLooper) == "VarPortion")
                    {
                        AddToRecord(this.tGetFieldValue(intLooper), -1);
                    }
                }
                // The joined fields already total 101 characters, so GetRecord normally returns
                // the line unchanged. An all-empty record comes out as 101 spaces.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Points the cursor at the first character of the new value.
                this.PrepGetField(value);
                for (short intLooper = 0; intLooper <= (this.tFieldCount - 1); intLooper++)
                {
                    if (this.tFieldName(intLooper) != "VarPortion")
                    {
                        // Slices follow the running sum of widths, not tFieldStartPosition. With a
                        // 60-character input, TDAC needs characters 58 to 68, so its read fails;
                        // TDAC, AutoImageLookup and Filler are then set from empty strings.
                        // Characters past 101 are ignored, since no field reads the remainder.
                        this.tSetFieldValue(intLooper, GetField(this.tFieldLength(intLooper)));
                    }
                    else if (this.tFieldName(intLooper) == "VarPortion")
                    {
                        this.tSetFieldValue(intLooper, GetField(-1));
                    }
                }
            }
        }
        #endregion

        #region Field Data Members
                                // AK NextCorrelationId Length 10 Marker No  Start 0
        private string _nextCorrelationId = string.Empty;
                                // AM RemoteIp Length 15 Marker No  Start 10
        private string _remoteIp = string.Empty;
                                // AM RemotePort Length 5 Marker No  Start 25
        private string _remotePort = string.Empty;
                                // AK YearsQueryStored Length 2 Marker No  Start 30
        private string _yearsQueryStored = string.Empty;
                                // AM LocalPort Length 5 Marker No  Start 32
        private string _localPort = string.Empty;
                                // AK DeviceId Length 14 Marker No  Start 37
        private string _deviceId = string.Empty;
                                // AK DelayTime Length 2 Marker No  Start 51
        private string _delayTime = string.Empty;
                                // AK RequestAck Length 1 Marker No  Start 53
        private string _requestAck = string.Empty;
                                // AK ActivateQueue Length 1 Marker No  Start 54
        private string _activateQueue = string.Empty;
                                // AK ProtocolType Length 1 Marker No  Start 55
        private string _protocolType = string.Empty;
                                // AK AutoDriverLookup Length 1 Marker No  Start 56
        private string _autoDriverLookup = string.Empty;
                                // AK TDAC Length 11 Marker No  Start 57
        private string _tDAC = string.Empty;
                                // AK AutoImageLookup Length 1 Marker No  Start 68
        private string _autoImageLookup = string.Empty;
                                // AK Filler Length 32 Marker No  Start 69
        private string _filler = string.Empty;

        #endregion

        public string NextCorrelationId
        {
            get { return this._nextCorrelationId; }
            set
            {
                            // AK NextCorrelationId Length 10  Marker No   Start 0
                if (value.Length > 10)
                {
                    // An 11-character input loses its last character, with no trimming applied.
                    this._nextCorrelationId = value.Substring(0, 10);
                }
                else
                {
                    // Fitting values are passed to GetAutoTrimmedField, so "42" becomes "42" plus
                    // eight spaces, or stays "42" when trimming is on.
                    this._nextCorrelationId = this.GetAutoTrimmedField(value, 10);
                }
            }
        }
        public string RemoteIp
        {
            get { return this._remoteIp; }
            set
            {
                            // AM RemoteIp Length 15  Marker No   Start 10
                if (value.Length > 15)
                {
                    // A value over 15 characters keeps its first 15 and drops the rest without any
                    // error.
                    this._remoteIp = value.Substring(0, 15);
                }
                else
                {
                    this._remoteIp = this.GetAutoTrimmedField(value, 15);
                }
            }
        }
        public string RemotePort
        {
            get { return this._remotePort; }
            set
            {
                            // AM RemotePort Length 5  Marker No   Start 25
                if (value.Length > 5)
                {
                    this._remotePort = value.Substring(0, 5);
                }
                else
                {
                    this._remotePort = this.GetAutoTrimmedField(value, 5);
                }
            }
        }
        public string YearsQueryStored
        {
            get { return this._yearsQueryStored; }
            set
            {
                            // AK YearsQueryStored Length 2  Marker No   Start 30
                if (value.Length > 2)
                {
                    this._yearsQueryStored = value.Substring(0, 2);
                }
                else
                {
                    this._yearsQueryStored = this.GetAutoTrimmedField(value, 2);
                }
            }
        }
        public string LocalPort
        {
            get { return this._localPort; }
            set
            {
                            // AM LocalPort Length 5  Marker No   Start 32
                if (value.Length > 5)
                {
                    // Cut to five characters, the same width used for RemotePort.
                    this._localPort = value.Substring(0, 5);
                }
                else
                {
                    this._localPort = this.GetAutoTrimmedField(value, 5);
                }
            }
        }
        public string DeviceId
        {
            get { return this._deviceId; }
            set
            {
                            // AK DeviceId Length 14  Marker No   Start 37
                if (value.Length > 14)
                {
                    // A 20-character identifier keeps only its first 14 characters.
                    this._deviceId = value.Substring(0, 14);
                }
                else
                {
                    this._deviceId = this.GetAutoTrimmedField(value, 14);
                }
            }
        }
        public string DelayTime
        {
            get { return this._delayTime; }
            set
            {
                            // AK DelayTime Length 2  Marker No   Start 51
                if (value.Length > 2)
                {
                    // A three-digit value such as "120" becomes "12".
                    this._delayTime = value.Substring(0, 2);
                }
                else
                {
                    this._delayTime = this.GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Y/N
        /// </summary>
        public string RequestAck
        {
            get { return this._requestAck; }
            set
            {
                            // AK RequestAck Length 1  Marker No   Start 53
                if (value.Length > 1)
                {
                    // For a value such as "Yes", only "Y" is kept.
                    this._requestAck = value.Substring(0, 1);
                }
                else
                {
                    this._requestAck = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string ActivateQueue
        {
            get { return this._activateQueue; }
            set
            {
                            // AK ActivateQueue Length 1  Marker No   Start 54
                if (value.Length > 1)
                {
                    this._activateQueue = value.Substring(0, 1);
                }
                else
                {
                    this._activateQueue = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string ProtocolType
        {
            get { return this._protocolType; }
            set
            {
                            // AK ProtocolType Length 1  Marker No   Start 55
                if (value.Length > 1)
                {
                    this._protocolType = value.Substring(0, 1);
                }
                else
                {
                    this._protocolType = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Y/N
        /// </summary>
        public string AutoDriverLookup
        {
            get { return this._autoDriverLookup; }
            set
            {
                            // AK AutoDriverLookup Length 1  Marker No   Start 56
                if (value.Length > 1)
                {
                    this._autoDriverLookup = value.Substring(0, 1);
                }
                else
                {
                    this._autoDriverLookup = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string TDAC
        {
            get { return this._tDAC; }
            set
            {
                            // AK TDAC Length 11  Marker No   Start 57
                if (value.Length > 11)
                {
                    // Values longer than 11 characters keep their first 11.
                    this._tDAC = value.Substring(0, 11);
                }
                else
                {
                    this._tDAC = this.GetAutoTrimmedField(value, 11);
                }
            }
        }
        /// <summary>
        /// Y/N
        /// </summary>
        public string AutoImageLookup
        {
            get { return this._autoImageLookup; }
            set
            {
                            // AK AutoImageLookup Length 1  Marker No   Start 68
                if (value.Length > 1)
                {
                    this._autoImageLookup = value.Substring(0, 1);
                }
                else
                {
                    this._autoImageLookup = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string Filler
        {
            get { return this._filler; }
            set
            {
                            // AK Filler Length 32  Marker No   Start 69
                if (value.Length > 32)
                {
                    // Ends the line at offset 101: 69 + 32 = 101.
                    this._filler = value.Substring(0, 32);
                }
                else
                {
                    this._filler = this.GetAutoTrimmedField(value, 32);
                }
            }
        }
        #endregion

        #endregion

        #region Public Methods

        /// <summary>
        /// Public constructor.
        /// </summary>
        public SettingsMeQryString()
        {
        }

        /// <summary>
        /// Public implementation of Dispose pattern callable by consumers.
        /// </summary>
        public void Dispose()
        {
            // Flags the instance as disposed and tells the garbage collector that no finalizer
            // needs to run.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Private implementation of Dispose pattern.
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            // The flag is the only state changed here, so a second call just returns.
            if (this._disposed)
            {
                return;
            }
            this._disposed = true;
        }

        /// <summary>
        /// Indexes outside 0 to 13 return an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "NextCorrelationId";
                case 1:
                    return "RemoteIp";
                case 2:
                    return "RemotePort";
                case 3:
                    return "YearsQueryStored";
                case 4:
                    return "LocalPort";
                case 5:
                    return "DeviceId";
                case 6:
                    return "DelayTime";
                case 7:
                    return "RequestAck";
                case 8:
                    return "ActivateQueue";
                case 9:
                    return "ProtocolType";
                case 10:
                    return "AutoDriverLookup";
                case 11:
                    return "TDAC";
                case 12:
                    return "AutoImageLookup";
                case 13:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Exact, case-sensitive lookup from name to index; unknown names, including "VarPortion",
        /// return -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "NextCorrelationId":
                    return 0;
                case "RemoteIp":
                    return 1;
                case "RemotePort":
                    return 2;
                case "YearsQueryStored":
                    return 3;
                case "LocalPort":
                    return 4;
                case "DeviceId":
                    return 5;
                case "DelayTime":
                    return 6;
                case "RequestAck":
                    return 7;
                case "ActivateQueue":
                    return 8;
                case "ProtocolType":
                    return 9;
                case "AutoDriverLookup":
                    return 10;
                case "TDAC":
                    return 11;
                case "AutoImageLookup":
                    return 12;
                case "Filler":
                    return 13;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Gives 0-based offsets, each the previous start plus the previous width; for example,
        /// DeviceId starts at 37 = 32 + 5. Parsing does not use them. An unknown index returns 0,
        /// which is indistinguishable from field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 10;
                case 2:
                    return 25;
                case 3:
                    return 30;
                case 4:
                    return 32;
                case 5:
                    return 37;
                case 6:
                    return 51;
                case 7:
                    return 53;
                case 8:
                    return 54;
                case 9:
                    return 55;
                case 10:
                    return 56;
                case 11:
                    return 57;
                case 12:
                    return 68;
                case 13:
                    return 69;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// These widths drive both padding on build and slice length on parse, so changing one
        /// shifts every later field. An unknown index returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 10;
                case 1:
                    return 15;
                case 2:
                    return 5;
                case 3:
                    return 2;
                case 4:
                    return 5;
                case 5:
                    return 14;
                case 6:
                    return 2;
                case 7:
                    return 1;
                case 8:
                    return 1;
                case 9:
                    return 1;
                case 10:
                    return 1;
                case 11:
                    return 11;
                case 12:
                    return 1;
                case 13:
                    return 32;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored form, which is padded or trimmed as it was when set. A never-assigned
        /// field returns its initial empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.NextCorrelationId;
                case 1:
                    return this.RemoteIp;
                case 2:
                    return this.RemotePort;
                case 3:
                    return this.YearsQueryStored;
                case 4:
                    return this.LocalPort;
                case 5:
                    return this.DeviceId;
                case 6:
                    return this.DelayTime;
                case 7:
                    return this.RequestAck;
                case 8:
                    return this.ActivateQueue;
                case 9:
                    return this.ProtocolType;
                case 10:
                    return this.AutoDriverLookup;
                case 11:
                    return this.TDAC;
                case 12:
                    return this.AutoImageLookup;
                case 13:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Setting through the properties applies their truncation and trim rules. An index with no
        /// case is ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.NextCorrelationId = fieldValue;
                    break;
                case 1:
                    this.RemoteIp = fieldValue;
                    break;
                case 2:
                    this.RemotePort = fieldValue;
                    break;
                case 3:
                    this.YearsQueryStored = fieldValue;
                    break;
                case 4:
                    this.LocalPort = fieldValue;
                    break;
                case 5:
                    this.DeviceId = fieldValue;
                    break;
                case 6:
                    this.DelayTime = fieldValue;
                    break;
                case 7:
                    this.RequestAck = fieldValue;
                    break;
                case 8:
                    this.ActivateQueue = fieldValue;
                    break;
                case 9:
                    this.ProtocolType = fieldValue;
                    break;
                case 10:
                    this.AutoDriverLookup = fieldValue;
                    break;
                case 11:
                    this.TDAC = fieldValue;
                    break;
                case 12:
                    this.AutoImageLookup = fieldValue;
                    break;
                case 13:
                    this.Filler = fieldValue;
                    break;
            }
        }

        public void tClearRec()
        {
            // Assigns an empty string to indexes 0 to 13 through their setters, which leaves ""
            // with trimming on or spaces of the field's width with it off.
            for (short intLooper = 0; intLooper <= this.tFieldCount - 1; intLooper++)
            {
                this.tSetFieldValue(intLooper, string.Empty);
            }
        }

        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares simple type names only, so the namespace is ignored. The source's
                    // line is read through reflection and parsed into this instance.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                        return;
                    }
                }

                // Reached for a null or differently named source. Parsing an empty line fails on
                // the first field, so all 14 fields end up empty.
                this.tRecBuffer = string.Empty;
            }
            catch
            {
                // Any exception, such as a reflection read from a same-named source of another
                // type, clears the record in the same way.
                this.tRecBuffer = string.Empty;
            }
        }

        #endregion

        #region Support Methods

        /// <summary>
        /// Utility method to return a field with leading and/or trailing space removed, or padded to the requested length.
        /// </summary>
        /// <param name="fieldValue">Input field value.</param>
        /// <param name="fieldLength">The desired length of the returned value.</param>
        /// <returns></returns>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Callers only pass values already cut to fieldLength or shorter.
            string retValue;
            if (this._autoTrimFields)
            {
                // Strips whitespace from both ends without padding, so " Y" becomes "Y".
                retValue = fieldValue.Trim();
            }
            else
            {
                // Pads on the right to the field's width, for example "5" with length 2 becomes "5
                // ". PadRight never shortens a value.
                retValue = fieldValue.PadRight(fieldLength);
            }
            return retValue;
        }

        #endregion

        #region Internal Structure Methods

        private void PrepAddToRecord()
        {
            // Must run before the first AddToRecord, or the new line would follow leftover text.
            this._recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads but never cuts; tRecBuffer passes -1 because it pads each
            // field itself.
            if (fieldLength > 0)
            {
                this._recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild += field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            // 1-based cursor; GetField subtracts one before calling Substring.
            this._nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string fieldValue = string.Empty;
            try
            {
                // Once the cursor is -1, reads are skipped and return empty strings.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when fewer than fieldLength characters remain, and the catch
                        // turns that field into an empty string.
                        fieldValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        // After Filler on a 101-character line the cursor is 102, which is past
                        // the end, so it becomes -1.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // The remainder branch runs only for a length of zero or less, which no
                        // field in this table has.
                        fieldValue = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A null input or a field that overruns the line lands here, and the -1 cursor
                // keeps later fields empty.
                this._nextStartField = -1;
                return string.Empty;
            }
            return fieldValue;
        }

        private string GetRecord(short smallestLength)
        {
            string r = string.Empty;
            // Lines shorter than 101 are padded with spaces to exactly 101; longer lines, or any
            // line when the minimum is zero or less, are returned as built.
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    r = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    r = this._recordToBuild;
                }
            }
            else
            {
                r = this._recordToBuild;
            }
            return r;
        }
        #endregion
    }
}
