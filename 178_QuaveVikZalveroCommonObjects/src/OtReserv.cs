using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Holds one fixed-width record of eleven fields. Ten fixed fields fill characters 0 to 99 and
    /// VarPortion follows them. Every fixed setter keeps its value within its width, which is what
    /// lets tRecBuffer rebuild a fixed part of exactly 100 characters.
    /// </summary>
    [System.Serializable]
    public class OtReserv : IDisposable, IZalveroCommonObject
    {
        #region ivars
        //Members
        private bool _disposed = false;
        /// <summary>
        /// When false, the fixed setters pad values to full width; when true, they trim both ends
        /// instead. Changing it through AutoTrimFields re-runs every stored field through its
        /// setter.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// This is the sum of the fixed widths, 20+7+1+8+4+7+8+4+7+34 = 100, and also the offset
        /// where VarPortion starts. Change it together with tFieldLength and tFieldStartPosition.
        /// </summary>
        private short _fixedRecordLength = 100;
        /// <summary>
        /// Must equal the number of ordinals the switch methods know (0 to 10), because tRecBuffer
        /// walks ordinals 0 to tFieldCount - 1.
        /// </summary>
        private int _fieldCount = 11;
        // Don't add a Default to any of the properties unless you do not need
        // to set the value from the database. Strings should use System.String.Empty
        private string _jobNum = System.String.Empty;  // 20 chrs=>u
        private string _iD = System.String.Empty;  // 7 chrs=>u
        private string _willingToWorkYN = System.String.Empty;  // 1 chrs=>u
        private string _modifiedDate = System.String.Empty;  // Date=>u
        private string _modifiedTime = System.String.Empty;  // Time=>u
        private string _modifiedID = System.String.Empty;  // 7 chrs=>u
        private string _createdDate = System.String.Empty;  // Date=>u
        private string _createdTime = System.String.Empty;  // Time=>u
        private string _createdID = System.String.Empty;  // 7 chrs=>u
        private string _filler = System.String.Empty;  // 34 chrs=>u
        /// <summary>
        /// The fixed part plus this width gives 100 + 16284 = 16384 characters.
        /// </summary>
        private string _varPortion = System.String.Empty;  // 16284 chrs=>u
        #endregion

        #region Constructor

        /// <summary>
        /// public constructor
        /// </summary>
        public OtReserv()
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
            Dispose(true);
            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue
            // and prevent finalization code for this object
            // from executing a second time
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            // Nothing is released here; the flag only makes a repeated call do nothing. No other
            // member reads it, so a disposed instance stays usable.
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
            // Ordinals outside 0 to 10 give an empty name. This order is the record order that
            // tRecBuffer follows. VarPortion must stay last, because encoding and decoding both
            // stop when they reach it.
            switch (fieldNumber)
            {
                case 0:
                    return "JobNum";
                case 1:
                    return "ID";
                case 2:
                    return "WillingToWorkYN";
                case 3:
                    return "ModifiedDate";
                case 4:
                    return "ModifiedTime";
                case 5:
                    return "ModifiedID";
                case 6:
                    return "CreatedDate";
                case 7:
                    return "CreatedTime";
                case 8:
                    return "CreatedID";
                case 9:
                    return "Filler";
                case 10:
                    return "VarPortion";
            }
            return string.Empty;
        }
        /// <summary>
        /// This method will return the field ordinal of the field specified in the fieldName arg.
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public short tFieldByName(string fieldName)
        {
            // Matching is case-sensitive, and an unknown name returns -1.
            switch (fieldName)
            {
                case "JobNum":
                    return 0;
                case "ID":
                    return 1;
                case "WillingToWorkYN":
                    return 2;
                case "ModifiedDate":
                    return 3;
                case "ModifiedTime":
                    return 4;
                case "ModifiedID":
                    return 5;
                case "CreatedDate":
                    return 6;
                case "CreatedTime":
                    return 7;
                case "CreatedID":
                    return 8;
                case "Filler":
                    return 9;
                case "VarPortion":
                    return 10;
            }
            return -1;
        }
        /// <summary>
        /// This method will return the position (in the tRecBuffer) of fieldNumber.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Offsets are zero-based, and each start is the previous start plus the previous
            // width; for example, WillingToWorkYN sits at 27 = 20 + 7. An unknown ordinal also
            // returns 0, the same as JobNum, so check the range before using the result.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 27;
                case 3:
                    return 28;
                case 4:
                    return 36;
                case 5:
                    return 40;
                case 6:
                    return 47;
                case 7:
                    return 55;
                case 8:
                    return 59;
                case 9:
                    return 66;
                case 10:
                    return 100;
            }
            return 0;
        }
        /// <summary>
        /// This method will return the length of a field value specified in the fieldNumber arg.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public short tFieldLength(short fieldNumber)
        {
            // These widths must match the truncation limits in the setters. The 16284 for
            // VarPortion is not used when decoding, which reads VarPortion as the rest of the
            // record. An unknown ordinal returns 0.
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 7;
                case 2:
                    return 1;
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
                    return 34;
                case 10:
                    return 16284;
            }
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
            // An unknown ordinal returns an empty string rather than throwing.
            switch (fieldNumber)
            {
                case 0:
                    return JobNum;
                case 1:
                    return ID;
                case 2:
                    return WillingToWorkYN;
                case 3:
                    return ModifiedDate;
                case 4:
                    return ModifiedTime;
                case 5:
                    return ModifiedID;
                case 6:
                    return CreatedDate;
                case 7:
                    return CreatedTime;
                case 8:
                    return CreatedID;
                case 9:
                    return Filler;
                case 10:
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
            // An unknown ordinal is ignored. Each assignment goes through the property setter, so
            // width truncation and trimming or padding still apply.
            switch (fieldNumber)
            {
                case 0:
                    JobNum = fieldValue;
                    break;
                case 1:
                    ID = fieldValue;
                    break;
                case 2:
                    WillingToWorkYN = fieldValue;
                    break;
                case 3:
                    ModifiedDate = fieldValue;
                    break;
                case 4:
                    ModifiedTime = fieldValue;
                    break;
                case 5:
                    ModifiedID = fieldValue;
                    break;
                case 6:
                    CreatedDate = fieldValue;
                    break;
                case 7:
                    CreatedTime = fieldValue;
                    break;
                case 8:
                    CreatedID = fieldValue;
                    break;
                case 9:
                    Filler = fieldValue;
                    break;
                case 10:
                    VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Clears all of the fields, so they are ready for batch insert/update.
        /// </summary>
        public void tClearRec()
        {
            // Each field is set through its setter. With AutoTrimFields off the fixed fields
            // become blanks of full width; with it on they become empty. VarPortion becomes empty
            // either way.
            for (short i = 0; i <= this.tFieldCount; i++)
            {
                this.tSetFieldValue(i, string.Empty);
            }
        }
        /// <summary>
        /// Clone this instance of OtReserv from another instance of OtReserv.
        /// </summary>
        /// <param name="sourceRecObj"></param>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // A null source, a source whose type name differs, or any exception while reading
                // all clear this record instead of leaving it partly copied.
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared, not the namespace.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The copy passes through the encoded buffer, so the values go through
                        // this instance's setters and take this instance's AutoTrimFields mode,
                        // not the source's.
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    tRecBuffer = string.Empty;
                }

            }
            catch
            {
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
            if (this._autoTrimFields)
            {
                // Trim removes leading white space as well as trailing.
                return fieldValue.Trim();
            }
            // PadRight never shortens a string. Values wider than the field are already cut by the
            // setters before they reach here.
            return fieldValue.PadRight(fieldLength);

        }

        #region Start of GetRecord and AddToRecord Methods

        /// <summary>
        /// This is scratch state shared by the tRecBuffer getter and the helpers below, so calls on
        /// one instance must not overlap.
        /// </summary>
        private string _recordToBuild;

        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }
        private void AddToRecord(string field, short fieldLength)
        {
            // A length of zero or less appends the text unchanged. tRecBuffer passes -1 because it
            // has already padded each field itself.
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

        private string _recordToSplit;
        /// <summary>
        /// This position is one-based, unlike tFieldStartPosition. A value of -1 means the record
        /// is used up, and every later GetField then returns an empty string.
        /// </summary>
        private short _nextStartField;

        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {

            string tempString = string.Empty;
            try
            {
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // If the record ends inside this field, Substring throws and the catch
                        // returns an empty string, so a partial field is dropped rather than
                        // returned short. With a 30-character record, JobNum, ID and
                        // WillingToWorkYN are read, and every field from ModifiedDate on comes
                        // back empty.
                        tempString = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        // A record of exactly 100 characters ends here after Filler (101 > 100),
                        // so VarPortion decodes as empty.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A length of zero or less takes the rest of the record; this is how
                        // VarPortion is read.
                        tempString = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A null record also ends up here, so every field decodes as empty.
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
            // smallestLength is a minimum, not a cap: a longer record, such as one carrying
            // VarPortion text, is returned whole.
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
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
                this._autoTrimFields = value;
                // Round-trips the record after the flag changes, so stored values follow the new
                // mode. For example, "AB" held in JobNum becomes "AB" plus 18 spaces when the flag
                // goes off, and "AB" again when it goes back on. The flag must be assigned before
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
                // Each fixed field is padded back to its width, so trimmed values still land at
                // their offsets. The fixed part is always exactly 100 characters, because no
                // setter stores more than its width. VarPortion is appended without padding.
                this.PrepAddToRecord();
                for (short i = 0; i <= (this.tFieldCount - 1); i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                        break;
                    }
                }
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Decodes left to right using tFieldLength. Fields that a short value does not
                // reach are set to empty through their setters. Everything past character 100
                // becomes VarPortion.
                this.PrepGetField(value);
                for (short i = 0; i <= (this.tFieldCount - 1); i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.tSetFieldValue(i, this.GetField(-1));
                        break;
                    }
                }
            }
        }
        #endregion
        #region JobNum
        /// <summary>
        /// 20 chrs
        /// </summary>
        public string JobNum
        {
            get
            {
                return this._jobNum;
            }
            set
            {
                // A value longer than 20 is cut to its first 20 characters and stored without
                // trimming, even when AutoTrimFields is on. A value of 20 or fewer is trimmed or
                // padded to 20. A null value throws on Length.
                if (value.Length > 20) // We Need To Cut Down The Length To Be 20.
                {
                    this._jobNum = value.Substring(0, 20);
                    return;
                }
                this._jobNum = this.GetAutoTrimmedField(value, 20);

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
                // Same rule as JobNum with width 7, at offset 20.
                if (value.Length > 7) // We Need To Cut Down The Length To Be 7.
                {
                    this._iD = value.Substring(0, 7);
                    return;
                }
                this._iD = this.GetAutoTrimmedField(value, 7);

            }
        }
        #endregion
        #region WillingToWorkYN
        /// <summary>
        /// 1 chrs
        /// </summary>
        public string WillingToWorkYN
        {
            get
            {
                return this._willingToWorkYN;
            }
            set
            {
                // Width 1 at offset 27; a longer value keeps only its first character.
                if (value.Length > 1) // We Need To Cut Down The Length To Be 1.
                {
                    this._willingToWorkYN = value.Substring(0, 1);
                    return;
                }
                this._willingToWorkYN = this.GetAutoTrimmedField(value, 1);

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
                // Width 8 at offset 28, matching tFieldLength(3).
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
                // Width 4 at offset 36.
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
                // Width 7 at offset 40.
                if (value.Length > 7) // We Need To Cut Down The Length To Be 7.
                {
                    this._modifiedID = value.Substring(0, 7);
                    return;
                }
                this._modifiedID = this.GetAutoTrimmedField(value, 7);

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
                // Width 8 at offset 47.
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
                // Width 4 at offset 55.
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
                // Width 7 at offset 59.
                if (value.Length > 7) // We Need To Cut Down The Length To Be 7.
                {
                    this._createdID = value.Substring(0, 7);
                    return;
                }
                this._createdID = this.GetAutoTrimmedField(value, 7);

            }
        }
        #endregion
        #region Filler
        /// <summary>
        /// 34 chrs
        /// </summary>
        public string Filler
        {
            get
            {
                return this._filler;
            }
            set
            {
                // Width 34 at offset 66; it ends the fixed part at 100.
                if (value.Length > 34) // We Need To Cut Down The Length To Be 34.
                {
                    this._filler = value.Substring(0, 34);
                    return;
                }
                this._filler = this.GetAutoTrimmedField(value, 34);

            }
        }
        #endregion
        #region VarPortion
        /// <summary>
        /// 16284 chrs=>u
        /// </summary>
        public string VarPortion
        {
            get
            {
                return this._varPortion;
            }
            set
            {
                // Unlike the fixed fields, this value is stored as given, neither cut nor padded.
                // Length is not read here, so null does not throw.
                this._varPortion = value;

            }
        }
        #endregion

        #endregion
    }
}
