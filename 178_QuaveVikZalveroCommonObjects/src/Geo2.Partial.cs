using System;

namespace QuaveVik.Zalvero.Common.Objects
{

    public partial class Geo2:IDisposable, IZalveroCommonObject
    {

        #region IDisposable Pattern

        private bool _disposed = false;

        /// <summary>
        /// Dispose of the disposable resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases resources.
        /// </summary>
        /// <param name="disposing">Disposing (always true)</param>
        private void Dispose(bool disposing)
        {

            // Do not call Dispose multiple times.
            if (!this._disposed)
            {
                // Set flag indicate that Dispose has been called
                // this must be the last statement in the if.
                this._disposed = true;
            }
        }
        #endregion

        #region Non-Public Variables and Properties
        /// <summary>
        /// Read by GetAutoTrimmedField on every field assignment, including the assignments made
        /// while parsing tRecBuffer.
        /// </summary>
        private bool _autoTrimFields;
        #endregion

        #region Fields

        /// <summary>
        /// Indicates if trimming is automatically performed when setting a field.
        /// </summary>
        /// <remarks>Setting this property refreshes fields so that they are either trimmed or not.</remarks>
        public bool AutoTrimFields
        {
            get { return this._autoTrimFields; }
            set
            {
                // The flag must be stored before the round-trip below, because parsing assigns
                // each field through setters that read it.
                this._autoTrimFields = value;
                // Building and re-parsing the whole record applies the new setting to every
                // current value. With trimming off, each field is padded back to its width; with
                // it on, surrounding spaces are stripped.
                string temp = this.tRecBuffer; // force refresh of fields
                this.tRecBuffer = temp;
            }
        }

