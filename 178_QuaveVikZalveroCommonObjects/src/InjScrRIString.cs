/*
 * Holds one fixed-width record of twelve text fields, 78 characters in all, and converts between
 * the separate field values and a single record string. Reading tRecBuffer walks the fields in
 * index order, pads each to its width from tFieldLength and joins them; writing tRecBuffer cuts
 * the string back into slices with a one-based cursor and sends each slice through tSetFieldValue
 * to the property setters. Each setter cuts a longer value to the field width and otherwise trims
 * or pads it according to AutoTrimFields, so no stored value is wider than its field. The
 * index-keyed methods let callers handle fields by number or name, and both tClone and
 * AutoTrimFields reuse the record round trip.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    #region \bin\Debug\InjScr.RI.xsd

    /// <summary>
    /// Built from schema definition: \bin\Debug\InjScr.RI.xsd
    /// </summary>
    [Serializable]
    public class InjScrRIString : IDisposable, IZalveroCommonObject
    {
        #region Declarations
        /// <summary>
        /// Set once by Dispose(bool), so repeated disposal does nothing further.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Read by GetAutoTrimmedField to choose between trimming a short value and padding it to
        /// the field width.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// This field and _nextStartField hold the parse state of one tRecBuffer set: the string
        /// being cut and the one-based start of the next field, or -1 once the end is passed or a
        /// cut fails.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Accumulates the record during one tRecBuffer get; PrepAddToRecord empties it first.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Equals the sum of the twelve widths in tFieldLength (seven widths of 1, then 5, 30, 5,
        /// 30 and 1), so a built record is exactly this long.
        /// </summary>
        short _fixedRecordLength = 78;
        /// <summary>
        /// Upper bound of every index loop, so indices run from 0 to 11.
        /// </summary>
        int _fieldCount = 12;

        string _injurySeverity = string.Empty;
        string _injPositionInVeh = string.Empty;
        string _ejected = string.Empty;
        string _seatBelt = string.Empty;
        string _transported = string.Empty;
        string _refusedTreatment = string.Empty;
        string _ownDoctor = string.Empty;
        string _takenToCode = string.Empty;
        string _takenToDesc = string.Empty;
        string _takenByCode = string.Empty;
        string _takenByDesc = string.Empty;
        string _helmet = string.Empty;

        #endregion

        #region Public Properties

        /// <summary>
        /// When this is true, all fields are trimmed before being set.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // The flag must be stored before the re-parse, because the round trip feeds each
            // padded field back through its setter under the new mode. For example TakenToCode set
            // to "A" is stored as "A    " with the flag off; turning it on re-reads "A    " and
            // trims it to "A".
            set
            {
                _autoTrimFields = value;

                //Just re-set the record to force the re-padding/trimming of all fields.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Get and set are inverses over the same field table: get joins the fields in index order
        /// and set reads them back in that order, so field order and widths must stay in step with
        /// tFieldLength.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string recordToReturn = string.Empty;

                // Empties the shared build buffer so text from an earlier get is not carried over.
                PrepAddToRecord();

                for (short i = 0; i <= (this.tFieldCount - 1); ++i)
                {
                    // None of the twelve names is VarPortion, so each field takes this branch and
                    // is padded here to its width; passing -1 makes AddToRecord append it as it
                    // is.
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }

                // Setters keep every value within its width and the loop pads each one to that
                // width, so the joined string is already 78 characters and GetRecord returns it
                // unchanged.
                return GetRecord(this.tFixedRecLen);
            } //get
            set
            {
                // Resets the cursor to position 1 so every set parses from the first character.
                PrepGetField(value);

                for (short i = 0; i <= (this.tFieldCount - 1); ++i)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Each slice passes through its property setter, so the current
                        // AutoTrimFields decides trimming. A string too short for a field makes
                        // GetField return empty for that field and all later ones; a 12-character
                        // record fills fields 0 to 7 and leaves 8 to 11 empty. Characters beyond
                        // 78 are never read.
                        this.tSetFieldValue(i, GetField(this.tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.tSetFieldValue(i, GetField(-1));
                    }
                }
            } //set
        } //tRecBuffer

        public string InjurySeverity
        {
            get { return _injurySeverity; }
            // A value longer than 1 keeps only its first character, untrimmed even with
            // AutoTrimFields on; a value of length 0 or 1 becomes a single padded character or is
            // trimmed by GetAutoTrimmedField. The value must be non-null because its Length is
            // read first.
            set
            {
                //We have to trim the string because non-auto-trimmed strings are padded immediately on set
                if (value.Length > 1)
                    _injurySeverity = value.Substring(0, 1);
                else
                    _injurySeverity = GetAutoTrimmedField(value, 1);
            }
        }
        public string InjPositionInVeh
        {
            get { return _injPositionInVeh; }
            set
            {
                //We have to trim the string because non-auto-trimmed strings are padded immediately on set
                if (value.Length > 1)
                    _injPositionInVeh = value.Substring(0, 1);
                else
                    _injPositionInVeh = GetAutoTrimmedField(value, 1);
            }
        }
        public string Ejected
        {
            get { return _ejected; }
            set
            {
                //We have to trim the string because non-auto-trimmed strings are padded immediately on set
                if (value.Length > 1)
                    _ejected = value.Substring(0, 1);
                else
                    _ejected = GetAutoTrimmedField(value, 1);
            }
        }
        public string SeatBelt
        {
            get { return _seatBelt; }
            set
            {
                //We have to trim the string because non-auto-trimmed strings are padded immediately on set
                if (value.Length > 1)
                    _seatBelt = value.Substring(0, 1);
                else
                    _seatBelt = GetAutoTrimmedField(value, 1);
            }
        }
        public string Transported
        {
            get { return _transported; }
            set
            {
                //We have to trim the string because non-auto-trimmed strings are padded immediately on set
                if (value.Length > 1)
                    _transported = value.Substring(0, 1);
                else
                    _transported = GetAutoTrimmedField(value, 1);
            }
        }
        public string RefusedTreatment
        {
            get { return _refusedTreatment; }
            set
            {
                //We have to trim the string because non-auto-trimmed strings are padded immediately on set
                if (value.Length > 1)
                    _refusedTreatment = value.Substring(0, 1);
                else
                    _refusedTreatment = GetAutoTrimmedField(value, 1);
            }
        }
        public string OwnDoctor
        {
            get { return _ownDoctor; }
            set
            {
                //We have to trim the string because non-auto-trimmed strings are padded immediately on set
                if (value.Length > 1)
                    _ownDoctor = value.Substring(0, 1);
                else
                    _ownDoctor = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Same rule with width 5: "ABCDEFG" becomes "ABCDE", while "AB" becomes "AB   " with
        /// AutoTrimFields off or stays "AB" with it on.
        /// </summary>
        public string TakenToCode
        {
            get { return _takenToCode; }
            set
            {
                //We have to trim the string because non-auto-trimmed strings are padded immediately on set
                if (value.Length > 5)
                    _takenToCode = value.Substring(0, 5);
                else
                    _takenToCode = GetAutoTrimmedField(value, 5);
            }
        }
        /// <summary>
        /// Width 30, one of the two widest fields; a cut value keeps any spaces that fall inside
        /// its first 30 characters.
        /// </summary>
        public string TakenToDesc
        {
            get { return _takenToDesc; }
            set
            {
                //We have to trim the string because non-auto-trimmed strings are padded immediately on set
                if (value.Length > 30)
                    _takenToDesc = value.Substring(0, 30);
                else
                    _takenToDesc = GetAutoTrimmedField(value, 30);
            }
        }
        public string TakenByCode
        {
            get { return _takenByCode; }
            set
            {
                //We have to trim the string because non-auto-trimmed strings are padded immediately on set
                if (value.Length > 5)
                    _takenByCode = value.Substring(0, 5);
                else
                    _takenByCode = GetAutoTrimmedField(value, 5);
            }
        }
        public string TakenByDesc
        {
            get { return _takenByDesc; }
            set
            {
                //We have to trim the string because non-auto-trimmed strings are padded immediately on set
                if (value.Length > 30)
                    _takenByDesc = value.Substring(0, 30);
                else
                    _takenByDesc = GetAutoTrimmedField(value, 30);
            }
        }
        /// <summary>
        /// Last field, at offset 77, closing the 78-character record.
        /// </summary>
        public string Helmet
        {
            get { return _helmet; }
            set
            {
                //We have to trim the string because non-auto-trimmed strings are padded immediately on set
                if (value.Length > 1)
                    _helmet = value.Substring(0, 1);
                else
                    _helmet = GetAutoTrimmedField(value, 1);
            }
        }

        #endregion

        #region Construction/Destruction

        /// <summary>
        /// Fields start as unpadded empty strings until a setter or tRecBuffer set runs; the
        /// tRecBuffer getter still pads them to full width.
        /// </summary>
        public InjScrRIString()
        {
        }

        /// <summary>
        /// Dispose(bool) only records that disposal happened; nothing else is released.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        #endregion

        #region Protected Methods

        #endregion

        #region Public Methods

        /// <summary>
        /// Index order here is the order of the fields in the record; an index outside 0 to 11
        /// gives an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "InjurySeverity";
                case 1:
                    return "InjPositionInVeh";
                case 2:
                    return "Ejected";
                case 3:
                    return "SeatBelt";
                case 4:
                    return "Transported";
                case 5:
                    return "RefusedTreatment";
                case 6:
                    return "OwnDoctor";
                case 7:
                    return "TakenToCode";
                case 8:
                    return "TakenToDesc";
                case 9:
                    return "TakenByCode";
                case 10:
                    return "TakenByDesc";
                case 11:
                    return "Helmet";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName; the match is case-sensitive, and an unknown or null name gives
        /// -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "InjurySeverity":
                    return 0;
                case "InjPositionInVeh":
                    return 1;
                case "Ejected":
                    return 2;
                case "SeatBelt":
                    return 3;
                case "Transported":
                    return 4;
                case "RefusedTreatment":
                    return 5;
                case "OwnDoctor":
                    return 6;
                case "TakenToCode":
                    return 7;
                case "TakenToDesc":
                    return 8;
                case "TakenByCode":
                    return 9;
                case "TakenByDesc":
                    return 10;
                case "Helmet":
                    return 11;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, each the sum of the widths before it: TakenToDesc starts at 12
        /// because fields 0 to 6 take 7 characters and TakenToCode takes 5. tRecBuffer builds and
        /// parses without these offsets; an unknown index returns 0, the same as field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 1;
                case 2:
                    return 2;
                case 3:
                    return 3;
                case 4:
                    return 4;
                case 5:
                    return 5;
                case 6:
                    return 6;
                case 7:
                    return 7;
                case 8:
                    return 12;
                case 9:
                    return 42;
                case 10:
                    return 47;
                case 11:
                    return 77;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// These widths drive both building and parsing, and an unknown index returns 0. A width
        /// change must be matched in the setter limit, the later start offsets and
        /// _fixedRecordLength.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 1;
                case 1:
                    return 1;
                case 2:
                    return 1;
                case 3:
                    return 1;
                case 4:
                    return 1;
                case 5:
                    return 1;
                case 6:
                    return 1;
                case 7:
                    return 5;
                case 8:
                    return 30;
                case 9:
                    return 5;
                case 10:
                    return 30;
                case 11:
                    return 1;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// The value comes back as stored, so it can be shorter than its width when AutoTrimFields
        /// is on or before any set; an unknown index gives an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.InjurySeverity;
                case 1:
                    return this.InjPositionInVeh;
                case 2:
                    return this.Ejected;
                case 3:
                    return this.SeatBelt;
                case 4:
                    return this.Transported;
                case 5:
                    return this.RefusedTreatment;
                case 6:
                    return this.OwnDoctor;
                case 7:
                    return this.TakenToCode;
                case 8:
                    return this.TakenToDesc;
                case 9:
                    return this.TakenByCode;
                case 10:
                    return this.TakenByDesc;
                case 11:
                    return this.Helmet;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Routes through the property setters so the width and trimming rules apply; an unknown
        /// index is ignored without error.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.InjurySeverity = fieldValue;
                    break;
                case 1:
                    this.InjPositionInVeh = fieldValue;
                    break;
                case 2:
                    this.Ejected = fieldValue;
                    break;
                case 3:
                    this.SeatBelt = fieldValue;
                    break;
                case 4:
                    this.Transported = fieldValue;
                    break;
                case 5:
                    this.RefusedTreatment = fieldValue;
                    break;
                case 6:
                    this.OwnDoctor = fieldValue;
                    break;
                case 7:
                    this.TakenToCode = fieldValue;
                    break;
                case 8:
                    this.TakenToDesc = fieldValue;
                    break;
                case 9:
                    this.TakenByCode = fieldValue;
                    break;
                case 10:
                    this.TakenByDesc = fieldValue;
                    break;
                case 11:
                    this.Helmet = fieldValue;
                    break;
            } //switch
        }

        /// <summary>
        /// Empty strings go through the setters, so fields become full-width spaces with
        /// AutoTrimFields off or empty strings with it on; either way the record reads back as 78
        /// spaces.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= (this.tFieldCount - 1); ++i)
            {
                this.tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies by text: the source's padded record is read and parsed into this object, so this
        /// object's AutoTrimFields, not the source's, decides trimming.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // Only simple type names are compared. The PropertyInfo is taken from this type
                // and invoked on the source, so a same-named type from another namespace makes
                // GetValue throw, and the catch then clears the record.
                if (sourceRecObj != null)
                {
                    //tRecBuffer property is in all code-generated serializable message classes
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                        //if source is the same type
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    else
                        //sourceRecObj is not the same type, erase
                        this.tRecBuffer = string.Empty;
                }
                else
                    //sourceRecObj is null, erase
                    this.tRecBuffer = string.Empty;
            }
            catch
            {
                // Any failure in lookup, invocation or cast leaves this object with every field
                // cleared.
                this.tRecBuffer = string.Empty;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Returns a field that is trimmed or padded according to the AutoTrimFields property
        /// </summary>
        /// <param name="fieldValue"></param>
        /// <param name="fieldLength"></param>
        /// <returns></returns>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim removes spaces on both sides, so " 12" comes back as "12" and is later padded
            // on the right, shifting it left in the record. Callers only pass values no longer
            // than fieldLength, so PadRight yields exactly fieldLength characters.
            if (_autoTrimFields == true)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // A positive width pads here; tRecBuffer always passes -1 after padding the value
            // itself, so only the plain append runs.
            if (fieldLength > 0)
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            else
                _recordToBuild = _recordToBuild + field; //length <= 0 denotes var length
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is one-based; GetField subtracts 1 when slicing.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string fieldToReturn = string.Empty;

            try
            {
                // A cursor of -1 means the end was passed or an earlier slice failed; each later
                // call then returns an empty string.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when fewer than fieldLength characters remain or the
                        // record is null; the catch turns that into an empty field.
                        fieldToReturn = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Passing the last character ends parsing: for a 78-character record the
                        // cursor reaches 79 after Helmet and becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        // A variable-length slice takes the rest of the record and ends parsing.
                        fieldToReturn = _recordToSplit.Substring(_nextStartField - 1); //length <= 0 denotes var length
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }

            return fieldToReturn;
        }

        private string GetRecord(short smallestLength)
        {
            string recordToReturn = string.Empty;

            // Pads a short record up to smallestLength but never shortens a longer one; after
            // PadRight the Substring takes the whole string. A non-positive length leaves the
            // record as built.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    recordToReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    recordToReturn = _recordToBuild;
            }
            else
                recordToReturn = _recordToBuild;

            return recordToReturn;
        }

        #endregion
    }

    #endregion
}
