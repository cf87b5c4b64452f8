/*
 * Holds one fixed-layout settings record as a set of string fields and converts it to and from a
 * single line of text. Each field setter caps its value at the field's width, then either trims it
 * or right-pads it, depending on AutoTrimFields. Reading tRecBuffer joins the fields in index
 * order into a line of at least 132 characters, with the open-ended VarPortion appended after the
 * fixed part. Writing tRecBuffer walks the same index order, cuts consecutive slices off the input
 * and feeds each slice back through the setters. The index-keyed tables for name, start, length,
 * get and set tie field numbers to properties and must stay in step with one another.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// The class holds only strings, shorts and bools, so the runtime serializers can persist it
    /// without custom handling.
    /// </summary>
    [Serializable()]
    public class SettingsMaQryString : IDisposable, IZalveroCommonObject
    {
        #region Private Members

        /// <summary>
        /// Only Dispose(bool) reads this flag, to make a second Dispose call return early.
        /// </summary>
        private bool _disposed;

        #region Record Internals

        /// <summary>
        /// Defaults to false, so setters store values right-padded to their width; when true they
        /// store them trimmed and unpadded.
        /// </summary>
        private bool _autoTrimFields;
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Assigning the buffer to itself first builds a line from the current fields and
                // then parses that line back, so every stored value passes through its setter
                // again under the new mode. For example, turning trimming on turns a stored
                // RemotePort of "80   " into "80"; turning it off pads it back to five characters.
                // This line must follow the assignment above, because the setters read the flag.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Parse state for GetField. The cursor below is 1-based, and -1 marks that the input is
        /// used up, so any later read returns an empty string.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Accumulator that PrepAddToRecord resets, AddToRecord extends and GetRecord reads. Every
        /// read of tRecBuffer on this instance shares it.
        /// </summary>
        private string _recordToBuild;

        #endregion

        #region Record Definition

        /// <summary>
        /// Equals the sum of the widths of fields 0 to 17 (10+15+5+2+1+9+1+1+2+1+1+1+1+15+5+1+1+60
        /// = 132), which is also the start of VarPortion; GetRecord pads shorter lines up to this
        /// length.
        /// </summary>
        private short _fixedRecordLength = 132;
        /// <summary>
        /// Field indexes run from 0 to 18. The tRecBuffer loops go up to this count minus one, so
        /// every switch table below must cover exactly these indexes.
        /// </summary>
        private int _fieldCount = 19;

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
                // Clears the accumulator so that each read builds a fresh line instead of
                // appending to the previous one.
                this.PrepAddToRecord();
                for (short intLooper = 0; intLooper <= (this.tFieldCount - 1); intLooper++)
                {
                    if (this.tFieldName(intLooper) != "VarPortion")
                    {
                        // Each fixed field is padded to its own width here and appended with -1,
                        // so AddToRecord adds no further padding. The setters keep every value at
                        // or below its width, so each field takes exactly its width and lands at
                        // the offset listed in tFieldStartPosition.
                        AddToRecord(this.tGetFieldValue(intLooper).PadRight(this.tFieldLength(intLooper)), -1);
                    }
                    else if (this.tFieldName(intLooper) == "VarPortion")
                    {
                        // VarPortion is appended as stored, so its length, not the 16252 in
                        // tFieldLength, decides how far the line extends beyond 132 characters.
                        AddToRecord(this.tGetFieldValue(intLooper), -1);
                    }
                }
                // With an empty VarPortion this returns exactly 132 characters, since an all-empty
                // record is padded to 132 spaces. With VarPortion "XYZ" it returns 135 characters
                // unchanged.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Resets the cursor to position 1 so that parsing starts at the first character of
                // the new value.
                this.PrepGetField(value);
                for (short intLooper = 0; intLooper <= (this.tFieldCount - 1); intLooper++)
                {
                    if (this.tFieldName(intLooper) != "VarPortion")
                    {
                        // Slices are taken in index order, and positions come from the running sum
                        // of widths rather than from tFieldStartPosition. With a 40-character
                        // input, InterfaceOri needs characters 33 to 41, so GetField fails on it;
                        // InterfaceOri and every later field are then set from empty strings.
                        this.tSetFieldValue(intLooper, GetField(this.tFieldLength(intLooper)));
                    }
                    else if (this.tFieldName(intLooper) == "VarPortion")
                    {
                        // Takes everything after the 132nd character. For an input of exactly 132
                        // characters the cursor is already -1 after Filler, so VarPortion becomes
                        // an empty string.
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
                                // AK ShowFollowupSeperately Length 1 Marker No  Start 32
        private string _showFollowupSeperately = string.Empty;
                                // AK InterfaceOri Length 9 Marker No  Start 33
        private string _interfaceOri = string.Empty;
                                // AK AutoDriverLookup Length 1 Marker No  Start 42
        private string _autoDriverLookup = string.Empty;
                                // AK AutoOwnerImage Length 1 Marker No  Start 43
        private string _autoOwnerImage = string.Empty;
                                // AK PollInterval Length 2 Marker No  Start 44
        private string _pollInterval = string.Empty;
                                // AK AutoRunKQ Length 1 Marker No  Start 46
        private string _autoRunKQ = string.Empty;
                                // AK AutoRunKQOnQ2 Length 1 Marker No  Start 47
        private string _autoRunKQOnQ2 = string.Empty;
                                // AK AutoRunBSum Length 1 Marker No  Start 48
        private string _autoRunBSum = string.Empty;
                                // AK AutoRunBSumOnQ2 Length 1 Marker No  Start 49
        private string _autoRunBSumOnQ2 = string.Empty;
                                // AK LocalWSIP Length 15 Marker No  Start 50
        private string _localWSIP = string.Empty;
                                // AM LocalWSPort Length 5 Marker No  Start 65
        private string _localWSPort = string.Empty;
                                // AK UseNewOBSANOInterfaceYN Length 1 Marker No  Start 70
        private string _useNewOBSANOInterfaceYN = string.Empty;
                                // AK Version Length 1 Marker No  Start 71
        private string _version = string.Empty;
                                // AK Filler Length 60 Marker No  Start 72
        private string _filler = string.Empty;
                                // AK VarPortion Length 16252 Marker No Yes Start 132
        private string _varPortion = string.Empty;

        #endregion

        public string NextCorrelationId
        {
            get { return this._nextCorrelationId; }
            set
            {
                            // AK NextCorrelationId Length 10  Marker No   Start 0
                if (value.Length > 10)
                {
                    // Values longer than the width are cut without trimming or padding, so
                    // "12345678901" becomes "1234567890". A null value throws when its Length is
                    // read.
                    this._nextCorrelationId = value.Substring(0, 10);
                }
                else
                {
                    // Values that fit go through GetAutoTrimmedField, so "ABC" is stored as "ABC"
                    // plus seven spaces, or as "ABC" when trimming is on.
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
                    // A 16-character input keeps its first 15 characters; the sixteenth is dropped
                    // without any error.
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
                    // Only the first five characters survive, which is the width the record gives
                    // this field.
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
        public string ShowFollowupSeperately
        {
            get { return this._showFollowupSeperately; }
            set
            {
                            // AK ShowFollowupSeperately Length 1  Marker No   Start 32
                if (value.Length > 1)
                {
                    this._showFollowupSeperately = value.Substring(0, 1);
                }
                else
                {
                    this._showFollowupSeperately = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string InterfaceOri
        {
            get { return this._interfaceOri; }
            set
            {
                            // AK InterfaceOri Length 9  Marker No   Start 33
                if (value.Length > 9)
                {
                    this._interfaceOri = value.Substring(0, 9);
                }
                else
                {
                    this._interfaceOri = this.GetAutoTrimmedField(value, 9);
                }
            }
        }
        public string AutoDriverLookup
        {
            get { return this._autoDriverLookup; }
            set
            {
                            // AK AutoDriverLookup Length 1  Marker No   Start 42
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
        public string AutoOwnerImage
        {
            get { return this._autoOwnerImage; }
            set
            {
                            // AK AutoOwnerImage Length 1  Marker No   Start 43
                if (value.Length > 1)
                {
                    this._autoOwnerImage = value.Substring(0, 1);
                }
                else
                {
                    this._autoOwnerImage = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// PollInterval in minutes 15/30/45/60
        /// </summary>
        public string PollInterval
        {
            get { return this._pollInterval; }
            set
            {
                            // AK PollInterval Length 2  Marker No   Start 44
                if (value.Length > 2)
                {
                    // A value such as "120" is cut to "12" by this truncation, not rejected.
                    this._pollInterval = value.Substring(0, 2);
                }
                else
                {
                    this._pollInterval = this.GetAutoTrimmedField(value, 2);
                }
            }
        }
        public string AutoRunKQ
        {
            get { return this._autoRunKQ; }
            set
            {
                            // AK AutoRunKQ Length 1  Marker No   Start 46
                if (value.Length > 1)
                {
                    this._autoRunKQ = value.Substring(0, 1);
                }
                else
                {
                    this._autoRunKQ = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string AutoRunKQOnQ2
        {
            get { return this._autoRunKQOnQ2; }
            set
            {
                            // AK AutoRunKQOnQ2 Length 1  Marker No   Start 47
                if (value.Length > 1)
                {
                    this._autoRunKQOnQ2 = value.Substring(0, 1);
                }
                else
                {
                    this._autoRunKQOnQ2 = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string AutoRunBSum
        {
            get { return this._autoRunBSum; }
            set
            {
                            // AK AutoRunBSum Length 1  Marker No   Start 48
                if (value.Length > 1)
                {
                    this._autoRunBSum = value.Substring(0, 1);
                }
                else
                {
                    this._autoRunBSum = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string AutoRunBSumOnQ2
        {
            get { return this._autoRunBSumOnQ2; }
            set
            {
                            // AK AutoRunBSumOnQ2 Length 1  Marker No   Start 49
                if (value.Length > 1)
                {
                    this._autoRunBSumOnQ2 = value.Substring(0, 1);
                }
                else
                {
                    this._autoRunBSumOnQ2 = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string LocalWSIP
        {
            get { return this._localWSIP; }
            set
            {
                            // AK LocalWSIP Length 15  Marker No   Start 50
                if (value.Length > 15)
                {
                    this._localWSIP = value.Substring(0, 15);
                }
                else
                {
                    this._localWSIP = this.GetAutoTrimmedField(value, 15);
                }
            }
        }
        public string LocalWSPort
        {
            get { return this._localWSPort; }
            set
            {
                            // AM LocalWSPort Length 5  Marker No   Start 65
                if (value.Length > 5)
                {
                    this._localWSPort = value.Substring(0, 5);
                }
                else
                {
                    this._localWSPort = this.GetAutoTrimmedField(value, 5);
                }
            }
        }
        public string UseNewOBSANOInterfaceYN
        {
            get { return this._useNewOBSANOInterfaceYN; }
            set
            {
                            // AK UseNewOBSANOInterfaceYN Length 1  Marker No   Start 70
                if (value.Length > 1)
                {
                    this._useNewOBSANOInterfaceYN = value.Substring(0, 1);
                }
                else
                {
                    this._useNewOBSANOInterfaceYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string Version
        {
            get { return this._version; }
            set
            {
                            // AK Version Length 1  Marker No   Start 71
                if (value.Length > 1)
                {
                    this._version = value.Substring(0, 1);
                }
                else
                {
                    this._version = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string Filler
        {
            get { return this._filler; }
            set
            {
                            // AK Filler Length 60  Marker No   Start 72
                if (value.Length > 60)
                {
                    // These 60 characters bring the fixed part of the line from offset 72 up to
                    // 132.
                    this._filler = value.Substring(0, 60);
                }
                else
                {
                    this._filler = this.GetAutoTrimmedField(value, 60);
                }
            }
        }
        public string VarPortion
        {
            get { return this._varPortion; }
            set
            {
                            // AK VarPortion Length 16252  Marker Yes  Start 132
                this._varPortion = value;
            }
        }
        #endregion

        #endregion

        #region Public Methods

        /// <summary>
        /// Public constructor.
        /// </summary>
        public SettingsMaQryString()
        {
        }

        /// <summary>
        /// Public implementation of Dispose pattern callable by consumers.
        /// </summary>
        public void Dispose()
        {
            // Marks the instance as disposed, then tells the garbage collector that no finalizer
            // needs to run for it.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Private implementation of Dispose pattern.
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            // Repeated calls reach this return and change nothing. The flag is the only state
            // touched; no fields are cleared.
            if (this._disposed)
            {
                return;
            }
            this._disposed = true;
        }

        /// <summary>
        /// tRecBuffer calls this to recognize VarPortion by name. Indexes outside 0 to 18 return an
        /// empty string, which never equals "VarPortion".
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
                    return "ShowFollowupSeperately";
                case 5:
                    return "InterfaceOri";
                case 6:
                    return "AutoDriverLookup";
                case 7:
                    return "AutoOwnerImage";
                case 8:
                    return "PollInterval";
                case 9:
                    return "AutoRunKQ";
                case 10:
                    return "AutoRunKQOnQ2";
                case 11:
                    return "AutoRunBSum";
                case 12:
                    return "AutoRunBSumOnQ2";
                case 13:
                    return "LocalWSIP";
                case 14:
                    return "LocalWSPort";
                case 15:
                    return "UseNewOBSANOInterfaceYN";
                case 16:
                    return "Version";
                case 17:
                    return "Filler";
                case 18:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName. Matching is exact and case-sensitive, so "remoteip" returns -1,
        /// as does any unknown name.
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
                case "ShowFollowupSeperately":
                    return 4;
                case "InterfaceOri":
                    return 5;
                case "AutoDriverLookup":
                    return 6;
                case "AutoOwnerImage":
                    return 7;
                case "PollInterval":
                    return 8;
                case "AutoRunKQ":
                    return 9;
                case "AutoRunKQOnQ2":
                    return 10;
                case "AutoRunBSum":
                    return 11;
                case "AutoRunBSumOnQ2":
                    return 12;
                case "LocalWSIP":
                    return 13;
                case "LocalWSPort":
                    return 14;
                case "UseNewOBSANOInterfaceYN":
                    return 15;
                case "Version":
                    return 16;
                case "Filler":
                    return 17;
                case "VarPortion":
                    return 18;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Gives 0-based offsets, where each start is the previous start plus the previous width;
        /// for example, RemotePort starts at 25 = 10 + 15. GetField does not consult this table. An
        /// unknown index returns 0, the same as field 0.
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
                    return 33;
                case 6:
                    return 42;
                case 7:
                    return 43;
                case 8:
                    return 44;
                case 9:
                    return 46;
                case 10:
                    return 47;
                case 11:
                    return 48;
                case 12:
                    return 49;
                case 13:
                    return 50;
                case 14:
                    return 65;
                case 15:
                    return 70;
                case 16:
                    return 71;
                case 17:
                    return 72;
                case 18:
                    return 132;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// VarPortion's 16252 is never used when building or parsing, because both paths give
        /// VarPortion -1 or no padding. Together with the 132 fixed characters it totals 16384. An
        /// unknown index returns 0.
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
                    return 1;
                case 5:
                    return 9;
                case 6:
                    return 1;
                case 7:
                    return 1;
                case 8:
                    return 2;
                case 9:
                    return 1;
                case 10:
                    return 1;
                case 11:
                    return 1;
                case 12:
                    return 1;
                case 13:
                    return 15;
                case 14:
                    return 5;
                case 15:
                    return 1;
                case 16:
                    return 1;
                case 17:
                    return 60;
                case 18:
                    return 16252;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Values come back in their stored form, padded or trimmed as they were when set. A field
        /// never assigned since construction returns its initial empty string.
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
                    return this.ShowFollowupSeperately;
                case 5:
                    return this.InterfaceOri;
                case 6:
                    return this.AutoDriverLookup;
                case 7:
                    return this.AutoOwnerImage;
                case 8:
                    return this.PollInterval;
                case 9:
                    return this.AutoRunKQ;
                case 10:
                    return this.AutoRunKQOnQ2;
                case 11:
                    return this.AutoRunBSum;
                case 12:
                    return this.AutoRunBSumOnQ2;
                case 13:
                    return this.LocalWSIP;
                case 14:
                    return this.LocalWSPort;
                case 15:
                    return this.UseNewOBSANOInterfaceYN;
                case 16:
                    return this.Version;
                case 17:
                    return this.Filler;
                case 18:
                    return this.VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Values are routed through the property setters, so truncation and trimming apply here
        /// too. An index with no case is ignored without any error.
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
                    this.ShowFollowupSeperately = fieldValue;
                    break;
                case 5:
                    this.InterfaceOri = fieldValue;
                    break;
                case 6:
                    this.AutoDriverLookup = fieldValue;
                    break;
                case 7:
                    this.AutoOwnerImage = fieldValue;
                    break;
                case 8:
                    this.PollInterval = fieldValue;
                    break;
                case 9:
                    this.AutoRunKQ = fieldValue;
                    break;
                case 10:
                    this.AutoRunKQOnQ2 = fieldValue;
                    break;
                case 11:
                    this.AutoRunBSum = fieldValue;
                    break;
                case 12:
                    this.AutoRunBSumOnQ2 = fieldValue;
                    break;
                case 13:
                    this.LocalWSIP = fieldValue;
                    break;
                case 14:
                    this.LocalWSPort = fieldValue;
                    break;
                case 15:
                    this.UseNewOBSANOInterfaceYN = fieldValue;
                    break;
                case 16:
                    this.Version = fieldValue;
                    break;
                case 17:
                    this.Filler = fieldValue;
                    break;
                case 18:
                    this.VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Sets each field through its setter to an empty string, which is stored as "" when
        /// trimming is on and as a run of spaces of the field's width when it is off.
        /// </summary>
        public void tClearRec()
        {
            for (short intLooper = 0; intLooper <= this.tFieldCount; intLooper++)
            {
                this.tSetFieldValue(intLooper, string.Empty);
            }
        }

        /// <summary>
        /// Matches on the simple type name only, so the namespace is ignored. The source's line is
        /// read through reflection and parsed into this instance.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                        return;
                    }
                }

                // A null or differently named source reaches this line. Parsing an empty string
                // makes the first GetField call fail, so every field is set from an empty string.
                this.tRecBuffer = string.Empty;
            }
            catch
            {
                // Any exception, such as a same-named source of another type that the reflected
                // property cannot read, also clears the record in the same way.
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
            // Callers pass only values already cut to fieldLength or shorter, so the padding
            // branch yields exactly fieldLength characters.
            string retValue;
            if (this._autoTrimFields)
            {
                // Removes whitespace from both ends and does not pad, so "  7 " becomes "7", and
                // an empty input stays empty.
                retValue = fieldValue.Trim();
            }
            else
            {
                // PadRight never shortens its input, so "7" with length 2 becomes "7 " and "15"
                // stays "15".
                retValue = fieldValue.PadRight(fieldLength);
            }
            return retValue;
        }

        #endregion

        #region Internal Structure Methods

        private void PrepAddToRecord()
        {
            // Must run before the first AddToRecord of a build, or the new fields would be added
            // after leftover text.
            this._recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the field but never truncates it. tRecBuffer always passes -1
            // because it pads each field itself.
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
            // The cursor is 1-based, which is why GetField subtracts one before calling Substring.
            this._nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string fieldValue = string.Empty;
            try
            {
                // Once the cursor is -1 every call skips the read and returns an empty string, so
                // fields after the end of the input come out empty instead of failing.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws if fewer than fieldLength characters remain; the catch below then
                        // turns the partial field into an empty string.
                        fieldValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        // For a 132-character input, reading Filler moves the cursor to 133, which
                        // is beyond the length, so it is set to -1 and VarPortion reads as empty.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A length of zero or less means "rest of the line", used for VarPortion,
                        // and it marks the input as used up.
                        fieldValue = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A null record or a field that runs past the end both land here. The cursor is
                // set to -1 so that no later field reads out of sequence.
                this._nextStartField = -1;
                return string.Empty;
            }
            return fieldValue;
        }

        private string GetRecord(short smallestLength)
        {
            string r = string.Empty;
            // Lines shorter than the minimum are padded with spaces, and the Substring keeps
            // exactly smallestLength characters; so 120 characters become 132. Lines at or above
            // the minimum, or any line when smallestLength is zero or less, are returned
            // unchanged.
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