        /// <summary>
        /// Returns the number of fields for this file definition.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                // Must equal the number of indexes 0 to 21 in the switches below; loops over
                // fields stop at tFieldCount - 1.
                return this._fieldCount;
            }
        }

        /// <summary>
        /// Returns the fixed part of the record length for this file definition.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                // 216, the sum of all field widths; used only as the minimum length of a built
                // record.
                return this._fixedRecordLength;
            }
        }

        #endregion

        #region Record
        
        /// <summary>
        /// Gets or sets the fixed record length portion for this file
        /// </summary>
        public string tRecBuffer
        {
            // Building pads each value to its width and joins the values in index order, so
            // tFieldLength and field order set the layout, not tFieldStartPosition. Setters cap
            // every value at its width, so the result is exactly 216 characters.
            get
            {
                string returnValue = string.Empty;

                // Builder state lives in instance fields, so every read starts by resetting it.
                this.PrepAddToRecord();
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // This padding keeps trimmed values at fixed positions; AddToRecord adds
                        // none of its own when given -1.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }
                
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Parsing reads in order from position 1. Empty fields go through the setters, so
                // with trimming off they become blanks of their width.
                this.PrepGetField(value);
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // If the input runs out, this field and all later ones get an empty value
                        // rather than a partial one. With 100 characters, Latitude (73 to 92)
                        // still reads, but Longitude needs 93 to 112, so it and everything after
                        // come back empty. Characters past 216 are ignored.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                }
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Returns the field name for the field at the given index.
        /// </summary>
        /// <param name="fieldNumber">0-based field index</param>
        /// <returns>Field name; else empty string if the field is not found.</returns>
        public string tFieldName(short fieldNumber)
        {
            // Index order here is record order; the other index switches in this class must use
            // the same numbering.
            switch (fieldNumber)
            {
                case 0:
                    return "Jurisdiction";
                case 1:
                    return "StreetName";
                case 2:
                    return "StreetSuf";
                case 3:
                    return "iStreetName";
                case 4:
                    return "iStreetSuf";
                case 5:
                    return "Crosses";
                case 6:
                    return "iCrosses";
                case 7:
                    return "Latitude";
                case 8:
                    return "Longitude";
                case 9:
                    return "ModifiedDate";
                case 10:
                    return "ModifiedTime";
                case 11:
                    return "ModifiedID";
                case 12:
                    return "ModifiedInSystem";
                case 13:
                    return "CreatedInSystem";
                case 14:
                    return "CreatedDate";
                case 15:
                    return "CreatedTime";
                case 16:
                    return "CreatedID";
                case 17:
                    return "StreetPreDir";
                case 18:
                    return "StreetPostDir";
                case 19:
                    return "iStreetPreDir";
                case 20:
                    return "iStreetPostDir";
                case 21:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Gets the 0-based index of the field name.
        /// </summary>
        /// <param name="fieldName">Field name</param>
        /// <returns>0-based index; else -1 if field is not found.</returns>
        public short tFieldByName(string fieldName)
        {
            // Matching is case-sensitive. A null name falls to default and returns -1, as C#
            // string switches do.
            switch (fieldName)
            {
                case "Jurisdiction":
                    return 0;
                case "StreetName":
                    return 1;
                case "StreetSuf":
                    return 2;
                case "iStreetName":
                    return 3;
                case "iStreetSuf":
                    return 4;
                case "Crosses":
                    return 5;
                case "iCrosses":
                    return 6;
                case "Latitude":
                    return 7;
                case "Longitude":
                    return 8;
                case "ModifiedDate":
                    return 9;
                case "ModifiedTime":
                    return 10;
                case "ModifiedID":
                    return 11;
                case "ModifiedInSystem":
                    return 12;
                case "CreatedInSystem":
                    return 13;
                case "CreatedDate":
                    return 14;
                case "CreatedTime":
                    return 15;
                case "CreatedID":
                    return 16;
                case "StreetPreDir":
                    return 17;
                case "StreetPostDir":
                    return 18;
                case "iStreetPreDir":
                    return 19;
                case "iStreetPostDir":
                    return 20;
                case "Filler":
                    return 21;
                default: 
                    return -1;
            }
        }

        /// <summary>
        /// Gets the 0-based start position of the field at the given field index for this file.
        /// </summary>
        /// <param name="fieldNumber">0-based field index</param>
        /// <returns>0-based start position; else 0 if field is not found.</returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // 0-based offsets that are running sums of the widths, e.g. StreetSuf at 28 =
            // StreetName 3 + 25. tRecBuffer never reads them, so changing one alone does not move
            // a field.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 3;
                case 2:
                    return 28;
                case 3:
                    return 32;
                case 4:
                    return 57;
                case 5:
                    return 61;
                case 6:
                    return 67;
                case 7:
                    return 73;
                case 8:
                    return 93;
                case 9:
                    return 113;
                case 10:
                    return 121;
                case 11:
                    return 125;
                case 12:
                    return 132;
                case 13:
                    return 135;
                case 14:
                    return 138;
                case 15:
                    return 146;
                case 16:
                    return 150;
                case 17:
                    return 157;
                case 18:
                    return 159;
                case 19:
                    return 161;
                case 20:
                    return 163;
                case 21:
                    return 165;
                default: 
                    return 0;
            }
        }

        /// <summary>
        /// Gets the field length of the field at the given field index for this file.
        /// </summary>
        /// <param name="fieldNumber">0-based field index</param>
        /// <returns>Length of the field; else 0 if field is not found.</returns>
        public short tFieldLength(short fieldNumber)
        {
            // These widths drive both building and parsing and must match the caps in the property
            // setters. A cap larger than its width would lengthen the record and shift every later
            // field. Their total must stay equal to tFixedRecLen.
            switch (fieldNumber)
            {
                case 0:
                    return 3;
                case 1:
                    return 25;
                case 2:
                    return 4;
                case 3:
                    return 25;
                case 4:
                    return 4;
                case 5:
                    return 6;
                case 6:
                    return 6;
                case 7:
                    return 20;
                case 8:
                    return 20;
                case 9:
                    return 8;
                case 10:
                    return 4;
                case 11:
                    return 7;
                case 12:
                    return 3;
                case 13:
                    return 3;
                case 14:
                    return 8;
                case 15:
                    return 4;
                case 16:
                    return 7;
                case 17:
                    return 2;
                case 18:
                    return 2;
                case 19:
                    return 2;
                case 20:
                    return 2;
                case 21:
                    return 51;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Gets the string value in the field at the given field index for this file.
        /// </summary>
        /// <param name="fieldNumber">0-based field index</param>
        /// <returns>String value in the field; else empty string if field is not found.</returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // Never null here: fields start as empty strings, and setters read value.Length before
            // storing, so a null is never stored.
            switch (fieldNumber)
            {
                case 0:
                    return this.Jurisdiction;
                case 1:
                    return this.StreetName;
                case 2:
                    return this.StreetSuf;
                case 3:
                    return this.iStreetName;
                case 4:
                    return this.iStreetSuf;
                case 5:
                    return this.Crosses;
                case 6:
                    return this.iCrosses;
                case 7:
                    return this.Latitude;
                case 8:
                    return this.Longitude;
                case 9:
                    return this.ModifiedDate;
                case 10:
                    return this.ModifiedTime;
                case 11:
                    return this.ModifiedID;
                case 12:
                    return this.ModifiedInSystem;
                case 13:
                    return this.CreatedInSystem;
                case 14:
                    return this.CreatedDate;
                case 15:
                    return this.CreatedTime;
                case 16:
                    return this.CreatedID;
                case 17:
                    return this.StreetPreDir;
                case 18:
                    return this.StreetPostDir;
                case 19:
                    return this.iStreetPreDir;
                case 20:
                    return this.iStreetPostDir;
                case 21:
                    return this.Filler;
                default: 
                    return string.Empty;
            }
        }

        /// <summary>
        /// Sets the given field at the given field index to the given string value.
        /// </summary>
        /// <param name="fieldNumber">0-based index</param>
        /// <param name="fieldValue">Value to set the field to</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Unknown indexes are ignored. A null fieldValue throws inside the property setter.
            switch (fieldNumber)
            {
                case 0:
                    this.Jurisdiction = fieldValue;
                    break;
                case 1:
                    this.StreetName = fieldValue;
                    break;
                case 2:
                    this.StreetSuf = fieldValue;
                    break;
                case 3:
                    this.iStreetName = fieldValue;
                    break;
                case 4:
                    this.iStreetSuf = fieldValue;
                    break;
                case 5:
                    this.Crosses = fieldValue;
                    break;
                case 6:
                    this.iCrosses = fieldValue;
                    break;
                case 7:
                    this.Latitude = fieldValue;
                    break;
                case 8:
                    this.Longitude = fieldValue;
                    break;
                case 9:
                    this.ModifiedDate = fieldValue;
                    break;
                case 10:
                    this.ModifiedTime = fieldValue;
                    break;
                case 11:
                    this.ModifiedID = fieldValue;
                    break;
                case 12:
                    this.ModifiedInSystem = fieldValue;
                    break;
                case 13:
                    this.CreatedInSystem = fieldValue;
                    break;
                case 14:
                    this.CreatedDate = fieldValue;
                    break;
                case 15:
                    this.CreatedTime = fieldValue;
                    break;
                case 16:
                    this.CreatedID = fieldValue;
                    break;
                case 17:
                    this.StreetPreDir = fieldValue;
                    break;
                case 18:
                    this.StreetPostDir = fieldValue;
                    break;
                case 19:
                    this.iStreetPreDir = fieldValue;
                    break;
                case 20:
                    this.iStreetPostDir = fieldValue;
                    break;
                case 21:
                    this.Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Clears the record by setting field values to empty strings.
        /// </summary>
        public void tClearRec()
        {
            // With trimming off, each field ends up as spaces of its width rather than empty,
            // because the setters pad.
            for (short i = 0; i <= this.tFieldCount - 1; i++)
            {
                this.tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Clone the record if it is of the same class type. Uses the tRecBuffer property.
        /// </summary>
        /// <param name="sourceRecObj">Object that is the source</param>
        public void tClone(object sourceRecObj)
        {
            // A null source, a different type, or any failure while reading leaves this record
            // cleared to blank fields. Old values are not kept.
            try
            {
                if (sourceRecObj != null)
                {
                    // Types are compared by short name only. The source record is read through
                    // reflection as text and re-parsed under this instance's own trimming setting.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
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
        }
        #endregion

        #region Utility Functions for Fields
        /// <summary>
        /// Get field value for the given fieldValue; trim depends on AutoTrimFields.
        /// </summary>
        /// <param name="fieldValue">Field value</param>
        /// <param name="fieldLength">Field length; the value is padded to it if AutoTrimFields is false.</param>
        /// <returns>Value of fieldValue based on flags.</returns>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim strips both ends, so leading spaces in a value are lost as well.
            if (this._autoTrimFields)
            {
                return fieldValue.Trim();
            }
            // Callers pass only values no longer than fieldLength, so with trimming off every
            // stored value is exactly the field width. For example, "N" in StreetPreDir becomes "N
            // ".
            return fieldValue.PadRight(fieldLength);
        }
        #endregion 

        #region Utility Functions for Building and Parsing Record

        private string _recordToBuild;
        private string _recordToSplit;
        private short _nextStartField;

        /// <summary>
        /// Clear the record to build before starting to build it.
        /// </summary>
        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// Add the given field to the record being built with a padded length up to fieldLength; no field length specified then field is added without padding.
        /// </summary>
        /// <param name="field">String value to add to the record</param>
        /// <param name="fieldLength">Length to pad the string to; no length given (0) just adds the given value to the record.</param>
        private void AddToRecord(string field, short fieldLength)
        {
            // Lengths of 0 or less, such as the -1 passed by tRecBuffer, append the value
            // unchanged.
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
        /// Store the given record to extract fields from; then reset the _nextStartField counter to 1.
        /// </summary>
        /// <param name="entireRecord">Complete record to extract fields from.</param>
        private void PrepGetField(string entireRecord)
        {
            // Positions are 1-based; GetField subtracts 1 for Substring.
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }

        /// <summary>
        /// Gets the next field based on _nextStartField and the given fieldLength, which is the length of the field.
        /// </summary>
        /// <param name="fieldLength">Length of field to get</param>
        /// <returns>Value of the field</returns>
        private string GetField(short fieldLength)
        {
            string nextField = string.Empty;

            try
            {
                // -1 marks extraction as finished; every later call returns an empty string.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws if the record is null or ends before this field does. The catch
                        // turns that into an empty field.
                        nextField = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);

                        this._nextStartField += fieldLength;

                        // Reaching the exact end also stops extraction. With a 216-character
                        // record this happens after Filler.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1; // done extracting, end of the record reached
                        }
                    }
                    else
                    {
                        // A length of 0 or less takes the rest of the record.
                        nextField = this._recordToSplit.Substring(this._nextStartField - 1);

                        this._nextStartField = -1; // done extracting fields
                    }
                }
            }
            catch
            {
                // One failure ends extraction for all remaining fields, not just this one.
                this._nextStartField = -1; // done extracting fields, problem occurred

                return string.Empty;
            }

            return nextField;
        }

        /// <summary>
        /// Get the record that has been built based on the smallest length and the record that has been built since PrepAddToRecord has been called.
        /// </summary>
        /// <param name="smallestLength">Smallest length of the record; a shorter record is padded to this length.</param>
        /// <returns>Record built; will be at least the smallest length given.</returns>
        private string GetRecord(short smallestLength)
        {
            string returnValue = string.Empty;

            // A record already at or over smallestLength is returned unchanged, never cut.
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // The Substring keeps exactly smallestLength characters after padding.
                    returnValue = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnValue = this._recordToBuild;
                }
            }
            else
            {
                returnValue = this._recordToBuild;
            }

            return returnValue;
        }
        #endregion
    }
}
