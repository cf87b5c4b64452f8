/*
 * Holds one job record as 28 string fields and converts it to and from a single fixed-layout
 * string. Field index, name, width and 0-based offset live in parallel switch tables: tFieldName,
 * tFieldByName, tFieldLength, tFieldStartPosition, tGetFieldValue and tSetFieldValue. These tables
 * must agree index for index, and they must also match the width literals inside the property
 * setters. Reading tRecBuffer pads the first 27 fields to their widths, which gives a
 * 234-character fixed part, and appends VarPortion after it unpadded. Writing tRecBuffer slices
 * the string back field by field with a 1-based cursor and stores each piece through its setter.
 * AutoTrimFields decides whether short values are kept padded or trimmed, so changing it re-parses
 * the whole record.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// No buffer is stored: tRecBuffer is rebuilt from the properties on every read, and every
    /// write overwrites all 28 properties.
    /// </summary>
    [Serializable()]
    public class OtJobs : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set by Dispose and read only inside Dispose(bool); no other member consults it, so a
        /// disposed record keeps working as before.
        /// </summary>
        private bool _disposed = false;

        public OtJobs()
        {
        }

        /// <summary>
        /// Can be called any number of times, because the private overload only flips the flag.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases nothing and ignores disposing; the only effect is marking the instance as
        /// disposed.
        /// </summary>
        private void Dispose(bool disposing)
        {
            {
                if (!this._disposed)
                    this._disposed = true;
            }
        }

        /// <summary>
        /// Sum of the 27 fixed widths (20+1+1+8+8+4+7+8+4+7+8+4+7+4+4+1+7+50+4+8+7+8+4+3+20+7+20 =
        /// 234), which is also VarPortion's offset. It must change together with the width table
        /// and the setters if any field is resized.
        /// </summary>
        private short _fixedRecordLength = 234;
        /// <summary>
        /// Counts VarPortion too, so the loops that run to tFieldCount - 1 visit indexes 0 to 27.
        /// </summary>
        private int _fieldCount = 28;

        private string _jobNum = string.Empty;

        public string JobNum
        {
            get { return _jobNum; }
            set
            {
                // An over-long value is cut without trimming, even when AutoTrimFields is on. For
                // example, a 25-character value keeps its first 20 characters, including any
                // trailing spaces. A shorter value goes to GetAutoTrimmedField, and a null value
                // throws at value.Length before anything is stored. Every fixed-width setter below
                // follows this pattern with its own width.
                if (value.Length > 20)
                    _jobNum = value.Substring(0, 20);
                else
                    _jobNum = GetAutoTrimmedField(value, 20);
            }
        }


        private string _jobStatus = string.Empty;

        public string JobStatus
        {
            get { return _jobStatus; }
            set
            {
                // With width 1, "AB" becomes "A" and "A" stays "A". An empty string becomes one
                // space, or stays "" when AutoTrimFields is on.
                if (value.Length > 1)
                    _jobStatus = value.Substring(0, 1);
                else
                    _jobStatus = GetAutoTrimmedField(value, 1);
            }
        }


        private string _jobType = string.Empty;

        public string JobType
        {
            get { return _jobType; }
            set
            {
                if (value.Length > 1)
                    _jobType = value.Substring(0, 1);
                else
                    _jobType = GetAutoTrimmedField(value, 1);
            }
        }


        private string _jobStartDate = string.Empty;

        public string JobStartDate
        {
            get { return _jobStartDate; }
            set
            {
                // The literal 8 must match tFieldLength(3) and the gap between offsets 22 and 30.
                // The setter does not read the table, so both must change together.
                if (value.Length > 8)
                    _jobStartDate = value.Substring(0, 8);
                else
                    _jobStartDate = GetAutoTrimmedField(value, 8);
            }
        }


        private string _receiveDate = string.Empty;

        public string ReceiveDate
        {
            get { return _receiveDate; }
            set
            {
                if (value.Length > 8)
                    _receiveDate = value.Substring(0, 8);
                else
                    _receiveDate = GetAutoTrimmedField(value, 8);
            }
        }


        private string _receiveTime = string.Empty;

        public string ReceiveTime
        {
            get { return _receiveTime; }
            set
            {
                if (value.Length > 4)
                    _receiveTime = value.Substring(0, 4);
                else
                    _receiveTime = GetAutoTrimmedField(value, 4);
            }
        }


        private string _receivedByID = string.Empty;

        public string ReceivedByID
        {
            get { return _receivedByID; }
            set
            {
                if (value.Length > 7)
                    _receivedByID = value.Substring(0, 7);
                else
                    _receivedByID = GetAutoTrimmedField(value, 7);
            }
        }


        private string _createdDate = string.Empty;

        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length > 8)
                    _createdDate = value.Substring(0, 8);
                else
                    _createdDate = GetAutoTrimmedField(value, 8);
            }
        }


        private string _createdTime = string.Empty;

        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length > 4)
                    _createdTime = value.Substring(0, 4);
                else
                    _createdTime = GetAutoTrimmedField(value, 4);
            }
        }


        private string _createdID = string.Empty;

        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                if (value.Length > 7)
                    _createdID = value.Substring(0, 7);
                else
                    _createdID = GetAutoTrimmedField(value, 7);
            }
        }


        private string _modifiedDate = string.Empty;

        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8)
                    _modifiedDate = value.Substring(0, 8);
                else
                    _modifiedDate = GetAutoTrimmedField(value, 8);
            }
        }


        private string _modifiedTime = string.Empty;

        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4)
                    _modifiedTime = value.Substring(0, 4);
                else
                    _modifiedTime = GetAutoTrimmedField(value, 4);
            }
        }


        private string _modifiedID = string.Empty;

        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7)
                    _modifiedID = value.Substring(0, 7);
                else
                    _modifiedID = GetAutoTrimmedField(value, 7);
            }
        }


        private string _jobStartTime = string.Empty;

        public string JobStartTime
        {
            get { return _jobStartTime; }
            set
            {
                if (value.Length > 4)
                    _jobStartTime = value.Substring(0, 4);
                else
                    _jobStartTime = GetAutoTrimmedField(value, 4);
            }
        }


        private string _jobEndTime = string.Empty;

        public string JobEndTime
        {
            get { return _jobEndTime; }
            set
            {
                if (value.Length > 4)
                    _jobEndTime = value.Substring(0, 4);
                else
                    _jobEndTime = GetAutoTrimmedField(value, 4);
            }
        }


        private string _outsideDetailYN = string.Empty;

        public string OutsideDetailYN
        {
            get { return _outsideDetailYN; }
            set
            {
                if (value.Length > 1)
                    _outsideDetailYN = value.Substring(0, 1);
                else
                    _outsideDetailYN = GetAutoTrimmedField(value, 1);
            }
        }


        private string _vendorID = string.Empty;

        public string VendorID
        {
            get { return _vendorID; }
            set
            {
                if (value.Length > 7)
                    _vendorID = value.Substring(0, 7);
                else
                    _vendorID = GetAutoTrimmedField(value, 7);
            }
        }


        private string _jobDesc = string.Empty;

        public string JobDesc
        {
            get { return _jobDesc; }
            set
            {
                // The widest fixed field, occupying offsets 103 to 152 of the buffer.
                if (value.Length > 50)
                    _jobDesc = value.Substring(0, 50);
                else
                    _jobDesc = GetAutoTrimmedField(value, 50);
            }
        }


        private string _statusTime = string.Empty;

        public string StatusTime
        {
            get { return _statusTime; }
            set
            {
                if (value.Length > 4)
                    _statusTime = value.Substring(0, 4);
                else
                    _statusTime = GetAutoTrimmedField(value, 4);
            }
        }


        private string _statusDate = string.Empty;

        public string StatusDate
        {
            get { return _statusDate; }
            set
            {
                if (value.Length > 8)
                    _statusDate = value.Substring(0, 8);
                else
                    _statusDate = GetAutoTrimmedField(value, 8);
            }
        }


        private string _statusChangedID = string.Empty;

        public string StatusChangedID
        {
            get { return _statusChangedID; }
            set
            {
                if (value.Length > 7)
                    _statusChangedID = value.Substring(0, 7);
                else
                    _statusChangedID = GetAutoTrimmedField(value, 7);
            }
        }


        private string _statusChangedDate = string.Empty;

        public string StatusChangedDate
        {
            get { return _statusChangedDate; }
            set
            {
                if (value.Length > 8)
                    _statusChangedDate = value.Substring(0, 8);
                else
                    _statusChangedDate = GetAutoTrimmedField(value, 8);
            }
        }


        private string _statusChangedTime = string.Empty;

        public string StatusChangedTime
        {
            get { return _statusChangedTime; }
            set
            {
                if (value.Length > 4)
                    _statusChangedTime = value.Substring(0, 4);
                else
                    _statusChangedTime = GetAutoTrimmedField(value, 4);
            }
        }


        private string _numberNeeded = string.Empty;

        public string NumberNeeded
        {
            get { return _numberNeeded; }
            set
            {
                // Stored as text like every other field; no numeric check is made, so any three
                // characters are accepted.
                if (value.Length > 3)
                    _numberNeeded = value.Substring(0, 3);
                else
                    _numberNeeded = GetAutoTrimmedField(value, 3);
            }
        }


        private string _referToJob = string.Empty;

        public string ReferToJob
        {
            get { return _referToJob; }
            set
            {
                if (value.Length > 20)
                    _referToJob = value.Substring(0, 20);
                else
                    _referToJob = GetAutoTrimmedField(value, 20);
            }
        }


        private string _moneyForJob = string.Empty;

        public string MoneyForJob
        {
            get { return _moneyForJob; }
            set
            {
                if (value.Length > 7)
                    _moneyForJob = value.Substring(0, 7);
                else
                    _moneyForJob = GetAutoTrimmedField(value, 7);
            }
        }


        private string _filler = string.Empty;

        public string Filler
        {
            get { return _filler; }
            set
            {
                // The last fixed field, at offsets 214 to 233; its end is what makes the fixed
                // part exactly 234 characters.
                if (value.Length > 20)
                    _filler = value.Substring(0, 20);
                else
                    _filler = GetAutoTrimmedField(value, 20);
            }
        }


        private string _varPortion = string.Empty;

        /// <summary>
        /// Unlike the other properties it has no width limit, no padding and no trimming. Null is
        /// accepted and adds nothing when the buffer is built.
        /// </summary>
        public string VarPortion
        {
            get { return _varPortion; }
            set { _varPortion = value; }
        }


        /// <summary>
        /// Selects the storage form used by GetAutoTrimmedField: false keeps short values
        /// right-padded to full width, and true keeps them trimmed.
        /// </summary>
        private bool _autoTrimFields = false;

        public bool AutoTrimFields
        {
            get { return this._autoTrimFields; }
            set
            {
                // The flag must be stored before the round trip below, so that the setters it
                // triggers see the new mode.
                this._autoTrimFields = value;
                // Serializing and re-parsing pushes every field back through its setter under the
                // new mode. For example, JobNum "123" stored trimmed becomes "123" plus 17 spaces
                // when the flag goes false, and "123" again when it goes true. The buffer pads
                // fixed fields either way, so the only thing lost is leading or trailing spaces
                // that trimming removes.
                tRecBuffer = tRecBuffer;
            }
        }

        public int tFieldCount
        {
            get { return this._fieldCount; }
        }

        /// <summary>
        /// Length of the fixed part, and the smallest length that GetRecord lets a built buffer
        /// have.
        /// </summary>
        public short tFixedRecLen
        {
            get { return this._fixedRecordLength; }
        }

        /// <summary>
        /// The getter and setter work through private state shared across calls (_recordToBuild,
        /// _recordToSplit, _nextStartField). Each resets that state first and uses it until it
        /// returns.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                var retVal = string.Empty;

                // Clears the previous build so that repeated reads do not accumulate text.
                PrepAddToRecord();

                {
                    var withBlock = this;
                    for (var fldNum = 0; fldNum <= withBlock.tFieldCount - 1; fldNum++)
                    {
                        // Fixed fields are padded here rather than by AddToRecord, because
                        // AddToRecord appends as is when given -1. The setters already keep each
                        // value within its width, so every fixed field lands exactly at its
                        // tFieldStartPosition offset. VarPortion goes out raw, so the result is
                        // 234 characters plus its length.
                        if (withBlock.tFieldName((short)fldNum) != "VarPortion")
                            AddToRecord(withBlock.tGetFieldValue((short)fldNum).PadRight(tFieldLength((short)fldNum)), -1);
                        else if (withBlock.tFieldName((short)fldNum) == "VarPortion")
                            AddToRecord(withBlock.tGetFieldValue((short)fldNum), -1);
                    }
                }

                // Each fixed field has been padded to its width, so the built string is always at
                // least 234 long here and GetRecord returns it unchanged.
                return GetRecord(tFixedRecLen);
            }

            set
            {
                // Every field is written, even fields the input does not reach. Those receive "",
                // which their setters then pad or leave empty depending on AutoTrimFields.
                PrepGetField(value);
                {
                    var withBlock = this;
                    for (var fldNum = 0; fldNum <= withBlock.tFieldCount - 1; fldNum++)
                    {
                        // Some worked cases. A 234-character input moves the cursor past the end
                        // after Filler, so VarPortion gets "". A 240-character input gives
                        // VarPortion the last 6 characters. A 100-character input is read only
                        // through OutsideDetailYN at offset 95. VendorID's slice at offsets 96 to
                        // 102 runs past the end, so VendorID and every later field become empty,
                        // and characters 96 to 99 are dropped.
                        if (withBlock.tFieldName((short)fldNum) != "VarPortion")
                            tSetFieldValue((short)fldNum, GetField(withBlock.tFieldLength((short)fldNum)));
                        else if (withBlock.tFieldName((short)fldNum) == "VarPortion")
                            tSetFieldValue((short)fldNum, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Returns "" for any index outside 0 to 27. The tRecBuffer loops compare these names with
        /// "VarPortion" to choose the variable-length path.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "JobNum";
                case 1:
                    return "JobStatus";
                case 2:
                    return "JobType";
                case 3:
                    return "JobStartDate";
                case 4:
                    return "ReceiveDate";
                case 5:
                    return "ReceiveTime";
                case 6:
                    return "ReceivedByID";
                case 7:
                    return "CreatedDate";
                case 8:
                    return "CreatedTime";
                case 9:
                    return "CreatedID";
                case 10:
                    return "ModifiedDate";
                case 11:
                    return "ModifiedTime";
                case 12:
                    return "ModifiedID";
                case 13:
                    return "JobStartTime";
                case 14:
                    return "JobEndTime";
                case 15:
                    return "OutsideDetailYN";
                case 16:
                    return "VendorID";
                case 17:
                    return "JobDesc";
                case 18:
                    return "StatusTime";
                case 19:
                    return "StatusDate";
                case 20:
                    return "StatusChangedID";
                case 21:
                    return "StatusChangedDate";
                case 22:
                    return "StatusChangedTime";
                case 23:
                    return "NumberNeeded";
                case 24:
                    return "ReferToJob";
                case 25:
                    return "MoneyForJob";
                case 26:
                    return "Filler";
                case 27:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName; the match is case-sensitive, and an unknown name gives -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "JobNum":
                    return 0;
                case "JobStatus":
                    return 1;
                case "JobType":
                    return 2;
                case "JobStartDate":
                    return 3;
                case "ReceiveDate":
                    return 4;
                case "ReceiveTime":
                    return 5;
                case "ReceivedByID":
                    return 6;
                case "CreatedDate":
                    return 7;
                case "CreatedTime":
                    return 8;
                case "CreatedID":
                    return 9;
                case "ModifiedDate":
                    return 10;
                case "ModifiedTime":
                    return 11;
                case "ModifiedID":
                    return 12;
                case "JobStartTime":
                    return 13;
                case "JobEndTime":
                    return 14;
                case "OutsideDetailYN":
                    return 15;
                case "VendorID":
                    return 16;
                case "JobDesc":
                    return 17;
                case "StatusTime":
                    return 18;
                case "StatusDate":
                    return 19;
                case "StatusChangedID":
                    return 20;
                case "StatusChangedDate":
                    return 21;
                case "StatusChangedTime":
                    return 22;
                case "NumberNeeded":
                    return 23;
                case "ReferToJob":
                    return 24;
                case "MoneyForJob":
                    return 25;
                case "Filler":
                    return 26;
                case "VarPortion":
                    return 27;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Each value is a 0-based offset equal to the previous offset plus the previous width; for
        /// example, JobStartDate is at 22 = 21 + 1. Out-of-range indexes also return 0, the same
        /// value as JobNum.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 21;
                case 3:
                    return 22;
                case 4:
                    return 30;
                case 5:
                    return 38;
                case 6:
                    return 42;
                case 7:
                    return 49;
                case 8:
                    return 57;
                case 9:
                    return 61;
                case 10:
                    return 68;
                case 11:
                    return 76;
                case 12:
                    return 80;
                case 13:
                    return 87;
                case 14:
                    return 91;
                case 15:
                    return 95;
                case 16:
                    return 96;
                case 17:
                    return 103;
                case 18:
                    return 153;
                case 19:
                    return 157;
                case 20:
                    return 165;
                case 21:
                    return 172;
                case 22:
                    return 180;
                case 23:
                    return 184;
                case 24:
                    return 187;
                case 25:
                    return 207;
                case 26:
                    return 214;
                case 27:
                    // VarPortion begins where the fixed part ends, at 234.
                    return 234;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// These widths drive both padding in the tRecBuffer getter and slicing in its setter, and
        /// they must match the literals in the property setters.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 1;
                case 2:
                    return 1;
                case 3:
                    return 8;
                case 4:
                    return 8;
                case 5:
                    return 4;
                case 6:
                    return 7;
                case 7:
                    return 8;
                case 8:
                    return 4;
                case 9:
                    return 7;
                case 10:
                    return 8;
                case 11:
                    return 4;
                case 12:
                    return 7;
                case 13:
                    return 4;
                case 14:
                    return 4;
                case 15:
                    return 1;
                case 16:
                    return 7;
                case 17:
                    return 50;
                case 18:
                    return 4;
                case 19:
                    return 8;
                case 20:
                    return 7;
                case 21:
                    return 8;
                case 22:
                    return 4;
                case 23:
                    return 3;
                case 24:
                    return 20;
                case 25:
                    return 7;
                case 26:
                    return 20;
                case 27:
                    // Not used by tRecBuffer, which reads VarPortion to the end of the string.
                    // Added to the 234 fixed characters it gives 16384.
                    return 16150;
                default:
                    // An unknown index gives 0; the tRecBuffer loops never ask for one, because
                    // they stay within 0 to 27.
                    return 0;
            }
        }

        /// <summary>
        /// Returns values as stored: full-width padded or trimmed, depending on AutoTrimFields when
        /// they were set. An unknown index gives "".
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return JobNum;
                case 1:
                    return JobStatus;
                case 2:
                    return JobType;
                case 3:
                    return JobStartDate;
                case 4:
                    return ReceiveDate;
                case 5:
                    return ReceiveTime;
                case 6:
                    return ReceivedByID;
                case 7:
                    return CreatedDate;
                case 8:
                    return CreatedTime;
                case 9:
                    return CreatedID;
                case 10:
                    return ModifiedDate;
                case 11:
                    return ModifiedTime;
                case 12:
                    return ModifiedID;
                case 13:
                    return JobStartTime;
                case 14:
                    return JobEndTime;
                case 15:
                    return OutsideDetailYN;
                case 16:
                    return VendorID;
                case 17:
                    return JobDesc;
                case 18:
                    return StatusTime;
                case 19:
                    return StatusDate;
                case 20:
                    return StatusChangedID;
                case 21:
                    return StatusChangedDate;
                case 22:
                    return StatusChangedTime;
                case 23:
                    return NumberNeeded;
                case 24:
                    return ReferToJob;
                case 25:
                    return MoneyForJob;
                case 26:
                    return Filler;
                case 27:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Assigns through each property setter, so the truncation and padding rules apply. An
        /// unknown index changes nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    JobNum = fieldValue;
                    break;
                case 1:
                    JobStatus = fieldValue;
                    break;
                case 2:
                    JobType = fieldValue;
                    break;
                case 3:
                    JobStartDate = fieldValue;
                    break;
                case 4:
                    ReceiveDate = fieldValue;
                    break;
                case 5:
                    ReceiveTime = fieldValue;
                    break;
                case 6:
                    ReceivedByID = fieldValue;
                    break;
                case 7:
                    CreatedDate = fieldValue;
                    break;
                case 8:
                    CreatedTime = fieldValue;
                    break;
                case 9:
                    CreatedID = fieldValue;
                    break;
                case 10:
                    ModifiedDate = fieldValue;
                    break;
                case 11:
                    ModifiedTime = fieldValue;
                    break;
                case 12:
                    ModifiedID = fieldValue;
                    break;
                case 13:
                    JobStartTime = fieldValue;
                    break;
                case 14:
                    JobEndTime = fieldValue;
                    break;
                case 15:
                    OutsideDetailYN = fieldValue;
                    break;
                case 16:
                    VendorID = fieldValue;
                    break;
                case 17:
                    JobDesc = fieldValue;
                    break;
                case 18:
                    StatusTime = fieldValue;
                    break;
                case 19:
                    StatusDate = fieldValue;
                    break;
                case 20:
                    StatusChangedID = fieldValue;
                    break;
                case 21:
                    StatusChangedDate = fieldValue;
                    break;
                case 22:
                    StatusChangedTime = fieldValue;
                    break;
                case 23:
                    NumberNeeded = fieldValue;
                    break;
                case 24:
                    ReferToJob = fieldValue;
                    break;
                case 25:
                    MoneyForJob = fieldValue;
                    break;
                case 26:
                    Filler = fieldValue;
                    break;
                case 27:
                    VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Afterwards each fixed field holds spaces of its width, or "" when AutoTrimFields is on,
        /// and VarPortion holds "".
        /// </summary>
        public void tClearRec()
        {
            for (var fldNum = 0; fldNum <= tFieldCount; fldNum++)
                tSetFieldValue((short) fldNum, string.Empty);
        }

        /// <summary>
        /// Copies by reading the source's serialized buffer and parsing it into this instance. The
        /// copy's values therefore follow this instance's AutoTrimFields, not the source's.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only simple type names, not namespaces. The PropertyInfo comes from
                    // this type, so a same-named type from another namespace makes GetValue throw,
                    // and the catch clears the record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                        tRecBuffer = (string) GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    else
                        tRecBuffer = string.Empty;
                }
                else
                    tRecBuffer = string.Empty;
            }
            catch
            {
                // Parsing "" makes the first slice throw inside GetField, so every field ends up
                // set from an empty string.
                tRecBuffer = string.Empty;
            }
        }


        /// <summary>
        /// Reached only with values no longer than fieldLength. With trimming on, spaces are
        /// removed at both ends, so " 12 " in a 4-wide field becomes "12". Otherwise the value is
        /// padded on the right, so "12" becomes "12" plus two spaces.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (this._autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }

        // -------------------------------------------------------

        private string _recordToBuild;

        /// <summary>
        /// Must run before the AddToRecord calls of a build; otherwise the new record would be
        /// appended to the previous one.
        /// </summary>
        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive fieldLength pads the text; zero or a negative value appends it unchanged,
        /// which is how tRecBuffer calls it after padding the field itself.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                this._recordToBuild += field.PadRight(fieldLength);
            else
                this._recordToBuild += field;
        }

        // -------------------------------------------------------

        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next character to read. A value of -1 marks that the input is
        /// used up or a slice failed, after which GetField returns "" for every remaining field.
        /// </summary>
        private short _nextStartField;

        /// <summary>
        /// Resets the cursor to the first character; this must run before the GetField calls for a
        /// new record.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }

        /// <summary>
        /// Takes fieldLength characters at the cursor and advances it; a fieldLength of zero or
        /// less returns the rest of the string instead.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string retVal = string.Empty;

            try
            {
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when the field would extend past the end; the catch
                        // below turns that into "" and stops further reads.
                        retVal = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);

                        this._nextStartField += fieldLength;
                        // Reaching one past the end counts as used up. For example, reading Filler
                        // from a 234-character record moves the cursor to 235, which becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                            this._nextStartField = -1;
                    }
                    else
                    {
                        // This is the VarPortion path. It takes everything from the cursor on, so
                        // any characters beyond the fixed part go into VarPortion, however many
                        // there are.
                        retVal = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A failed slice, including one on a null record, returns "" and stops every later
                // field from reading anything.
                this._nextStartField = -1;
                return string.Empty;
            }

            return retVal;
        }

        /// <summary>
        /// Pads a shorter build to exactly smallestLength. An equal or longer build, or a
        /// smallestLength of zero or less, is returned as is, so VarPortion is never cut.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            var retVal = string.Empty;
            // PadRight(smallestLength) already yields exactly smallestLength characters, so the
            // Substring keeps all of them.
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    retVal = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    retVal = this._recordToBuild;
            }
            else
                retVal = this._recordToBuild;
            return retVal;
        }
    }
}
