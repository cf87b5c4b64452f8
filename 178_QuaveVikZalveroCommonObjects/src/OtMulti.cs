/*
 * Holds one record of 14 string fields and converts it to and from a single fixed-layout string,
 * using the same scheme as OtJobs with a different field table. The first 13 fields total 151
 * characters and are padded to their widths when tRecBuffer is read, with VarPortion appended
 * after them unpadded. Writing tRecBuffer slices the string back with a 1-based cursor and stores
 * each piece through its setter. Index, name, width and offset live in parallel switch tables,
 * which must agree with each other and with the width literals in the setters. AutoTrimFields
 * decides whether short values are stored padded or trimmed, and changing it re-parses the record.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// tRecBuffer is rebuilt from the properties on every read rather than stored.
    /// </summary>
    [Serializable()]
    public class OtMulti : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Flipped only by Dispose; no other member reads it.
        /// </summary>
        private bool _disposed = false;

        public OtMulti()
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases nothing and ignores disposing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            {
                if (!this._disposed)
                    this._disposed = true;
            }
        }

        /// <summary>
        /// Sum of the 13 fixed widths (1+8+4+8+4+7+8+4+7+1+8+8+83 = 151), which is also
        /// VarPortion's offset.
        /// </summary>
        private short _fixedRecordLength = 151;
        /// <summary>
        /// Includes VarPortion, so the loops visit indexes 0 to 13.
        /// </summary>
        private int _fieldCount = 14;


        private string _jobType = string.Empty;

        public string JobType
        {
            get { return _jobType; }
            set
            {
                // "MX" is cut to "M" without trimming, while a shorter value goes through
                // GetAutoTrimmedField. A null value throws at value.Length. Each setter below
                // repeats this pattern with its own width.
                if (value.Length > 1)
                    _jobType = value.Substring(0, 1);
                else
                    _jobType = GetAutoTrimmedField(value, 1);
            }
        }


        private string _multiCallDate = string.Empty;

        public string MultiCallDate
        {
            get { return _multiCallDate; }
            set
            {
                if (value.Length > 8)
                    _multiCallDate = value.Substring(0, 8);
                else
                    _multiCallDate = GetAutoTrimmedField(value, 8);
            }
        }


        private string _multiCallTime = string.Empty;

        public string MultiCallTime
        {
            get { return _multiCallTime; }
            set
            {
                if (value.Length > 4)
                    _multiCallTime = value.Substring(0, 4);
                else
                    _multiCallTime = GetAutoTrimmedField(value, 4);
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


        private string _anyPendingJobsYN = string.Empty;

        public string AnyPendingJobsYN
        {
            get { return _anyPendingJobsYN; }
            set
            {
                // No check is made against any set of letters; any single character is kept.
                if (value.Length > 1)
                    _anyPendingJobsYN = value.Substring(0, 1);
                else
                    _anyPendingJobsYN = GetAutoTrimmedField(value, 1);
            }
        }


        private string _pendingJobsFromDate = string.Empty;

        public string PendingJobsFromDate
        {
            get { return _pendingJobsFromDate; }
            set
            {
                if (value.Length > 8)
                    _pendingJobsFromDate = value.Substring(0, 8);
                else
                    _pendingJobsFromDate = GetAutoTrimmedField(value, 8);
            }
        }


        private string _pendingJobsThruDate = string.Empty;

        public string PendingJobsThruDate
        {
            get { return _pendingJobsThruDate; }
            set
            {
                if (value.Length > 8)
                    _pendingJobsThruDate = value.Substring(0, 8);
                else
                    _pendingJobsThruDate = GetAutoTrimmedField(value, 8);
            }
        }


        private string _filler = string.Empty;

        public string Filler
        {
            get { return _filler; }
            set
            {
                // The widest fixed field, at offsets 68 to 150; a 90-character value keeps its
                // first 83 characters.
                if (value.Length > 83)
                    _filler = value.Substring(0, 83);
                else
                    _filler = GetAutoTrimmedField(value, 83);
            }
        }


        private string _varPortion = string.Empty;

        /// <summary>
        /// No width limit, padding or trimming; null is accepted and adds nothing to the built
        /// buffer.
        /// </summary>
        public string VarPortion
        {
            get { return _varPortion; }
            set { _varPortion = value; }
        }


        private bool _autoTrimFields = false;

        public bool AutoTrimFields
        {
            get { return this._autoTrimFields; }
            set
            {
                // The flag must be set before the round trip below, so that the setters it
                // triggers see the new mode.
                this._autoTrimFields = value;
                // Round-trips the record so every field is stored again under the new mode. For
                // example, CreatedID "12" becomes "12" plus 5 spaces when the flag goes false.
                tRecBuffer = tRecBuffer;
            }
        }

        public int tFieldCount
        {
            get { return this._fieldCount; }
        }

        public short tFixedRecLen
        {
            get { return this._fixedRecordLength; }
        }

        /// <summary>
        /// The getter and setter share the private build and split state, and each resets it before
        /// use.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                var retVal = string.Empty;

                PrepAddToRecord();

                {
                    var withBlock = this;
                    for (var fldNum = 0; fldNum <= withBlock.tFieldCount - 1; fldNum++)
                    {
                        // Fixed fields are padded here, and AddToRecord receives -1 so it appends
                        // them as is. The result is 151 characters plus the length of VarPortion.
                        if (withBlock.tFieldName((short)fldNum) != "VarPortion")
                            AddToRecord(withBlock.tGetFieldValue((short)fldNum).PadRight(tFieldLength((short)fldNum)), -1);
                        else if (withBlock.tFieldName((short)fldNum) == "VarPortion")
                            AddToRecord(withBlock.tGetFieldValue((short)fldNum), -1);
                    }
                }

                // The build is always at least 151 characters here, so GetRecord returns it
                // unchanged.
                return GetRecord(tFixedRecLen);
            }

            set
            {
                PrepGetField(value);
                {
                    var withBlock = this;
                    for (var fldNum = 0; fldNum <= withBlock.tFieldCount - 1; fldNum++)
                    {
                        // A 151-character input leaves VarPortion as "". A 60-character input is
                        // read through PendingJobsFromDate, which ends at offset 59 and sets the
                        // cursor to -1, so PendingJobsThruDate, Filler and VarPortion become
                        // empty.
                        if (withBlock.tFieldName((short)fldNum) != "VarPortion")
                            tSetFieldValue((short)fldNum, GetField(withBlock.tFieldLength((short)fldNum)));
                        else if (withBlock.tFieldName((short)fldNum) == "VarPortion")
                            tSetFieldValue((short)fldNum, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Any index outside 0 to 13 gives "".
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "JobType";
                case 1:
                    return "MultiCallDate";
                case 2:
                    return "MultiCallTime";
                case 3:
                    return "CreatedDate";
                case 4:
                    return "CreatedTime";
                case 5:
                    return "CreatedID";
                case 6:
                    return "ModifiedDate";
                case 7:
                    return "ModifiedTime";
                case 8:
                    return "ModifiedID";
                case 9:
                    return "AnyPendingJobsYN";
                case 10:
                    return "PendingJobsFromDate";
                case 11:
                    return "PendingJobsThruDate";
                case 12:
                    return "Filler";
                case 13:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The match is case-sensitive; an unknown name gives -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "JobType":
                    return 0;
                case "MultiCallDate":
                    return 1;
                case "MultiCallTime":
                    return 2;
                case "CreatedDate":
                    return 3;
                case "CreatedTime":
                    return 4;
                case "CreatedID":
                    return 5;
                case "ModifiedDate":
                    return 6;
                case "ModifiedTime":
                    return 7;
                case "ModifiedID":
                    return 8;
                case "AnyPendingJobsYN":
                    return 9;
                case "PendingJobsFromDate":
                    return 10;
                case "PendingJobsThruDate":
                    return 11;
                case "Filler":
                    return 12;
                case "VarPortion":
                    return 13;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Each offset is the previous offset plus the previous width; for example, CreatedDate is
        /// at 13 = 9 + 4. Out-of-range indexes also return 0, the same value as JobType.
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
                    return 9;
                case 3:
                    return 13;
                case 4:
                    return 21;
                case 5:
                    return 25;
                case 6:
                    return 32;
                case 7:
                    return 40;
                case 8:
                    return 44;
                case 9:
                    return 51;
                case 10:
                    return 52;
                case 11:
                    return 60;
                case 12:
                    return 68;
                case 13:
                    return 151;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// These widths drive padding and slicing in tRecBuffer and must match the literals in the
        /// setters.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 1;
                case 1:
                    return 8;
                case 2:
                    return 4;
                case 3:
                    return 8;
                case 4:
                    return 4;
                case 5:
                    return 7;
                case 6:
                    return 8;
                case 7:
                    return 4;
                case 8:
                    return 7;
                case 9:
                    return 1;
                case 10:
                    return 8;
                case 11:
                    return 8;
                case 12:
                    return 83;
                case 13:
                    // Not used by tRecBuffer, which reads VarPortion to the end; added to 151 it
                    // gives 16384.
                    return 16233;
                default:
                    return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return JobType;
                case 1:
                    return MultiCallDate;
                case 2:
                    return MultiCallTime;
                case 3:
                    return CreatedDate;
                case 4:
                    return CreatedTime;
                case 5:
                    return CreatedID;
                case 6:
                    return ModifiedDate;
                case 7:
                    return ModifiedTime;
                case 8:
                    return ModifiedID;
                case 9:
                    return AnyPendingJobsYN;
                case 10:
                    return PendingJobsFromDate;
                case 11:
                    return PendingJobsThruDate;
                case 12:
                    return Filler;
                case 13:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Assigns through each property setter, so truncation and padding apply; an unknown index
        /// changes nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    JobType = fieldValue;
                    break;
                case 1:
                    MultiCallDate = fieldValue;
                    break;
                case 2:
                    MultiCallTime = fieldValue;
                    break;
                case 3:
                    CreatedDate = fieldValue;
                    break;
                case 4:
                    CreatedTime = fieldValue;
                    break;
                case 5:
                    CreatedID = fieldValue;
                    break;
                case 6:
                    ModifiedDate = fieldValue;
                    break;
                case 7:
                    ModifiedTime = fieldValue;
                    break;
                case 8:
                    ModifiedID = fieldValue;
                    break;
                case 9:
                    AnyPendingJobsYN = fieldValue;
                    break;
                case 10:
                    PendingJobsFromDate = fieldValue;
                    break;
                case 11:
                    PendingJobsThruDate = fieldValue;
                    break;
                case 12:
                    Filler = fieldValue;
                    break;
                case 13:
                    VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Afterwards fixed fields hold spaces, or "" when AutoTrimFields is on, and VarPortion
        /// holds "".
        /// </summary>
        public void tClearRec()
        {
            for (var fldNum = 0; fldNum <= tFieldCount; fldNum++)
                tSetFieldValue((short) fldNum, string.Empty);
        }

        /// <summary>
        /// Copies through the source's buffer, so this instance's AutoTrimFields governs the stored
        /// values.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares simple names only; a same-named type from another namespace makes
                    // GetValue throw, and the catch clears the record.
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
                tRecBuffer = string.Empty;
            }
        }


        /// <summary>
        /// Reached only with values within the width: " 12 " is trimmed to "12", or "12" is padded
        /// to fieldLength.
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

        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// A fieldLength of -1, as tRecBuffer passes, appends the text unchanged.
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
        /// 1-based read position; -1 means later fields get "".
        /// </summary>
        private short _nextStartField;

        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }

        /// <summary>
        /// Reads a fixed-width slice and advances the cursor, or with a fieldLength of zero or less
        /// returns the rest of the string.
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
                        retVal = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);

                        this._nextStartField += fieldLength;
                        // Reading Filler from a 151-character record moves the cursor to 152,
                        // which becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                            this._nextStartField = -1;
                    }
                    else
                    {
                        retVal = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A slice past the end returns "" and stops all later reads.
                this._nextStartField = -1;
                return string.Empty;
            }

            return retVal;
        }

        /// <summary>
        /// Pads a shorter build to smallestLength; longer builds keep their full VarPortion.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            var retVal = string.Empty;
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
