/*
 * Maps one fixed-layout text record of 24 fields to typed string properties and back. The first 23
 * fields fill a 149-character fixed portion, and VarPortion holds whatever follows it. Reading
 * tRecBuffer pads each fixed field to its width, joins them in ordinal order and then adds
 * VarPortion. Writing tRecBuffer walks the input in the same order and slices out each field. The
 * four lookup switches (name, ordinal, start, length) and the get/set switches must stay in step
 * with each other and with each property's length cap. The build and split steps share
 * per-instance scratch fields, so one conversion must finish before another starts on the same
 * instance.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Marks the type for runtime serialization. That covers every instance field, including the
    /// scratch fields used while building or splitting a record.
    /// </summary>
    [System.Serializable]
    public class OtTotal : IDisposable, IZalveroCommonObject
    {
        #region ivars
        //Members
        private bool _disposed = false;
        /// <summary>
        /// When true, property setters store values trimmed. When false, they store values
        /// right-padded to the field width. Values longer than the width are cut in either mode.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// Equals the sum of the lengths of fields 0 to 22 in tFieldLength, and the start position
        /// of VarPortion (7+1+8+4+...+3+10 = 149).
        /// </summary>
        private short _fixedRecordLength = 149;
        /// <summary>
        /// Ordinals run 0 to 23, so loops over fields use tFieldCount - 1 as their upper bound.
        /// </summary>
        private int _fieldCount = 24;
        // Don't add a Default to any of the properties unless you do not need
        // to set the value from the database. Strings should use System.String.Empty
        private string _iD = System.String.Empty;  // 7 chrs=>u
        private string _jobType = System.String.Empty;  // 1 chrs=>u
        /// <summary>
        /// The Date fields are 8 characters wide and the Time fields 4, per tFieldLength. The
        /// setters only cut and pad these values and never check their format.
        /// </summary>
        private string _modifiedDate = System.String.Empty;  // Date=>u
        private string _modifiedTime = System.String.Empty;  // Time=>u
        private string _modifiedID = System.String.Empty;  // 7 chrs=>u
        private string _callBackNum = System.String.Empty;  // 5 chrs=>u
        private string _lastCalledDate = System.String.Empty;  // Date=>u
        private string _lastCalledTime = System.String.Empty;  // Time=>u
        private string _totalHours = System.String.Empty;  // 9 chrs=>u
        private string _totalsAdjustedByID = System.String.Empty;  // 7 chrs=>u
        private string _totalsAdjustedByDate = System.String.Empty;  // Date=>u
        private string _totalsAdjustedByTime = System.String.Empty;  // Time=>u
        private string _totalsAdjustedByJob = System.String.Empty;  // 20 chrs=>u
        private string _callForOT = System.String.Empty;  // 1 chrs=>u
        private string _totalForced = System.String.Empty;  // 6 chrs=>u
        private string _totalJobs = System.String.Empty;  // 6 chrs=>u
        private string _createdDate = System.String.Empty;  // Date=>u
        private string _createdTime = System.String.Empty;  // Time=>u
        private string _createdID = System.String.Empty;  // 7 chrs=>u
        private string _totalMoneyEarned = System.String.Empty;  // 9 chrs=>u
        private string _groupCode = System.String.Empty;  // 3 chrs=>u
        private string _groupCode2 = System.String.Empty;  // 3 chrs=>u
        private string _filler = System.String.Empty;  // 10 chrs=>u
        /// <summary>
        /// Its setter has no length cap. The 16235 from tFieldLength plus the 149-character fixed
        /// portion comes to 16384.
        /// </summary>
        private string _varPortion = System.String.Empty;  // 16235 chrs=>u
        #endregion

        #region Constructor

        /// <summary>
        /// public constructor
        /// </summary>
        public OtTotal()
            : base()
        {
        }
        #endregion
        #region Destructor
        /// <summary>
        /// Deterministically clean up the object.
        /// </summary>
        public void Dispose()
        {
            // Passing true marks a call from user code. The private overload only sets the
            // disposed flag, so calling Dispose more than once has no further effect.
            Dispose(true);
            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue
            // and prevent finalization code for this object
            // from executing a second time
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Holds no unmanaged or disposable resources. The only work is setting the flag the first
        /// time.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }

        }
        #endregion

        #region Methods

        #region Field Information Methods
        /// <summary>
        /// This method will return the name of the field specified in the fieldNumber arg.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public string tFieldName(short fieldNumber)
        {
            // The ordinal order here is the order fields appear in the record. tRecBuffer finds
            // the variable tail by comparing against the literal "VarPortion", so renaming that
            // case would change how the record is built and split.
            switch (fieldNumber)
            {
                case 0:
                    return "ID";
                case 1:
                    return "JobType";
                case 2:
                    return "ModifiedDate";
                case 3:
                    return "ModifiedTime";
                case 4:
                    return "ModifiedID";
                case 5:
                    return "CallBackNum";
                case 6:
                    return "LastCalledDate";
                case 7:
                    return "LastCalledTime";
                case 8:
                    return "TotalHours";
                case 9:
                    return "TotalsAdjustedByID";
                case 10:
                    return "TotalsAdjustedByDate";
                case 11:
                    return "TotalsAdjustedByTime";
                case 12:
                    return "TotalsAdjustedByJob";
                case 13:
                    return "CallForOT";
                case 14:
                    return "TotalForced";
                case 15:
                    return "TotalJobs";
                case 16:
                    return "CreatedDate";
                case 17:
                    return "CreatedTime";
                case 18:
                    return "CreatedID";
                case 19:
                    return "TotalMoneyEarned";
                case 20:
                    return "GroupCode";
                case 21:
                    return "GroupCode2";
                case 22:
                    return "Filler";
                case 23:
                    return "VarPortion";
            }
            // Any ordinal outside 0 to 23 yields an empty name. tRecBuffer's loop never asks for
            // one.
            return string.Empty;
        }
        /// <summary>
        /// This method will return the field ordinal of the field specified in the fieldName arg.
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public short tFieldByName(string fieldName)
        {
            // Case-sensitive inverse of tFieldName. "id" does not match "ID" and returns -1.
            switch (fieldName)
            {
                case "ID":
                    return 0;
                case "JobType":
                    return 1;
                case "ModifiedDate":
                    return 2;
                case "ModifiedTime":
                    return 3;
                case "ModifiedID":
                    return 4;
                case "CallBackNum":
                    return 5;
                case "LastCalledDate":
                    return 6;
                case "LastCalledTime":
                    return 7;
                case "TotalHours":
                    return 8;
                case "TotalsAdjustedByID":
                    return 9;
                case "TotalsAdjustedByDate":
                    return 10;
                case "TotalsAdjustedByTime":
                    return 11;
                case "TotalsAdjustedByJob":
                    return 12;
                case "CallForOT":
                    return 13;
                case "TotalForced":
                    return 14;
                case "TotalJobs":
                    return 15;
                case "CreatedDate":
                    return 16;
                case "CreatedTime":
                    return 17;
                case "CreatedID":
                    return 18;
                case "TotalMoneyEarned":
                    return 19;
                case "GroupCode":
                    return 20;
                case "GroupCode2":
                    return 21;
                case "Filler":
                    return 22;
                case "VarPortion":
                    return 23;
            }
            // Unknown names give -1. A null name matches no case and also reaches here, because a
            // switch on a null string does not throw.
            return -1;
        }
        /// <summary>
        /// This method will return the position (in the tRecBuffer) of fieldNumber.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based offsets. Each is the previous field's start plus its length. For example,
            // TotalHours at 44 is LastCalledTime's 40 + 4, and TotalHours's 9 puts
            // TotalsAdjustedByID at 53. GetField counts from 1 instead, so offset n is position n
            // + 1 there.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 7;
                case 2:
                    return 8;
                case 3:
                    return 16;
                case 4:
                    return 20;
                case 5:
                    return 27;
                case 6:
                    return 32;
                case 7:
                    return 40;
                case 8:
                    return 44;
                case 9:
                    return 53;
                case 10:
                    return 60;
                case 11:
                    return 68;
                case 12:
                    return 72;
                case 13:
                    return 92;
                case 14:
                    return 93;
                case 15:
                    return 99;
                case 16:
                    return 105;
                case 17:
                    return 113;
                case 18:
                    return 117;
                case 19:
                    return 124;
                case 20:
                    return 133;
                case 21:
                    return 136;
                case 22:
                    return 139;
                case 23:
                    // VarPortion starts right after the fixed portion, at tFixedRecLen.
                    return 149;
            }
            // An unknown ordinal returns 0, the same value as field 0, so callers cannot tell the
            // two apart by result alone.
            return 0;
        }
        /// <summary>
        /// This method will return the length of a field value specified in the fieldNumber arg.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public short tFieldLength(short fieldNumber)
        {
            // These widths must match the caps in the property setters. tRecBuffer pads and slices
            // with these values while the setters cut with their own literals.
            switch (fieldNumber)
            {
                case 0:
                    return 7;
                case 1:
                    return 1;
                case 2:
                    return 8;
                case 3:
                    return 4;
                case 4:
                    return 7;
                case 5:
                    return 5;
                case 6:
                    return 8;
                case 7:
                    return 4;
                case 8:
                    return 9;
                case 9:
                    return 7;
                case 10:
                    return 8;
                case 11:
                    return 4;
                case 12:
                    return 20;
                case 13:
                    return 1;
                case 14:
                    return 6;
                case 15:
                    return 6;
                case 16:
                    return 8;
                case 17:
                    return 4;
                case 18:
                    return 7;
                case 19:
                    return 9;
                case 20:
                    return 3;
                case 21:
                    return 3;
                case 22:
                    return 10;
                case 23:
                    // tRecBuffer never passes this width to GetField. It reads VarPortion with -1,
                    // which takes everything after the fixed portion.
                    return 16235;
            }
            // A 0 from here, passed to GetField, would not slice 0 characters. GetField treats any
            // length that is not positive as "rest of record".
            return 0;
        }
        #endregion

        #region Data Storage Methods
        /// <summary>
        /// This method will return the field value, as a string, of the field specified in the fieldNumber arg.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored value as the setter left it. Whether it is padded to width or
            // trimmed depends on AutoTrimFields at the time it was set.
            switch (fieldNumber)
            {
                case 0:
                    return ID;
                case 1:
                    return JobType;
                case 2:
                    return ModifiedDate;
                case 3:
                    return ModifiedTime;
                case 4:
                    return ModifiedID;
                case 5:
                    return CallBackNum;
                case 6:
                    return LastCalledDate;
                case 7:
                    return LastCalledTime;
                case 8:
                    return TotalHours;
                case 9:
                    return TotalsAdjustedByID;
                case 10:
                    return TotalsAdjustedByDate;
                case 11:
                    return TotalsAdjustedByTime;
                case 12:
                    return TotalsAdjustedByJob;
                case 13:
                    return CallForOT;
                case 14:
                    return TotalForced;
                case 15:
                    return TotalJobs;
                case 16:
                    return CreatedDate;
                case 17:
                    return CreatedTime;
                case 18:
                    return CreatedID;
                case 19:
                    return TotalMoneyEarned;
                case 20:
                    return GroupCode;
                case 21:
                    return GroupCode2;
                case 22:
                    return Filler;
                case 23:
                    return VarPortion;
            }
            return string.Empty;
        }
        /// <summary>
        /// This method will attempt to set the "typed field value" of the field specified in the fieldNumber arg.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <param name="fieldValue"></param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Assigns through the properties, so cutting and padding or trimming apply to every
            // value written by ordinal. An unknown ordinal is ignored. A null value throws when
            // the setter reads value.Length, except for VarPortion.
            switch (fieldNumber)
            {
                case 0:
                    ID = fieldValue;
                    break;
                case 1:
                    JobType = fieldValue;
                    break;
                case 2:
                    ModifiedDate = fieldValue;
                    break;
                case 3:
                    ModifiedTime = fieldValue;
                    break;
                case 4:
                    ModifiedID = fieldValue;
                    break;
                case 5:
                    CallBackNum = fieldValue;
                    break;
                case 6:
                    LastCalledDate = fieldValue;
                    break;
                case 7:
                    LastCalledTime = fieldValue;
                    break;
                case 8:
                    TotalHours = fieldValue;
                    break;
                case 9:
                    TotalsAdjustedByID = fieldValue;
                    break;
                case 10:
                    TotalsAdjustedByDate = fieldValue;
                    break;
                case 11:
                    TotalsAdjustedByTime = fieldValue;
                    break;
                case 12:
                    TotalsAdjustedByJob = fieldValue;
                    break;
                case 13:
                    CallForOT = fieldValue;
                    break;
                case 14:
                    TotalForced = fieldValue;
                    break;
                case 15:
                    TotalJobs = fieldValue;
                    break;
                case 16:
                    CreatedDate = fieldValue;
                    break;
                case 17:
                    CreatedTime = fieldValue;
                    break;
                case 18:
                    CreatedID = fieldValue;
                    break;
                case 19:
                    TotalMoneyEarned = fieldValue;
                    break;
                case 20:
                    GroupCode = fieldValue;
                    break;
                case 21:
                    GroupCode2 = fieldValue;
                    break;
                case 22:
                    Filler = fieldValue;
                    break;
                case 23:
                    VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Clears all of the fields, so they are ready for batch insert/update.
        /// </summary>
        public void tClearRec()
        {
            // The loop runs from 0 to tFieldCount inclusive. Index 24 matches no case in
            // tSetFieldValue and changes nothing.
            for (short i = 0; i <= this.tFieldCount; i++)
            {
                // With AutoTrimFields off, each fixed field becomes spaces of its width, such as 7
                // spaces for ID. With it on, each becomes "". VarPortion becomes "" in both modes.
                this.tSetFieldValue(i, string.Empty);
            }
        }
        /// <summary>
        /// Clone this instance of OtTotal from another instance of OtTotal.
        /// </summary>
        /// <param name="sourceRecObj"></param>
        public void tClone(object sourceRecObj)
        {
            // Any exception in reading the source, such as a missing property or a failed cast,
            // lands in the catch below and clears this record.
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type names are compared, so a type named OtTotal in another
                    // namespace also passes this check.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Looks up tRecBuffer on this type and reads it from the source through
                        // reflection. The source's own getter then builds the full record string,
                        // which this instance's setter splits into its fields.
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Assigning an empty buffer clears every field. GetField's first Substring
                        // on "" fails, it returns "" and stops, and every later field also gets
                        // "".
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // A null source is handled like a mismatched type: all fields are reset.
                    tRecBuffer = string.Empty;
                }

            }
            catch
            {
                // Same reset as the other fallbacks, so a failed clone never leaves part of the
                // source's fields applied.
                tRecBuffer = string.Empty;
            }
        }
        #endregion
        #endregion
        #region Private Methods
        /// <summary>
        /// This private method will trim the value when AutoTrimFields is set,
        /// otherwise pad it to the field length.
        /// </summary>
        /// <param name="fieldValue"></param>
        /// <param name="fieldLength"></param>
        /// <returns></returns>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Reached only when the value is no longer than the field. Longer values are cut by
            // the property setter and never trimmed.
            if (this._autoTrimFields)
            {
                // Trim removes leading as well as trailing whitespace, so "  12" is stored as
                // "12".
                return fieldValue.Trim();
            }
            // Example: "AB" for the 7-character ID becomes "AB" plus 5 spaces.
            return fieldValue.PadRight(fieldLength);

        }

        #region Start of GetRecord and AddToRecord Methods

        /// <summary>
        /// Scratch output for the tRecBuffer getter. PrepAddToRecord must reset it before each
        /// build, or text from the last build would carry over.
        /// </summary>
        private string _recordToBuild;

        private void PrepAddToRecord()
        {
            // Resets the output so that each getter call starts from an empty record.
            this._recordToBuild = string.Empty;
        }
        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the piece to that width. tRecBuffer passes -1 and pads
            // beforehand, so pieces are appended as given.
            if (fieldLength > 0)
            {
                this._recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild += field;
            }
        }
        #endregion
        #region Start Of SplitRecord and GetField Methods

        /// <summary>
        /// Scratch input for the tRecBuffer setter. PrepGetField sets it before GetField reads from
        /// it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next character to read. Any value of 0 or below means the
        /// record is used up or a read failed, and every later GetField returns "".
        /// </summary>
        private short _nextStartField;

        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            // Starts reading at the first character, so field 0 is taken from index 0.
            this._nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {

            string tempString = string.Empty;
            try
            {
                // Once the cursor has been set to -1, later fields are not read and come back as
                // "".
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws if the record is too short for this field. Example:
                        // with a 100-character record, TotalJobs at index 99 needs 6 characters,
                        // only 1 remains, and it and every field after it get "".
                        tempString = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        // A record of exactly 149 characters ends here after Filler, with the
                        // cursor at 150. VarPortion is then set to "".
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes the rest of the record. For a 160-character input the cursor is
                        // 150, so VarPortion gets the last 11 characters.
                        tempString = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Stops all further reads, so a short record fills its remaining fields with ""
                // rather than with shifted text.
                this._nextStartField = -1;
                return string.Empty;
            }
            return tempString;
        }

        #endregion
        #region Start of GetRecord
        private string GetRecord(short smallestLength)
        {
            string outputString = string.Empty;
            // Only a build shorter than smallestLength is changed. Longer builds, such as ones
            // carrying VarPortion text, are returned whole.
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // Pads to exactly smallestLength. A 120-character build becomes 149 characters
                    // ending in 29 spaces.
                    outputString = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    outputString = this._recordToBuild;
                }
            }
            else
            {
                outputString = this._recordToBuild;
            }
            return outputString;
        }
        #endregion
        #endregion
        #region Properties
        /// <summary>
        /// Field Level properties
        /// </summary>
        #region AutoTrimFields
        /// <summary>
        /// AutoTrimFields.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return this._autoTrimFields;
            }
            set
            {
                // Setting the flag alone would not change values that are already stored, so the
                // next line rewrites them.
                this._autoTrimFields = value;
                // Builds the record with every fixed field padded to width, then splits it back
                // through the setters so the new mode applies. Turning trimming on changes ID "AB"
                // plus 5 spaces to "AB", and turning it off pads it back. VarPortion text survives
                // the round trip.
                this.tRecBuffer = this.tRecBuffer;	// enforce field lengths
            }
        }
        #endregion
        #region tFieldCount
        /// <summary>
        /// The Count of fields this struct has...
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return this._fieldCount;
            }
        }
        #endregion
        #region tFixedRecLen
        /// <summary>
        /// The Length of the fixed portion of the record.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return this._fixedRecordLength;
            }
        }
        #endregion
        #region tRecBuffer
        /// <summary>
        /// The record of the record buffer.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Clears the shared output so the record is built from scratch.
                this.PrepAddToRecord();
                for (short i = 0; i <= (this.tFieldCount - 1); i++)
                {
                    // Fields before VarPortion are fixed-width. The loop stops at VarPortion, so
                    // fields after it would be left out.
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Padding here keeps each field at full width even when AutoTrimFields has
                        // stored it trimmed. Setter caps keep it from running longer, so the fixed
                        // portion always comes to 149 characters.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        // Appended without padding or cutting, so the record's length is 149 plus
                        // the length of VarPortion.
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                        break;
                    }
                }
                // With 149 fixed characters always present, the record already meets this minimum
                // and is returned as built.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Sets the shared input and the cursor. Every GetField call in the loop depends on
                // this order.
                this.PrepGetField(value);
                for (short i = 0; i <= (this.tFieldCount - 1); i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Slices use tFieldLength's widths in ordinal order. The property setter
                        // then cuts and pads or trims each piece under the current AutoTrimFields
                        // mode.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        // -1 tells GetField to take everything left after the fixed portion.
                        this.tSetFieldValue(i, this.GetField(-1));
                        break;
                    }
                }
            }
        }
        #endregion
        #region ID
        /// <summary>
        /// 7 chrs
        /// </summary>
        public string ID
        {
            get
            {
                return this._iD;
            }
            set
            {
                // A value longer than 7 is cut to its first 7 characters and returned early, so it
                // is never trimmed. "  ABCDEFGH" is stored as "  ABCDE" even with AutoTrimFields
                // on.
                if (value.Length > 7) // We Need To Cut Down The Length To Be 7.
                {
                    this._iD = value.Substring(0, 7);
                    return;
                }
                this._iD = this.GetAutoTrimmedField(value, 7);

            }
        }
        #endregion
        #region JobType
        /// <summary>
        /// 1 chrs
        /// </summary>
        public string JobType
        {
            get
            {
                return this._jobType;
            }
            set
            {
                // Cuts to 1 character. "YES" stores "Y". An empty value stores one space when
                // trimming is off.
                if (value.Length > 1) // We Need To Cut Down The Length To Be 1.
                {
                    this._jobType = value.Substring(0, 1);
                    return;
                }
                this._jobType = this.GetAutoTrimmedField(value, 1);

            }
        }
        #endregion
        #region ModifiedDate
        /// <summary>
        /// Date
        /// </summary>
        public string ModifiedDate
        {
            get
            {
                return this._modifiedDate;
            }
            set
            {
                if (value.Length > 8) // We Need To Cut Down The Length To Be 8.
                {
                    this._modifiedDate = value.Substring(0, 8);
                    return;
                }
                this._modifiedDate = this.GetAutoTrimmedField(value, 8);

            }
        }
        #endregion
        #region ModifiedTime
        /// <summary>
        /// Time
        /// </summary>
        public string ModifiedTime
        {
            get
            {
                return this._modifiedTime;
            }
            set
            {
                if (value.Length > 4) // We Need To Cut Down The Length To Be 4.
                {
                    this._modifiedTime = value.Substring(0, 4);
                    return;
                }
                this._modifiedTime = this.GetAutoTrimmedField(value, 4);

            }
        }
        #endregion
        #region ModifiedID
        /// <summary>
        /// 7 chrs
        /// </summary>
        public string ModifiedID
        {
            get
            {
                return this._modifiedID;
            }
            set
            {
                if (value.Length > 7) // We Need To Cut Down The Length To Be 7.
                {
                    this._modifiedID = value.Substring(0, 7);
                    return;
                }
                this._modifiedID = this.GetAutoTrimmedField(value, 7);

            }
        }
        #endregion
        #region CallBackNum
        /// <summary>
        /// 5 chrs
        /// </summary>
        public string CallBackNum
        {
            get
            {
                return this._callBackNum;
            }
            set
            {
                if (value.Length > 5) // We Need To Cut Down The Length To Be 5.
                {
                    this._callBackNum = value.Substring(0, 5);
                    return;
                }
                // Example: "12" becomes "12" plus 3 spaces with trimming off, and "12" with it on.
                this._callBackNum = this.GetAutoTrimmedField(value, 5);

            }
        }
        #endregion
        #region LastCalledDate
        /// <summary>
        /// Date
        /// </summary>
        public string LastCalledDate
        {
            get
            {
                return this._lastCalledDate;
            }
            set
            {
                if (value.Length > 8) // We Need To Cut Down The Length To Be 8.
                {
                    this._lastCalledDate = value.Substring(0, 8);
                    return;
                }
                this._lastCalledDate = this.GetAutoTrimmedField(value, 8);

            }
        }
        #endregion
        #region LastCalledTime
        /// <summary>
        /// Time
        /// </summary>
        public string LastCalledTime
        {
            get
            {
                return this._lastCalledTime;
            }
            set
            {
                if (value.Length > 4) // We Need To Cut Down The Length To Be 4.
                {
                    this._lastCalledTime = value.Substring(0, 4);
                    return;
                }
                this._lastCalledTime = this.GetAutoTrimmedField(value, 4);

            }
        }
        #endregion
        #region TotalHours
        /// <summary>
        /// 9 chrs
        /// </summary>
        public string TotalHours
        {
            get
            {
                return this._totalHours;
            }
            set
            {
                // Stored as text. A 10-character value like "1234567.89" is cut to "1234567.8",
                // with no numeric rounding.
                if (value.Length > 9) // We Need To Cut Down The Length To Be 9.
                {
                    this._totalHours = value.Substring(0, 9);
                    return;
                }
                this._totalHours = this.GetAutoTrimmedField(value, 9);

            }
        }
        #endregion
        #region TotalsAdjustedByID
        /// <summary>
        /// 7 chrs
        /// </summary>
        public string TotalsAdjustedByID
        {
            get
            {
                return this._totalsAdjustedByID;
            }
            set
            {
                if (value.Length > 7) // We Need To Cut Down The Length To Be 7.
                {
                    this._totalsAdjustedByID = value.Substring(0, 7);
                    return;
                }
                this._totalsAdjustedByID = this.GetAutoTrimmedField(value, 7);

            }
        }
        #endregion
        #region TotalsAdjustedByDate
        /// <summary>
        /// Date
        /// </summary>
        public string TotalsAdjustedByDate
        {
            get
            {
                return this._totalsAdjustedByDate;
            }
            set
            {
                if (value.Length > 8) // We Need To Cut Down The Length To Be 8.
                {
                    this._totalsAdjustedByDate = value.Substring(0, 8);
                    return;
                }
                this._totalsAdjustedByDate = this.GetAutoTrimmedField(value, 8);

            }
        }
        #endregion
        #region TotalsAdjustedByTime
        /// <summary>
        /// Time
        /// </summary>
        public string TotalsAdjustedByTime
        {
            get
            {
                return this._totalsAdjustedByTime;
            }
            set
            {
                if (value.Length > 4) // We Need To Cut Down The Length To Be 4.
                {
                    this._totalsAdjustedByTime = value.Substring(0, 4);
                    return;
                }
                this._totalsAdjustedByTime = this.GetAutoTrimmedField(value, 4);

            }
        }
        #endregion
        #region TotalsAdjustedByJob
        /// <summary>
        /// 20 chrs
        /// </summary>
        public string TotalsAdjustedByJob
        {
            get
            {
                return this._totalsAdjustedByJob;
            }
            set
            {
                if (value.Length > 20) // We Need To Cut Down The Length To Be 20.
                {
                    this._totalsAdjustedByJob = value.Substring(0, 20);
                    return;
                }
                // Up to 20 characters, the widest fixed field in this record.
                this._totalsAdjustedByJob = this.GetAutoTrimmedField(value, 20);

            }
        }
        #endregion
        #region CallForOT
        /// <summary>
        /// 1 chrs
        /// </summary>
        public string CallForOT
        {
            get
            {
                return this._callForOT;
            }
            set
            {
                if (value.Length > 1) // We Need To Cut Down The Length To Be 1.
                {
                    this._callForOT = value.Substring(0, 1);
                    return;
                }
                this._callForOT = this.GetAutoTrimmedField(value, 1);

            }
        }
        #endregion
        #region TotalForced
        /// <summary>
        /// 6 chrs
        /// </summary>
        public string TotalForced
        {
            get
            {
                return this._totalForced;
            }
            set
            {
                if (value.Length > 6) // We Need To Cut Down The Length To Be 6.
                {
                    this._totalForced = value.Substring(0, 6);
                    return;
                }
                this._totalForced = this.GetAutoTrimmedField(value, 6);

            }
        }
        #endregion
        #region TotalJobs
        /// <summary>
        /// 6 chrs
        /// </summary>
        public string TotalJobs
        {
            get
            {
                return this._totalJobs;
            }
            set
            {
                if (value.Length > 6) // We Need To Cut Down The Length To Be 6.
                {
                    this._totalJobs = value.Substring(0, 6);
                    return;
                }
                this._totalJobs = this.GetAutoTrimmedField(value, 6);

            }
        }
        #endregion
        #region CreatedDate
        /// <summary>
        /// Date
        /// </summary>
        public string CreatedDate
        {
            get
            {
                return this._createdDate;
            }
            set
            {
                if (value.Length > 8) // We Need To Cut Down The Length To Be 8.
                {
                    this._createdDate = value.Substring(0, 8);
                    return;
                }
                this._createdDate = this.GetAutoTrimmedField(value, 8);

            }
        }
        #endregion
        #region CreatedTime
        /// <summary>
        /// Time
        /// </summary>
        public string CreatedTime
        {
            get
            {
                return this._createdTime;
            }
            set
            {
                if (value.Length > 4) // We Need To Cut Down The Length To Be 4.
                {
                    this._createdTime = value.Substring(0, 4);
                    return;
                }
                this._createdTime = this.GetAutoTrimmedField(value, 4);

            }
        }
        #endregion
        #region CreatedID
        /// <summary>
        /// 7 chrs
        /// </summary>
        public string CreatedID
        {
            get
            {
                return this._createdID;
            }
            set
            {
                if (value.Length > 7) // We Need To Cut Down The Length To Be 7.
                {
                    this._createdID = value.Substring(0, 7);
                    return;
                }
                this._createdID = this.GetAutoTrimmedField(value, 7);

            }
        }
        #endregion
        #region TotalMoneyEarned
        /// <summary>
        /// 9 chrs
        /// </summary>
        public string TotalMoneyEarned
        {
            get
            {
                return this._totalMoneyEarned;
            }
            set
            {
                // Stored as text with the same cutting as TotalHours, so "123456.789" becomes
                // "123456.78".
                if (value.Length > 9) // We Need To Cut Down The Length To Be 9.
                {
                    this._totalMoneyEarned = value.Substring(0, 9);
                    return;
                }
                this._totalMoneyEarned = this.GetAutoTrimmedField(value, 9);

            }
        }
        #endregion
        #region GroupCode
        /// <summary>
        /// 3 chrs
        /// </summary>
        public string GroupCode
        {
            get
            {
                return this._groupCode;
            }
            set
            {
                if (value.Length > 3) // We Need To Cut Down The Length To Be 3.
                {
                    this._groupCode = value.Substring(0, 3);
                    return;
                }
                this._groupCode = this.GetAutoTrimmedField(value, 3);

            }
        }
        #endregion
        #region GroupCode2
        /// <summary>
        /// 3 chrs
        /// </summary>
        public string GroupCode2
        {
            get
            {
                return this._groupCode2;
            }
            set
            {
                if (value.Length > 3) // We Need To Cut Down The Length To Be 3.
                {
                    this._groupCode2 = value.Substring(0, 3);
                    return;
                }
                this._groupCode2 = this.GetAutoTrimmedField(value, 3);

            }
        }
        #endregion
        #region Filler
        /// <summary>
        /// 10 chrs
        /// </summary>
        public string Filler
        {
            get
            {
                return this._filler;
            }
            set
            {
                // The last fixed field. It ends at offset 149, where VarPortion begins.
                if (value.Length > 10) // We Need To Cut Down The Length To Be 10.
                {
                    this._filler = value.Substring(0, 10);
                    return;
                }
                this._filler = this.GetAutoTrimmedField(value, 10);

            }
        }
        #endregion
        #region VarPortion
        /// <summary>
        /// 16235 chrs=>u
        /// </summary>
        public string VarPortion
        {
            get
            {
                return this._varPortion;
            }
            set
            {
                // Stored as given, with no cap, padding or trimming. A null here is stored, and
                // the tRecBuffer getter adds it as "" because string concatenation treats null as
                // empty.
                this._varPortion = value;

            }
        }
        #endregion

        #endregion
    }
}
