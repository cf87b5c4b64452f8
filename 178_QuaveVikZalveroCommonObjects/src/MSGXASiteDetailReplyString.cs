using System;

namespace QuaveVik.Zalvero.Common.Objects
{

    /// <remarks></remarks>
    [Serializable()]
    // ReSharper disable InconsistentNaming
	public class MSGXASiteDetailReplyString : IDisposable, IZalveroCommonObject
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
                // Set the flag first; the setters reached by the round trip below read it.
                _autoTrimFields = value;
                // Rebuilds and re-splits the whole record so the fixed fields take the new mode.
                // VarPortion passes through unchanged, because its setter neither trims nor pads.
                tRecBuffer = tRecBuffer; // forces trim checks on existing fields
            }
        }

        /// <remarks></remarks>
        private short _fixedRecordLength = 150;
        /// <remarks></remarks>
        private int _fieldCount = 11;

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
                // Fields 0 to 9 fill exactly 150 characters and VarPortion is appended after them
                // unpadded. The result is 150 plus its length, e.g. 153 for "ABC".
                string completeRecord = string.Empty;
                int fieldCountMinusOne = tFieldCount - 1;
                // Resets the shared build buffer; without it each read would append to the
                // previous one.
                PrepAddToRecord();
                for (short fieldNumber = 0; fieldNumber <= fieldCountMinusOne; fieldNumber++)
                {
                    // The exact name "VarPortion" from tFieldName selects the unpadded path. Under
                    // any other name field 10 would be padded to 16234 characters on build.
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {

                        // Pads here because trimmed values are shorter than their width; -1 stops
                        // AddToRecord from padding again.
                        AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
                    }
                    else
                    {
                        if (tFieldName(fieldNumber) == "VarPortion")
                        {
                            // VarPortion goes in as stored; a null value adds nothing to the
                            // concatenation.
                            AddToRecord(tGetFieldValue(fieldNumber), -1);
                        }
                    }
                }
                // The built string is never shorter than 150, so GetRecord neither pads nor cuts,
                // and the variable tail survives whole.
                completeRecord = GetRecord(tFixedRecLen);
                return completeRecord;
            }
            set
            {
                int fieldCountMinusOne = tFieldCount - 1;
                // Resets the 1-based cursor. A null or empty value fails the first read, leaving
                // fixed fields blank or empty per AutoTrimFields and VarPortion empty.
                PrepGetField(value);
                for (short fieldNumber = 0; fieldNumber <= fieldCountMinusOne; fieldNumber++)
                {
                    // Same name check as on build. Renamed, field 10 would be read as a 16234-char
                    // slice, which throws on any shorter record and comes back empty.
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {

                        // Fixed fields are read in turn by width. A 149-char line fails on Filler,
                        // so Filler and VarPortion both come back empty.
                        tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
                    }
                    else
                    {
                        if (tFieldName(fieldNumber) == "VarPortion")
                        {
                            // VarPortion must stay the last field, because GetField(-1) takes
                            // everything from offset 150 to the end and closes the cursor. A
                            // record of exactly 150 characters closed the cursor after Filler
                            // already, so VarPortion becomes empty.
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
                // Longer values are cut to the 10-char width without trimming, even with
                // AutoTrimFields on; shorter ones are trimmed or padded. A null value throws on
                // Length. The fixed-width setters below repeat this with their own widths.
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
                // Keeps only the first character of a longer value, whatever it is.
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
        private string _varPortion = string.Empty;

        /// <remarks></remarks>
        public string VarPortion
        {
            get
            {
                return _varPortion;
            }
            set
            {
                // No width, trimming or padding applies: the value is stored as given, null
                // included, and the 16234 from tFieldLength is never enforced.
                _varPortion = value;
            }
        }
        /// <remarks></remarks>
        public MSGXASiteDetailReplyString() : base()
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
            // Only the flag is set; nothing is released or checks it, so the object stays usable
            // after Dispose.
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <remarks></remarks>
        public string tFieldName(short fieldNumber)
        {
            // itemCount is the highest index (10), not the count; indexes outside 0 to 10 give an
            // empty string.
            short itemCount = 10;
            // this resolves null refs
            string[] fieldNames = new string[itemCount + 1];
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
            // Must remain the last name, since the split hands this field the rest of the record.
            fieldNames[10] = "VarPortion";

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
            // Exact, case-sensitive match; unknown or null names give -1.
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
                case "VarPortion":
                    return 10;
                default:
                    return -1;
            }
        }

        /// <remarks></remarks>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based offsets, each the sum of the widths before it; VarPortion starts at 150,
            // right after Filler (96+54). Unknown numbers give 0, the same as field 0.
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
                case 10:
                    thisStartPos = 150;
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
            // Widths 0 to 9 must add up to tFixedRecLen (150) and match each setter's cut width.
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
                case 10:
                    // This value is only reported to callers; tRecBuffer neither pads nor cuts
                    // VarPortion to it.
                    thisLen = 16234;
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
                case 10:
                    thisValue = VarPortion;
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
            // Numbers without a case change nothing.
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
                case 10:
                    VarPortion = fieldValue;
                    break;
            }
        }
        /// <remarks></remarks>
        public void tClearRec()
        {
            // VarPortion becomes empty; fixed fields become full-width blanks unless
            // AutoTrimFields is on, since each empty value goes through its setter.
            for (short i = 0; (i <= tFieldCount); i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }
        /// <remarks></remarks>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // The copy goes through the source's built record string, including its variable
                // tail, and this instance's AutoTrimFields mode decides how fixed values are
                // stored.
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared; a same-named type elsewhere passes
                    // here and then fails in the reflection call, ending in the catch.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        tRecBuffer = (string)(GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else
                    {
                        // A null source, another type or any exception clears every field.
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
            // Only reached for values no longer than the width. Trim drops leading spaces too, so
            // " 12" is written back as "12" plus padding.
            if (_autoTrimFields)
            {
                result = fieldValue.Trim();
            }
            else
            {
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
            // Instance state shared by every tRecBuffer read; this reset keeps reads from piling
            // up.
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

                // Pads but never truncates, so an over-long field here would shift everything
                // after it.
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
            _recordToSplit = entireRecord;
            // The cursor is 1-based; 0 or -1 means nothing more can be read.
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
                // After -1 every call returns an empty string, which is how VarPortion ends up
                // empty once the fixed part has used the whole record.
                if ((_nextStartField > 0))
                {
                    if ((fieldLength > 0))
                    {
                        // Throws when fewer than fieldLength characters remain; the catch gives
                        // this field an empty string and ends the split.
                        thisField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        if ((_nextStartField > _recordToSplit.Length))
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // For VarPortion this returns everything from offset 150 on, of any
                        // length, untrimmed.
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
            // Only pads: a record of 150 or more, which tRecBuffer always builds here, comes back
            // unchanged, as does any smallestLength of 0 or less.
            if ((_recordToBuild.Length < smallestLength))
            {
                if ((smallestLength > 0))
                {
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
