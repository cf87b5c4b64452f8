using System;
using System.Linq;


namespace QuaveVik.Zalvero.Common.Objects
{
    #region Using Directives

    using System;

    #endregion


    /// <summary>
    /// The "LemsNcicHeaderString" object for ZALVERO Objects.
    /// </summary>
    /// <remarks>
    /// Inherits From <see cref="IZalveroCommonObject"/>.
    /// </remarks>
    [Serializable()]
    public class LemsNcicHeaderString : IDisposable, IZalveroCommonObject
    {

        #region Local Variables

        /// <summary>
        /// Each LemsNcicHeaderString holds one 6-character record as two text fields: StartPattern
        /// at offsets 0 to 3 and BlockLength at offsets 4 to 5. The switches below, _fieldCount and
        /// _fixedRecordLength describe the same layout and must change together.
        /// </summary>
        private bool _disposed;

        #endregion


        #region Constructor / Destructor

        /// <summary>
        /// Construct a new instance of the LemsNcicHeaderString object.
        /// </summary>
        public LemsNcicHeaderString()
        {
        }

        /// <summary>
        /// Implementation of IDisposable Interface, forces object shut-down.
        /// </summary>
        /// <seealso cref="IZalveroCommonObject"/>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Private implementation of IDisposable Interface
        /// </summary>
        /// <param name="disposing"> A Boolean value indicating whether or not to dispose of object.</param>
        private void Dispose(bool disposing)
        {
            // The flag makes a second Dispose call do nothing further.
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion


        #region Local Variables

        //
        // AutoTrimFields property defines how get/set RecordLength property will behave
        //
        private bool _autoTrimFields = false;

        //
        // Internal string used to decide where RecordLength field splitting will take place
        //
        private string _recordToSplit;

        //
        // Internal integer used to track 1st character of field in decomposed RecordLength,
        // and to use to test for EOF
        //
        private short _nextStartField;

        //
        // Internal string used to track building the output RecordLength
        //
        private string _recordToBuild;

        //
        // Internal maximum fixed portion length.  Fixed at compile time.
        //
        private short _fixedRecordLength = 6;

        //
        // Determines the number of fields in the record.  Fixed at compile time.
        //
        private int _fieldCount = 2;

        //
        // StartPattern  AS STRING * 4
        //
        private string _startPattern = string.Empty;

        //
        // BlockLength  AS STRING * 2
        //
        private string _blockLength = string.Empty;

        #endregion


        #region Object Members

        /// <summary>
        /// Set this property to true to make the Record Length property put in fields
        /// that are trimmed. The default value of this property is false which
        /// returns each field as a string exactly as the padded length of the field.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // Set the flag first, because the setters called by the round trip below read it.
                _autoTrimFields = value;
                // Rebuilding and re-parsing the record runs both fields back through their
                // setters, so they switch at once between padded and trimmed form. Example: with
                // trimming on, a StartPattern of "AB" plus two spaces becomes "AB".
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// Returns the number of fields in this entity
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Returns the length of the fixed portion of the record.
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Gets or sets the entire record as one string.  On output every field is padded
        /// to its defined length; on input the string is split into the fields by length.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                for (short n = 0; n <= tFieldCount - 1; n++)
                {
                    // Neither field is named "VarPortion", so both are padded to their widths
                    // here, and AddToRecord gets -1 because no further padding is needed.
                    if (tFieldName(n) != "VarPortion")
                        AddToRecord(tGetFieldValue(n).PadRight(tFieldLength(n)), -1);
                    else
                        AddToRecord(tGetFieldValue(n), -1);
                }
                // Setters cap the fields at 4 and 2 characters, so the build is exactly 6
                // characters (4 + 2), even in trimmed mode.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the cursor so parsing starts at the first character.
                PrepGetField(value);
                for (short n = 0; n <= tFieldCount - 1; n++)
                {
                    // Example: "ABCD12" gives StartPattern "ABCD" and BlockLength "12". With
                    // "ABCD1", BlockLength needs offsets 4 and 5 but only offset 4 exists, so it
                    // is set from an empty string and becomes two spaces, or empty when trimming.
                    // With "ABCD123", the seventh character is ignored. A null record clears both
                    // fields.
                    if (tFieldName(n) != "VarPortion")
                        tSetFieldValue(n, GetField(tFieldLength(n)));
                    else
                        tSetFieldValue(n, GetField(-1));
                }
            }
        }

        /// <summary>
        /// Returns the name of a field corresponding to the given integer index.  If no filed
        /// exists at the given index -- an empty string is returned.
        /// </summary>
        /// <param name="fieldNumber">
        /// The ordinal number of the field whose name you want to retrieve.
        /// </param>
        /// <returns>
        /// The name of the field whose ordinal value is given as the parameter.  Returns an
        /// empty string if fieldNumber is out of the range of valid numbers.
        /// </returns>
        public string tFieldName(short fieldNumber)
        {
            // These ordinals must agree with every other switch in this class.
            switch (fieldNumber)
            {
                case 0: // StartPattern
                    return "StartPattern";
                case 1: // BlockLength
                    return "BlockLength";
                default:
                    return string.Empty;
            }
        }


