/*
 * Maps one fixed-width text record of 17 fields to string properties and back. Each field's name,
 * zero-based start and width sit in parallel switch tables keyed by the same index. Reading
 * tRecBuffer walks those indexes in order, pads each field to its width and joins them. Assigning
 * tRecBuffer slices a string back into the fields with a shared cursor. The first 16 fields fill
 * exactly 1673 characters and whatever follows becomes VarPortion. Every fixed-field setter caps
 * its value at the field width, then pads or trims it according to AutoTrimFields, and both tClone
 * and AutoTrimFields pass a whole record string through tRecBuffer.
 */
#region Using Directives

using System;

#endregion

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Auto generated .Net QuaveVik.Zalvero.Common.Objects.Breath3Ri class
    /// </summary>
    [Serializable]
    public class Breath3Ri : IDisposable, IZalveroCommonObject
    {
        #region Identification Members

        /// <summary>
        /// Width of the fixed part of the record: the first 16 widths in tFieldLength add up to
        /// 1673, which is also the offset tFieldStartPosition gives VarPortion. GetRecord pads a
        /// shorter built record up to this length, so a change to any field width has to be matched
        /// here.
        /// </summary>
        private short _fixedRecordLength = 1673;
        /// <summary>
        /// Loop bound used by tRecBuffer and tClearRec; it has to equal the number of cases (0 to
        /// 16) in the index switches below, or fields are skipped or extra indexes fall through to
        /// the defaults.
        /// </summary>
        private int _fieldCount = 17;

        #endregion
        #region Data Members

        /// <summary>
        /// Backing stores for the fixed fields. They start empty and change only through the
        /// property setters, so each holds at most its field width and is either space-padded to
        /// that width or trimmed, depending on AutoTrimFields when it was last written.
        /// </summary>
        private string _arrestNum = String.Empty;
        private string _commonLength = String.Empty;
        private string _onDutyAt = String.Empty;
        private string _cardUsed = String.Empty;
        private string _probableCause1 = String.Empty;
        private string _licenseExpires = String.Empty;
        private string _phase1Date = String.Empty;
        private string _phase1Time = String.Empty;
        private string _phase1Result = String.Empty;
        private string _phase2Date = String.Empty;
        private string _phase2Time = String.Empty;
        private string _phase2Result = String.Empty;
        private string _probableCauseExtension = String.Empty;
        private string _actualDate = String.Empty;
        private string _actualTime = String.Empty;
        private string _variable = String.Empty;
        /// <summary>
        /// Unlike the other stores, this one has no width limit and is never padded or trimmed;
        /// after a parse it carries whatever follows character 1673 of the input.
        /// </summary>
        private string _varPortion = String.Empty;

        #endregion
        #region Constructor and Dispose Methods
        /// <summary>
        /// Constructor for the Breath3Ri object
        /// </summary>
        public Breath3Ri()
        {
        }

        /// <summary>
        /// Set by Dispose(bool); no other member reads it, so the object behaves the same after
        /// disposal.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Disposes the object. A call to Dispose an object will release 
        /// all unmanaged resources associated with the object.
        /// </summary>
        public void Dispose()
        {
            // Dispose of the object.
            Dispose(true);
            // Stop the garbage collector from finalizing the object.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes of the object. This method is called by the first Dispose method and if needed, the finalizer.
        /// </summary>
        /// <param name="disposing">True if called by Dispose; False if called by the finalizer.</param>
        private void Dispose(bool disposing)
        {
            // The disposing argument is not consulted; the only effect is setting _disposed once,
            // and a second call finds it set and does nothing. The class holds only strings,
            // numbers and flags, so nothing else is released.
            if (!this._disposed)
            {
                // Mark the object as being disposed.
                this._disposed = true;
            }
        }

        #endregion
        #region Accessor Methods
        /// <summary>
        /// Returns the name of the field at the
        /// specified index
        /// </summary>
        /// <param name="fieldNumber">Field index</param>
        /// <returns>The name of the field</returns>
        public string tFieldName(short fieldNumber)
        {
            // Index-to-name table in the same order as the other switches. tRecBuffer compares
            // these names with "VarPortion" to find the open-ended last field, so renaming that
            // entry would make the buffer code treat it like a fixed field of its tFieldLength
            // width. An index outside 0 to 16 gives the empty string.
            switch (fieldNumber)
            {
                case 0:
                    {
                        return "ArrestNum";
                    }

                case 1:
                    {
                        return "CommonLength";
                    }

                case 2:
                    {
                        return "OnDutyAt";
                    }

                case 3:
                    {
                        return "CardUsed";
                    }

                case 4:
                    {
                        return "ProbableCause1";
                    }

                case 5:
                    {
                        return "LicenseExpires";
                    }

                case 6:
                    {
                        return "Phase1Date";
                    }

                case 7:
                    {
                        return "Phase1Time";
                    }

                case 8:
                    {
                        return "Phase1Result";
                    }

                case 9:
                    {
                        return "Phase2Date";
                    }

                case 10:
                    {
                        return "Phase2Time";
                    }

                case 11:
                    {
                        return "Phase2Result";
                    }

                case 12:
                    {
                        return "ProbableCauseExtension";
                    }

                case 13:
                    {
                        return "ActualDate";
                    }

                case 14:
                    {
                        return "ActualTime";
                    }

                case 15:
                    {
                        return "Variable";
                    }

                case 16:
                    {
                        return "VarPortion";
                    }

                default:
                    {
                        return String.Empty;
                    }
            }
        }

        /// <summary>
        /// Returns the index of the field with the specified 
        /// name. If the name is invalid, -1 is returned
        /// </summary>
        /// <param name="fieldName">The name of the field</param>
        /// <returns>Index of the field</returns>
        public short tFieldByName(string fieldName)
        {
            // Inverse of tFieldName. The string switch compares ordinally and case-sensitively, so
            // "arrestnum" returns -1; a null name also reaches the default and returns -1.
            switch (fieldName)
            {
                case "ArrestNum":
                    {
                        return 0;
                    }

                case "CommonLength":
                    {
                        return 1;
                    }

                case "OnDutyAt":
                    {
                        return 2;
                    }

                case "CardUsed":
                    {
                        return 3;
                    }

                case "ProbableCause1":
                    {
                        return 4;
                    }

                case "LicenseExpires":
                    {
                        return 5;
                    }

                case "Phase1Date":
                    {
                        return 6;
                    }

                case "Phase1Time":
                    {
                        return 7;
                    }

                case "Phase1Result":
                    {
                        return 8;
                    }

                case "Phase2Date":
                    {
                        return 9;
                    }

                case "Phase2Time":
                    {
                        return 10;
                    }

                case "Phase2Result":
                    {
                        return 11;
                    }

                case "ProbableCauseExtension":
                    {
                        return 12;
                    }

                case "ActualDate":
                    {
                        return 13;
                    }

                case "ActualTime":
                    {
                        return 14;
                    }

                case "Variable":
                    {
                        return 15;
                    }

                case "VarPortion":
                    {
                        return 16;
                    }

                default:
                    {
                        return -1;
                    }
            }
        }

        /// <summary>
        /// Returns the zero based start position 
        /// of the field with the corresponding field number
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based offsets inside the record string; each is the previous start plus the
            // previous width, e.g. ProbableCause1 starts at 49 and is 304 wide, so LicenseExpires
            // starts at 353. The tRecBuffer code does not read this table: it finds positions by
            // adding widths as it goes, so an edit here must be matched in tFieldLength.
            switch (fieldNumber)
            {
                case 0:
                    {
                        return 0;
                    }

                case 1:
                    {
                        return 20;
                    }

                case 2:
                    {
                        return 23;
                    }

                case 3:
                    {
                        return 48;
                    }

                case 4:
                    {
                        return 49;
                    }

                case 5:
                    {
                        return 353;
                    }

                case 6:
                    {
                        return 363;
                    }

                case 7:
                    {
                        return 373;
                    }

                case 8:
                    {
                        return 377;
                    }

                case 9:
                    {
                        return 380;
                    }

                case 10:
                    {
                        return 390;
                    }

                case 11:
                    {
                        return 394;
                    }

                case 12:
                    {
                        return 397;
                    }

                case 13:
                    {
                        return 853;
                    }

                case 14:
                    {
                        return 863;
                    }

                case 15:
                    {
                        return 867;
                    }

                case 16:
                    {
                        // VarPortion begins right after Variable (867 + 806 = 1673), the same
                        // value as tFixedRecLen.
                        return 1673;
                    }

                default:
                    {
                        // An unknown index returns 0, the same as ArrestNum, so this result alone
                        // cannot tell a bad index from field 0.
                        return 0;
                    }
            }
        }

        /// <summary>
        /// Returns the maximum length (in characters) of the
        /// field represented by the fieldNumber.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            // Each width here is repeated as a literal in the matching property setter, and
            // tRecBuffer pads and slices by these values, so both places must change together or
            // values are cut at one size and laid out at another.
            switch (fieldNumber)
            {
                case 0:
                    {
                        return 20;
                    }

                case 1:
                    {
                        return 3;
                    }

                case 2:
                    {
                        return 25;
                    }

                case 3:
                    {
                        return 1;
                    }

                case 4:
                    {
                        return 304;
                    }

                case 5:
                    {
                        return 10;
                    }

                case 6:
                    {
                        return 10;
                    }

                case 7:
                    {
                        return 4;
                    }

                case 8:
                    {
                        return 3;
                    }

                case 9:
                    {
                        return 10;
                    }

                case 10:
                    {
                        return 4;
                    }

                case 11:
                    {
                        return 3;
                    }

                case 12:
                    {
                        return 456;
                    }

                case 13:
                    {
                        return 10;
                    }

                case 14:
                    {
                        return 4;
                    }

                case 15:
                    {
                        return 806;
                    }

                case 16:
                    {
                        // The buffer code never uses this width: VarPortion is appended unpadded
                        // when the record is built, read as the rest of the string when it is
                        // parsed, and its setter applies no limit.
                        return 14711;
                    }

                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// Returns a field to the caller as a String
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored form, which with AutoTrimFields off includes trailing spaces up
            // to the field width, e.g. "AB12" plus 16 spaces for ArrestNum. An unknown index gives
            // the empty string.
            switch (fieldNumber)
            {
                case 0:
                    {
                        return this.ArrestNum;
                    }

                case 1:
                    {
                        return this.CommonLength;
                    }

                case 2:
                    {
                        return this.OnDutyAt;
                    }

                case 3:
                    {
                        return this.CardUsed;
                    }

                case 4:
                    {
                        return this.ProbableCause1;
                    }

                case 5:
                    {
                        return this.LicenseExpires;
                    }

                case 6:
                    {
                        return this.Phase1Date;
                    }

                case 7:
                    {
                        return this.Phase1Time;
                    }

                case 8:
                    {
                        return this.Phase1Result;
                    }

                case 9:
                    {
                        return this.Phase2Date;
                    }

                case 10:
                    {
                        return this.Phase2Time;
                    }

                case 11:
                    {
                        return this.Phase2Result;
                    }

                case 12:
                    {
                        return this.ProbableCauseExtension;
                    }

                case 13:
                    {
                        return this.ActualDate;
                    }

                case 14:
                    {
                        return this.ActualTime;
                    }

                case 15:
                    {
                        return this.Variable;
                    }

                case 16:
                    {
                        return this.VarPortion;
                    }

                default:
                    {
                        return String.Empty;
                    }
            }
        }

        /// <summary>
        /// Sets a field to the value passed in
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Routes through the property setters, so values are cut and padded or trimmed exactly
            // as a direct assignment would do. An index with no case is ignored. A null value
            // throws at the Length check in every fixed-field setter, while VarPortion stores null
            // as given.
            switch (fieldNumber)
            {
                case 0:
                    {
                        this.ArrestNum = fieldValue;
                        break;
                    }

                case 1:
                    {
                        this.CommonLength = fieldValue;
                        break;
                    }

                case 2:
                    {
                        this.OnDutyAt = fieldValue;
                        break;
                    }

                case 3:
                    {
                        this.CardUsed = fieldValue;
                        break;
                    }

                case 4:
                    {
                        this.ProbableCause1 = fieldValue;
                        break;
                    }

                case 5:
                    {
                        this.LicenseExpires = fieldValue;
                        break;
                    }

                case 6:
                    {
                        this.Phase1Date = fieldValue;
                        break;
                    }

                case 7:
                    {
                        this.Phase1Time = fieldValue;
                        break;
                    }

                case 8:
                    {
                        this.Phase1Result = fieldValue;
                        break;
                    }

                case 9:
                    {
                        this.Phase2Date = fieldValue;
                        break;
                    }

                case 10:
                    {
                        this.Phase2Time = fieldValue;
                        break;
                    }

                case 11:
                    {
                        this.Phase2Result = fieldValue;
                        break;
                    }

                case 12:
                    {
                        this.ProbableCauseExtension = fieldValue;
                        break;
                    }

                case 13:
                    {
                        this.ActualDate = fieldValue;
                        break;
                    }

                case 14:
                    {
                        this.ActualTime = fieldValue;
                        break;
                    }

                case 15:
                    {
                        this.Variable = fieldValue;
                        break;
                    }

                case 16:
                    {
                        this.VarPortion = fieldValue;
                        break;
                    }
            }
        }

        /// <summary>
        /// Clears the record and sets all the fields to
        /// the empty String
        /// </summary>
        public void tClearRec()
        {
            // Each field is set from the empty string, so with AutoTrimFields off the fixed fields
            // end up as runs of spaces at their full widths, and with it on they end up empty;
            // VarPortion becomes empty either way. The pass where b equals tFieldCount (17)
            // matches no case in tSetFieldValue and changes nothing.
            for (short b = 0; b <= tFieldCount; b++)
            {
                tSetFieldValue(b, String.Empty);
            }
        }

        /// <summary>
        /// Clones the field values of the record passed in to the current record
        /// </summary>
        /// <param name="sourceRecObj">The source record</param>
        public void tClone(object sourceRecObj)
        {
            // Copies through the record string: the source's tRecBuffer getter builds the text and
            // this object's setter parses it, so the copied values are reformatted under this
            // object's own AutoTrimFields flag. Every failure path assigns the empty string, which
            // leaves all fields empty as the parse rules describe.
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type names are compared. A same-named type from another
                    // namespace passes this test, but reading this class's tRecBuffer property
                    // from that object throws, and the catch below clears the record instead.
                    String fullName = GetType().Name;
                    // Make sure it's the same class type
                    if (sourceRecObj.GetType().Name == fullName)
                    {
                        // Set the record buffer value
                        this.tRecBuffer = (String)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Classes don't match, so clear out this record
                        this.tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    // No source object, so clear out this record
                    this.tRecBuffer = String.Empty;
                }
            }
            catch
            {
                // Something bad happened, so clear out this record
                this.tRecBuffer = String.Empty;
            }
        }

        #endregion

        #region Addionaly Declared Public Members
        /// <summary>
        /// Defaults to false, so fields are stored padded to their full widths until the flag is
        /// turned on.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Gets or sets the AutoTrimFields flag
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
                // Assigning the record to itself applies the new flag to existing data: the getter
                // builds the record from the current values, and the setter parses it back through
                // every property setter, which now trims or pads under the new setting. VarPortion
                // comes back unchanged because it is read as the rest of the string.
                this.tRecBuffer = this.tRecBuffer;
            }
        }
        #endregion
        #region Class Properties

        /// <summary>
        /// Gets the total number of fields in this record
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return this._fieldCount;
            }
        }


        /// <summary>
        /// Gets the expected length of the fixed portion of this record
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return this._fixedRecordLength;
            }
        }

        /// <summary>   
        /// Gets or sets all the fields in this record as a String   
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Perform any preliminary record building tasks
                PrepAddToRecord();

                // Go through each field to
                for (short x = 0; x <= this.tFieldCount - 1; x++)
                {
                    // Each fixed field is padded to its width; the setters never store more than
                    // the width, so every fixed field fills exactly its slot and the fixed part
                    // totals 1673 characters. Passing -1 makes AddToRecord append the text as
                    // given.
                    if (this.tFieldName(x) != "VarPortion")
                    {
                        AddToRecord(this.tGetFieldValue(x).PadRight(this.tFieldLength(x)), -1);
                    }
                    else if (this.tFieldName(x) == "VarPortion")
                    {
                        // VarPortion is appended unpadded, so the built record is 1673 characters
                        // plus the VarPortion length, e.g. 1678 for a five-character VarPortion.
                        AddToRecord(this.tGetFieldValue(x), -1);
                    }
                }
                // The fixed part already reaches 1673, so GetRecord returns the built string
                // unchanged here, VarPortion included; its padding branch only matters for a
                // shorter build.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Perform any preliminary gettting field tasks
                PrepGetField(value);

                // Fields are sliced in index order from a cursor that PrepGetField set to the
                // first character; each GetField call moves it on by the width just read, so
                // positions come from the running sum of widths, not from tFieldStartPosition.
                for (short x = 0; x <= this.tFieldCount - 1; x++)
                {
                    // If the field is not the VarPortion field then 
                    // use the specified field length
                    if (this.tFieldName(x) != "VarPortion")
                    {
                        // If the input is too short for a field, GetField returns the empty string
                        // and stops the cursor, so this field and all later ones are set from
                        // empty, which the setters pad or trim like any other value.
                        this.tSetFieldValue(x, GetField(this.tFieldLength(x)));
                    }
                    // If the field is the VarPortion field then use a length
                    // of -1 to specify that the rest of the record should be used.
                    else if (this.tFieldName(x) == "VarPortion")
                    {
                        // Worked case: for a 1680-character input the cursor stands at 1674 after
                        // Variable, so VarPortion gets the last 7 characters; for an input of
                        // exactly 1673 the cursor has already stopped and VarPortion becomes
                        // empty.
                        this.tSetFieldValue(x, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the ArrestNum
        /// </summary>
        public string ArrestNum
        {
            get
            {
                return this._arrestNum;
            }
            set
            {
                // Every fixed-field setter follows this pattern. A value over the width keeps its
                // first 20 characters as they are, untrimmed even when AutoTrimFields is on; a
                // value of 20 or fewer goes through GetAutoTrimmedField, so " AB12 " becomes
                // "AB12" with trimming on and " AB12 " plus 14 spaces with it off. A null value
                // throws here.
                if (value.Length > 20)
                {
                    this._arrestNum = value.Substring(0, 20);
                }
                else
                {
                    this._arrestNum = GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Gets or sets the CommonLength
        /// </summary>
        public string CommonLength
        {
            get
            {
                return this._commonLength;
            }
            set
            {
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
        /// Gets or sets the OnDutyAt
        /// </summary>
        public string OnDutyAt
        {
            get
            {
                return this._onDutyAt;
            }
            set
            {
                if (value.Length > 25)
                {
                    this._onDutyAt = value.Substring(0, 25);
                }
                else
                {
                    this._onDutyAt = GetAutoTrimmedField(value, 25);
                }
            }
        }
        /// <summary>
        /// Gets or sets the CardUsed
        /// </summary>
        public string CardUsed
        {
            get
            {
                return this._cardUsed;
            }
            set
            {
                // A one-character field: "YES" is stored as "Y".
                if (value.Length > 1)
                {
                    this._cardUsed = value.Substring(0, 1);
                }
                else
                {
                    this._cardUsed = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Gets or sets the ProbableCause1
        /// </summary>
        public string ProbableCause1
        {
            get
            {
                return this._probableCause1;
            }
            set
            {
                // Holds up to 304 characters, the slot at offsets 49 to 352 of the record.
                if (value.Length > 304)
                {
                    this._probableCause1 = value.Substring(0, 304);
                }
                else
                {
                    this._probableCause1 = GetAutoTrimmedField(value, 304);
                }
            }
        }
        /// <summary>
        /// Gets or sets the LicenseExpires
        /// </summary>
        public string LicenseExpires
        {
            get
            {
                return this._licenseExpires;
            }
            set
            {
                if (value.Length > 10)
                {
                    this._licenseExpires = value.Substring(0, 10);
                }
                else
                {
                    this._licenseExpires = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Gets or sets the Phase1Date
        /// </summary>
        public string Phase1Date
        {
            get
            {
                return this._phase1Date;
            }
            set
            {
                if (value.Length > 10)
                {
                    this._phase1Date = value.Substring(0, 10);
                }
                else
                {
                    this._phase1Date = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Gets or sets the Phase1Time
        /// </summary>
        public string Phase1Time
        {
            get
            {
                return this._phase1Time;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._phase1Time = value.Substring(0, 4);
                }
                else
                {
                    this._phase1Time = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Gets or sets the Phase1Result
        /// </summary>
        public string Phase1Result
        {
            get
            {
                return this._phase1Result;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._phase1Result = value.Substring(0, 3);
                }
                else
                {
                    this._phase1Result = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Gets or sets the Phase2Date
        /// </summary>
        public string Phase2Date
        {
            get
            {
                return this._phase2Date;
            }
            set
            {
                if (value.Length > 10)
                {
                    this._phase2Date = value.Substring(0, 10);
                }
                else
                {
                    this._phase2Date = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Gets or sets the Phase2Time
        /// </summary>
        public string Phase2Time
        {
            get
            {
                return this._phase2Time;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._phase2Time = value.Substring(0, 4);
                }
                else
                {
                    this._phase2Time = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Gets or sets the Phase2Result
        /// </summary>
        public string Phase2Result
        {
            get
            {
                return this._phase2Result;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._phase2Result = value.Substring(0, 3);
                }
                else
                {
                    this._phase2Result = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Gets or sets the ProbableCauseExtension
        /// </summary>
        public string ProbableCauseExtension
        {
            get
            {
                return this._probableCauseExtension;
            }
            set
            {
                // Holds up to 456 characters, the slot at offsets 397 to 852 of the record.
                if (value.Length > 456)
                {
                    this._probableCauseExtension = value.Substring(0, 456);
                }
                else
                {
                    this._probableCauseExtension = GetAutoTrimmedField(value, 456);
                }
            }
        }
        /// <summary>
        /// Gets or sets the ActualDate
        /// </summary>
        public string ActualDate
        {
            get
            {
                return this._actualDate;
            }
            set
            {
                if (value.Length > 10)
                {
                    this._actualDate = value.Substring(0, 10);
                }
                else
                {
                    this._actualDate = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Gets or sets the ActualTime
        /// </summary>
        public string ActualTime
        {
            get
            {
                return this._actualTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._actualTime = value.Substring(0, 4);
                }
                else
                {
                    this._actualTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Gets or sets the Variable
        /// </summary>
        public string Variable
        {
            get
            {
                return this._variable;
            }
            set
            {
                // The last fixed field: up to 806 characters at offsets 867 to 1672, ending
                // exactly where VarPortion starts.
                if (value.Length > 806)
                {
                    this._variable = value.Substring(0, 806);
                }
                else
                {
                    this._variable = GetAutoTrimmedField(value, 806);
                }
            }
        }
        /// <summary>
        /// Gets or sets the VarPortion
        /// </summary>
        public string VarPortion
        {
            get
            {
                return this._varPortion;
            }
            set
            {
                // No width check, padding or trimming; a null value is stored as given, and the
                // record getter then appends nothing for it.
                this._varPortion = value;
            }
        }
        #endregion

        #region Utility Methods
        /// <summary>
        /// Gets an auto trimmed field as a String based on the current autoTrimFields flag
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim removes whitespace at both ends, so leading spaces are lost as well. PadRight
            // only adds spaces and never shortens, which is why the setters cut over-long values
            // before calling; with a 3-wide field, "7" becomes "7  ".
            if (this._autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// Working buffer for the tRecBuffer getter; being an instance field, one build must finish
        /// before another starts on the same object.
        /// </summary>
        private string _recordToBuild = String.Empty;

        /// <summary>
        /// Preps the protected member recordToBuild
        /// </summary>
        private void PrepAddToRecord()
        {
            // Must run before the first AddToRecord, since appending uses += and the previous
            // record's text would otherwise stay at the front.
            this._recordToBuild = String.Empty;
        }

        /// <summary>
        /// Adds a field to the record
        /// </summary>
        /// <param name="field">The field as a String</param>
        /// <param name="fieldLength">The length of the field</param>
        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads before appending; zero or negative appends the text as is,
            // which is the only form used in this class because every call passes -1.
            if (fieldLength > 0)
            {
                this._recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild += field;
            }
        }

        /// <summary>
        /// Input string held between PrepGetField and the GetField calls that slice it.
        /// </summary>
        private string _recordToSplit = String.Empty;
        /// <summary>
        /// 1-based read position into _recordToSplit; -1 means no more fields can be read, and
        /// every later GetField call returns the empty string.
        /// </summary>
        private short _nextStartField;

        /// <summary>
        /// Prep the record to get ready to split
        /// </summary>
        /// <param name="entireRecord">The record to split</param>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            // Starts at 1, not 0, because GetField subtracts one before each Substring and treats
            // any value of 0 or less as exhausted.
            this._nextStartField = 1;
        }

        /// <summary>
        /// Gets a field from the record
        /// </summary>
        /// <param name="fieldLength">The length of the field</param>
        /// <returns>The field (portion of the record)</returns>
        private string GetField(short fieldLength)
        {
            string field = String.Empty;
            try
            {
                // Once the cursor is -1 this check fails and the method returns the empty string
                // without touching the input.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Example: with the cursor at 24 and a width of 25, this takes offsets 23
                        // to 47 (OnDutyAt) and moves the cursor to 49.
                        field = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        // If it's greater than the length of the record buffer, than we 
                        // know that we're at the end of the record and therefore
                        // there are no more fields to read.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A width of zero or less takes everything from the cursor to the end,
                        // which is how VarPortion is read, and then stops the cursor.
                        field = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Reached when the input is null or ends inside the requested slice, where
                // Substring throws; the partial text is dropped and the cursor stops, so this
                // field and all later ones come back empty.
                this._nextStartField = -1;
                return String.Empty;
            }


            return field;
        }

        /// <summary>
        /// Gets the record to ensure it is at least a minimum length
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string record = String.Empty;
            // Pads a record shorter than smallestLength with spaces to exactly that length, e.g. a
            // 1000-character build becomes 1673; a longer record, or any record when
            // smallestLength is 0 or less, is returned unchanged and never cut.
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    record = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    record = this._recordToBuild;
                }
            }
            else
            {
                record = this._recordToBuild;
            }
            return record;
        }
        #endregion
    }
}
