using System;

namespace QuaveVik.Zalvero.Common.Objects
{

    /// <remarks></remarks>
    [Serializable()]
    // ReSharper disable InconsistentNaming
	public class MSGXASiteDetailQueryString : IDisposable, IZalveroCommonObject
	// ReSharper restore InconsistentNaming
    {
        // To detect redundant calls

        /// <remarks></remarks>
        private bool _disposed;

        /// <remarks></remarks>
        private bool _autoTrimFields;

        /// <remarks></remarks>
        private string _recordToSplit;
        /// <remarks></remarks>
        private short _nextStartField;
        /// <remarks></remarks>
        private string _recordToBuild;

        /// <remarks></remarks>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // Set the flag before the round trip below, because the field setters read it
                // while the record is split again.
                _autoTrimFields = value;
                // Reading tRecBuffer builds the padded 150-char record, and writing it back passes
                // every field through its setter under the new mode. Turning trimming on turns
                // "AB" plus eight spaces into "AB" in a 10-wide field; turning it off pads "AB"
                // back out to ten characters.
                tRecBuffer = tRecBuffer; // forces trim checks on existing fields
            }
        }

        /// <remarks></remarks>
        private short _fixedRecordLength = 150;
        /// <remarks></remarks>
        private int _fieldCount = 10;

        /// <remarks></remarks>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        /// <remarks></remarks>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <remarks></remarks>
        public string tRecBuffer
        {
            get
            {
                // Fields go out in index order, each padded to its width and never wider, since
                // the setters cut longer values. 10+20+20+10+7+3+10+15+1+54 = 150, so the result
                // is always exactly tFixedRecLen characters.
                string completeRecord = string.Empty;
                int fieldCountMinusOne = tFieldCount - 1;
                // Clears the shared build buffer; without it each read would append to the
                // previous record.
                PrepAddToRecord();
                for (short fieldNumber = 0; fieldNumber <= fieldCountMinusOne; fieldNumber++)
                {
                    // No field of this record is named VarPortion, so every field takes the padded
                    // fixed-width path.
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {

                        // Pads here because values stored while AutoTrimFields is on are shorter
                        // than their width; -1 keeps AddToRecord from padding again.
                        AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
                    }
                    else
                    {
                        if (tFieldName(fieldNumber) == "VarPortion")
                        {
                            AddToRecord(tGetFieldValue(fieldNumber), -1);
                        }
                    }
                }
                // The built string is already 150 long, so GetRecord returns it unchanged.
                completeRecord = GetRecord(tFixedRecLen);
                return completeRecord;
            }
            set
            {
                // Splitting is purely sequential by tFieldLength and never consults
                // tFieldStartPosition, so widths and index order alone decide where each field is
                // read from.
                int fieldCountMinusOne = tFieldCount - 1;
                // A null or empty value makes the first read fail, which leaves every field empty,
                // or blank to full width when trimming is off.
                PrepGetField(value);
                for (short fieldNumber = 0; fieldNumber <= fieldCountMinusOne; fieldNumber++)
                {
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {

                        // Each slice goes through its property setter, so it is trimmed or kept
                        // padded per AutoTrimFields. A line shorter than 150 loses the field
                        // crossing its end and every later one: at 149 characters only Filler
                        // comes back empty.
                        tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
                    }
                    else
                    {
                        if (tFieldName(fieldNumber) == "VarPortion")
                        {
                            tSetFieldValue(fieldNumber, GetField(-1));
                        }
                    }
                }
            }
        }

        /// <remarks></remarks>
        private string _xARefID = string.Empty;

        /// <remarks></remarks>
        public string XARefID
        {
            get
            {
                return _xARefID;
            }
            set
            {
                // Values longer than the width are cut to it and not trimmed, even with
                // AutoTrimFields on; shorter ones are trimmed or padded to the width. A null value
                // throws on Length. Every fixed-width setter below follows this rule with its own
                // width.
                if (value.Length > 10)
                {
                    _xARefID = value.Substring(0, 10);
                }
                else
                {
                    _xARefID = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <remarks></remarks>
        private string _xAAgencyFromID = string.Empty;

        /// <remarks></remarks>
        public string XAAgencyFromID
        {
            get
            {
                return _xAAgencyFromID;
            }
            set
            {
                if (value.Length > 20)
                {
                    _xAAgencyFromID = value.Substring(0, 20);
                }
                else
                {
                    _xAAgencyFromID = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <remarks></remarks>
        private string _xAAgencyToID = string.Empty;

        /// <remarks></remarks>
        public string XAAgencyToID
        {
            get
            {
                return _xAAgencyToID;
            }
            set
            {
                if (value.Length > 20)
                {
                    _xAAgencyToID = value.Substring(0, 20);
                }
                else
                {
                    _xAAgencyToID = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <remarks></remarks>
        private string _stateCorrelationID = string.Empty;

        /// <remarks></remarks>
        public string StateCorrelationID
        {
            get
            {
                return _stateCorrelationID;
            }
            set
            {
                if (value.Length > 10)
                {
                    _stateCorrelationID = value.Substring(0, 10);
                }
                else
                {
                    _stateCorrelationID = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <remarks></remarks>
        private string _officerID = string.Empty;

        /// <remarks></remarks>
        public string OfficerID
        {
            get
            {
                return _officerID;
            }
            set
            {
                if (value.Length > 7)
                {
                    _officerID = value.Substring(0, 7);
                }
                else
                {
                    _officerID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <remarks></remarks>
        private string _jur = string.Empty;

        /// <remarks></remarks>
        public string Jur
        {
            get
            {
                return _jur;
            }
            set
            {
                if (value.Length > 3)
                {
                    _jur = value.Substring(0, 3);
                }
                else
                {
                    _jur = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <remarks></remarks>
        private string _siteNumber = string.Empty;

        /// <remarks></remarks>
        public string SiteNumber
        {
            get
            {
                return _siteNumber;
            }
            set
            {
                if (value.Length > 10)
                {
                    _siteNumber = value.Substring(0, 10);
                }
                else
                {
                    _siteNumber = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <remarks></remarks>
        private string _location = string.Empty;

        /// <remarks></remarks>
        public string Location
        {
            get
            {
                return _location;
            }
            set
            {
                if (value.Length > 15)
                {
                    _location = value.Substring(0, 15);
                }
                else
                {
                    _location = GetAutoTrimmedField(value, 15);
                }
            }
        }

        /// <remarks></remarks>
        private string _useNightModeYN = string.Empty;

        /// <remarks></remarks>
        public string UseNightModeYN
        {
            get
            {
                return _useNightModeYN;
            }
            set
            {
                // One character wide: a longer value keeps only its first character, with no check
                // of what that character is.
                if (value.Length > 1)
                {
                    _useNightModeYN = value.Substring(0, 1);
                }
                else
                {
                    _useNightModeYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <remarks></remarks>
        private string _filler = string.Empty;

        /// <remarks></remarks>
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // Whatever is assigned is written out like any other field, so non-blank text here
                // lands at offsets 96 to 149 of the record.
                if (value.Length > 54)
                {
                    _filler = value.Substring(0, 54);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 54);
                }
            }
        }
        /// <remarks></remarks>
        public MSGXASiteDetailQueryString() : base()
        {
        }

        /// <remarks></remarks>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <remarks></remarks>
        private void Dispose(bool disposing)
        {
            // Disposal only records the flag; nothing is released and nothing reads the flag, so
            // the object keeps working after Dispose.
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <remarks></remarks>
        public string tFieldName(short fieldNumber)
        {
            // itemCount is the highest index, not the count; the array holds itemCount + 1 names,
            // and indexes above 9 or below 0 give an empty string.
            short itemCount = 9;
            // this resolves null refs
            string[] fieldNames = new string[itemCount + 1];
            // Names must match the property names and tFieldByName, and their index order is the
            // order of the record.
            fieldNames[0] = "XARefID";
            fieldNames[1] = "XAAgencyFromID";
            fieldNames[2] = "XAAgencyToID";
            fieldNames[3] = "StateCorrelationID";
            fieldNames[4] = "OfficerID";
            fieldNames[5] = "Jur";
            fieldNames[6] = "SiteNumber";
            fieldNames[7] = "Location";
            fieldNames[8] = "UseNightModeYN";
            fieldNames[9] = "Filler";

            if ((fieldNumber >= 0))
            {

                if ((fieldNumber <= itemCount))
                {
                    return fieldNames[fieldNumber];
                }
                else
                {
                    return string.Empty;
                }

            }
            else
            {
                return string.Empty;
            }
        }

        /// <remarks></remarks>
        public short tFieldByName(string fieldName)
        {
            // Matching is exact and case-sensitive; an unknown or null name gives -1.
            switch (fieldName)
            {
                case "XARefID":
                    return 0;
                case "XAAgencyFromID":
                    return 1;
                case "XAAgencyToID":
                    return 2;
                case "StateCorrelationID":
                    return 3;
                case "OfficerID":
                    return 4;
                case "Jur":
                    return 5;
                case "SiteNumber":
                    return 6;
                case "Location":
                    return 7;
                case "UseNightModeYN":
                    return 8;
                case "Filler":
                    return 9;
                default:
                    return -1;
            }
        }

        /// <remarks></remarks>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based offsets, each the sum of the widths before it, e.g. Jur at 60+7 = 67.
            // Unknown numbers give 0, the same as field 0.
            short thisStartPos = 0;
            switch (fieldNumber)
            {
                case 0:
                    thisStartPos = 0;
                    break;
                case 1:
                    thisStartPos = 10;
                    break;
                case 2:
                    thisStartPos = 30;
                    break;
                case 3:
                    thisStartPos = 50;
                    break;
                case 4:
                    thisStartPos = 60;
                    break;
                case 5:
                    thisStartPos = 67;
                    break;
                case 6:
                    thisStartPos = 70;
                    break;
                case 7:
                    thisStartPos = 80;
                    break;
                case 8:
                    thisStartPos = 95;
                    break;
                case 9:
                    thisStartPos = 96;
                    break;
                default:
                    thisStartPos = 0;
                    break;
            }
            return thisStartPos;
        }
        /// <remarks></remarks>
        public short tFieldLength(short fieldNumber)
        {
            // Widths must add up to tFixedRecLen (150) and match the cut width in each property
            // setter. Unknown numbers give 0.
            short thisLen = 0;
            switch (fieldNumber)
            {
                case 0:
                    thisLen = 10;
                    break;
                case 1:
                    thisLen = 20;
                    break;
                case 2:
                    thisLen = 20;
                    break;
                case 3:
                    thisLen = 10;
                    break;
                case 4:
                    thisLen = 7;
                    break;
                case 5:
                    thisLen = 3;
                    break;
                case 6:
                    thisLen = 10;
                    break;
                case 7:
                    thisLen = 15;
                    break;
                case 8:
                    thisLen = 1;
                    break;
                case 9:
                    thisLen = 54;
                    break;
                default:
                    thisLen = 0;
                    break;
            }
            return thisLen;
        }

        /// <remarks></remarks>
        public string tGetFieldValue(short fieldNumber)
        {
            string thisValue = string.Empty;
            switch (fieldNumber)
            {
                case 0:
                    thisValue = XARefID;
                    break;
                case 1:
                    thisValue = XAAgencyFromID;
                    break;
                case 2:
                    thisValue = XAAgencyToID;
                    break;
                case 3:
                    thisValue = StateCorrelationID;
                    break;
                case 4:
                    thisValue = OfficerID;
                    break;
                case 5:
                    thisValue = Jur;
                    break;
                case 6:
                    thisValue = SiteNumber;
                    break;
                case 7:
                    thisValue = Location;
                    break;
                case 8:
                    thisValue = UseNightModeYN;
                    break;
                case 9:
                    thisValue = Filler;
                    break;
                default:
                    thisValue = string.Empty;
                    break;
            }
            return thisValue;
        }
        /// <remarks></remarks>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Numbers without a case are ignored.
            switch (fieldNumber)
            {
                case 0:
                    XARefID = fieldValue;
                    break;
                case 1:
                    XAAgencyFromID = fieldValue;
                    break;
                case 2:
                    XAAgencyToID = fieldValue;
                    break;
                case 3:
                    StateCorrelationID = fieldValue;
                    break;
                case 4:
                    OfficerID = fieldValue;
                    break;
                case 5:
                    Jur = fieldValue;
                    break;
                case 6:
                    SiteNumber = fieldValue;
                    break;
                case 7:
                    Location = fieldValue;
                    break;
                case 8:
                    UseNightModeYN = fieldValue;
                    break;
                case 9:
                    Filler = fieldValue;
                    break;
            }
        }
        /// <remarks></remarks>
        public void tClearRec()
        {
            // Fields end up as full-width blanks unless AutoTrimFields is on, because each empty
            // value passes through its setter.
            for (short i = 0; (i <= tFieldCount - 1); i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }
        /// <remarks></remarks>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // The copy goes through the source's built record string, so this instance's own
                // AutoTrimFields mode decides how copied values are stored.
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared; a same-named type from another
                    // namespace passes here, then fails in the reflection call and lands in the
                    // catch.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        tRecBuffer = (string)(GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else
                    {
                        // A null source, another type or any exception clears every field instead
                        // of keeping the old values.
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                tRecBuffer = string.Empty;
            }

        }

        /// <summary>
        /// Called by a field setter
        /// </summary>
        /// <param name="fieldValue"></param>
        /// <param name="fieldLength"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            string result;
            // Only reached for values no longer than the width. Trim also removes leading spaces,
            // so " 12" is stored as "12" and written back left-aligned.
            if (_autoTrimFields)
            {
                result = fieldValue.Trim();
            }
            else
            {
                // PadRight only adds spaces up to the width; it never cuts.
                result = fieldValue.PadRight(fieldLength);
            }
            return result;
        }

        // for building records
        // Call PrepAddToRecord() ONCE PER RECORD instance
        // Call PrepAddToRecord() before calling AddToRecord(), with all fields to add, in order
        // When calling AddToRecord(), you must include the field length
        //     When fieldLength = -1, AddToRecord() will not Pad the field.  You MUST pad the field yourself
        //     RECOMMENDED usage is to call this ONLY for variable fields
        // After you have added all your fields, call GetRecord()
        /// <summary>
        /// Call PrepAddToRecord() ONCE PER RECORD instance
        ///   Call AddToRecord() for each FixedLen portion that has a value assigned
        ///     field names must be, and in, the appropriate data type order for the record
        ///   Make sure all FixedLen fields are in correct order, and are all added with AddToRecord()
        ///   If there are any Variable fields, call AddToRecord() after hte FixedLen fields, in correct order
        ///   Variable field names must be, and in, the appropriate data type order for the record
        ///     NOTE:  IT IS YOUR RESPONSIBILITY TO PAD EACH FixedLen RECORD
        ///            This method assumes that the user knows he does not want autotrim set
        /// Call GetRecord() and pass it the length (pos/len) of the live portion of the data type
        ///  </summary>
        /// <remarks></remarks>
        private void PrepAddToRecord()
        {
            // _recordToBuild is instance state shared by every tRecBuffer read; this reset keeps
            // reads independent.
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Call PrepAddToRecord() ONCE PER RECORD instance
        ///  Call AddToRecord() for each FixedLen portion that has a value assigned
        ///    field names must be, and in, the appropriate data type order for the record
        ///  Make sure all FixedLen fields are in correct order, and are all added with AddToRecord()
        ///  If there are any Variable fields, call AddToRecord() after hte FixedLen fields, in correct order
        ///  Variable field names must be, and in, the appropriate data type order for the record
        ///    NOTE:  IT IS YOUR RESPONSIBILITY TO PAD EACH FixedLen RECORD
        ///           This method assumes that the user knows he does not want autotrim set
        ///           When fieldLength = -1, AddToRecord() will build the field only as needed (for VarChar and Text)
        ///           RECOMMENDED usage is to call this ONLY for Variable fields
        ///  Call GetRecord() and pass it the length (pos/len) of the live portion of the data type
        ///  </summary>
        /// <param name="field"></param>
        /// <param name="fieldLength"></param>
        /// <remarks></remarks>
        private void AddToRecord(string field, short fieldLength)
        {
            // assume an extra pad operation won't hurt...
            if ((fieldLength > 0))
            {

                // A positive length pads but never truncates, so an over-long field would shift
                // every field after it.
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild = _recordToBuild + field;
            }
        }

        // support methods for getting fields
        // Call PrepGetField() with the entire record, prior to calling GetField()
        // When calling GetField(), you must always pass the length of the field you wish to retrieve
        // For gettnig variable fields, remember, the LAST field that calls
        //    GetField() MUST receive -1 returned from its fieldLen as an indicator to
        //    return everything into that last field
        // DO NOT CALL GetField() until ALL fields are defined as string properties in the Object

        // Call PrepGetField() ONCE FOR EACH record
        //    This method assumes that the user knows he does not want autotrim set
        // Call GetField() FOR EACH field MAINTAINING THE FIELD SIZES FROM THE DATATYPE

        /// <summary>
        /// This method assumes that the user knows he does not want autotrim set
        /// field names must be in correct order
        /// </summary>
        /// <param name="entireRecord"></param>
        /// <remarks></remarks>
        private void PrepGetField(string entireRecord)
        {
            // The cursor is 1-based; 0 or -1 means nothing more can be read.
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        /// <summary>
        /// This method assumes that the user knows he does not want autotrim set.  Field names must be in correct order.
        /// </summary>
        /// <param name="fieldLength"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private string GetField(short fieldLength)
        {
            string thisField = string.Empty;
            try
            {
                // -1 marks an exhausted or failed split; every later call returns an empty string
                // without touching the record.
                if ((_nextStartField > 0))
                {
                    if ((fieldLength > 0))
                    {
                        // Throws when fewer than fieldLength characters remain; the catch then
                        // gives this field an empty string and ends the split.
                        thisField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // For a record of exactly 150 characters the cursor reaches 151 after
                        // Filler and is marked exhausted.
                        if ((_nextStartField > _recordToSplit.Length))
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A length of 0 or below takes everything left.
                        thisField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return thisField;
        }

        /// <summary>
        /// To guarantee adequate record length, pass smallestLength as the length of the fixedLen portion of the struct/datatype
        /// for converting to string, or 0 for C string (Text, Image)
        /// results in everything built with AddToRecord
        /// </summary>
        /// <param name="smallestLength"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private string GetRecord(short smallestLength)
        {
            string thisRecord = string.Empty;
            // Only ever pads: a buffer at or above smallestLength, or any smallestLength of 0 or
            // less, comes back unchanged.
            if ((_recordToBuild.Length < smallestLength))
            {
                if ((smallestLength > 0))
                {
                    // Padding then cutting yields exactly smallestLength characters.
                    thisRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    thisRecord = _recordToBuild;
                }
            }
            else
            {
                thisRecord = _recordToBuild;
            }
            return thisRecord;
        }
    }
}
