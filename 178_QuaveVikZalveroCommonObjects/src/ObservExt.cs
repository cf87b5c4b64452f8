using System;
using System.Reflection;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Our first class designed to emulate a PACE File.
    /// </summary>
    /// <remarks>
    /// Contains Performance Of Divided Attension Tasks at Arrest Scene.
    /// </remarks>
    [Serializable]
    public class ObservExt : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// When we are building this class we need its length.
        /// </summary>
        private Int16 _fixedRecordLength = 1000;

        /// <summary>
        /// This is the total number of fields throughout the entire record
        /// </summary>
        private int _fieldCount = 8;

        /// <summary>
        /// Switching the mode re-parses the current record, so values already stored are trimmed or
        /// re-padded at once, not only values assigned later.
        /// </summary>
        public bool AutoTrimFields
        {
            // Value Object Auto Trims its fields. This tells it to do that. Otherwise it pads any fields to their fixed field length.
            get { return _autoTrimFields; }
            set
            {
                // The flag must be set before the round trip below, because every field setter
                // reads it during the re-parse. The round trip leaves the record text unchanged,
                // since the getter pads each fixed field back to its width. Only the stored values
                // change: ArrestNum "AB" plus 18 spaces becomes "AB" when trimming is turned on.
                _autoTrimFields = value;
                // At some point we need a refresh and we need it to respect the newly set AutoTrimFields. Also if they change that property
                // They can't have expectations otherwise. ('cause its goofy to use it the way its intended.)
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        #region Number of Fields, their names, starting positions, and length

        /// <summary>
        /// Used By field maipulation. Dependant on its index.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns>A field Name</returns>
        public string tFieldName(Int16 fieldNumber)
        {
            // The record loops test these names. The field named "VarPortion" is the one read to
            // the end of the record and appended unpadded. Numbers outside 0 to 7 give an empty
            // name.
            switch (fieldNumber)
            {
                case 0: return "ArrestNum";
                case 1: return "Performance1c";
                case 2: return "Performance2c";
                case 3: return "Performance3c";
                case 4: return "Performance4c";
                case 5: return "Performance5c";
                case 6: return "Filler";
                case 7: return "VarPortion";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Used by Field Manipulation functions.
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns>An Int16</returns>
        public Int16 tFieldByName(string fieldName)
        {
            // Matching is case-sensitive and mirrors tFieldName. An unknown name gives -1, for
            // which tFieldName returns an empty string and tFieldLength returns 0.
            switch (fieldName)
            {
                case "ArrestNum": return 0;
                case "Performance1c": return 1;
                case "Performance2c": return 2;
                case "Performance3c": return 3;
                case "Performance4c": return 4;
                case "Performance5c": return 5;
                case "Filler": return 6;
                case "VarPortion": return 7;
                default: return -1;
            }
        }

        /// <summary>
        /// Used by Field Manipulation functions.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns>An Int16 that is the start position for a passed in field number.</returns>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            // These are zero-based offsets, each the previous start plus the previous length, e.g.
            // 80 = 20 + 60. The record getter and setter never read them; they walk the fields by
            // tFieldLength alone, so the two tables must be changed together. An unknown number
            // returns 0, the same as ArrestNum.
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 20;
                case 2: return 80;
                case 3: return 140;
                case 4: return 200;
                case 5: return 260;
                case 6: return 320;
                // VarPortion begins right after the fixed part, at tFixedRecLen (1000).
                case 7: return 1000;
                default: return 0;
            }
        }

        /// <summary>
        /// Used by Field Manipulation functions.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns>Returns an Int16 that is the length of a passed in field id.</returns>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            // The fixed widths 20 + 5 × 60 + 680 sum to 1000, which must equal _fixedRecordLength.
            // Changing any width shifts every later field.
            switch (fieldNumber)
            {
                case 0: return 20;
                case 1: return 60;
                case 2: return 60;
                case 3: return 60;
                case 4: return 60;
                case 5: return 60;
                case 6: return 680;
                // Building and parsing never use this width, so VarPortion is neither padded nor
                // cut to it. 1000 + 15384 = 16384 characters for the whole layout.
                case 7: return 15384;
                default: return 0;
            }
        }

        #endregion

        #region Field Backers and Auto Trimming

        /// <summary>
        /// A holder for the Arrest Number field.
        /// </summary>
        private string _arrestNum = string.Empty;

        /// <summary>
        /// Callers only pass values no longer than fieldLength, so the result is either the trimmed
        /// value or exactly fieldLength characters. Trim also strips leading spaces, so a
        /// right-aligned value loses its alignment while trimming is on.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// Holds the value of this field.
        /// Maximum length for this field is 20
        /// </summary>
        public String ArrestNum
        {
            get { return this._arrestNum; }
            set
            {
                // A null value throws NullReferenceException here. A value over 20 characters is
                // cut to its first 20 and kept as cut, not trimmed, even with AutoTrimFields on.
                if (value.Length > 20)
                {
                    this._arrestNum = value.Substring(0, 20);
                }
                else
                {
                    // A value of 20 characters or fewer is trimmed, or padded with spaces to 20,
                    // according to the current AutoTrimFields.
                    this._arrestNum = GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// A holder for the Performance1c field.
        /// </summary>
        private string _performance1c = string.Empty;

        /// <summary>
        /// Holds the value of this field.
        /// Maximum length for this field is 60
        /// </summary>
        public String Performance1c
        {
            get { return this._performance1c; }
            set
            {
                // Same rules as ArrestNum, with a 60-character limit.
                if (value.Length > 60)
                {
                    this._performance1c = value.Substring(0, 60);
                }
                else
                {
                    this._performance1c = GetAutoTrimmedField(value, 60);
                }
            }
        }
        /// <summary>
        /// A holder for the Performance2c field.
        /// </summary>
        private string _performance2c = string.Empty;

        /// <summary>
        /// Holds the value of this field.
        /// Maximum length for this field is 60
        /// </summary>
        public String Performance2c
        {
            get { return this._performance2c; }
            set
            {
                if (value.Length > 60)
                {
                    this._performance2c = value.Substring(0, 60);
                }
                else
                {
                    this._performance2c = GetAutoTrimmedField(value, 60);
                }
            }
        }
        /// <summary>
        /// A holder for the Performance3c field.
        /// </summary>
        private string _performance3c = string.Empty;

        /// <summary>
        /// Holds the value of this field.
        /// Maximum length for this field is 60
        /// </summary>
        public String Performance3c
        {
            get { return this._performance3c; }
            set
            {
                if (value.Length > 60)
                {
                    this._performance3c = value.Substring(0, 60);
                }
                else
                {
                    this._performance3c = GetAutoTrimmedField(value, 60);
                }
            }
        }
        /// <summary>
        /// A holder for the Performance4c field.
        /// </summary>
        private string _performance4c = string.Empty;

        /// <summary>
        /// Holds the value of this field.
        /// Maximum length for this field is 60
        /// </summary>
        public String Performance4c
        {
            get { return this._performance4c; }
            set
            {
                if (value.Length > 60)
                {
                    this._performance4c = value.Substring(0, 60);
                }
                else
                {
                    this._performance4c = GetAutoTrimmedField(value, 60);
                }
            }
        }
        /// <summary>
        /// A holder for the Performance5c field.
        /// </summary>
        private string _performance5c = string.Empty;

        /// <summary>
        /// Holds the value of this field.
        /// Maximum length for this field is 60
        /// </summary>
        public String Performance5c
        {
            get { return this._performance5c; }
            set
            {
                if (value.Length > 60)
                {
                    this._performance5c = value.Substring(0, 60);
                }
                else
                {
                    this._performance5c = GetAutoTrimmedField(value, 60);
                }
            }
        }
        /// <summary>
        /// A holder for the Filler field.
        /// </summary>
        private string _filler = string.Empty;

        /// <summary>
        /// Holds the value of this field.
        /// Maximum length for this field is 680
        /// </summary>
        public String Filler
        {
            get { return this._filler; }
            set
            {
                // Same rules as ArrestNum, with a 680-character limit.
                if (value.Length > 680)
                {
                    this._filler = value.Substring(0, 680);
                }
                else
                {
                    this._filler = GetAutoTrimmedField(value, 680);
                }
            }
        }
        /// <summary>
        /// Holds the variable portion of the record
        /// </summary>
        private string _varPortion = string.Empty;

        /// <summary>
        /// Holds the value of this field.
        /// Its layout length is 15384; the value is not truncated.
        /// </summary>
        public String VarPortion
        {
            get { return this._varPortion; }
            set
            {
                // No limit, trim or pad applies here; the value is stored as given, null included.
                // The record getter's concatenation treats null as empty.
                this._varPortion = value;
            }
        }
        #endregion
        #region Record Management
        /// <summary>
        /// Builds or Snaps apart a PACE string record.
        /// </summary>
        public ObservExt()
        {
            // We don't do any initilization
        } // ObservExt
        /// <summary>
        /// Called to clear the entire record. Everything in the record is blanked out after this call.
        /// </summary>
        public void tClearRec()
        {
            // clear out all of the fields in the entire record

            for (Int16 x = 0; x <= this.tFieldCount; x++)
            {
                // Each field goes through its property setter. With AutoTrimFields off the fixed
                // fields become spaces of their full width; with it on they become empty.
                // VarPortion becomes empty either way.
                this.tSetFieldValue(x, String.Empty);
            }
        } // tClearRec
        /// <summary>
        /// Called to clone any object into this layout.
        /// </summary>
        /// <param name="sourceRecObj"></param>
        public void tClone(object sourceRecObj)
        {
            // Make sure the record coming in is not null. 
            // If it is not null then its type must be our type. It must have all of our properties and must return a string
            // from the the tRecBuffer property get.
            // We picked the string type of tRecBuffer because when building your own object that has a couple of overloads for limiting 
            // or focussing on certain fields to clone from you could be in for a serialization nightmare.

            string lmCloneRec = null;

            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared, not the namespace. A same-named type
                    // from elsewhere passes this test, but GetValue then throws because the
                    // PropertyInfo belongs to this type, and the catch blanks the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The source's getter pads its fields to width, so the copy is re-parsed
                        // under this instance's AutoTrimFields, not the source's.
                        lmCloneRec = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                        this.tRecBuffer = lmCloneRec;
                    }
                    else
                    {
                        // A mismatch, a null source or any failure blanks this record rather than
                        // keeping its previous values. Parsing an empty string yields empty text
                        // for every field.
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    this.tRecBuffer = string.Empty;
                }
            }
            catch
            {
                this.tRecBuffer = string.Empty;
            }

        } // tClone

        /// <summary>
        /// This gets or sets the Entire Record Buffer. 
        /// </summary>
        /// <example>
        /// Setting the record buffer passes the entire record in and will start feeding it to the fields.
        /// Getting the record buffer assembles the entire record for getting as one big string record. 
        /// </example>
        public string tRecBuffer
        {
            get
            {
                // Start a new Entire Buffer and reset its pointer

                string lmField = string.Empty;
                // The record is rebuilt from the current field values on every read; nothing is
                // kept between reads.
                this.PrepAddToRecord();

                // Get the field and append it to a the new record. This assumes we are doing a 'fill everything in properly' file record.
                // Each field in the record is incremented through the entire record.

                for (Int16 x = 0; x <= this.tFieldCount - 1; x++)
                {
                    // Pad all field values to their fixed field length field. The Entire Record must not vary in length and we cannot use the 
                    // system lengthprecision checking on assigning the fields (cause only a month or so into programmer-ville I did try this
                    // as a first choice and soon learned that was not going to work.) However if someone wants to use the varlength fields
                    // anyway they just create an AddToRecordNoPad overload and they can impliment adding the var length portion just fine.
                    // see the VaryingLengthField deal in MIFMail as an example. But for 99% of these mini-files of message files and CAD Call Files
                    // and others Pad, Pad, Pad for max length and Trim at will on the fields, which I do in the properties of the object.

                    if (tFieldName(x) != "VarPortion")
                    {
                        // Padding here keeps the layout independent of AutoTrimFields: a trimmed
                        // "AB" in ArrestNum still fills 20 characters. AddToRecord gets -1 because
                        // the value is already at full width.
                        this.AddToRecord(this.tGetFieldValue(x).PadRight(tFieldLength(x)), -1);
                    }
                    else if (tFieldName(x) == "VarPortion")
                    {
                        // VarPortion is appended at its own length, so the record is 1000
                        // characters plus whatever VarPortion holds.
                        this.AddToRecord(this.tGetFieldValue(x), -1);
                    }

                } // x

                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Here we are setting the Fields that are backing the properties of this class. Set up the field manipulation methods to 
                // to start processing the incoming record's fields into these fields.

                PrepGetField(value);

                // Fields are read in number order from a running cursor. The numbering must follow
                // the layout order, and VarPortion must come last.
                for (Int16 x = 0; x <= this.tFieldCount - 1; x++)
                {
                    // Here is the so called 'Shortcut' to where our subclasses banjo there way into load and save because using the function to 
                    // get the field name and length there is no extra code in the property sections of the subclasses to parse the record to
                    // a specific field. We get for free complimentiation of the fields from these reoccurring cycles through the fields.
                    // The GetField method must have been primed to go so PrepGetField assists with that.
                    // Handling a varlength field is a little different. See the Quick/Add/GetRecord/Field properties to see why I did that.

                    if (tFieldName(x) != "VarPortion")
                    {
                        // When the record is long enough, each slice is exactly its width. The
                        // property setter then trims it or keeps it padded according to
                        // AutoTrimFields.
                        tSetFieldValue(x, this.GetField(this.tFieldLength(x)));
                    }
                    else if (tFieldName(x) == "VarPortion")
                    {
                        // -1 asks GetField for everything from the cursor to the end of the
                        // record.
                        tSetFieldValue(x, this.GetField(-1));
                    }
                } // x
            }
        }
        #endregion

        #region Catch all dispose functions which do nothing
        private bool _disposed = false;
        public void Dispose()
        {
            // Anything originating from this as a new class is to be garbage collected. 
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            // The flag only makes repeat calls do nothing; this class holds nothing to release.
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }
        #endregion

        #region Field Access Methods

        /// <summary>
        /// Defaults to False, so fields are padded to their fixed length. Set this to True to have the fields trimmed.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Called to get back any of the field values as a string by passing in the number of the field you want.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns>A String that is the value of this field</returns>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            // Numbers outside 0 to 7 return an empty string.
            switch (fieldNumber)
            {
                case 0: return this.ArrestNum;
                case 1: return this.Performance1c;
                case 2: return this.Performance2c;
                case 3: return this.Performance3c;
                case 4: return this.Performance4c;
                case 5: return this.Performance5c;
                case 6: return this.Filler;
                case 7: return this.VarPortion;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Called to set any of the field values of this object by passing in the number of the field you wish to set and its string field value.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <param name="fieldValue"></param>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            // Numbers outside 0 to 7 are ignored without error.
            switch (fieldNumber)
            {
                case 0: this.ArrestNum = fieldValue; break;
                case 1: this.Performance1c = fieldValue; break;
                case 2: this.Performance2c = fieldValue; break;
                case 3: this.Performance3c = fieldValue; break;
                case 4: this.Performance4c = fieldValue; break;
                case 5: this.Performance5c = fieldValue; break;
                case 6: this.Filler = fieldValue; break;
                case 7: this.VarPortion = fieldValue; break;
            }
        }
        #endregion

        #region Record To Record Parsing and Building Methods

        /// <summary>
        /// A string type to build the record with
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Set the position to the entire record to start building a new record
        /// </summary>
        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        } // PrepAddToRecord

        /// <summary>
        /// Adds the field to the running buffer as you go through the reoccurring scrolls through the fields. Since we set the initial initial record posistion to 
        /// that of the first field you don't have to reset the record postition before adding the next field.
        /// </summary>
        /// <param name="field"></param>
        /// <param name="fieldLength"></param>
        private void AddToRecord(string field, Int16 fieldLength)
        {
            // PadRight never shortens, so a field longer than fieldLength would push every later
            // field right. The record getter always passes -1 with values already at width.
            if (fieldLength > 0)
            {
                this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild = this._recordToBuild + field;
            }
        } // AddToRecord
        #endregion
        #region Field Manipulation Methods

        /// <summary>
        /// The next start position for parsing a field out and getting its length.
        /// </summary>
        private Int16 _nextStartField;
        /// <summary>
        /// The record is split into bits and the fields from it are determined by starting position and length.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// Called to prime the record with then entire record that you wish to bust into subfields
        /// </summary>
        /// <param name="entireRecord"></param>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            // The cursor is 1-based; GetField subtracts 1 for Substring. -1 marks the record as
            // used up.
            this._nextStartField = 1;
        }

        /// <summary>
        /// This does the work of tearing a specific field and returning it to you.
        /// </summary>
        /// <param name="fieldLength"></param>
        /// <returns>A string that contains a particular field from a record</returns>
        private string GetField(Int16 fieldLength)
        {
            string lmSplitField = string.Empty; // Current field that is to be split out of the _recordToSplit

            // This is called multiple times to appropriately break up the record into its fields. It could get called once when all 
            // of the fields are the same or a lot more when the fields and their lengths vary within the record.

            try
            {
                // Once the cursor is -1, every later call returns an empty string without reading
                // the record.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Gets a fixed field value
                        lmSplitField = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        // Set the next start field to the next incremental field
                        this._nextStartField = (Int16)(this._nextStartField + fieldLength);
                        // If we have exceed the end of the entire record then just set the next startfield to -1 so we at least don't exit prematurely on a substring.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            // For a record of exactly 1000 characters, the cursor is 1001 after
                            // Filler, past the end, so VarPortion comes back empty. A
                            // 1001-character record leaves the cursor at 1001, and VarPortion gets
                            // the last character.
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Here we have a variable field length and therefore it should be at the end of a record because when we find it we get its value from the
                        // next start field to the end.
                        lmSplitField = this._recordToSplit.Substring(this._nextStartField - 1);
                        // Any field after a variable field would read empty, so it can only be the
                        // last field.
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // In the event of messing up we just call it a day.
                this._nextStartField = -1;
                // A record too short for a field, or a null record, throws in Substring. That
                // field and all after it come back empty rather than partial. With a 500-character
                // record, fields 0 to 5 end at 320 and Filler needs 321 to 1000, so Filler and
                // VarPortion are empty.
                return string.Empty;
            }

            return lmSplitField;
        }

        /// <summary>
        /// This does the final assembly of the Entire Built Record and returns it back for our singular output after appending all of the fields together.
        /// </summary>
        /// <param name="smallestLength"></param>
        /// <returns>An Entire Record that is a string</returns>
        private string GetRecord(Int16 smallestLength)
        {
            string lmEntireRecord = string.Empty;

            // This just makes sure our complete record doesn't fall shorter then this layout needs to be to return its info.

            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // A shorter build is padded with spaces to exactly smallestLength characters,
                    // e.g. 990 becomes 1000.
                    lmEntireRecord = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    lmEntireRecord = this._recordToBuild;
                }
            }
            else
            {
                // A record at or above smallestLength is returned whole, never cut, so a non-empty
                // VarPortion makes it longer than tFixedRecLen.
                lmEntireRecord = this._recordToBuild;
            }

            return lmEntireRecord;
        }

        #endregion

        /// <summary>
        /// Both record loops run from 0 to tFieldCount - 1, so this must equal the number of fields
        /// in the tables (8).
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return this._fieldCount;
            }
        }

        /// <summary>
        /// Equals the sum of the fixed widths and the start of VarPortion.
        /// </summary>
        public Int16 tFixedRecLen
        {
            get
            {
                return this._fixedRecordLength;
            }
        }
    }
}
