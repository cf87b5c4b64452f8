using System;
using System.Reflection;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Our first class designed to emulate a PACE File.
    /// </summary>
    /// <remarks>
    /// Contains Performance E Of Observations at Arrest Scene.
    /// </remarks>
    [Serializable]
    public class ObservME : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// When we are building this class we need its length.
        /// </summary>
        private Int16 _fixedRecordLength = 1673;

        /// <summary>
        /// This is the total number of fields throughout the entire record
        /// </summary>
        private int _fieldCount = 14;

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
                // reads it during the re-parse. The record text stays the same, since the getter
                // pads each fixed field back to its width; only the stored values change. For
                // example, CommonLength "7" plus 2 spaces becomes "7" when trimming is turned on,
                // and goes back to 3 characters when it is turned off.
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
            // the end of the record and appended unpadded. Numbers outside 0 to 13 give an empty
            // name.
            switch (fieldNumber)
            {
                case 0: return "ArrestNum";
                case 1: return "CommonLength";
                case 2: return "DrivingAndConductPriorToArrest";
                case 3: return "Breath";
                case 4: return "ProduceLicence";
                case 5: return "GettingOut";
                case 6: return "WalkTurn";
                case 7: return "Speech";
                case 8: return "Balance";
                case 9: return "Eyes";
                case 10: return "Complexion";
                case 11: return "Attitude";
                case 12: return "FILLER";
                case 13: return "VarPortion";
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
            // Matching is case-sensitive, so this layout answers "FILLER" with 12 but "Filler"
            // with -1. For -1, tFieldName returns an empty string and tFieldLength returns 0.
            switch (fieldName)
            {
                case "ArrestNum": return 0;
                case "CommonLength": return 1;
                case "DrivingAndConductPriorToArrest": return 2;
                case "Breath": return 3;
                case "ProduceLicence": return 4;
                case "GettingOut": return 5;
                case "WalkTurn": return 6;
                case "Speech": return 7;
                case "Balance": return 8;
                case "Eyes": return 9;
                case "Complexion": return 10;
                case "Attitude": return 11;
                case "FILLER": return 12;
                case "VarPortion": return 13;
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
            // 23 = 20 + 3 and 193 = 23 + 170. The record getter and setter never read them; they
            // walk the fields by tFieldLength alone, so the two tables must be changed together.
            // An unknown number returns 0, the same as ArrestNum.
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 20;
                case 2: return 23;
                case 3: return 193;
                case 4: return 273;
                case 5: return 437;
                case 6: return 601;
                case 7: return 736;
                case 8: return 877;
                case 9: return 971;
                case 10: return 1112;
                case 11: return 1202;
                case 12: return 1337;
                // VarPortion begins right after the fixed part, at tFixedRecLen (1673).
                case 13: return 1673;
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
            // The fixed widths 20, 3, 170, 80, 164, 164, 135, 141, 94, 141, 90, 135 and 336 sum to
            // 1673, which must equal _fixedRecordLength. Changing any width shifts every later
            // field.
            switch (fieldNumber)
            {
                case 0: return 20;
                case 1: return 3;
                case 2: return 170;
                case 3: return 80;
                case 4: return 164;
                case 5: return 164;
                case 6: return 135;
                case 7: return 141;
                case 8: return 94;
                case 9: return 141;
                case 10: return 90;
                case 11: return 135;
                case 12: return 336;
                // Building and parsing never use this width, so VarPortion is neither padded nor
                // cut to it. 1673 + 14711 = 16384 characters for the whole layout.
                case 13: return 14711;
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
        /// A holder for the Length field.
        /// </summary>
        private string _commonLength = string.Empty;

        /// <summary>
        /// Holds the value of this field.
        /// Maximum length for this field is 3
        /// </summary>
        public String CommonLength
        {
            get { return this._commonLength; }
            set
            {
                // The value is handled as text only; nothing checks or formats it as a number.
                // With trimming off, "7" is stored as "7" followed by 2 spaces, and "1234" is cut
                // to "123".
                if (value.Length > 3)
                {
                    this._commonLength = value.Substring(0, 3);
                }
                else
                {
                    this._commonLength = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// A holder for the DrivingAndConductPriorToArrest field.
        /// </summary>
        private string _drivingAndConductPriorToArrest = string.Empty;

        /// <summary>
        /// Holds the value of this field.
        /// Maximum length for this field is 170
        /// </summary>
        public String DrivingAndConductPriorToArrest
        {
            get { return this._drivingAndConductPriorToArrest; }
            set
            {
                // Same rules as ArrestNum, with a 170-character limit; the other text fields below
                // differ only in their limits.
                if (value.Length > 170)
                {
                    this._drivingAndConductPriorToArrest = value.Substring(0, 170);
                }
                else
                {
                    this._drivingAndConductPriorToArrest = GetAutoTrimmedField(value, 170);
                }
            }
        }
        /// <summary>
        /// A holder for the Breath field.
        /// </summary>
        private string _breath = string.Empty;

        /// <summary>
        /// Holds the value of this field.
        /// Maximum length for this field is 80
        /// </summary>
        public String Breath
        {
            get { return this._breath; }
            set
            {
                if (value.Length > 80)
                {
                    this._breath = value.Substring(0, 80);
                }
                else
                {
                    this._breath = GetAutoTrimmedField(value, 80);
                }
            }
        }
        /// <summary>
        /// A holder for the ProduceLicence field.
        /// </summary>
        private string _produceLicence = string.Empty;

        /// <summary>
        /// Holds the value of this field.
        /// Maximum length for this field is 164
        /// </summary>
        public String ProduceLicence
        {
            get { return this._produceLicence; }
            set
            {
                if (value.Length > 164)
                {
                    this._produceLicence = value.Substring(0, 164);
                }
                else
                {
                    this._produceLicence = GetAutoTrimmedField(value, 164);
                }
            }
        }
        /// <summary>
        /// A holder for the GettingOut field.
        /// </summary>
        private string _gettingOut = string.Empty;

        /// <summary>
        /// Holds the value of this field.
        /// Maximum length for this field is 164
        /// </summary>
        public String GettingOut
        {
            get { return this._gettingOut; }
            set
            {
                if (value.Length > 164)
                {
                    this._gettingOut = value.Substring(0, 164);
                }
                else
                {
                    this._gettingOut = GetAutoTrimmedField(value, 164);
                }
            }
        }
        /// <summary>
        /// A holder for the WalkTurn field.
        /// </summary>
        private string _walkTurn = string.Empty;

        /// <summary>
        /// Holds the value of this field.
        /// Maximum length for this field is 135
        /// </summary>
        public String WalkTurn
        {
            get { return this._walkTurn; }
            set
            {
                if (value.Length > 135)
                {
                    this._walkTurn = value.Substring(0, 135);
                }
                else
                {
                    this._walkTurn = GetAutoTrimmedField(value, 135);
                }
            }
        }
        /// <summary>
        /// A holder for the Speech field.
        /// </summary>
        private string _speech = string.Empty;

        /// <summary>
        /// Holds the value of this field.
        /// Maximum length for this field is 141
        /// </summary>
        public String Speech
        {
            get { return this._speech; }
            set
            {
                if (value.Length > 141)
                {
                    this._speech = value.Substring(0, 141);
                }
                else
                {
                    this._speech = GetAutoTrimmedField(value, 141);
                }
            }
        }
        /// <summary>
        /// A holder for the Balance field.
        /// </summary>
        private string _balance = string.Empty;

        /// <summary>
        /// Holds the value of this field.
        /// Maximum length for this field is 94
        /// </summary>
        public String Balance
        {
            get { return this._balance; }
            set
            {
                if (value.Length > 94)
                {
                    this._balance = value.Substring(0, 94);
                }
                else
                {
                    this._balance = GetAutoTrimmedField(value, 94);
                }
            }
        }
        /// <summary>
        /// A holder for the Eyes field.
        /// </summary>
        private string _eyes = string.Empty;

        /// <summary>
        /// Holds the value of this field.
        /// Maximum length for this field is 141
        /// </summary>
        public String Eyes
        {
            get { return this._eyes; }
            set
            {
                if (value.Length > 141)
                {
                    this._eyes = value.Substring(0, 141);
                }
                else
                {
                    this._eyes = GetAutoTrimmedField(value, 141);
                }
            }
        }
        /// <summary>
        /// A holder for the Complexion field.
        /// </summary>
        private string _complexion = string.Empty;

        /// <summary>
        /// Holds the value of this field.
        /// Maximum length for this field is 90
        /// </summary>
        public String Complexion
        {
            get { return this._complexion; }
            set
            {
                if (value.Length > 90)
                {
                    this._complexion = value.Substring(0, 90);
                }
                else
                {
                    this._complexion = GetAutoTrimmedField(value, 90);
                }
            }
        }
        /// <summary>
        /// A holder for the Attitude field.
        /// </summary>
        private string _attitude = string.Empty;

        /// <summary>
        /// Holds the value of this field.
        /// Maximum length for this field is 135
        /// </summary>
        public String Attitude
        {
            get { return this._attitude; }
            set
            {
                if (value.Length > 135)
                {
                    this._attitude = value.Substring(0, 135);
                }
                else
                {
                    this._attitude = GetAutoTrimmedField(value, 135);
                }
            }
        }
        /// <summary>
        /// A holder for the FILLER field.
        /// </summary>
        private string _fILLER = string.Empty;

        /// <summary>
        /// Holds the value of this field.
        /// Maximum length for this field is 336
        /// </summary>
        public String FILLER
        {
            get { return this._fILLER; }
            set
            {
                if (value.Length > 336)
                {
                    this._fILLER = value.Substring(0, 336);
                }
                else
                {
                    this._fILLER = GetAutoTrimmedField(value, 336);
                }
            }
        }
        /// <summary>
        /// Holds the variable portion of the record
        /// </summary>
        private string _varPortion = string.Empty;

        /// <summary>
        /// Holds the value of this field.
        /// Its layout length is 14711; the value is not truncated.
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
        public ObservME()
        {
            // We don't do any initilization
        } // ObservME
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
                        // CommonLength "7" still fills 3 characters. AddToRecord gets -1 because
                        // the value is already at full width.
                        this.AddToRecord(this.tGetFieldValue(x).PadRight(tFieldLength(x)), -1);
                    }
                    else if (tFieldName(x) == "VarPortion")
                    {
                        // VarPortion is appended at its own length, so the record is 1673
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
            // Numbers outside 0 to 13 return an empty string.
            switch (fieldNumber)
            {
                case 0: return this.ArrestNum;
                case 1: return this.CommonLength;
                case 2: return this.DrivingAndConductPriorToArrest;
                case 3: return this.Breath;
                case 4: return this.ProduceLicence;
                case 5: return this.GettingOut;
                case 6: return this.WalkTurn;
                case 7: return this.Speech;
                case 8: return this.Balance;
                case 9: return this.Eyes;
                case 10: return this.Complexion;
                case 11: return this.Attitude;
                case 12: return this.FILLER;
                case 13: return this.VarPortion;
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
            // Numbers outside 0 to 13 are ignored without error.
            switch (fieldNumber)
            {
                case 0: this.ArrestNum = fieldValue; break;
                case 1: this.CommonLength = fieldValue; break;
                case 2: this.DrivingAndConductPriorToArrest = fieldValue; break;
                case 3: this.Breath = fieldValue; break;
                case 4: this.ProduceLicence = fieldValue; break;
                case 5: this.GettingOut = fieldValue; break;
                case 6: this.WalkTurn = fieldValue; break;
                case 7: this.Speech = fieldValue; break;
                case 8: this.Balance = fieldValue; break;
                case 9: this.Eyes = fieldValue; break;
                case 10: this.Complexion = fieldValue; break;
                case 11: this.Attitude = fieldValue; break;
                case 12: this.FILLER = fieldValue; break;
                case 13: this.VarPortion = fieldValue; break;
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
                            // For a record of exactly 1673 characters, the cursor is 1674 after
                            // FILLER, past the end, so VarPortion comes back empty. A
                            // 1674-character record leaves the cursor at 1674, and VarPortion gets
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
                // field and all after it come back empty rather than partial. With a 200-character
                // record, fields 0 to 2 end at 193 and Breath needs 194 to 273, so Breath through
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
                    // e.g. 1600 becomes 1673.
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
        /// in the tables (14).
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return this._fieldCount;
            }
        }

        /// <summary>
        /// Equals the sum of the thirteen fixed widths and the start of VarPortion.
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