        /// <summary>
        /// Returns the index of the field corresponding to the given string name.  If no filed
        /// exists with the given index -- -1 is returned.
        /// </summary>
        /// <param name="fieldName">
        /// The name of the field whose ordinal value you want to retrieve.
        /// </param>
        /// <returns></returns>
        public short tFieldByName(string fieldName)
        {
            // The match is exact and case-sensitive. A null name returns -1.
            switch (fieldName)
            {
                case "StartPattern":
                    return 0;
                case "BlockLength":
                    return 1;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Returns the offset position of a field corresponding to the given integer index.  If
        /// no field exists at the given index -- zero is returned.
        /// </summary>
        /// <param name="fieldNumber">
        /// The ordinal number of the field whose position you want to retrieve.
        /// </param>
        /// <returns>
        /// The position of the field whose ordinal value is given as the parameter.
        /// Returns zero if fieldNumber is out of the range of valid numbers.
        /// </returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Offsets are zero-based: BlockLength starts at 4, the width of StartPattern. An
            // unknown number also returns 0, the same as StartPattern.
            switch (fieldNumber)
            {
                case 0: // StartPattern
                    return 0;
                case 1: // BlockLength
                    return 4;
                default:
                    return 0;
            }
        }


        /// <summary>
        /// Returns the length of a field corresponding to the given integer index.  If
        /// no field exists at the given index -- zero is returned.
        /// </summary>
        /// <param name="fieldNumber">
        /// The ordinal number of the field whose length you want to retrieve.
        /// </param>
        /// <returns>
        /// The length of the field whose ordinal value is given as the parameter.
        /// Returns zero if fieldNumber is out of the range of valid numbers.
        /// </returns>
        public short tFieldLength(short fieldNumber)
        {
            // The widths must add up to _fixedRecordLength (6), since they drive both padding and
            // cutting in tRecBuffer.
            switch (fieldNumber)
            {
                case 0: // StartPattern
                    return 4;
                case 1: // BlockLength
                    return 2;
                default:
                    return 0;
            }
        }


        /// <summary>
        /// Returns the value stored in a field corresponding to the given integer index.  If
        /// no field exists at the given index -- an empty string is returned.
        /// </summary>
        /// <param name="fieldNumber">
        /// The ordinal number of the field whose value you want to retrieve.
        /// </param>
        /// <returns>
        /// The value of the field whose ordinal value is given as the parameter.
        /// Returns an empty string if fieldNumber is out of the range of valid numbers.
        /// </returns>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: // StartPattern
                    return this.StartPattern;
                case 1: // BlockLength
                    return this.BlockLength;
                default:
                    return string.Empty;
            }
        }


        /// <summary>
        /// Sets the value of a field corresponding to the given integer index. If
        /// no field exists at the given index -- no change is applied.
        /// </summary>
        /// <param name="fieldNumber">
        /// The ordinal number of the field whose value you want to set
        /// </param>
        /// <param name="fieldValue">
        /// The value to set on the field
        /// </param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Unknown numbers change nothing. A null value throws at the setter's Length check.
            switch (fieldNumber)
            {
                case 0: // StartPattern
                    this.StartPattern = fieldValue;
                    break;
                case 1: // BlockLength
                    this.BlockLength = fieldValue;
                    break;                
            }
        }


        /// <summary>
        /// Clears the value of every field in the record.
        /// </summary>
        public void tClearRec()
        {
            // With AutoTrimFields off, the fields become 4 and 2 spaces; with it on, they become
            // empty. The rebuilt record is 6 spaces either way.
            for (short n = 0; n <= tFieldCount - 1; n++)
                tSetFieldValue(n, string.Empty);
        }


        /// <summary>
        /// Copies the fields of this record from an Object of the same type.  Copies
        /// either via Clone methods on the Object passed or via testing and error-
        /// handling statements.
        /// </summary>
        /// <param name="sourceRecObj">
        /// An Object which should be of the same type as this object (as opposed to the
        /// "Base Object") whose fields will be copied into this one.
        /// </param>
        public void tClone(object sourceRecObj)
        {
            // Every failure path assigns an empty record, which blanks both fields the same way
            // tClearRec does.
            try
            {
                if (sourceRecObj != null) // Object exists
                {
                    // Only the short type name is compared, not the namespace or assembly.
                    if (sourceRecObj.GetType().Name == this.GetType().Name) // Is same type of Object
                    {
                        System.Reflection.PropertyInfo strRecBufferProp = this.GetType().GetProperty("tRecBuffer");

                        // The copy goes through the source's padded record, so this object's own
                        // AutoTrimFields decides whether the copied fields are trimmed. Any
                        // exception while reading the source is caught below.
                        this.tRecBuffer = strRecBufferProp.GetValue(sourceRecObj, null).ToString();
                    }
                    else // Not the same type
                        this.tRecBuffer = string.Empty;    // So just clear out all fields by setting the record to blank
                }
                else // No object
                    this.tRecBuffer = string.Empty;    // So just clear out all fields by setting the record to blank
            }
            catch
            {
                // Error encountered -- Just clear out all fields by setting the record to blank
                this.tRecBuffer = string.Empty;
            }
        }

        #endregion


        #region Field Properties

        /// <summary>
        /// StartPattern, 4 characters.
        /// </summary>
        public string StartPattern
        {
            get { return _startPattern; }
            set
            {
                // A value longer than 4 is cut to its first 4 characters without trimming, even in
                // trimmed mode. A null value throws here.
                if (value.Length > 4)
                    _startPattern = value.Substring(0, 4);
                else
                    _startPattern = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// BlockLength, 2 characters.
        /// </summary>
        public string BlockLength
        {
            get { return _blockLength; }
            set
            {
                // BlockLength is held as text with no numeric check. For example, "123" is stored
                // as "12".
                if (value.Length > 2)
                    _blockLength = value.Substring(0, 2);
                else
                    _blockLength = GetAutoTrimmedField(value, 2);
            }
        }

        #endregion


        #region Local Methods

        /// <summary>
        /// Evaluate the AutoTrimFields private member value and return the fieldValue with
        /// or without string trimming.
        /// </summary>
        /// <param name="fieldValue">
        /// String value of the field.
        /// </param>
        /// <param name="fieldLength">
        /// Length of the fieldValue as defined by the LemsNcicHeaderString record.
        /// </param>
        /// <returns>
        /// The fieldValue, either trimmed or in its original length depending on the
        /// AutoTrimFields private member value.
        /// </returns>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim also removes leading spaces. PadRight never shortens, so over-long values are
            // cut by the setters before reaching this.
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }


        /// <summary>
        /// Before using AddToRecord to build a record outside of the recordLength property
        /// for splitting a given record into fields, make sure to call this function
        /// to prepare the private _recordToBuild string.
        /// </summary>
        private void PrepAddToRecord()
        {
            // Must run before the first AddToRecord of a build, since AddToRecord only appends.
            _recordToBuild = string.Empty;
        }


        /// <summary>
        /// Used in the RecordLength property to build output of a properly formatted Record
        /// Length.  Used elsewhere if other formatted fields need to be stashed away.
        /// </summary>
        /// <param name="field">
        /// Field to stash away into _recordToBuild private member
        /// </param>
        /// <param name="fieldLength">
        /// Required field length data for padding purposes.
        /// </param>
        private void AddToRecord(string field, short fieldLength)
        {
            // A zero or negative length appends the text as given.
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }


        // Before using GetField to peel off a field for a given record,
        // make sure to call this function to prepare the text.
        /// <summary>
        /// Used in the RecordLength property when parsing an input record.  Private record data
        /// property, but it needs to be minimalized via encapsulation.
        /// </summary>
        /// <param name="entireRecord">
        /// Record to put into the _recordToSplit private member of which sub-fields are to be acquired.
        /// </param>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is one-based; GetField subtracts 1 for Substring.
            _nextStartField = 1;
        }


        /// <summary>
        /// Used in the RecordLength property when parsing an input record.  Private record data
        /// property, but it needs to be minimalized via encapsulation.
        /// </summary>
        /// <param name="fieldLength">
        /// Defines start and end to stash away a sub-field from the _recordToSplit private member.
        /// </param>
        private string GetField(short fieldLength)
        {
            string getFieldResult = string.Empty;

            try
            {
                // A cursor of -1 means the record is used up, so later calls return an empty
                // string.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when fewer than fieldLength characters remain, so a partial field
                        // is never returned.
                        getFieldResult = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // For example, in a 6-character record the cursor reaches 7 after
                        // BlockLength, which is past the end, so it becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        getFieldResult = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Setup to prevent looping on error
                _nextStartField = -1;
                // Also reached for a null record. Any remaining field comes back empty.
                return string.Empty;
            }

            return getFieldResult;
        }


        /// <summary>
        /// Used in the RecordLength property when parsing an output record.  Private record data
        /// property, but it needs to be minimalized via encapsulation.
        /// </summary>
        /// <param name="smallestLength">
        /// Make the _recordToBuild private member this size as a minimum.
        /// </param>
        private string GetRecord(short smallestLength)
        {
            string getRecordResult = string.Empty;

            // A shorter build is padded to smallestLength; a longer one is returned uncut.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    getRecordResult = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    getRecordResult = _recordToBuild;
            }
            else
                getRecordResult = _recordToBuild;

            return getRecordResult;
        }

        #endregion
    }
}
