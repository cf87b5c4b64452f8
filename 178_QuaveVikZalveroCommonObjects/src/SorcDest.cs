/*
 * Holds one record of nineteen fixed-width string fields whose names describe an address-style
 * entry, and converts it to and from a single 279-character buffer. Property setters cap each
 * value at its width and then trim or pad it according to AutoTrimFields. Reading tRecBuffer pads
 * every field to its width in index order and concatenates the results. Writing tRecBuffer slices
 * the input left to right by the same widths and assigns each slice through tSetFieldValue, so the
 * setters' rules apply on the way in. The build and split passes track their progress in
 * _recordToBuild, _recordToSplit and _nextStartField, which PrepAddToRecord and PrepGetField reset
 * at the start of each pass.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Binary serialization under this attribute writes every instance field, including the scratch
    /// state used by the split and the build.
    /// </summary>
    [Serializable]
    public class SorcDest : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set by Dispose(bool) and read only there; no other member checks it, so the object stays
        /// usable after disposal.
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
        /// 279 equals the sum of the nineteen widths in tFieldLength
        /// (2+80+25+25+3+25+2+10+14+4+1+1+8+4+7+8+4+7+49), so a build from capped fields needs no
        /// padding from GetRecord.
        /// </summary>
        private short _fixedRecordLength = 279;

        /// <summary>
        /// The build, split and clear loops all run indexes 0 to 18 from this count, so it must
        /// agree with the number of cases in each lookup switch.
        /// </summary>
        private int _fieldCount = 19;


        // ID
        private string _iD = String.Empty;

        // Desc
        private string _desc = String.Empty;

        // Addr1
        private string _addr1 = String.Empty;

        // Addr2
        private string _addr2 = String.Empty;

        // Jur
        private string _jur = String.Empty;

        // City
        private string _city = String.Empty;

        // State
        private string _state = String.Empty;

        // Zip
        private string _zip = String.Empty;

        // Phone
        private string _phone = String.Empty;

        // MinToLeave
        private string _minToLeave = String.Empty;

        // AorI
        private string _aorI = String.Empty;

        // CategoryOnlyYN
        private string _categoryOnlyYN = String.Empty;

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
                // The flag is stored before the round trip below. The getter rebuilds the record
                // from the current values, and the setter pushes each field back through its
                // setter under the new mode. Turning trimming on makes a City of "ABC" plus 22
                // spaces into "ABC", and turning it off pads "ABC" back to 25 characters.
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
        /// Build and split share one index order and one width table, so the text at offset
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

                // Index order fixes each field's position in the output and has to match the
                // offsets in tFieldStartPosition.
                for (idx = 0; idx <= this.tFieldCount - 1; idx++)
                {
                    // No name from tFieldName equals "VarPortion", so all nineteen fields take
                    // this branch and are padded to their widths. A trimmed Zip "12" is therefore
                    // written as "12" followed by eight spaces, and the record keeps its column
                    // positions whatever the trim mode.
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
            // Assumes the layout the getter produces. Characters past 279 are ignored, and a
            // shorter input fills only the fields it fully covers, with every later field set to
            // an empty string (see GetField).
            set
            {
                int idx = 0;


                // prepare the split
                this.PrepGetField(value);

                for (idx = 0; idx <= this.tFieldCount - 1; idx++)
                {
                    // Each slice is exactly tFieldLength characters, so the setter's truncation
                    // never applies here and only the trim mode decides whether the slice keeps
                    // its spaces.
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


        public string ID
        {
            get
            {
                return this._iD;
            }
            set
            {
                // Each setter in this class follows this pattern. A value longer than the width is
                // cut to its first width characters and stored untrimmed even when AutoTrimFields
                // is true, so "ABC" stores "AB". Shorter or equal values go through
                // GetAutoTrimmedField. A null value throws when its Length is read.
                if (value.Length > 2)
                {
                    this._iD = value.Substring(0, 2);
                }
                else
                {
                    this._iD = this.GetAutoTrimmedField(value, 2);
                }

            }
        }

        public string Desc
        {
            get
            {
                return this._desc;
            }
            set
            {
                // Width 80 matches tFieldLength(1) and the gap between offsets 2 and 82.
                if (value.Length > 80)
                {
                    this._desc = value.Substring(0, 80);
                }
                else
                {
                    this._desc = this.GetAutoTrimmedField(value, 80);
                }

            }
        }

        public string Addr1
        {
            get
            {
                return this._addr1;
            }
            set
            {
                // Addr1, Addr2 and City share the width 25, so they occupy offsets 82, 107 and
                // 135, with Jur's three characters between Addr2 and City.
                if (value.Length > 25)
                {
                    this._addr1 = value.Substring(0, 25);
                }
                else
                {
                    this._addr1 = this.GetAutoTrimmedField(value, 25);
                }

            }
        }

        public string Addr2
        {
            get
            {
                return this._addr2;
            }
            set
            {
                if (value.Length > 25)
                {
                    this._addr2 = value.Substring(0, 25);
                }
                else
                {
                    this._addr2 = this.GetAutoTrimmedField(value, 25);
                }

            }
        }

        public string Jur
        {
            get
            {
                return this._jur;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._jur = value.Substring(0, 3);
                }
                else
                {
                    this._jur = this.GetAutoTrimmedField(value, 3);
                }

            }
        }

        public string City
        {
            get
            {
                return this._city;
            }
            set
            {
                if (value.Length > 25)
                {
                    this._city = value.Substring(0, 25);
                }
                else
                {
                    this._city = this.GetAutoTrimmedField(value, 25);
                }

            }
        }

        public string State
        {
            get
            {
                return this._state;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._state = value.Substring(0, 2);
                }
                else
                {
                    this._state = this.GetAutoTrimmedField(value, 2);
                }

            }
        }

        public string Zip
        {
            get
            {
                return this._zip;
            }
            set
            {
                // Width 10 covers offsets 162 to 171. Only the length is enforced; characters are
                // not checked.
                if (value.Length > 10)
                {
                    this._zip = value.Substring(0, 10);
                }
                else
                {
                    this._zip = this.GetAutoTrimmedField(value, 10);
                }

            }
        }

        public string Phone
        {
            get
            {
                return this._phone;
            }
            set
            {
                // Width 14 takes Phone from offset 172 up to MinToLeave at 186.
                if (value.Length > 14)
                {
                    this._phone = value.Substring(0, 14);
                }
                else
                {
                    this._phone = this.GetAutoTrimmedField(value, 14);
                }

            }
        }

        public string MinToLeave
        {
            get
            {
                return this._minToLeave;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._minToLeave = value.Substring(0, 4);
                }
                else
                {
                    this._minToLeave = this.GetAutoTrimmedField(value, 4);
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
                // AorI and CategoryOnlyYN are one character each at offsets 190 and 191; a single
                // space becomes an empty string when trimming is on.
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

        public string CategoryOnlyYN
        {
            get
            {
                return this._categoryOnlyYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._categoryOnlyYN = value.Substring(0, 1);
                }
                else
                {
                    this._categoryOnlyYN = this.GetAutoTrimmedField(value, 1);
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
                // The date, time and ID widths (8, 4, 7, repeated for the modified set) match the
                // same fields in the solvability-criterion record, but their offsets here start at
                // 192.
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
                // Width 49 closes the record: offset 230 plus 49 gives the 279 in
                // _fixedRecordLength.
                if (value.Length > 49)
                {
                    this._filler = value.Substring(0, 49);
                }
                else
                {
                    this._filler = this.GetAutoTrimmedField(value, 49);
                }

            }
        }

        /// <summary>
        /// Fields start as empty strings; the first tRecBuffer read still yields 279 spaces because
        /// the getter pads each one.
        /// </summary>
        public SorcDest()
        {

        }

        /// <summary>
        /// No resources are held, so Dispose only flags the instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Repeated calls are harmless because the flag is already true; the disposing argument is
        /// not read.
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
        /// Maps an index from 0 to 18 to its property name; any other index gives an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "ID";
                case 1:
                    return "Desc";
                case 2:
                    return "Addr1";
                case 3:
                    return "Addr2";
                case 4:
                    return "Jur";
                case 5:
                    return "City";
                case 6:
                    return "State";
                case 7:
                    return "Zip";
                case 8:
                    return "Phone";
                case 9:
                    return "MinToLeave";
                case 10:
                    return "AorI";
                case 11:
                    return "CategoryOnlyYN";
                case 12:
                    return "CreatedDate";
                case 13:
                    return "CreatedTime";
                case 14:
                    return "CreatedID";
                case 15:
                    return "ModifiedDate";
                case 16:
                    return "ModifiedTime";
                case 17:
                    return "ModifiedID";
                case 18:
                    return "Filler";
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// The inverse of tFieldName, using an exact, case-sensitive string match; an unknown name
        /// returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "ID":
                    return 0;
                case "Desc":
                    return 1;
                case "Addr1":
                    return 2;
                case "Addr2":
                    return 3;
                case "Jur":
                    return 4;
                case "City":
                    return 5;
                case "State":
                    return 6;
                case "Zip":
                    return 7;
                case "Phone":
                    return 8;
                case "MinToLeave":
                    return 9;
                case "AorI":
                    return 10;
                case "CategoryOnlyYN":
                    return 11;
                case "CreatedDate":
                    return 12;
                case "CreatedTime":
                    return 13;
                case "CreatedID":
                    return 14;
                case "ModifiedDate":
                    return 15;
                case "ModifiedTime":
                    return 16;
                case "ModifiedID":
                    return 17;
                case "Filler":
                    return 18;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, each the running sum of the widths before it: Zip starts at
        /// 2+80+25+25+3+25+2 = 162. An unknown index also gives 0, the same as field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 2;
                case 2:
                    return 82;
                case 3:
                    return 107;
                case 4:
                    return 132;
                case 5:
                    return 135;
                case 6:
                    return 160;
                case 7:
                    return 162;
                case 8:
                    return 172;
                case 9:
                    return 186;
                case 10:
                    return 190;
                case 11:
                    return 191;
                case 12:
                    return 192;
                case 13:
                    return 200;
                case 14:
                    return 204;
                case 15:
                    return 211;
                case 16:
                    return 219;
                case 17:
                    return 223;
                case 18:
                    return 230;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// The single width table used by both build and split. Changing one width also means
        /// changing that property's setter, every later start position and _fixedRecordLength.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 2;
                case 1:
                    return 80;
                case 2:
                    return 25;
                case 3:
                    return 25;
                case 4:
                    return 3;
                case 5:
                    return 25;
                case 6:
                    return 2;
                case 7:
                    return 10;
                case 8:
                    return 14;
                case 9:
                    return 4;
                case 10:
                    return 1;
                case 11:
                    return 1;
                case 12:
                    return 8;
                case 13:
                    return 4;
                case 14:
                    return 7;
                case 15:
                    return 8;
                case 16:
                    return 4;
                case 17:
                    return 7;
                case 18:
                    return 49;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored value as is, which may be shorter than its width when trimming is on;
        /// an unknown index gives an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.ID;
                case 1:
                    return this.Desc;
                case 2:
                    return this.Addr1;
                case 3:
                    return this.Addr2;
                case 4:
                    return this.Jur;
                case 5:
                    return this.City;
                case 6:
                    return this.State;
                case 7:
                    return this.Zip;
                case 8:
                    return this.Phone;
                case 9:
                    return this.MinToLeave;
                case 10:
                    return this.AorI;
                case 11:
                    return this.CategoryOnlyYN;
                case 12:
                    return this.CreatedDate;
                case 13:
                    return this.CreatedTime;
                case 14:
                    return this.CreatedID;
                case 15:
                    return this.ModifiedDate;
                case 16:
                    return this.ModifiedTime;
                case 17:
                    return this.ModifiedID;
                case 18:
                    return this.Filler;
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Goes through the property setters so truncation and the trim mode apply; an index
        /// outside 0 to 18 is silently skipped.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.ID = fieldValue;
                    break;
                case 1:
                    this.Desc = fieldValue;
                    break;
                case 2:
                    this.Addr1 = fieldValue;
                    break;
                case 3:
                    this.Addr2 = fieldValue;
                    break;
                case 4:
                    this.Jur = fieldValue;
                    break;
                case 5:
                    this.City = fieldValue;
                    break;
                case 6:
                    this.State = fieldValue;
                    break;
                case 7:
                    this.Zip = fieldValue;
                    break;
                case 8:
                    this.Phone = fieldValue;
                    break;
                case 9:
                    this.MinToLeave = fieldValue;
                    break;
                case 10:
                    this.AorI = fieldValue;
                    break;
                case 11:
                    this.CategoryOnlyYN = fieldValue;
                    break;
                case 12:
                    this.CreatedDate = fieldValue;
                    break;
                case 13:
                    this.CreatedTime = fieldValue;
                    break;
                case 14:
                    this.CreatedID = fieldValue;
                    break;
                case 15:
                    this.ModifiedDate = fieldValue;
                    break;
                case 16:
                    this.ModifiedTime = fieldValue;
                    break;
                case 17:
                    this.ModifiedID = fieldValue;
                    break;
                case 18:
                    this.Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// With AutoTrimFields false, each field becomes spaces of its width (80 for Desc, 49 for
        /// Filler); with it true, each becomes an empty string.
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
        /// Copies another instance by round-tripping its tRecBuffer through this object's setter,
        /// so this object's trim mode applies to the copy. Null, a mismatched type or any exception
        /// blanks every field instead.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            // make no changes to this object if the passed in object is not a matching object type
            try
            {

                // validate the target object type without lazy loading
                if (sourceRecObj != null)
                {
                    // Only short type names are compared, so a same-named type from another
                    // namespace passes. Reading this type's PropertyInfo against that object then
                    // throws, and the catch clears the record.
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
            // Trim strips both leading and trailing spaces. PadRight never shortens a string,
            // which is why setters cut long values before calling here.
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
            // Must be called before a build's AddToRecord calls; otherwise the new fields are
            // appended to the previous record.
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
            // unchanged; tRecBuffer passes -1 after padding the value itself.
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
            // Keeps the input for GetField; null here makes the first GetField call fail into its
            // catch.
            this._recordToSplit = entireRecord;

            // A one-based pointer, so GetField subtracts 1 before each Substring; -1 marks the
            // split as finished.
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

                // Once the pointer is -1, every later call returns an empty string without reading
                // the record.
                if (this._nextStartField > 0) // only process if user did not re-use a field name
                {

                    if (fieldLength > 0) // assume we have fixed lengths
                    {
                        // Substring throws when fewer than fieldLength characters remain, for
                        // example on an empty or short record, and the catch turns that into an
                        // empty field.
                        fieldValue = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);

                        this._nextStartField += fieldLength;

                        // For a full 279-character record, Filler starts at one-based 231, and
                        // 231+49 = 280 > 279, so the split ends at -1.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A length of zero or less takes everything from the pointer to the end of
                        // the record.
                        fieldValue = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }

                }

            }
            catch (Exception)
            {
                // After this, every remaining field of the same split is empty as well, even if
                // later text would have fitted.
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

            // Only pads. A shorter build is padded to exactly smallestLength, and one of equal or
            // greater length comes back whole.
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // If the build were 230 characters, for example, 49 spaces would be added to
                    // reach 279.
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
