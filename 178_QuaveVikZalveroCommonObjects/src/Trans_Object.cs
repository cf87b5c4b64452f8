using QuaveVik.Zalvero.Common.Enumerations;
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// File interface structure (ex NSTRANSS.CBL)
    /// </summary>
    [Serializable()]
    public class Trans : IDisposable, IZalveroCommonObject
    {

        /// <summary>
        /// Fixed record length of the _Trans file
        /// </summary>
        private short _fixedRecordLength = 237;
        /// <summary>
        /// Field count of the Trans file
        /// </summary>
        private int _fieldCount = 15;

        /// <summary>
        /// Field 1 of the _Trans file
        /// TransDate is 8 characters long
        /// </summary>
        private string _transDate = string.Empty;

        /// <summary>
        /// Field 2 of the _Trans file
        /// Sequence is 3 characters long
        /// </summary>
        private string _sequence = string.Empty;

        /// <summary>
        /// Field 3 of the _Trans file
        /// SourceLGC is 1 characters long
        /// </summary>
        private string _sourceLGC = string.Empty;

        /// <summary>
        /// Field 4 of the _Trans file
        /// FromLineItem is 20 characters long
        /// </summary>
        private string _fromLineItem = string.Empty;

        /// <summary>
        /// Field 5 of the _Trans file
        /// FromGrantDesc is 45 characters long
        /// </summary>
        private string _fromGrantDesc = string.Empty;

        /// <summary>
        /// Field 6 of the _Trans file
        /// Amount_RSet is 10 characters long
        /// </summary>
        private string _amount_RSet = string.Empty;

        /// <summary>
        /// Field 7 of the _Trans file
        /// ToLedger is 20 characters long
        /// </summary>
        private string _toLedger = string.Empty;

        /// <summary>
        /// Field 8 of the _Trans file
        /// Comments is 30 characters long
        /// </summary>
        private string _comments = string.Empty;

        /// <summary>
        /// Field 9 of the _Trans file
        /// CreatedDate is 8 characters long
        /// </summary>
        private string _createdDate = string.Empty;

        /// <summary>
        /// Field 10 of the _Trans file
        /// CreatedTime is 4 characters long
        /// </summary>
        private string _createdTime = string.Empty;

        /// <summary>
        /// Field 11 of the _Trans file
        /// CreatedID is 7 characters long
        /// </summary>
        private string _createdID = string.Empty;

        /// <summary>
        /// Field 12 of the _Trans file
        /// ModifiedDate is 8 characters long
        /// </summary>
        private string _modifiedDate = string.Empty;

        /// <summary>
        /// Field 13 of the _Trans file
        /// ModifiedTime is 4 characters long
        /// </summary>
        private string _modifiedTime = string.Empty;

        /// <summary>
        /// Field 14 of the _Trans file
        /// ModifiedID is 7 characters long
        /// </summary>
        private string _modifiedID = string.Empty;

        /// <summary>
        /// Field 15 of the _Trans file
        /// Filler is 62 characters long
        /// </summary>
        private string _filler = string.Empty;

        /// <summary>
        /// Sets if fields will automatically be trimmed
        /// before assignment (set), or padded to its defined length (get).
        /// </summary>
        private bool _autoTrimFields = false;

        /// <summary>
        /// Shows if the object has already been disposed
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Record being split into its fields
        /// </summary>
        private string _recordToSplit;

        /// <summary>
        /// One-based start of the next field to split off;
        /// -1 when the record is exhausted
        /// </summary>
        private short _nextStartField;

        /// <summary>
        /// Record being built from its fields
        /// </summary>
        private string _recordToBuild;

        #region Trans Object Stuff

        /// <summary>
        /// Default constructor
        /// </summary>
        public Trans()
        {
        }

        /// <summary>
        /// Set or return if fields will automatically be trimmed
        /// before assignment (set), or padded to its defined length (get);
        /// default is false
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // The flag is set first, then every field is sent through the record buffer so the
                // values already stored take the new mode. The getter pads each field to its
                // width, and the setter stores it again, trimmed or padded. If these two lines
                // were swapped, the fields would be stored again under the old mode.
                tRecBuffer = tRecBuffer;
            }
        }


        /// <summary>
        /// Returns the field count of the _Trans file definition
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Returns the fixed record length of the _Trans file definition
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Return the fields of the _Trans file definition
        /// as a fixed-and-variable length record buffer
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                // tFieldCount, 15, must equal the number of cases in tFieldName and tFieldLength;
                // the loop runs over indexes 0 to 14.
                for (short lcv = 0; lcv <= this.tFieldCount - 1; lcv++)
                {

                    if (this.tFieldName(lcv) != "VarPortion")
                    {
    				    // Padding here keeps each field at full width even when AutoTrimFields has
    				    // stored it trimmed. The setters never store more than the width, so each
    				    // field adds exactly tFieldLength characters and sits at its
    				    // tFieldStartPosition.
    				    AddToRecord(tGetFieldValue(lcv).PadRight(this.tFieldLength(lcv)), -1);
                    }

                    else if (this.tFieldName(lcv) == "VarPortion")
                    {
    				    AddToRecord(tGetFieldValue(lcv), -1);
                    }
                }

                // The widths 8+3+1+20+45+10+20+30+8+4+7+8+4+7+62 sum to 237, which equals
                // tFixedRecLen, so the built record is already 237 long. GetRecord never shortens
                // a record.
                return (GetRecord(tFixedRecLen));
            }
            set
            {
                // A null or empty value clears every field. The first Substring throws, GetField
                // returns empty for the rest, and each setter pads the empty string to its width,
                // or keeps it empty when AutoTrimFields is set. Characters past column 236 are
                // ignored.
                PrepGetField(value);
                for (short lcv = 0; lcv <= this.tFieldCount - 1; lcv++)
                {

                    if (this.tFieldName(lcv) != "VarPortion")
                    {
    				    // The split takes the fields in index order by length and never reads
    				    // tFieldStartPosition, so each field begins where the previous one ended.
    				    // A record shorter than 237 loses the field it ends inside as well as all
    				    // later ones. A 100-character record keeps fields 0 to 5 (columns 0 to 86)
    				    // and clears ToLedger onward, because ToLedger needs columns 87 to 106.
    				    tSetFieldValue(lcv, GetField(this.tFieldLength(lcv)));
                    }

                    else if (this.tFieldName(lcv) == "VarPortion")
                    {
    				    tSetFieldValue(lcv, GetField(-1));
                    }
                }
            }
        }


        /// <summary>
        /// Set or return the TransDate
        /// field value of the Trans file definition.
        /// If AutoTrimFields = false, the value will be
        /// automatically padded to the defined length
        /// when is is returned with the Get accessor.
        /// </summary>
        public string TransDate
        {
            get { return _transDate; }
            set
            {
                // The value must not be null, because its Length is read first. A value over 8
                // characters is cut and skips GetAutoTrimmedField, so it keeps its spaces even
                // when AutoTrimFields is set: "ABCDEF    " is stored as "ABCDEF  ".
                if (value.Length > 8)
                {
                    _transDate = value.Substring(0, 8);
                }
                else
                {
                    _transDate = GetAutoTrimmedField(value, 8);
                }
            }
        }


        /// <summary>
        /// Set or return the Sequence
        /// field value of the Trans file definition.
        /// If AutoTrimFields = false, the value will be
        /// automatically padded to the defined length
        /// when is is returned with the Get accessor.
        /// </summary>
        public string Sequence
        {
            get { return _sequence; }
            set
            {
                // Width 3, columns 8 to 10. A longer value is cut, not trimmed, as with TransDate.
                if (value.Length > 3)
                {
                    _sequence = value.Substring(0, 3);
                }
                else
                {
                    _sequence = GetAutoTrimmedField(value, 3);
                }
            }
        }


        /// <summary>
        /// Set or return the SourceLGC
        /// field value of the Trans file definition.
        /// If AutoTrimFields = false, the value will be
        /// automatically padded to the defined length
        /// when is is returned with the Get accessor.
        /// </summary>
        public string SourceLGC
        {
            get { return _sourceLGC; }
            set
            {
                // Width 1, column 11. With AutoTrimFields set, a single space is stored as empty
                // and written back as one space.
                if (value.Length > 1)
                {
                    _sourceLGC = value.Substring(0, 1);
                }
                else
                {
                    _sourceLGC = GetAutoTrimmedField(value, 1);
                }
            }
        }


        /// <summary>
        /// Set or return the FromLineItem
        /// field value of the Trans file definition.
        /// If AutoTrimFields = false, the value will be
        /// automatically padded to the defined length
        /// when is is returned with the Get accessor.
        /// </summary>
        public string FromLineItem
        {
            get { return _fromLineItem; }
            set
            {
                // Width 20, columns 12 to 31.
                if (value.Length > 20)
                {
                    _fromLineItem = value.Substring(0, 20);
                }
                else
                {
                    _fromLineItem = GetAutoTrimmedField(value, 20);
                }
            }
        }


        /// <summary>
        /// Set or return the FromGrantDesc
        /// field value of the Trans file definition.
        /// If AutoTrimFields = false, the value will be
        /// automatically padded to the defined length
        /// when is is returned with the Get accessor.
        /// </summary>
        public string FromGrantDesc
        {
            get { return _fromGrantDesc; }
            set
            {
                // Width 45, columns 32 to 76.
                if (value.Length > 45)
                {
                    _fromGrantDesc = value.Substring(0, 45);
                }
                else
                {
                    _fromGrantDesc = GetAutoTrimmedField(value, 45);
                }
            }
        }


        /// <summary>
        /// Set or return the Amount_RSet
        /// field value of the Trans file definition.
        /// If AutoTrimFields = false, the value will be
        /// automatically padded to the defined length
        /// when is is returned with the Get accessor.
        /// </summary>
        public string Amount_RSet
        {
            get { return _amount_RSet; }
            set
            {
                // Width 10, columns 77 to 86. With AutoTrimFields set, leading spaces are dropped
                // too, so the value is written back left-aligned.
                if (value.Length > 10)
                {
                    _amount_RSet = value.Substring(0, 10);
                }
                else
                {
                    _amount_RSet = GetAutoTrimmedField(value, 10);
                }
            }
        }


        /// <summary>
        /// Set or return the ToLedger
        /// field value of the Trans file definition.
        /// If AutoTrimFields = false, the value will be
        /// automatically padded to the defined length
        /// when is is returned with the Get accessor.
        /// </summary>
        public string ToLedger
        {
            get { return _toLedger; }
            set
            {
                // Width 20, columns 87 to 106.
                if (value.Length > 20)
                {
                    _toLedger = value.Substring(0, 20);
                }
                else
                {
                    _toLedger = GetAutoTrimmedField(value, 20);
                }
            }
        }


        /// <summary>
        /// Set or return the Comments
        /// field value of the Trans file definition.
        /// If AutoTrimFields = false, the value will be
        /// automatically padded to the defined length
        /// when is is returned with the Get accessor.
        /// </summary>
        public string Comments
        {
            get { return _comments; }
            set
            {
                // Width 30, columns 107 to 136.
                if (value.Length > 30)
                {
                    _comments = value.Substring(0, 30);
                }
                else
                {
                    _comments = GetAutoTrimmedField(value, 30);
                }
            }
        }


        /// <summary>
        /// Set or return the CreatedDate
        /// field value of the Trans file definition.
        /// If AutoTrimFields = false, the value will be
        /// automatically padded to the defined length
        /// when is is returned with the Get accessor.
        /// </summary>
        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                // Width 8, columns 137 to 144.
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }


        /// <summary>
        /// Set or return the CreatedTime
        /// field value of the Trans file definition.
        /// If AutoTrimFields = false, the value will be
        /// automatically padded to the defined length
        /// when is is returned with the Get accessor.
        /// </summary>
        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                // Width 4, columns 145 to 148.
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }


        /// <summary>
        /// Set or return the CreatedID
        /// field value of the Trans file definition.
        /// If AutoTrimFields = false, the value will be
        /// automatically padded to the defined length
        /// when is is returned with the Get accessor.
        /// </summary>
        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                // Width 7, columns 149 to 155.
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                }
                else
                {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }


        /// <summary>
        /// Set or return the ModifiedDate
        /// field value of the Trans file definition.
        /// If AutoTrimFields = false, the value will be
        /// automatically padded to the defined length
        /// when is is returned with the Get accessor.
        /// </summary>
        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                // Width 8, columns 156 to 163.
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }


        /// <summary>
        /// Set or return the ModifiedTime
        /// field value of the Trans file definition.
        /// If AutoTrimFields = false, the value will be
        /// automatically padded to the defined length
        /// when is is returned with the Get accessor.
        /// </summary>
        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                // Width 4, columns 164 to 167.
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }


        /// <summary>
        /// Set or return the ModifiedID
        /// field value of the Trans file definition.
        /// If AutoTrimFields = false, the value will be
        /// automatically padded to the defined length
        /// when is is returned with the Get accessor.
        /// </summary>
        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                // Width 7, columns 168 to 174.
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }


        /// <summary>
        /// Set or return the Filler
        /// field value of the Trans file definition.
        /// If AutoTrimFields = false, the value will be
        /// automatically padded to the defined length
        /// when is is returned with the Get accessor.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                // Width 62, columns 175 to 236, ending the 237-character record.
                if (value.Length > 62)
                {
                    _filler = value.Substring(0, 62);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 62);
                }
            }
        }



        /// <summary>
        /// Performs necessary functions to loosely de-allocate storage
        /// </summary>
        public void Dispose()
        {
            // Call the overload function that does the real work
            Dispose(true);

            // Don't call finalizer during background garbage collect
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Performs the cleanup necessary using the incoming
        /// value to determine if called from Dispose() or
        /// the finalizer
        /// </summary>
        /// <param name="disposing">
        /// True: called from Dispose()
        /// False: called from the finalizer
        /// </param>
        private void Dispose(bool disposing)
        {
            // Only process the first call
            if (!_disposed)
            {
                // Show that we've already been disposed
                _disposed = true;
            }
        }

        #endregion

        #region Trans Custom Routines

        // Methods implementing the TransLib copybook
        /// <summary>
        /// Returns the Trans field name based on
        /// the field number
        /// </summary>
        /// <param name="fieldNumber">
        /// Field number location within the file
        /// definition
        /// </param>
        /// <returns>
        /// Field number as a String value if successful;
        /// else empty String
        /// </returns>
        public string tFieldName(short fieldNumber)
        {
            // Returns the Trans field name based on
            // the field number
            switch (fieldNumber)
            {
                // Index order here is record order; tRecBuffer looks names up by index while
                // building and splitting.
                case 0: return "TransDate";
                case 1: return "Sequence";
                case 2: return "SourceLGC";
                case 3: return "FromLineItem";
                case 4: return "FromGrantDesc";
                case 5: return "Amount_RSet";
                case 6: return "ToLedger";
                case 7: return "Comments";
                case 8: return "CreatedDate";
                case 9: return "CreatedTime";
                case 10: return "CreatedID";
                case 11: return "ModifiedDate";
                case 12: return "ModifiedTime";
                case 13: return "ModifiedID";
                case 14: return "Filler";
            }

            return string.Empty;
        }


        /// <summary>
        /// Returns the Trans field number based on
        /// the field name
        /// </summary>
        /// <param name="fieldName">
        /// Field name location within the file
        /// definition
        /// </param>
        /// <returns>
        /// Field number as a Short value if successful;
        /// else -1
        /// </returns>
        public short tFieldByName(string fieldName)
        {
            // Returns the Trans field number based on
            // the field name
            switch (fieldName)
            {
                // The match is case-sensitive. An unknown, null or differently cased name returns
                // -1.
                case "TransDate": return 0;
                case "Sequence": return 1;
                case "SourceLGC": return 2;
                case "FromLineItem": return 3;
                case "FromGrantDesc": return 4;
                case "Amount_RSet": return 5;
                case "ToLedger": return 6;
                case "Comments": return 7;
                case "CreatedDate": return 8;
                case "CreatedTime": return 9;
                case "CreatedID": return 10;
                case "ModifiedDate": return 11;
                case "ModifiedTime": return 12;
                case "ModifiedID": return 13;
                case "Filler": return 14;
            }

            return -1;
        }


        /// <summary>
        /// Returns the STARTING position of a specified field number; the
        /// starting position will be within the fixed length portion
        /// of the file layout.
        /// </summary>
        /// <param name="fieldNumber">
        /// The field to get the starting position for.
        /// This should just be the enumeration of the field
        /// starting from 0 to the number of fields defined.
        /// </param>
        /// <returns>
        /// The STARTING column location of a the specified
        /// field within the file layout.
        /// </returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Returns the STARTING position of a field in the record
            switch (fieldNumber)
            {
                // Positions are zero-based, and each start is the previous start plus the previous
                // width: Sequence 8 = 0 + 8, and Filler 175 = 168 + 7, ending at 175 + 62 = 237.
                // tRecBuffer does not read these, so they must be kept in step with tFieldLength
                // by hand.
                case 0: return 0;
                case 1: return 8;
                case 2: return 11;
                case 3: return 12;
                case 4: return 32;
                case 5: return 77;
                case 6: return 87;
                case 7: return 107;
                case 8: return 137;
                case 9: return 145;
                case 10: return 149;
                case 11: return 156;
                case 12: return 164;
                case 13: return 168;
                case 14: return 175;
            }

            // An unknown number gives 0, the same as the TransDate start, so this result alone
            // cannot show a bad number.
            return 0;
        }


        /// <summary>
        /// Returns the field length of a specified field number
        /// </summary>
        /// <param name="fieldNumber">
        /// The field to get the length for.
        /// This should just be the enumeration of the field
        /// starting from 0 to the number of fields defined.
        /// </param>
        /// <returns>
        /// The length of a the specified field within the file layout.
        /// </returns>
        public short tFieldLength(short fieldNumber)
        {
            // Returns the field length of a field number
            switch (fieldNumber)
            {
                // These widths must match the cut lengths in the setters and sum to 237;
                // tRecBuffer builds and splits the record by them.
                case 0: return 8;
                case 1: return 3;
                case 2: return 1;
                case 3: return 20;
                case 4: return 45;
                case 5: return 10;
                case 6: return 20;
                case 7: return 30;
                case 8: return 8;
                case 9: return 4;
                case 10: return 7;
                case 11: return 8;
                case 12: return 4;
                case 13: return 7;
                case 14: return 62;
            }

            // An unknown number gives width 0.
            return 0;
        }


        /// <summary>
        /// Returns the field value of a specified field number
        /// as a String
        /// </summary>
        /// <param name="fieldNumber">
        /// The field to get the value for.
        /// This should just be the enumeration of the field
        /// starting from 0 to the number of fields defined.
        /// </param>
        /// <returns>
        /// The String value of a the specified field within the file layout.
        /// </returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the field value of a field number
            // as a String
            switch (fieldNumber)
            {
                // Values come back as stored: padded to their width unless AutoTrimFields is set.
                // An unknown number gives string.Empty.
                case (short)TransFields.TransDate: return this.TransDate;
                case (short)TransFields.Sequence: return this.Sequence;
                case (short)TransFields.SourceLGC: return this.SourceLGC;
                case (short)TransFields.FromLineItem: return this.FromLineItem;
                case (short)TransFields.FromGrantDesc: return this.FromGrantDesc;
                case (short)TransFields.Amount_RSet: return this.Amount_RSet;
                case (short)TransFields.ToLedger: return this.ToLedger;
                case (short)TransFields.Comments: return this.Comments;
                case (short)TransFields.CreatedDate: return this.CreatedDate;
                case (short)TransFields.CreatedTime: return this.CreatedTime;
                case (short)TransFields.CreatedID: return this.CreatedID;
                case (short)TransFields.ModifiedDate: return this.ModifiedDate;
                case (short)TransFields.ModifiedTime: return this.ModifiedTime;
                case (short)TransFields.ModifiedID: return this.ModifiedID;
                case (short)TransFields.Filler: return this.Filler;
            }

            return string.Empty;
        }


        /// <summary>
        /// Sets the value of a specified field number
        /// in the form of a Sting value
        /// </summary>
        /// <param name="fieldNumber">
        /// The field to set the value for.
        /// This should just be the enumeration of the field
        /// starting from 0 to the number of fields defined.
        /// </param>
        /// <param name="fieldValue">
        /// The Sting value to set for the specified field
        /// within the file layout.
        /// </param>
        /// <returns>
        /// Nothing
        /// </returns>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Sets the value of a field number in the form of a
            // Sting value
            switch (fieldNumber)
            {
                // tRecBuffer passes indexes 0 to 14 here and pairs them with tFieldLength, so each
                // TransFields value must equal the index tFieldName gives that field. An unknown
                // number is ignored.
                case (short)TransFields.TransDate: this.TransDate = fieldValue; break;
                case (short)TransFields.Sequence: this.Sequence = fieldValue; break;
                case (short)TransFields.SourceLGC: this.SourceLGC = fieldValue; break;
                case (short)TransFields.FromLineItem: this.FromLineItem = fieldValue; break;
                case (short)TransFields.FromGrantDesc: this.FromGrantDesc = fieldValue; break;
                case (short)TransFields.Amount_RSet: this.Amount_RSet = fieldValue; break;
                case (short)TransFields.ToLedger: this.ToLedger = fieldValue; break;
                case (short)TransFields.Comments: this.Comments = fieldValue; break;
                case (short)TransFields.CreatedDate: this.CreatedDate = fieldValue; break;
                case (short)TransFields.CreatedTime: this.CreatedTime = fieldValue; break;
                case (short)TransFields.CreatedID: this.CreatedID = fieldValue; break;
                case (short)TransFields.ModifiedDate: this.ModifiedDate = fieldValue; break;
                case (short)TransFields.ModifiedTime: this.ModifiedTime = fieldValue; break;
                case (short)TransFields.ModifiedID: this.ModifiedID = fieldValue; break;
                case (short)TransFields.Filler: this.Filler = fieldValue; break;
            }
        }


        /// <summary>
        /// Sets the fields of the Trans object to string.Empty
        /// values
        /// </summary>
        /// <returns>
        /// Nothing
        /// </returns>
        public void tClearRec()
        {
            // Sets the fields of the Trans object to string.Empty
            // values
            for (short lcv = 0; lcv <= this.tFieldCount - 1; lcv++)
            {
                // An empty value stays empty only when AutoTrimFields is set. Otherwise the setter
                // pads it, and a cleared record reads back as 237 spaces.
                this.tSetFieldValue(lcv, string.Empty);
            }
        }


        /// <summary>
        /// Copies the record buffer of another object of the same
        /// type into this object; the fields are cleared when the
        /// source is missing, of another type or cannot be read
        /// </summary>
        /// <param name="sourceRecObj">
        /// The object to copy the fields from
        /// </param>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // Only the simple type name is compared. A type of the same name in another
                // namespace passes here, but GetValue then throws because the source is not an
                // instance of this type, and the catch clears the fields.
                if (sourceRecObj != null && sourceRecObj.GetType().Name == this.GetType().Name)
                {
                    // The copy goes through the record text, so the values are stored again under
                    // this object's AutoTrimFields, not the source's. A trimmed source copied into
                    // a padded target comes out padded.
                    tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                }
                else
                {
                    // Clearing goes through the setter with an empty record, so each field becomes
                    // spaces of its width, or empty when AutoTrimFields is set.
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Any failure in the lookup or the read leaves this object cleared.
                tRecBuffer = string.Empty;
            }
        }


        /// <summary>
        /// Returns the field value trimmed when AutoTrimFields is set;
        /// else padded to the field length
        /// </summary>
        /// <param name="fieldValue">The value to prepare</param>
        /// <param name="fieldLength">The defined length of the field</param>
        /// <returns>The prepared field value</returns>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                // Trim drops leading as well as trailing white space. " 12" in a 10-character
                // field is stored as "12" and written back to tRecBuffer left-aligned as "12"
                // followed by eight spaces.
                return fieldValue.Trim();
            }

            // PadRight only lengthens. The setters cut longer values before calling here, so the
            // result is exactly fieldLength characters.
            return fieldValue.PadRight(fieldLength);
        }


        /// <summary>
        /// Starts building a new record
        /// </summary>
        private void PrepAddToRecord()
        {
            // This must run before the first AddToRecord, which appends to whatever the last build
            // left.
            _recordToBuild = string.Empty;
        }


        /// <summary>
        /// Appends a field to the record being built
        /// </summary>
        /// <param name="field">The field value to append</param>
        /// <param name="fieldLength">
        /// Length to pad the field to; zero or less appends it as is
        /// </param>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }


        /// <summary>
        /// Starts splitting a record into its fields
        /// </summary>
        /// <param name="entireRecord">The record to split</param>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The position is one-based, while tFieldStartPosition is zero-based. GetField
            // subtracts 1 before calling Substring, so position 1 is column 0.
            _nextStartField = 1;
        }


        /// <summary>
        /// Returns the next field of the record being split
        /// </summary>
        /// <param name="fieldLength">
        /// Length of the field; zero or less returns the rest of the record
        /// </param>
        /// <returns>
        /// The field value; empty String when the record is exhausted
        /// or too short
        /// </returns>
        private string GetField(short fieldLength)
        {
            string field = string.Empty;

            try
            {
                // At -1 the record is used up and the field stays string.Empty.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when the record ends inside this field. The catch then
                        // marks the record used up, so every later field also comes back empty
                        // rather than partly filled.
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // When the record ends exactly at this field's end, the position is marked
                        // -1 so later calls return empty without calling Substring. For example,
                        // an 8-character record has a next start of 9 after TransDate, and 9 > 8.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        field = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }

            return field;
        }


        /// <summary>
        /// Returns the record built so far, padded to at least
        /// the given length
        /// </summary>
        /// <param name="smallestLength">The smallest length of the record</param>
        /// <returns>The built record</returns>
        private string GetRecord(short smallestLength)
        {
            string record = _recordToBuild;

            // A record longer than smallestLength comes back unchanged.
            if (smallestLength > 0 && _recordToBuild.Length < smallestLength)
            {
                record = _recordToBuild.PadRight(smallestLength);
            }

            return record;
        }

        #endregion
    }
}
