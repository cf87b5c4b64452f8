/*
 * Holds one solvability-criterion record as thirteen fixed-width string fields and converts it to
 * and from a single 501-character buffer. Each property setter caps its value at the field's
 * width, then trims it or pads it with spaces depending on AutoTrimFields. Reading tRecBuffer
 * walks the field indexes in order, pads each value through the tFieldName, tFieldLength and
 * tGetFieldValue tables, and joins them. Writing tRecBuffer cuts the string back into the same
 * widths from left to right and hands each piece to tSetFieldValue, and so to the setters. The
 * build and split passes keep their progress in the scratch fields _recordToBuild, _recordToSplit
 * and _nextStartField, which PrepAddToRecord and PrepGetField reset at the start of each pass.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Binary serialization under this attribute writes every instance field, so the split and
    /// build scratch state travel along with the field values.
    /// </summary>
    [Serializable]
    public class SolvCrit : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set by Dispose(bool) and read only there, so properties and tRecBuffer keep working
        /// after disposal.
        /// </summary>
        private bool _disposed;

        // bool to determine if the user will have auto-trimmed fields
        private bool _autoTrimFields;


        // member vars for Splitting/Building tRecBuffer
        private string _recordToSplit;

        // keep track of where the last Split is at
        private short _nextStartField;


        // member var for building the tRecBuffer output record
        private string _recordToBuild;


        #region "Record Definition"
        /// <summary>
        /// 501 is the sum of the thirteen widths in tFieldLength (32+10+100+3+1+1+8+4+7+8+4+7+316),
        /// so a build from capped fields is already exactly this long.
        /// </summary>
        private short _fixedRecordLength = 501;

        /// <summary>
        /// The build, split and clear loops run indexes 0 to this count minus 1, so it has to match
        /// the number of cases in tFieldName, tFieldLength, tGetFieldValue and tSetFieldValue.
        /// </summary>
        private int _fieldCount = 13;


        // SolvabilityCritGUID
        private string _solvabilityCritGUID = String.Empty;

        // AgencyCode
        private string _agencyCode = String.Empty;

        // SolvabilityCritDesc
        private string _solvabilityCritDesc = String.Empty;

        // SolvabilityCritValue
        private string _solvabilityCritValue = String.Empty;

        // AgencyDefinedYN
        private string _agencyDefinedYN = String.Empty;

        // AorI
        private string _aorI = String.Empty;

        // CreatedDate
        private string _createdDate = String.Empty;

        // CreatedTime
        private string _createdTime = String.Empty;

        // CreatedID
        private string _createdID = String.Empty;

        // ModifiedDate
        private string _modifiedDate = String.Empty;

        // ModifiedTime
        private string _modifiedTime = String.Empty;

        // ModifiedID
        private string _modifiedID = String.Empty;

        // Filler
        private string _filler = String.Empty;
        #endregion


        /// <summary>
        /// True makes setters store short values with surrounding spaces removed, and false stores
        /// them right-padded to the field width; a new instance starts with false.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return this._autoTrimFields;
            }
            set
            {
                // The flag is stored before the round trip below. The getter then rebuilds the
                // record from the current fields, and the setter re-runs every field through its
                // property setter under the new mode. Turning trimming on changes an AgencyCode of
                // "AB" plus eight spaces into "AB", and turning it off pads "AB" back to ten
                // characters.
                this._autoTrimFields = value;


                // make sure tRecBuffer is working
                // with the currently changed field values
                this.tRecBuffer = this.tRecBuffer;
            }
        }


        public int tFieldCount
        {
            get
            {
                return this._fieldCount;
            }
        }

        public short tFixedRecLen
        {
            get
            {
                return this._fixedRecordLength;
            }
        }

        /// <summary>
        /// Both directions use the same index order and widths, so the text at offset
        /// tFieldStartPosition(n) for tFieldLength(n) characters belongs to field n.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string recordBuffer = String.Empty;

                int idx = 0;

                // prep for building the tRecBuffer
                this.PrepAddToRecord();

                // The loop order fixes where each field lands in the buffer and must agree with
                // the offsets in tFieldStartPosition.
                for (idx = 0; idx <= this.tFieldCount - 1; idx++)
                {
                    // None of the thirteen names from tFieldName is "VarPortion", so every field
                    // takes this branch and is right-padded to its width. This restores spaces
                    // that a trimmed value lost; for example, a trimmed AgencyCode "AB" is written
                    // as "AB" followed by eight spaces.
                    if (this.tFieldName((short)idx) != "VarPortion")
                    {
                        // add the resultant field to the record buffer string
                        this.AddToRecord(this.tGetFieldValue((short)idx).PadRight(this.tFieldLength((short)idx)), -1);
                    }
                    else if (this.tFieldName((short)idx) == "VarPortion")
                    {
                        // add the resultant field to the record buffer string
                        this.AddToRecord(this.tGetFieldValue((short)idx), -1);
                    }
                }

                // pad out to fixedlength  - or - truncate to make
                // this a fixed length output request
                return this.GetRecord(this.tFixedRecLen);
            }
            // Expects the layout the getter writes. Text beyond 501 characters is ignored, and a
            // shorter string fills each field it fully covers while every later field gets an
            // empty string (see GetField).
            set
            {
                int idx = 0;


                // prepare the split
                this.PrepGetField(value);

                for (idx = 0; idx <= this.tFieldCount - 1; idx++)
                {
                    // Each piece is cut at exactly tFieldLength characters, so the setter never
                    // truncates it and only the trim mode decides whether its spaces stay.
                    if (this.tFieldName((short)idx) != "VarPortion")
                    {
                        // if this is not a variable portion field - trim to specified length
                        // get this valuein the order as defined in the specification
                        this.tSetFieldValue((short)idx, this.GetField(this.tFieldLength((short)idx)));
                    }
                    else if (this.tFieldName((short)idx) == "VarPortion")
                    {
                        // if this is the variable portion field
                        // get this field value in the order as defined in the specification

                        // do not trim this field, value may have significant spaces
                        this.tSetFieldValue((short)idx, this.GetField(-1));
                    }
                }
            }
        }


        public string SolvabilityCritGUID
        {
            get
            {
                return this._solvabilityCritGUID;
            }
            set
            {
                // Each setter in this class follows this pattern. A value longer than the width is
                // cut to its first width characters and stored as is, even when AutoTrimFields is
                // true, so a 40-character value keeps a space that falls at position 32. Shorter
                // or equal values go through GetAutoTrimmedField. A null value throws when its
                // Length is read.
                if (value.Length > 32)
                {
                    this._solvabilityCritGUID = value.Substring(0, 32);
                }
                else
                {
                    this._solvabilityCritGUID = this.GetAutoTrimmedField(value, 32);
                }

            }
        }

        public string AgencyCode
        {
            get
            {
                return this._agencyCode;
            }
            set
            {
                // Width 10 matches tFieldLength(1) and the gap between offsets 32 and 42.
                if (value.Length > 10)
                {
                    this._agencyCode = value.Substring(0, 10);
                }
                else
                {
                    this._agencyCode = this.GetAutoTrimmedField(value, 10);
                }

            }
        }

        public string SolvabilityCritDesc
        {
            get
            {
                return this._solvabilityCritDesc;
            }
            set
            {
                // Width 100 matches tFieldLength(2); the field spans offsets 42 to 141.
                if (value.Length > 100)
                {
                    this._solvabilityCritDesc = value.Substring(0, 100);
                }
                else
                {
                    this._solvabilityCritDesc = this.GetAutoTrimmedField(value, 100);
                }

            }
        }

        public string SolvabilityCritValue
        {
            get
            {
                return this._solvabilityCritValue;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._solvabilityCritValue = value.Substring(0, 3);
                }
                else
                {
                    this._solvabilityCritValue = this.GetAutoTrimmedField(value, 3);
                }

            }
        }

        public string AgencyDefinedYN
        {
            get
            {
                return this._agencyDefinedYN;
            }
            set
            {
                // One-character fields accept only the first character; with trimming on, a single
                // space becomes an empty string.
                if (value.Length > 1)
                {
                    this._agencyDefinedYN = value.Substring(0, 1);
                }
                else
                {
                    this._agencyDefinedYN = this.GetAutoTrimmedField(value, 1);
                }

            }
        }

        public string AorI
        {
            get
            {
                return this._aorI;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._aorI = value.Substring(0, 1);
                }
                else
                {
                    this._aorI = this.GetAutoTrimmedField(value, 1);
                }

            }
        }

        public string CreatedDate
        {
            get
            {
                return this._createdDate;
            }
            set
            {
                // The date and time widths of 8 and 4 are only lengths; no format is checked, and
                // any characters are accepted.
                if (value.Length > 8)
                {
                    this._createdDate = value.Substring(0, 8);
                }
                else
                {
                    this._createdDate = this.GetAutoTrimmedField(value, 8);
                }

            }
        }

        public string CreatedTime
        {
            get
            {
                return this._createdTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._createdTime = value.Substring(0, 4);
                }
                else
                {
                    this._createdTime = this.GetAutoTrimmedField(value, 4);
                }

            }
        }

        public string CreatedID
        {
            get
            {
                return this._createdID;
            }
            set
            {
                if (value.Length > 7)
                {
                    this._createdID = value.Substring(0, 7);
                }
                else
                {
                    this._createdID = this.GetAutoTrimmedField(value, 7);
                }

            }
        }

        public string ModifiedDate
        {
            get
            {
                return this._modifiedDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    this._modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    this._modifiedDate = this.GetAutoTrimmedField(value, 8);
                }

            }
        }

        public string ModifiedTime
        {
            get
            {
                return this._modifiedTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    this._modifiedTime = this.GetAutoTrimmedField(value, 4);
                }

            }
        }

        public string ModifiedID
        {
            get
            {
                return this._modifiedID;
            }
            set
            {
                if (value.Length > 7)
                {
                    this._modifiedID = value.Substring(0, 7);
                }
                else
                {
                    this._modifiedID = this.GetAutoTrimmedField(value, 7);
                }

            }
        }

        public string Filler
        {
            get
            {
                return this._filler;
            }
            set
            {
                // Width 316 closes the record: offset 185 plus 316 gives the 501 in
                // _fixedRecordLength.
                if (value.Length > 316)
                {
                    this._filler = value.Substring(0, 316);
                }
                else
                {
                    this._filler = this.GetAutoTrimmedField(value, 316);
                }

            }
        }

        /// <summary>
        /// Fields start as empty strings rather than padded ones; even so, the first tRecBuffer
        /// read yields 501 spaces because the getter pads each field.
        /// </summary>
        public SolvCrit()
        {

        }

        /// <summary>
        /// No resources are held, so Dispose only marks the instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A second call finds _disposed already true and changes nothing; the disposing argument
        /// is not read.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }


        #region "tRecBuffer and persistence methods"

        /// <summary>
        /// Maps a field index to its property name; any index outside 0 to 12 gives an empty
        /// string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "SolvabilityCritGUID";
                case 1:
                    return "AgencyCode";
                case 2:
                    return "SolvabilityCritDesc";
                case 3:
                    return "SolvabilityCritValue";
                case 4:
                    return "AgencyDefinedYN";
                case 5:
                    return "AorI";
                case 6:
                    return "CreatedDate";
                case 7:
                    return "CreatedTime";
                case 8:
                    return "CreatedID";
                case 9:
                    return "ModifiedDate";
                case 10:
                    return "ModifiedTime";
                case 11:
                    return "ModifiedID";
                case 12:
                    return "Filler";
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// The inverse of tFieldName. The switch compares strings exactly, so case matters, and an
        /// unknown name gives -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "SolvabilityCritGUID":
                    return 0;
                case "AgencyCode":
                    return 1;
                case "SolvabilityCritDesc":
                    return 2;
                case "SolvabilityCritValue":
                    return 3;
                case "AgencyDefinedYN":
                    return 4;
                case "AorI":
                    return 5;
                case "CreatedDate":
                    return 6;
                case "CreatedTime":
                    return 7;
                case "CreatedID":
                    return 8;
                case "ModifiedDate":
                    return 9;
                case "ModifiedTime":
                    return 10;
                case "ModifiedID":
                    return 11;
                case "Filler":
                    return 12;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offset of each field in tRecBuffer, each the running sum of earlier widths:
        /// field 3 starts at 32+10+100 = 142. The default of 0 for an unknown index is the same as
        /// field 0's offset.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 32;
                case 2:
                    return 42;
                case 3:
                    return 142;
                case 4:
                    return 145;
                case 5:
                    return 146;
                case 6:
                    return 147;
                case 7:
                    return 155;
                case 8:
                    return 159;
                case 9:
                    return 166;
                case 10:
                    return 174;
                case 11:
                    return 178;
                case 12:
                    return 185;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// These widths drive both padding on build and cutting on split. Changing one needs the
        /// same change in the property setter, in every later start position and in
        /// _fixedRecordLength.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 32;
                case 1:
                    return 10;
                case 2:
                    return 100;
                case 3:
                    return 3;
                case 4:
                    return 1;
                case 5:
                    return 1;
                case 6:
                    return 8;
                case 7:
                    return 4;
                case 8:
                    return 7;
                case 9:
                    return 8;
                case 10:
                    return 4;
                case 11:
                    return 7;
                case 12:
                    return 316;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored value, which may be shorter than its width when AutoTrimFields is
        /// true; an unknown index gives an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.SolvabilityCritGUID;
                case 1:
                    return this.AgencyCode;
                case 2:
                    return this.SolvabilityCritDesc;
                case 3:
                    return this.SolvabilityCritValue;
                case 4:
                    return this.AgencyDefinedYN;
                case 5:
                    return this.AorI;
                case 6:
                    return this.CreatedDate;
                case 7:
                    return this.CreatedTime;
                case 8:
                    return this.CreatedID;
                case 9:
                    return this.ModifiedDate;
                case 10:
                    return this.ModifiedTime;
                case 11:
                    return this.ModifiedID;
                case 12:
                    return this.Filler;
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Assigns through the property setters so width capping and the trim mode apply; an index
        /// outside 0 to 12 is ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.SolvabilityCritGUID = fieldValue;
                    break;
                case 1:
                    this.AgencyCode = fieldValue;
                    break;
                case 2:
                    this.SolvabilityCritDesc = fieldValue;
                    break;
                case 3:
                    this.SolvabilityCritValue = fieldValue;
                    break;
                case 4:
                    this.AgencyDefinedYN = fieldValue;
                    break;
                case 5:
                    this.AorI = fieldValue;
                    break;
                case 6:
                    this.CreatedDate = fieldValue;
                    break;
                case 7:
                    this.CreatedTime = fieldValue;
                    break;
                case 8:
                    this.CreatedID = fieldValue;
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
                    this.Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// With AutoTrimFields false, each field ends as spaces of its width (32 for the GUID, 316
        /// for Filler); with it true, each ends as an empty string.
        /// </summary>
        public void tClearRec()
        {
            int x = 0;

            // clear the values of all the fields of this object
            for (x = 0; x <= this.tFieldCount - 1; x++)
            {
                this.tSetFieldValue((short)x, String.Empty);
            }
        }

        /// <summary>
        /// Copies another instance by reading its tRecBuffer and assigning it here, so the source's
        /// text passes through this object's setters and trim mode. Null, another type or any
        /// exception leaves every field blank.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            // make no changes to this object if the passed in object is not a matching object type
            try
            {

                // validate the target object type without lazy loading
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared, so a same-named type from another
                    // namespace passes this test. GetValue with this type's property then throws
                    // on that object, and the catch clears the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // fillter through to tRecBuffer set' method
                        // to make sure that the validity processing
                        // is shared
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);

                    }
                    else
                    {
                        // passed in object type is not the same type as this object
                        // clear the values of this object
                        this.tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    // passed in variable is nothing/null
                    // clear the values of this object
                    this.tRecBuffer = String.Empty;
                }
            }
            catch
            {
                // ignore all errors and clear the values of this object
                this.tRecBuffer = String.Empty;
            }
        }


        /// <summary>
        /// returns a properly trimmed field based on the AutoTrim value and the
        /// passed in field length
        /// </summary>
        /// <param name="fieldValue"></param>
        /// <param name="fieldLength"></param>
        /// <returns></returns>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim removes spaces on both sides, so a leading space is lost too. PadRight never
            // shortens a string, which is why the setters cut long values before calling here.
            if (this._autoTrimFields == true)
            {
                return fieldValue.Trim();
            }
            else
            {
                // pad right
                return fieldValue.PadRight(fieldLength);
            }
        }
        #endregion


        #region "AddToRecord (builder) method, and related supporting fields/methods"

/// <summary>
/// perform objects that must be reset before attempting
/// to build a new tRecBuffer record
/// </summary>
        private void PrepAddToRecord()
        {
            // Must run before a build's AddToRecord calls; otherwise new fields are appended after
            // the previous record.
            this._recordToBuild = String.Empty;
        }


        /// <summary>
        /// take a field and its specified length and add it to the
        /// passed in string
        /// </summary>
        /// <param name="field"></param>
        /// <param name="fieldLength"></param>
        private void AddToRecord(string field, short fieldLength)
        {
            // A positive fieldLength pads the piece, while zero or a negative value appends it
            // untouched; tRecBuffer passes -1 because it pads the value itself.
            if (fieldLength > 0)
            {
                this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
            }
            else
            {

                // add the field as is (untouched)
                this._recordToBuild = this._recordToBuild + field;
            }

        }

        //
        // ** GetField/Splitter methods **
        // 


        /// <summary>
        /// perform objects that must be reset before attempting
        /// to split apart a tRecBuffer record for field values
        /// </summary>
        /// <param name="entireRecord"></param>
        private void PrepGetField(string entireRecord)
        {
            // Keeps the whole input for GetField to cut from; a null value here makes the first
            // GetField call fail into its catch.
            this._recordToSplit = entireRecord;

            // The pointer is one-based, so GetField subtracts 1 before each Substring; -1 marks
            // the split as finished.
            this._nextStartField = 1;
        }


        /// <summary>
        /// perform a split based on field length, or return the rest of the entireRecord
        /// </summary>
        /// <param name="fieldLength"></param>
        /// <returns></returns>
        private string GetField(short fieldLength)
        {
            string fieldValue = String.Empty;

            try
            {

                // Once the pointer is -1, every further call returns an empty string without
                // reading the record.
                if (this._nextStartField > 0) // only process if user did not re-use a field name
                {

                    if (fieldLength > 0) // assume we have fixed lengths
                    {
                        // Substring throws when fewer than fieldLength characters remain, for
                        // example when the record is empty, and the catch turns that into an empty
                        // field.
                        fieldValue = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);

                        this._nextStartField += fieldLength;

                        // For a full 501-character record, the last field starts at one-based 186,
                        // and 186+316 = 502 > 501, so the split ends at -1.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A length of zero or less takes everything from the pointer to the end.
                        fieldValue = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }

                }

            }
            catch (Exception)
            {
                // Setting -1 here makes every later field of the same split empty as well, even if
                // the remaining text would have fitted.
                this._nextStartField = -1;
                return String.Empty;
            }

            return fieldValue;
        }
        //
        // ** GetRecord method - for creating the final tRecBuffer **
        // 


        /// <summary>
        /// the fields and return a fixed record buffer (string) value
        ///  to be returned to the IMACServer
        /// </summary>
        /// <returns></returns>
        private string GetRecord(short smallestLength)
        {
            string recordBuffer = String.Empty;

            // Only pads. A build shorter than smallestLength comes back at exactly that length,
            // and one of equal or greater length is returned whole.
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // If the build were 185 characters, for example, 316 spaces would be added to
                    // reach 501.
                    string localBuild = this._recordToBuild.PadRight(smallestLength);

                    recordBuffer = localBuild.Substring(0, smallestLength);
                }
                else
                {
                    recordBuffer = this._recordToBuild;
                }
            }
            else
            {
                recordBuffer = this._recordToBuild;
            } // end if - then - else - then if on length

            return recordBuffer;
        }

        #endregion


    }
}
