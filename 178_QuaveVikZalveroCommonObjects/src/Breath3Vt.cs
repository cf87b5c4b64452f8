/*
 * Converts between one fixed-width text record of 20 fields and a set of string properties.
 * Index-keyed switch tables give each field's name, zero-based offset and width; the tRecBuffer
 * getter pads the fixed fields to their widths and joins them, and its setter slices an input
 * string back into fields in the same index order with a shared cursor. ArrestNum, CommonLength,
 * Probable1, five TestDate/TestTime/TestResult groups and Variable fill 1673 characters, and
 * anything after them is VarPortion. Property setters cap values at their widths and pad or trim
 * them per AutoTrimFields, a flag that also shapes the results of tClone and tClearRec.
 */
#region Using Directives

using System;

#endregion

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Auto generated .Net QuaveVik.Zalvero.Common.Objects.Breath3Vt class
    /// </summary>
    [Serializable]
    public class Breath3Vt : IDisposable, IZalveroCommonObject
    {
        #region Identification Members

        /// <summary>
        /// Fixed part width: 20 + 3 + 304, then five groups of 10 + 4 + 3 (85 in all), then 1261
        /// gives 1673, the offset where VarPortion starts. GetRecord pads a shorter build up to
        /// this length, so it must track any width change.
        /// </summary>
        private short _fixedRecordLength = 1673;
        /// <summary>
        /// Loop bound for tRecBuffer and tClearRec; it must match the 20 cases (0 to 19) in each
        /// index switch.
        /// </summary>
        private int _fieldCount = 20;

        #endregion
        #region Data Members

        /// <summary>
        /// Fixed-field stores; each changes only through its property setter, so it holds at most
        /// its width and is either space-padded to it or trimmed, per the AutoTrimFields setting
        /// when it was last written.
        /// </summary>
        private string _arrestNum = String.Empty;
        private string _commonLength = String.Empty;
        private string _probable1 = String.Empty;
        private string _testDate1 = String.Empty;
        private string _testTime1 = String.Empty;
        private string _testResult1 = String.Empty;
        private string _testDate2 = String.Empty;
        private string _testTime2 = String.Empty;
        private string _testResult2 = String.Empty;
        private string _testDate3 = String.Empty;
        private string _testTime3 = String.Empty;
        private string _testResult3 = String.Empty;
        private string _testDate4 = String.Empty;
        private string _testTime4 = String.Empty;
        private string _testResult4 = String.Empty;
        private string _testDate5 = String.Empty;
        private string _testTime5 = String.Empty;
        private string _testResult5 = String.Empty;
        private string _variable = String.Empty;
        /// <summary>
        /// Open-ended tail of the record: no width limit, never padded or trimmed.
        /// </summary>
        private string _varPortion = String.Empty;

        #endregion
        #region Constructor and Dispose Methods
        /// <summary>
        /// Constructor for the Breath3Vt object
        /// </summary>
        public Breath3Vt()
        {
        }

        /// <summary>
        /// Written only by Dispose(bool); no member checks it, so the object behaves the same after
        /// Dispose.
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
            // Ignores disposing and just sets the flag once; a repeat call finds the flag set and
            // does nothing.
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
            // Names in index order. tRecBuffer singles out the field named "VarPortion" as the
            // open-ended tail, so that string must stay in step with the last case. An
            // out-of-range index gives the empty string.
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
                        return "Probable1";
                    }

                case 3:
                    {
                        return "TestDate1";
                    }

                case 4:
                    {
                        return "TestTime1";
                    }

                case 5:
                    {
                        return "TestResult1";
                    }

                case 6:
                    {
                        return "TestDate2";
                    }

                case 7:
                    {
                        return "TestTime2";
                    }

                case 8:
                    {
                        return "TestResult2";
                    }

                case 9:
                    {
                        return "TestDate3";
                    }

                case 10:
                    {
                        return "TestTime3";
                    }

                case 11:
                    {
                        return "TestResult3";
                    }

                case 12:
                    {
                        return "TestDate4";
                    }

                case 13:
                    {
                        return "TestTime4";
                    }

                case 14:
                    {
                        return "TestResult4";
                    }

                case 15:
                    {
                        return "TestDate5";
                    }

                case 16:
                    {
                        return "TestTime5";
                    }

                case 17:
                    {
                        return "TestResult5";
                    }

                case 18:
                    {
                        return "Variable";
                    }

                case 19:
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
            // Lookup is an ordinal, case-sensitive string switch; a name not listed, or null,
            // reaches the default and yields -1.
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

                case "Probable1":
                    {
                        return 2;
                    }

                case "TestDate1":
                    {
                        return 3;
                    }

                case "TestTime1":
                    {
                        return 4;
                    }

                case "TestResult1":
                    {
                        return 5;
                    }

                case "TestDate2":
                    {
                        return 6;
                    }

                case "TestTime2":
                    {
                        return 7;
                    }

                case "TestResult2":
                    {
                        return 8;
                    }

                case "TestDate3":
                    {
                        return 9;
                    }

                case "TestTime3":
                    {
                        return 10;
                    }

                case "TestResult3":
                    {
                        return 11;
                    }

                case "TestDate4":
                    {
                        return 12;
                    }

                case "TestTime4":
                    {
                        return 13;
                    }

                case "TestResult4":
                    {
                        return 14;
                    }

                case "TestDate5":
                    {
                        return 15;
                    }

                case "TestTime5":
                    {
                        return 16;
                    }

                case "TestResult5":
                    {
                        return 17;
                    }

                case "Variable":
                    {
                        return 18;
                    }

                case "VarPortion":
                    {
                        return 19;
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
            // Zero-based offsets, each the previous offset plus the previous width. The five
            // groups repeat every 17 characters: TestDate1 at 327, TestDate2 at 344, TestDate3 at
            // 361, and so on. tRecBuffer does not consult these values; its parser adds widths as
            // it goes, so edits here and in tFieldLength must agree.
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
                        return 327;
                    }

                case 4:
                    {
                        return 337;
                    }

                case 5:
                    {
                        return 341;
                    }

                case 6:
                    {
                        return 344;
                    }

                case 7:
                    {
                        return 354;
                    }

                case 8:
                    {
                        return 358;
                    }

                case 9:
                    {
                        return 361;
                    }

                case 10:
                    {
                        return 371;
                    }

                case 11:
                    {
                        return 375;
                    }

                case 12:
                    {
                        return 378;
                    }

                case 13:
                    {
                        return 388;
                    }

                case 14:
                    {
                        return 392;
                    }

                case 15:
                    {
                        return 395;
                    }

                case 16:
                    {
                        return 405;
                    }

                case 17:
                    {
                        return 409;
                    }

                case 18:
                    {
                        return 412;
                    }

                case 19:
                    {
                        // VarPortion starts where Variable ends: 412 + 1261 = 1673, equal to
                        // tFixedRecLen.
                        return 1673;
                    }

                default:
                    {
                        // An unknown index returns 0, indistinguishable from the offset of
                        // ArrestNum.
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
            // Widths per index. Each property setter repeats its width as a literal, and
            // tRecBuffer pads and slices by these values, so a width change needs both places
            // updated.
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
                        return 304;
                    }

                case 3:
                    {
                        return 10;
                    }

                case 4:
                    {
                        return 4;
                    }

                case 5:
                    {
                        return 3;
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
                        return 10;
                    }

                case 13:
                    {
                        return 4;
                    }

                case 14:
                    {
                        return 3;
                    }

                case 15:
                    {
                        return 10;
                    }

                case 16:
                    {
                        return 4;
                    }

                case 17:
                    {
                        return 3;
                    }

                case 18:
                    {
                        // Variable is the widest fixed field; on parse it takes offsets 412 to
                        // 1672.
                        return 1261;
                    }

                case 19:
                    {
                        // Not used by the buffer code: VarPortion is built unpadded and parsed as
                        // the rest of the input, and its setter sets no limit.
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
            // Returns each field as stored, so with AutoTrimFields off a TestTime set to "9" comes
            // back as "9" plus 3 spaces; an unknown index gives the empty string.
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
                        return this.Probable1;
                    }

                case 3:
                    {
                        return this.TestDate1;
                    }

                case 4:
                    {
                        return this.TestTime1;
                    }

                case 5:
                    {
                        return this.TestResult1;
                    }

                case 6:
                    {
                        return this.TestDate2;
                    }

                case 7:
                    {
                        return this.TestTime2;
                    }

                case 8:
                    {
                        return this.TestResult2;
                    }

                case 9:
                    {
                        return this.TestDate3;
                    }

                case 10:
                    {
                        return this.TestTime3;
                    }

                case 11:
                    {
                        return this.TestResult3;
                    }

                case 12:
                    {
                        return this.TestDate4;
                    }

                case 13:
                    {
                        return this.TestTime4;
                    }

                case 14:
                    {
                        return this.TestResult4;
                    }

                case 15:
                    {
                        return this.TestDate5;
                    }

                case 16:
                    {
                        return this.TestTime5;
                    }

                case 17:
                    {
                        return this.TestResult5;
                    }

                case 18:
                    {
                        return this.Variable;
                    }

                case 19:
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
            // Assignments go through the property setters, which cut and then pad or trim; an
            // index with no case is skipped without effect. Passing null throws in any fixed-field
            // setter when it reads Length, but VarPortion accepts it.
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
                        this.Probable1 = fieldValue;
                        break;
                    }

                case 3:
                    {
                        this.TestDate1 = fieldValue;
                        break;
                    }

                case 4:
                    {
                        this.TestTime1 = fieldValue;
                        break;
                    }

                case 5:
                    {
                        this.TestResult1 = fieldValue;
                        break;
                    }

                case 6:
                    {
                        this.TestDate2 = fieldValue;
                        break;
                    }

                case 7:
                    {
                        this.TestTime2 = fieldValue;
                        break;
                    }

                case 8:
                    {
                        this.TestResult2 = fieldValue;
                        break;
                    }

                case 9:
                    {
                        this.TestDate3 = fieldValue;
                        break;
                    }

                case 10:
                    {
                        this.TestTime3 = fieldValue;
                        break;
                    }

                case 11:
                    {
                        this.TestResult3 = fieldValue;
                        break;
                    }

                case 12:
                    {
                        this.TestDate4 = fieldValue;
                        break;
                    }

                case 13:
                    {
                        this.TestTime4 = fieldValue;
                        break;
                    }

                case 14:
                    {
                        this.TestResult4 = fieldValue;
                        break;
                    }

                case 15:
                    {
                        this.TestDate5 = fieldValue;
                        break;
                    }

                case 16:
                    {
                        this.TestTime5 = fieldValue;
                        break;
                    }

                case 17:
                    {
                        this.TestResult5 = fieldValue;
                        break;
                    }

                case 18:
                    {
                        this.Variable = fieldValue;
                        break;
                    }

                case 19:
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
            // Clearing assigns the empty string to every field, which leaves fixed fields as
            // full-width spaces when AutoTrimFields is off and empty when it is on; VarPortion is
            // emptied in both cases. The pass with b equal to tFieldCount (20) matches no case and
            // has no effect.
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
            // The source is copied as a record string: its tRecBuffer getter builds the text and
            // this object's setter parses it, so values are re-padded or re-trimmed under this
            // object's AutoTrimFields flag, not the source's. A null source, a name mismatch and
            // any exception all end with the empty record, which leaves every field empty.
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only unqualified type names; a same-named class from elsewhere
                    // passes, then GetValue on this class's property throws for the foreign object
                    // and the catch clears the record.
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
        /// False by default, meaning stored values are padded to full width.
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
                // Round-trips the record to reformat existing values: the getter joins them at
                // their widths, then the setter re-slices and re-assigns each one, and the setters
                // now trim or pad according to the value just set. Nothing is lost, since every
                // fixed value fits its slot and VarPortion is read back as the remainder.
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
                // Passed to GetRecord as the minimum length of a built record.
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
                    // PadRight brings each fixed value up to its width without cutting it; the
                    // setters already keep values within width, so the fixed part comes out at
                    // exactly 1673 characters. The -1 tells AddToRecord not to pad again.
                    if (this.tFieldName(x) != "VarPortion")
                    {
                        AddToRecord(this.tGetFieldValue(x).PadRight(this.tFieldLength(x)), -1);
                    }
                    else if (this.tFieldName(x) == "VarPortion")
                    {
                        // The tail is added as is, giving a total of 1673 plus the VarPortion
                        // length.
                        AddToRecord(this.tGetFieldValue(x), -1);
                    }
                }
                // Since the fixed part is always 1673 long, GetRecord has nothing to pad and
                // returns the built string, VarPortion included.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Perform any preliminary gettting field tasks
                PrepGetField(value);

                // Parsing depends on PrepGetField having reset the cursor to 1; fields are then
                // taken back to back in index order by width, e.g. TestDate1 is read from offset
                // 327 once ArrestNum, CommonLength and Probable1 (327 characters) have been
                // consumed.
                for (short x = 0; x <= this.tFieldCount - 1; x++)
                {
                    // If the field is not the VarPortion field then 
                    // use the specified field length
                    if (this.tFieldName(x) != "VarPortion")
                    {
                        // A slice past the end of the input yields the empty string and stops the
                        // cursor, so the remaining fields are set from empty as well and padded or
                        // trimmed by their setters.
                        this.tSetFieldValue(x, GetField(this.tFieldLength(x)));
                    }
                    // If the field is the VarPortion field then use a length
                    // of -1 to specify that the rest of the record should be used.
                    else if (this.tFieldName(x) == "VarPortion")
                    {
                        // With a 1700-character input the cursor is at 1674 after Variable and
                        // VarPortion receives the last 27 characters; with exactly 1673 characters
                        // the cursor has already stopped and VarPortion is set to empty.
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
                // Same rule in every fixed-field setter: over 20 characters, keep the first 20
                // untouched, with no trim even when AutoTrimFields is on; otherwise
                // GetAutoTrimmedField trims or pads to 20. A 25-character value keeps characters 0
                // to 19. A null value throws at value.Length.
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
        /// Gets or sets the Probable1
        /// </summary>
        public string Probable1
        {
            get
            {
                return this._probable1;
            }
            set
            {
                // Probable1 holds up to 304 characters, offsets 23 to 326 of the record.
                if (value.Length > 304)
                {
                    this._probable1 = value.Substring(0, 304);
                }
                else
                {
                    this._probable1 = GetAutoTrimmedField(value, 304);
                }
            }
        }
        /// <summary>
        /// Gets or sets the TestDate1
        /// </summary>
        public string TestDate1
        {
            get
            {
                return this._testDate1;
            }
            set
            {
                // TestDate fields are 10 wide; an 11-character value loses its last character.
                if (value.Length > 10)
                {
                    this._testDate1 = value.Substring(0, 10);
                }
                else
                {
                    this._testDate1 = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Gets or sets the TestTime1
        /// </summary>
        public string TestTime1
        {
            get
            {
                return this._testTime1;
            }
            set
            {
                // TestTime fields are 4 wide: "12345" is stored as "1234", and "930" as "930 "
                // with trimming off.
                if (value.Length > 4)
                {
                    this._testTime1 = value.Substring(0, 4);
                }
                else
                {
                    this._testTime1 = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Gets or sets the TestResult1
        /// </summary>
        public string TestResult1
        {
            get
            {
                return this._testResult1;
            }
            set
            {
                // TestResult fields are 3 wide; with AutoTrimFields on, " 5 " is stored as "5".
                if (value.Length > 3)
                {
                    this._testResult1 = value.Substring(0, 3);
                }
                else
                {
                    this._testResult1 = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Gets or sets the TestDate2
        /// </summary>
        public string TestDate2
        {
            get
            {
                return this._testDate2;
            }
            set
            {
                if (value.Length > 10)
                {
                    this._testDate2 = value.Substring(0, 10);
                }
                else
                {
                    this._testDate2 = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Gets or sets the TestTime2
        /// </summary>
        public string TestTime2
        {
            get
            {
                return this._testTime2;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._testTime2 = value.Substring(0, 4);
                }
                else
                {
                    this._testTime2 = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Gets or sets the TestResult2
        /// </summary>
        public string TestResult2
        {
            get
            {
                return this._testResult2;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._testResult2 = value.Substring(0, 3);
                }
                else
                {
                    this._testResult2 = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Gets or sets the TestDate3
        /// </summary>
        public string TestDate3
        {
            get
            {
                return this._testDate3;
            }
            set
            {
                if (value.Length > 10)
                {
                    this._testDate3 = value.Substring(0, 10);
                }
                else
                {
                    this._testDate3 = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Gets or sets the TestTime3
        /// </summary>
        public string TestTime3
        {
            get
            {
                return this._testTime3;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._testTime3 = value.Substring(0, 4);
                }
                else
                {
                    this._testTime3 = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Gets or sets the TestResult3
        /// </summary>
        public string TestResult3
        {
            get
            {
                return this._testResult3;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._testResult3 = value.Substring(0, 3);
                }
                else
                {
                    this._testResult3 = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Gets or sets the TestDate4
        /// </summary>
        public string TestDate4
        {
            get
            {
                return this._testDate4;
            }
            set
            {
                if (value.Length > 10)
                {
                    this._testDate4 = value.Substring(0, 10);
                }
                else
                {
                    this._testDate4 = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Gets or sets the TestTime4
        /// </summary>
        public string TestTime4
        {
            get
            {
                return this._testTime4;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._testTime4 = value.Substring(0, 4);
                }
                else
                {
                    this._testTime4 = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Gets or sets the TestResult4
        /// </summary>
        public string TestResult4
        {
            get
            {
                return this._testResult4;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._testResult4 = value.Substring(0, 3);
                }
                else
                {
                    this._testResult4 = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Gets or sets the TestDate5
        /// </summary>
        public string TestDate5
        {
            get
            {
                return this._testDate5;
            }
            set
            {
                if (value.Length > 10)
                {
                    this._testDate5 = value.Substring(0, 10);
                }
                else
                {
                    this._testDate5 = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Gets or sets the TestTime5
        /// </summary>
        public string TestTime5
        {
            get
            {
                return this._testTime5;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._testTime5 = value.Substring(0, 4);
                }
                else
                {
                    this._testTime5 = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Gets or sets the TestResult5
        /// </summary>
        public string TestResult5
        {
            get
            {
                return this._testResult5;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._testResult5 = value.Substring(0, 3);
                }
                else
                {
                    this._testResult5 = GetAutoTrimmedField(value, 3);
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
                // Up to 1261 characters at offsets 412 to 1672, the last fixed field before
                // VarPortion.
                if (value.Length > 1261)
                {
                    this._variable = value.Substring(0, 1261);
                }
                else
                {
                    this._variable = GetAutoTrimmedField(value, 1261);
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
                // Stored without any limit or formatting; a null here is appended as nothing when
                // the record is built.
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
            // Trim strips both leading and trailing whitespace; PadRight only lengthens, so a
            // value must already be no longer than fieldLength, which every setter ensures before
            // calling. Example: "AB" with width 4 gives "AB  " when the flag is off and "AB" when
            // it is on.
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
        /// Accumulator for the record getter, shared by every build on this instance, so one build
        /// must finish before the next begins.
        /// </summary>
        private string _recordToBuild = String.Empty;

        /// <summary>
        /// Preps the protected member recordToBuild
        /// </summary>
        private void PrepAddToRecord()
        {
            // Reset so a new build does not start with the text of the previous one, since
            // AddToRecord appends with +=.
            this._recordToBuild = String.Empty;
        }

        /// <summary>
        /// Adds a field to the record
        /// </summary>
        /// <param name="field">The field as a String</param>
        /// <param name="fieldLength">The length of the field</param>
        private void AddToRecord(string field, short fieldLength)
        {
            // Only a positive fieldLength pads here; the calls in this class all pass -1, so text
            // is appended unchanged.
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
        /// Input held between PrepGetField and the GetField calls that slice it.
        /// </summary>
        private string _recordToSplit = String.Empty;
        /// <summary>
        /// 1-based read position; -1 marks the end, after which GetField returns the empty string.
        /// </summary>
        private short _nextStartField;

        /// <summary>
        /// Prep the record to get ready to split
        /// </summary>
        /// <param name="entireRecord">The record to split</param>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            // 1 means the first character: GetField subtracts one to get the Substring offset, and
            // treats 0 or less as exhausted.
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
                // A stopped cursor (-1) skips all slicing and returns the initial empty string.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Example: after ArrestNum and CommonLength the cursor is 24, so Probable1
                        // is Substring(23, 304) and the cursor moves to 328.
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
                        // A width of zero or less takes the remainder of the input from the
                        // cursor; this is the VarPortion path, and it ends reading.
                        field = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Substring throws when the input is null or ends inside the requested slice; the
                // partial text is dropped, the cursor stops, and this and every later field read
                // empty. A 30-character input fills ArrestNum and CommonLength but leaves
                // Probable1 onward empty.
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
            // Pads a short record with spaces to exactly smallestLength, so a 400-character build
            // becomes 1673; a record already that long or longer, or any record when
            // smallestLength is 0 or less, is returned unchanged and is never truncated.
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
