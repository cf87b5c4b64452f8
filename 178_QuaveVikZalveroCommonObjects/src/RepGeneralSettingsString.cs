/*
 * Holds 23 text settings as fixed-width fields and converts them to and from one 268-character
 * record. Each property setter caps its value at the field's width. Parallel switches map a field
 * number from 0 to 22 to its name, start offset, width and property, so tRecBuffer can walk the
 * fields in number order. Reading tRecBuffer pads every value to its width and joins them. Writing
 * it slices the string from left to right with a cursor and passes each slice back through the
 * setters. AutoTrimFields picks whether setters trim or pad, and changing it re-parses the current
 * record.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// QuaveVik.Zalvero.Common.Objects.RepGeneralSettingsString
    /// </summary>
    [Serializable()]
    public class RepGeneralSettingsString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public RepGeneralSettingsString()
        {
        }

        #region IDisposable Members

        /// <summary>
        /// Dispose method
        /// </summary>
        public void Dispose()
        {
            //	Do not change this code.  Put cleanup code in Dispose(bool disposing)
            //	method.
            Dispose(true);
            // Dispose(true) only sets the disposed flag; the instance holds no other resources to
            // release.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Set once by Dispose(bool); the shown members never read it, so the properties and
        /// tRecBuffer still work after disposal.
        /// </summary>
        private bool _disposed = false;

        /// <summary>
        /// Dispose logic.
        /// </summary>
        /// <param name="disposing">Whether disposing or not.</param>
        private void Dispose(bool disposing)
        {
            // Guards the body so repeated Dispose calls leave the state as the first call left it.
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        #endregion

        #region Private Members

        /// <summary>
        /// When true, setters trim values that fit the field; when false, they pad them with spaces
        /// to the field width.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// String being parsed by the tRecBuffer setter; PrepGetField sets it, and GetField reads
        /// it with _nextStartField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position in _recordToSplit where the next field begins; -1 means the record is
        /// used up or a slice failed, and every later GetField call returns an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulates the output of the tRecBuffer getter. Both this and the split fields are
        /// shared by every conversion, so one read or write of tRecBuffer must finish before
        /// another starts on the same instance.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Equals the sum of the 23 widths in tFieldLength: 4 one-character flags, plus 75 and 75,
        /// plus 10, 8, 4, 1, 2, 2, 75, 2, 2, and 8 closing flags, which comes to 268.
        /// </summary>
        private short _fixedRecordLength = 268;
        /// <summary>
        /// Must match the number of cases (0 to 22) in each field switch; the loops in tRecBuffer
        /// and tClearRec run from 0 to this value.
        /// </summary>
        private int _fieldCount = 23;

        /// <summary>
        /// Backing fields begin empty; their first assignment through a setter pads or trims them
        /// to width.
        /// </summary>
        private string _sendProcessNotifications = string.Empty;
        private string _sendErrorNotifications = string.Empty;
        private string _sendGeneralStatistics = string.Empty;
        private string _archiveFileYN = string.Empty;
        private string _archiveRoot = string.Empty;
        private string _discardRoot = string.Empty;
        private string _filePollingInterval = string.Empty;
        private string _shutdownDate = string.Empty;
        private string _shutdownTime = string.Empty;
        private string _autoErrorsYN = string.Empty;
        private string _autoExpType = string.Empty;
        private string _autoPrintType = string.Empty;
        private string _autoFilePath = string.Empty;
        private string _autoStyle = string.Empty;
        private string _autoFileType = string.Empty;
        private string _autoAttachmentYN = string.Empty;
        private string _autoEDSYN = string.Empty;
        private string _archiveDBYN = string.Empty;
        private string _overrideErrorDefaultsYN = string.Empty;
        private string _useLEOKARevisionYN = string.Empty;
        private string _requireEthnicityYN = string.Empty;
        private string _requireResidencyYN = string.Empty;
        private string _requireMonthOrderYN = string.Empty;

        #endregion

        #region Public Properties

        /// <summary>
        /// Set to <c>true</c> to have fields (all values) trimmed automatically.
        /// </summary>
        public bool AutoTrimFields
        {
            // Returns the flag only; the stored values already reflect whichever mode was in force
            // when they were set.
            get { return this._autoTrimFields; }
            set
            {
                // The flag must be stored before the buffer is reassigned, so the re-parse below
                // uses the new mode. For example, AutoExpType "a" stored trimmed becomes "a " once
                // trimming is turned off.
                this._autoTrimFields = value;
                // re-assign fields with buffer to make sure fields are adjusted as necessary!
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// Summarizes number of fields defined in this object instance.
        /// </summary>
        public int tFieldCount
        {
            // Fixed at 23; changing it without adding matching switch cases makes the loops touch
            // field numbers that map to nothing.
            get { return this._fieldCount; }
        }

        /// <summary>
        /// Summarizes length of all fixed length fields defined in this object instance.
        /// </summary>
        public short tFixedRecLen
        {
            // Passed to GetRecord as the length a built record is padded up to.
            get { return this._fixedRecordLength; }
        }

        /// <summary>
        /// Gets or sets the record buffer that defines all fields in this object.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Clears _recordToBuild, so the getter always builds from the current property
                // values and not from a previous read.
                PrepAddToRecord();

                // Field order here fixes the layout: field i lands at tFieldStartPosition(i)
                // because every earlier field has been padded to its full width.
                for (short i = 0; i < this.tFieldCount; i++)
                {
                    // No field name in tFieldName is "VarPortion", so every field in this class
                    // takes the fixed-width branch.
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // A stored value is never longer than its width, because setters truncate.
                        // Padding therefore gives exactly the width, and AddToRecord's -1 appends
                        // it without further change.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }
                // With every field at full width the built string is already 268 characters, and
                // GetRecord returns it unchanged.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Sets the cursor to position 1 of the incoming string; a null value is allowed
                // here and fails inside GetField instead.
                PrepGetField(value);

                // Fields are read in the same order the getter writes them, so the cursor stays
                // aligned with each start offset.
                for (short i = 0; i < this.tFieldCount; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Each slice goes through tSetFieldValue and so through the property
                        // setter, where it is trimmed or kept padded according to AutoTrimFields.
                        // For a 100-character input, fields 0 to 4 fill positions 1 to 79. Field 5
                        // needs 75 more characters, so it fails and it and every later field are
                        // set from an empty string.
                        this.tSetFieldValue(i, this.GetField(tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        // Takes the rest of the string from the cursor; no field in this class
                        // reaches this branch.
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                }
            }
        }
        /// <summary>
        /// VChar(1) - None.
        /// </summary>
        public string SendProcessNotifications
        {
            get { return this._sendProcessNotifications; }
            set
            {
                // Over-long input keeps only its first character and is not trimmed, even with
                // AutoTrimFields on. A null value throws at value.Length.
                if (value.Length > 1)
                {
                    // Substring copies the leading part, so "YES" is stored as "Y".
                    this._sendProcessNotifications = value.Substring(0, 1);
                }
                else
                {
                    // For values that already fit: with trimming off, "" becomes " "; with
                    // trimming on, " " becomes "".
                    this._sendProcessNotifications = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// VChar(1) - None.
        /// </summary>
        public string SendErrorNotifications
        {
            get { return this._sendErrorNotifications; }
            set
            {
                // Same one-character rule as SendProcessNotifications; the width must stay equal
                // to tFieldLength(1).
                if (value.Length > 1)
                {
                    this._sendErrorNotifications = value.Substring(0, 1);
                }
                else
                {
                    this._sendErrorNotifications = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// VChar(1) - None.
        /// </summary>
        public string SendGeneralStatistics
        {
            get { return this._sendGeneralStatistics; }
            set
            {
                // One-character cap matching tFieldLength(2).
                if (value.Length > 1)
                {
                    this._sendGeneralStatistics = value.Substring(0, 1);
                }
                else
                {
                    this._sendGeneralStatistics = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// VChar(1) - None.
        /// </summary>
        public string ArchiveFileYN
        {
            get { return this._archiveFileYN; }
            set
            {
                // One-character cap matching tFieldLength(3).
                if (value.Length > 1)
                {
                    this._archiveFileYN = value.Substring(0, 1);
                }
                else
                {
                    this._archiveFileYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// VChar(75) - None.
        /// </summary>
        public string ArchiveRoot
        {
            get { return this._archiveRoot; }
            set
            {
                // Width 75 matches tFieldLength(4); an 80-character value keeps characters 0 to 74
                // with any spaces inside that range.
                if (value.Length > 75)
                {
                    this._archiveRoot = value.Substring(0, 75);
                }
                else
                {
                    this._archiveRoot = GetAutoTrimmedField(value, 75);
                }
            }
        }
        /// <summary>
        /// VChar(75) - None.
        /// </summary>
        public string DiscardRoot
        {
            get { return this._discardRoot; }
            set
            {
                // Same 75-character cap as ArchiveRoot, matching tFieldLength(5) and the field's
                // start offset 79.
                if (value.Length > 75)
                {
                    this._discardRoot = value.Substring(0, 75);
                }
                else
                {
                    this._discardRoot = GetAutoTrimmedField(value, 75);
                }
            }
        }
        /// <summary>
        /// VChar(10) - None.
        /// </summary>
        public string FilePollingInterval
        {
            get { return this._filePollingInterval; }
            set
            {
                // Ten-character cap matching tFieldLength(6); the value is kept as text and not
                // checked as a number.
                if (value.Length > 10)
                {
                    this._filePollingInterval = value.Substring(0, 10);
                }
                else
                {
                    this._filePollingInterval = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// VChar(8) - None.
        /// </summary>
        public string ShutdownDate
        {
            get { return this._shutdownDate; }
            set
            {
                // Eight-character cap matching tFieldLength(7); the content is not validated as a
                // date.
                if (value.Length > 8)
                {
                    this._shutdownDate = value.Substring(0, 8);
                }
                else
                {
                    this._shutdownDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// VChar(4) - None.
        /// </summary>
        public string ShutdownTime
        {
            get { return this._shutdownTime; }
            set
            {
                // Four-character cap matching tFieldLength(8); the content is not validated as a
                // time.
                if (value.Length > 4)
                {
                    this._shutdownTime = value.Substring(0, 4);
                }
                else
                {
                    this._shutdownTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// VChar(1) - None.
        /// </summary>
        public string AutoErrorsYN
        {
            get { return this._autoErrorsYN; }
            set
            {
                // One-character cap matching tFieldLength(9).
                if (value.Length > 1)
                {
                    this._autoErrorsYN = value.Substring(0, 1);
                }
                else
                {
                    this._autoErrorsYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// VChar(2) - None.
        /// </summary>
        public string AutoExpType
        {
            get { return this._autoExpType; }
            set
            {
                // Two-character cap matching tFieldLength(10); "ABC" is stored as "AB".
                if (value.Length > 2)
                {
                    this._autoExpType = value.Substring(0, 2);
                }
                else
                {
                    this._autoExpType = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// VChar(2) - None.
        /// </summary>
        public string AutoPrintType
        {
            get { return this._autoPrintType; }
            set
            {
                // Two-character cap matching tFieldLength(11).
                if (value.Length > 2)
                {
                    this._autoPrintType = value.Substring(0, 2);
                }
                else
                {
                    this._autoPrintType = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// VChar(75) - None.
        /// </summary>
        public string AutoFilePath
        {
            get { return this._autoFilePath; }
            set
            {
                // 75-character cap matching tFieldLength(12), which starts at offset 181.
                if (value.Length > 75)
                {
                    this._autoFilePath = value.Substring(0, 75);
                }
                else
                {
                    this._autoFilePath = GetAutoTrimmedField(value, 75);
                }
            }
        }
        /// <summary>
        /// VChar(2) - None.
        /// </summary>
        public string AutoStyle
        {
            get { return this._autoStyle; }
            set
            {
                // Two-character cap matching tFieldLength(13).
                if (value.Length > 2)
                {
                    this._autoStyle = value.Substring(0, 2);
                }
                else
                {
                    this._autoStyle = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// VChar(2) - None.
        /// </summary>
        public string AutoFileType
        {
            get { return this._autoFileType; }
            set
            {
                // Two-character cap matching tFieldLength(14).
                if (value.Length > 2)
                {
                    this._autoFileType = value.Substring(0, 2);
                }
                else
                {
                    this._autoFileType = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// VChar(1) - None.
        /// </summary>
        public string AutoAttachmentYN
        {
            get { return this._autoAttachmentYN; }
            set
            {
                // One-character cap matching tFieldLength(15).
                if (value.Length > 1)
                {
                    this._autoAttachmentYN = value.Substring(0, 1);
                }
                else
                {
                    this._autoAttachmentYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// VChar(1) - None.
        /// </summary>
        public string AutoEDSYN
        {
            get { return this._autoEDSYN; }
            set
            {
                // One-character cap matching tFieldLength(16).
                if (value.Length > 1)
                {
                    this._autoEDSYN = value.Substring(0, 1);
                }
                else
                {
                    this._autoEDSYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// VChar(1) - None.
        /// </summary>
        public string ArchiveDBYN
        {
            get { return this._archiveDBYN; }
            set
            {
                // One-character cap matching tFieldLength(17).
                if (value.Length > 1)
                {
                    this._archiveDBYN = value.Substring(0, 1);
                }
                else
                {
                    this._archiveDBYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// VChar(1) - None.
        /// </summary>
        public string OverrideErrorDefaultsYN
        {
            get { return this._overrideErrorDefaultsYN; }
            set
            {
                // One-character cap matching tFieldLength(18).
                if (value.Length > 1)
                {
                    this._overrideErrorDefaultsYN = value.Substring(0, 1);
                }
                else
                {
                    this._overrideErrorDefaultsYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// VChar(1) - None.
        /// </summary>
        public string UseLEOKARevisionYN
        {
            get { return this._useLEOKARevisionYN; }
            set
            {
                // One-character cap matching tFieldLength(19).
                if (value.Length > 1)
                {
                    this._useLEOKARevisionYN = value.Substring(0, 1);
                }
                else
                {
                    this._useLEOKARevisionYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// VChar(1) - None.
        /// </summary>
        public string RequireEthnicityYN
        {
            get { return this._requireEthnicityYN; }
            set
            {
                // One-character cap matching tFieldLength(20).
                if (value.Length > 1)
                {
                    this._requireEthnicityYN = value.Substring(0, 1);
                }
                else
                {
                    this._requireEthnicityYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// VChar(1) - None.
        /// </summary>
        public string RequireResidencyYN
        {
            get { return this._requireResidencyYN; }
            set
            {
                // One-character cap matching tFieldLength(21).
                if (value.Length > 1)
                {
                    this._requireResidencyYN = value.Substring(0, 1);
                }
                else
                {
                    this._requireResidencyYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// VChar(1) - None.
        /// </summary>
        public string RequireMonthOrderYN
        {
            get { return this._requireMonthOrderYN; }
            set
            {
                // One-character cap matching tFieldLength(22), the last position (offset 267) of
                // the 268-character record.
                if (value.Length > 1)
                {
                    this._requireMonthOrderYN = value.Substring(0, 1);
                }
                else
                {
                    this._requireMonthOrderYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        #endregion

        #region Utility Methods

        /// <summary>
        /// Gives the name of the field specified.
        /// </summary>
        /// <param name="fieldNumber">Number of the field for which name is sought.</param>
        /// <returns></returns>
        public string tFieldName(short fieldNumber)
        {
            // Names are the property names exactly; tFieldByName must list the same strings with
            // the same numbers.
            switch (fieldNumber)
            {
                case 0:
                    return "SendProcessNotifications";
                case 1:
                    return "SendErrorNotifications";
                case 2:
                    return "SendGeneralStatistics";
                case 3:
                    return "ArchiveFileYN";
                case 4:
                    return "ArchiveRoot";
                case 5:
                    return "DiscardRoot";
                case 6:
                    return "FilePollingInterval";
                case 7:
                    return "ShutdownDate";
                case 8:
                    return "ShutdownTime";
                case 9:
                    return "AutoErrorsYN";
                case 10:
                    return "AutoExpType";
                case 11:
                    return "AutoPrintType";
                case 12:
                    return "AutoFilePath";
                case 13:
                    return "AutoStyle";
                case 14:
                    return "AutoFileType";
                case 15:
                    return "AutoAttachmentYN";
                case 16:
                    return "AutoEDSYN";
                case 17:
                    return "ArchiveDBYN";
                case 18:
                    return "OverrideErrorDefaultsYN";
                case 19:
                    return "UseLEOKARevisionYN";
                case 20:
                    return "RequireEthnicityYN";
                case 21:
                    return "RequireResidencyYN";
                case 22:
                    return "RequireMonthOrderYN";
                default:
                    // Any number outside 0 to 22 gives an empty string, which is never equal to
                    // "VarPortion", so the buffer loops would treat it as a fixed field.
                    return string.Empty;
            }
        }

        /// <summary>
        /// Giving the name of a field, return its field number.
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public short tFieldByName(string fieldName)
        {
            // Matching is exact and case-sensitive, so "archiveroot" is not found.
            switch (fieldName)
            {
                case "SendProcessNotifications":
                    return 0;
                case "SendErrorNotifications":
                    return 1;
                case "SendGeneralStatistics":
                    return 2;
                case "ArchiveFileYN":
                    return 3;
                case "ArchiveRoot":
                    return 4;
                case "DiscardRoot":
                    return 5;
                case "FilePollingInterval":
                    return 6;
                case "ShutdownDate":
                    return 7;
                case "ShutdownTime":
                    return 8;
                case "AutoErrorsYN":
                    return 9;
                case "AutoExpType":
                    return 10;
                case "AutoPrintType":
                    return 11;
                case "AutoFilePath":
                    return 12;
                case "AutoStyle":
                    return 13;
                case "AutoFileType":
                    return 14;
                case "AutoAttachmentYN":
                    return 15;
                case "AutoEDSYN":
                    return 16;
                case "ArchiveDBYN":
                    return 17;
                case "OverrideErrorDefaultsYN":
                    return 18;
                case "UseLEOKARevisionYN":
                    return 19;
                case "RequireEthnicityYN":
                    return 20;
                case "RequireResidencyYN":
                    return 21;
                case "RequireMonthOrderYN":
                    return 22;
                default:
                    // Unknown names give -1; passing that to the other field methods reaches their
                    // default cases.
                    return -1;
            }
        }

        /// <summary>
        /// Gives the starting position of characters that make up a field in
        /// the fixed length portion of the object.
        /// </summary>
        /// <param name="fieldNumber">Number of the field for which starting position sought.</param>
        /// <returns></returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Offsets are zero-based and each equals the sum of the earlier widths. For example,
            // field 5 starts at 79 because 1+1+1+1+75 = 79, and field 13 starts at 256 because
            // 181+75 = 256.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 1;
                case 2:
                    return 2;
                case 3:
                    return 3;
                case 4:
                    return 4;
                case 5:
                    // Parsing does not read these offsets; tRecBuffer relies on the running
                    // cursor, so this table must be kept in step with tFieldLength by hand.
                    return 79;
                case 6:
                    return 154;
                case 7:
                    return 164;
                case 8:
                    return 172;
                case 9:
                    return 176;
                case 10:
                    return 177;
                case 11:
                    return 179;
                case 12:
                    return 181;
                case 13:
                    return 256;
                case 14:
                    return 258;
                case 15:
                    return 260;
                case 16:
                    return 261;
                case 17:
                    return 262;
                case 18:
                    return 263;
                case 19:
                    return 264;
                case 20:
                    return 265;
                case 21:
                    return 266;
                case 22:
                    return 267;
                default:
                    // Out-of-range numbers give 0, which cannot be told apart from field 0's real
                    // offset.
                    return 0;
            }
        }
        /// <summary>
        /// Gives the number of characters that make up a field in
        /// the fixed length portion of the object.
        /// </summary>
        /// <param name="fieldNumber">Number of the field for which length is sought.</param>
        /// <returns></returns>
        public short tFieldLength(short fieldNumber)
        {
            // Widths here must equal the caps in the matching setters and add up to
            // _fixedRecordLength; a mismatch shifts every later field in the built record.
            switch (fieldNumber)
            {
                case 0:
                    return 1;
                case 1:
                    return 1;
                case 2:
                    return 1;
                case 3:
                    return 1;
                case 4:
                    return 75;
                case 5:
                    return 75;
                case 6:
                    return 10;
                case 7:
                    return 8;
                case 8:
                    return 4;
                case 9:
                    return 1;
                case 10:
                    return 2;
                case 11:
                    return 2;
                case 12:
                    return 75;
                case 13:
                    return 2;
                case 14:
                    return 2;
                case 15:
                    return 1;
                case 16:
                    return 1;
                case 17:
                    return 1;
                case 18:
                    return 1;
                case 19:
                    return 1;
                case 20:
                    return 1;
                case 21:
                    return 1;
                case 22:
                    return 1;
                default:
                    // Width 0 for unknown numbers; GetField treats a non-positive length as "take
                    // the rest of the string".
                    return 0;
            }
        }
        /// <summary>
        /// Gets the value of the field specified.
        /// </summary>
        /// <param name="fieldNumber">Number of the field for which value is sought.</param>
        /// <returns></returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored value, which may be shorter than the width when trimming is on;
            // the buffer getter pads it back.
            switch (fieldNumber)
            {
                case 0:
                    return this.SendProcessNotifications;
                case 1:
                    return this.SendErrorNotifications;
                case 2:
                    return this.SendGeneralStatistics;
                case 3:
                    return this.ArchiveFileYN;
                case 4:
                    return this.ArchiveRoot;
                case 5:
                    return this.DiscardRoot;
                case 6:
                    return this.FilePollingInterval;
                case 7:
                    return this.ShutdownDate;
                case 8:
                    return this.ShutdownTime;
                case 9:
                    return this.AutoErrorsYN;
                case 10:
                    return this.AutoExpType;
                case 11:
                    return this.AutoPrintType;
                case 12:
                    return this.AutoFilePath;
                case 13:
                    return this.AutoStyle;
                case 14:
                    return this.AutoFileType;
                case 15:
                    return this.AutoAttachmentYN;
                case 16:
                    return this.AutoEDSYN;
                case 17:
                    return this.ArchiveDBYN;
                case 18:
                    return this.OverrideErrorDefaultsYN;
                case 19:
                    return this.UseLEOKARevisionYN;
                case 20:
                    return this.RequireEthnicityYN;
                case 21:
                    return this.RequireResidencyYN;
                case 22:
                    return this.RequireMonthOrderYN;
                default:
                    // Unknown numbers read as an empty string and do not throw.
                    return string.Empty;
            }
        }
        /// <summary>
        /// Sets the value of the field specified.
        /// </summary>
        /// <param name="fieldNumber">Number of the field for which value is to be set.</param>
        /// <param name="fieldValue">Value of the field specified.</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Assigns through the properties so that truncation and padding or trimming are
            // applied.
            switch (fieldNumber)
            {
                case 0:
                    this.SendProcessNotifications = fieldValue;
                    break;
                case 1:
                    this.SendErrorNotifications = fieldValue;
                    break;
                case 2:
                    this.SendGeneralStatistics = fieldValue;
                    break;
                case 3:
                    this.ArchiveFileYN = fieldValue;
                    break;
                case 4:
                    this.ArchiveRoot = fieldValue;
                    break;
                case 5:
                    this.DiscardRoot = fieldValue;
                    break;
                case 6:
                    this.FilePollingInterval = fieldValue;
                    break;
                case 7:
                    this.ShutdownDate = fieldValue;
                    break;
                case 8:
                    this.ShutdownTime = fieldValue;
                    break;
                case 9:
                    this.AutoErrorsYN = fieldValue;
                    break;
                case 10:
                    this.AutoExpType = fieldValue;
                    break;
                case 11:
                    this.AutoPrintType = fieldValue;
                    break;
                case 12:
                    this.AutoFilePath = fieldValue;
                    break;
                case 13:
                    this.AutoStyle = fieldValue;
                    break;
                case 14:
                    this.AutoFileType = fieldValue;
                    break;
                case 15:
                    this.AutoAttachmentYN = fieldValue;
                    break;
                case 16:
                    this.AutoEDSYN = fieldValue;
                    break;
                case 17:
                    this.ArchiveDBYN = fieldValue;
                    break;
                case 18:
                    this.OverrideErrorDefaultsYN = fieldValue;
                    break;
                case 19:
                    this.UseLEOKARevisionYN = fieldValue;
                    break;
                case 20:
                    this.RequireEthnicityYN = fieldValue;
                    break;
                case 21:
                    this.RequireResidencyYN = fieldValue;
                    break;
                case 22:
                    this.RequireMonthOrderYN = fieldValue;
                    break;
                default:
                    // Unknown numbers are ignored without error.
                    break;
            }
        }
        /// <summary>
        /// Clears all fields of the record.
        /// </summary>
        public void tClearRec()
        {
            // Sets every field through its setter, so with trimming off each becomes spaces of its
            // width rather than an empty string.
            for (short i = 0; i < this.tFieldCount; i++)
            {
                // The result for each field follows the AutoTrimFields setting at the time of the
                // call.
                this.tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Empties this record buffer and then tries to duplicate the source record buffer
        /// passed in.  If the source record object passed in fails on any property then the
        /// record is left empty.
        /// </summary>
        /// <param name="sourceRecObj">Record object to duplicate.</param>
        public void tClone(object sourceRecObj)
        {
            // Every path ends by assigning tRecBuffer, so the target is always fully overwritten,
            // either with the source's values or with an all-empty record.
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type names are compared, not namespaces or the full type.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Reads the source's buffer through this type's PropertyInfo. If the
                        // source has the same name but is a different class, GetValue throws and
                        // the catch empties the record. The text is re-parsed under this
                        // instance's trim mode, not the source's.
                        this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else
                    {
                        // A source of another type leaves the target cleared and raises no error.
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // A null source clears the target in the same way.
                    this.tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Any exception during the copy leaves all fields set from an empty string, as the
                // summary describes.
                this.tRecBuffer = string.Empty;
            }
        }
        /// <summary>
        /// Used only for values that already fit the width. Trim removes leading and trailing
        /// whitespace, so "  ab " becomes "ab"; otherwise the value is right-padded, so "ab" in a
        /// 75-wide field becomes "ab" plus 73 spaces.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (this._autoTrimFields)
            {
                return fieldValue.Trim();
            }

            // PadRight never shortens, so a value longer than fieldLength would come back
            // unchanged; the setters stop that from happening.
            return fieldValue.PadRight(fieldLength);
        }
        /// <summary>
        /// Must be called before any AddToRecord in a build, or the new fields would be appended to
        /// the previous record.
        /// </summary>
        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }
        /// <summary>
        /// A positive length pads the field here; a zero or negative length appends it exactly as
        /// given, which is how the tRecBuffer getter calls it with -1 after padding the value
        /// itself.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0) // Fixed Length FLD!
            {
                this._recordToBuild += field.PadRight(fieldLength);
            }
            else // VarPortion!
            {
                // Appending without padding means the caller controls the width.
                this._recordToBuild += field;
            }
        }
        /// <summary>
        /// Must be called before the first GetField of a parse, because it resets the cursor left
        /// by any earlier parse.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            // The cursor is one-based, so GetField subtracts 1 before each Substring.
            this._nextStartField = 1;
        }
        /// <summary>
        /// Returns the next slice and moves the cursor past it, so calls must follow field order.
        /// On any failure it returns an empty string and marks the record used up.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnValue = string.Empty;

            try
            {
                // Once the cursor is -1, every later call returns the empty initial value without
                // touching the string.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0) // Find Field using Length!
                    {
                        // Throws when fewer than fieldLength characters remain, or when the string
                        // is null. The catch then discards the partial field instead of returning
                        // a shorter slice.
                        returnValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        // For field 4 starting at position 5 with width 75, the cursor moves to
                        // 80.
                        this._nextStartField = (short)(this._nextStartField + fieldLength);

                        // After the last full field of a 268-character record the cursor is 269,
                        // which is greater than 268, so it becomes -1. An input that ends exactly
                        // on a field boundary leaves every later field empty.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            // Marks the end of the record for the remaining calls.
                            this._nextStartField = -1;
                        }
                    }
                    else // VarPortion!
                    {
                        // Takes everything from the cursor to the end, so a variable part must be
                        // the final field.
                        returnValue = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Stopping the cursor makes every later field read as empty, which keeps a short
                // or null record from filling fields out of position.
                this._nextStartField = -1;
                return string.Empty;
            }

            return returnValue;
        }
        /// <summary>
        /// Pads a short build up to smallestLength and returns a build of that length or longer
        /// unchanged, so it never truncates.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnValue = string.Empty;

            // With all fields padded the build equals 268 and skips this branch; a 200-character
            // build would be padded to 268.
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0) // No variable length char field.
                {
                    // PadRight yields exactly smallestLength characters here, so the following
                    // Substring does not change the length.
                    returnValue = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else // Variable length field at end of buffer!
                {
                    returnValue = this._recordToBuild;
                }
            }
            else
            {
                // A build longer than smallestLength, such as one with a trailing variable part,
                // is returned in full.
                returnValue = this._recordToBuild;
            }

            return returnValue;
        }
        #endregion
    }
}
