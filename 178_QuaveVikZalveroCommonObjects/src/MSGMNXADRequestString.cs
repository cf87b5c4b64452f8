/*
 * Converts between a fixed-width text record and named string properties, in both directions. The
 * first eleven fixed fields use the same names, widths and offsets as MSGMNXADReplyString. After
 * them come mrNightModeYN at 114 and mrXAgencyFromID at 115, so the fixed part is 135 characters
 * and VarPortion follows it. Reading tRecBuffer pads each fixed value to its width and joins the
 * fields in index order. Assigning tRecBuffer slices the text with a 1-based cursor and sends each
 * slice through tSetFieldValue into setters that cut, pad or trim according to AutoTrimFields. The
 * cursor and the scratch string are instance fields reset by PrepGetField and PrepAddToRecord, and
 * tClone and AutoTrimFields both reuse this round trip.
 */
using System;
using System.Reflection;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Field indexes 0 to 13 are also the record order. The tRecBuffer loops find each field by
	/// adding up the widths in index order, so a field inserted here needs matching entries in
	/// every index switch and an updated _fixedRecordLength and _fieldCount.
	/// </summary>
	[Serializable]
	public class MSGMNXADRequestString : IDisposable, IZalveroCommonObject
	{

        /// <summary>
        /// Set to true by the first Dispose call and never reset.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// Off by default, so short values assigned to the fixed fields are space-padded to their
        /// width, not trimmed.
        /// </summary>
        private bool _autoTrimFields = false;

        #region Field Parsing Plus Record Parsing Backend

	    /// <summary>
        /// base record type used to clone data from another into this one
        /// used when coping query data into updates, adds, deletes.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
	        // Copies by reading the source's record string and assigning it to this instance's
	        // tRecBuffer. The values are therefore cut, padded or trimmed by this instance's
	        // setters under its own AutoTrimFields flag, and the source's flag is not carried
	        // over. A null source, a name mismatch or any exception leads to an empty record,
	        // which resets every field.
	        try
	        {
		       if (sourceRecObj != null)
                {
                    // Only the simple type names are compared, not the namespaces. A same-named
                    // type from elsewhere passes here, then makes GetValue throw, and is handled
                    // by the catch.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Compatible variable cast.
                        PropertyInfo sourceRecBufProp = this.GetType().GetProperty("tRecBuffer");
                        // The PropertyInfo belongs to this type and is applied to the source,
                        // which matches because of the name check above.
                        tRecBuffer = (string) sourceRecBufProp.GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Not compatible.
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // Not compatible.
                    tRecBuffer = string.Empty;
                }
	        }
            catch
            {
                // Not compatible.
                tRecBuffer = string.Empty;
            }
        }


        /// <summary>
        /// preps the internal record (tRecBuffer) for AddToRecord
		/// </summary>
        private void PrepAddToRecord()
        {
            // Empties the scratch string before a build, so that each read of tRecBuffer starts a
            // fresh record instead of adding to the last one.
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Adds on field to record
        /// </summary>
        /// <param name="field">string</param>
        /// <param name="fieldLength">-1 for unlimited. readonly</param>
        private void AddToRecord(string field, short fieldLength)
        {
            // pad the fixed portion only (all are fixed except variported (limit is record length)
            if (fieldLength > 0)
            {
                // Pads a positive width with spaces but never shortens, so a longer value is
                // appended in full.
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                // With a width of zero or less the text goes in as given. The tRecBuffer getter
                // always uses this branch after padding the fixed fields itself.
                _recordToBuild = _recordToBuild + field;
            }
        }


		/// <summary>
        /// Prepares the entire record for use with Field Parsing routine.
        /// use with GetField
        /// </summary>
        /// <param name="entireRecord">text buffer record for whole record to parse</param>
        private void PrepGetField(string entireRecord)
        {
            // Keeps the text to slice, even if it is null; a null record makes the first GetField
            // call end in its catch. The cursor counts from 1, not 0.
            _recordToSplit = entireRecord;
            _nextStartField = 1; // reset for processing THIS record, not whole record;
        }

        /// <summary>
        /// rebuilds record from each field value, prepared with PrepAddToRecord
        /// </summary>
        /// <param name="smallestLength">pads the record to this for overall record length</param>
        /// <returns>record</returns>
        private string GetRecord(short smallestLength)
        {
            string record = string.Empty;
            // The record is padded, never cut. A record shorter than smallestLength is
            // space-filled to exactly that length, and the Substring keeps all of it. Otherwise
            // the record is returned as built, with VarPortion on the end. Here the fixed fields
            // alone already add up to the 135 of tFixedRecLen.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // pad it for certain length, bomb record if you have to!
                    record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    // just pass it back.
                    record = _recordToBuild;
                }
            }
            else
            {
                record = _recordToBuild;
            }
            return record;
        }

        /// <summary>
        /// (AssumedLength) gets next field from previously prepped record string
        /// </summary>
        private string GetField(short fieldLength)
        {
            string field = string.Empty;
            try
            {   
                // A cursor of -1 marks the end of the record or an earlier failure; from then on
                // every call returns an empty string.
                if (_nextStartField > 0)
                {   
                    if (fieldLength > 0)
                    {
                        // The cursor is 1-based, so 1 is subtracted for Substring. A field that
                        // runs past the end makes Substring throw and comes back empty, not
                        // partial. On a 120-character record mrNightModeYN still reads index 114,
                        // but mrXAgencyFromID would need characters 115 to 134, so it and
                        // VarPortion come back empty.
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        // Example: on a record of exactly 135 characters, mrXAgencyFromID starts
                        // at cursor 116 and advances it to 136. That is past the end, so the
                        // cursor becomes -1 and VarPortion reads as empty.
                        _nextStartField = (short) (_nextStartField + fieldLength);
                        // mark for end of record, no more to get
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        // A width of zero or less takes the rest of the record from the cursor; on
                        // a 140-character record VarPortion gets the last 5 characters.
                        field = _recordToSplit.Substring(_nextStartField - 1); // get remaining record
                        _nextStartField = -1; // mark for end of record, no more to get
                    }
                }
            }
            catch
            {   
                //error so mark for No more field parsing
                _nextStartField = -1;
                // Any exception, a null record included, stops parsing for this record; this field
                // and the ones after it come back empty.
                return string.Empty;
            }

            return field;
        }
        #endregion


        #region Constructors, Dispose
        /// <summary>
        /// Backing fields start as empty strings and are padded only when assigned, so a new
        /// instance reads back empty fields, while tRecBuffer still writes spaces for them.
        /// </summary>
        public MSGMNXADRequestString()
        {
        }
        #endregion

        #region Structure Methods
        // containment hierarchy method to support dynamically building all field data
        public string tFieldName(short fieldNumber)
        {
            // Gives the property name for an index, as used by the tRecBuffer loops; any index
            // outside 0 to 13 gives an empty string. The loops treat the name VarPortion as the
            // variable-length tail.
            switch (fieldNumber)
            {
                case 0:
                    {
                        return "mrIDRequesting";

                    }
                case 1:
                    {
                        return "mrXARefID";

                    }
                case 2:
                    {
                        return "mrCorrelationID";

                    }
                case 3:
                    {
                        return "mrSSN";

                    }
                case 4:
                    {
                        return "mrLastName";

                    }
                case 5:
                    {
                        return "mrFirstName";

                    }
                case 6:
                    {
                        return "mrDOB";

                    }
                case 7:
                    {
                        return "mrPrintAllChargesYN";

                    }
                case 8:
                    {
                        return "mrTypeLookUP";

                    }
                case 9:
                    {
                        return "mrLicenseState";

                    }
                case 10:
                    {
                        return "mrLicenseNumber";

                    }
                case 11:
                    {
                        return "mrNightModeYN";

                    }
                case 12:
                    {
                        return "mrXAgencyFromID";

                    }
                case 13:
                    {
                        return "VarPortion";

                    }
                default:
                    {
                        return string.Empty;
                    }
            }
        }

        // containment hierarchy method to support dynamically building all field data
        public Int16 tFieldByName(string fieldName)
        {
            // Reverse of tFieldName, using exact case-sensitive matching; an unknown name gives
            // -1.
            switch (fieldName)
            {
                case "mrIDRequesting":
                    {
                        return 0;
                    }
                case "mrXARefID":
                    {
                        return 1;
                    }
                case "mrCorrelationID":
                    {
                        return 2;
                    }
                case "mrSSN":
                    {
                        return 3;
                    }
                case "mrLastName":
                    {
                        return 4;
                    }
                case "mrFirstName":
                    {
                        return 5;
                    }
                case "mrDOB":
                    {
                        return 6;
                    }
                case "mrPrintAllChargesYN":
                    {
                        return 7;
                    }
                case "mrTypeLookUP":
                    {
                        return 8;
                    }
                case "mrLicenseState":
                    {
                        return 9;
                    }
                case "mrLicenseNumber":
                    {
                        return 10;
                    }
                case "mrNightModeYN":
                    {
                        return 11;
                    }
                case "mrXAgencyFromID":
                    {
                        return 12;
                    }
                case "VarPortion":
                    {
                        return 13;
                    }
                default:
                    {
                        return -1;
                    }
            }
        }

        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            // Zero-based offsets, each the sum of the widths before it; for example mrLastName
            // starts at 38 = 7 + 10 + 10 + 11. An unknown index also gives 0, the same value as
            // field 0.
            switch (fieldNumber)
            {
                case 0:
                    {
                        return 0;
                    }
                case 1:
                    {
                        return 7;
                    }
                case 2:
                    {
                        return 17;
                    }
                case 3:
                    {
                        return 27;
                    }
                case 4:
                    {
                        return 38;
                    }
                case 5:
                    {
                        return 58;
                    }
                case 6:
                    {
                        return 72;
                    }
                case 7:
                    {
                        return 80;
                    }
                case 8:
                    {
                        return 81;
                    }
                case 9:
                    {
                        return 82;
                    }
                case 10:
                    {
                        return 84;
                    }
                case 11:
                    {
                        // mrNightModeYN directly follows mrLicenseNumber: 84 + 30 = 114.
                        return 114;
                    }
                case 12:
                    {
                        // 114 + 1 = 115, right after the one-character mrNightModeYN.
                        return 115;
                    }
                case 13:
                    {
                        // 115 + 20 = 135, the end of the fixed part and the value of tFixedRecLen.
                        return 135;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }

        public Int16 tFieldLength(Int16 fieldNumber)
        {
            // The fixed widths for indexes 0 to 12 add up to 135; an unknown index gives 0.
            switch (fieldNumber)
            {
                case 0:
                    {
                        return 7;
                    }
                case 1:
                    {
                        return 10;
                    }
                case 2:
                    {
                        return 10;
                    }
                case 3:
                    {
                        return 11;
                    }
                case 4:
                    {
                        return 20;
                    }
                case 5:
                    {
                        return 14;
                    }
                case 6:
                    {
                        return 8;
                    }
                case 7:
                    {
                        return 1;
                    }
                case 8:
                    {
                        return 1;
                    }
                case 9:
                    {
                        return 2;
                    }
                case 10:
                    {
                        return 30;
                    }
                case 11:
                    {
                        // One character, matched by the one-character cut in the mrNightModeYN
                        // setter.
                        return 1;
                    }
                case 12:
                    {
                        // Twenty characters, the same width mrXAgencyFromID cuts and pads to.
                        return 20;
                    }
                case 13:
                    {
                        // Added to the 135-character fixed part this makes 16384. The VarPortion
                        // property stores a value of any length.
                        return 16249;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }

        // containment hierarchy method to support dynamically building all field data
        public string tGetFieldValue(Int16 fieldNumber)
        {
            // Returns the stored value, already cut and padded or trimmed; an unknown index gives
            // an empty string.
            switch (fieldNumber)
            {
                case 0:
                    {
                        return mrIDRequesting;
                    }
                case 1:
                    {
                        return mrXARefID;
                    }
                case 2:
                    {
                        return mrCorrelationID;
                    }
                case 3:
                    {
                        return mrSSN;
                    }
                case 4:
                    {
                        return mrLastName;
                    }
                case 5:
                    {
                        return mrFirstName;
                    }
                case 6:
                    {
                        return mrDOB;
                    }
                case 7:
                    {
                        return mrPrintAllChargesYN;
                    }
                case 8:
                    {
                        return mrTypeLookUP;
                    }
                case 9:
                    {
                        return mrLicenseState;
                    }
                case 10:
                    {
                        return mrLicenseNumber;
                    }
                case 11:
                    {
                        return mrNightModeYN;
                    }
                case 12:
                    {
                        return mrXAgencyFromID;
                    }
                case 13:
                    {
                        return VarPortion;
                    }
                default:
                    {
                        return string.Empty;
                    }
            }
        }

        // containment hierarchy method to support dynamically building all field data
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            // Assigns through the property setters, so each fixed value is cut to its width and
            // then padded or trimmed; an index outside 0 to 13 changes nothing. A null value makes
            // a fixed-field setter throw when it reads Length.
            switch (fieldNumber)
            {
                case 0:
                    {
                        mrIDRequesting = fieldValue;
                        break;
                    }
                case 1:
                    {
                        mrXARefID = fieldValue;
                        break;
                    }
                case 2:
                    {
                        mrCorrelationID = fieldValue;
                        break;
                    }
                case 3:
                    {
                        mrSSN = fieldValue;
                        break;
                    }
                case 4:
                    {
                        mrLastName = fieldValue;
                        break;
                    }
                case 5:
                    {
                        mrFirstName = fieldValue;
                        break;
                    }
                case 6:
                    {
                        mrDOB = fieldValue;
                        break;
                    }
                case 7:
                    {
                        mrPrintAllChargesYN = fieldValue;
                        break;
                    }
                case 8:
                    {
                        mrTypeLookUP = fieldValue;
                        break;
                    }
                case 9:
                    {
                        mrLicenseState = fieldValue;
                        break;
                    }
                case 10:
                    {
                        mrLicenseNumber = fieldValue;
                        break;
                    }
                case 11:
                    {
                        mrNightModeYN = fieldValue;
                        break;
                    }
                case 12:
                    {
                        mrXAgencyFromID = fieldValue;
                        break;
                    }
                case 13:
                    {
                        VarPortion = fieldValue;
                        break;
                    }
            }
        }

        /// <summary>
        /// utility method to support dynamically building/parsing field data
        /// </summary>
        public void tClearRec()
        {
            // Counts from 0 through tFieldCount inclusive, so it also visits 14, which
            // tSetFieldValue has no case for. With AutoTrimFields off each fixed field becomes
            // spaces of its width, with it on an empty string, and VarPortion is emptied either
            // way.
            for (Int16 i = 0; i <= tFieldCount; i++)
                tSetFieldValue(i, string.Empty);
        }

        // containment hierarchy method to support dynamically building all field data
        public Int32 tFieldCount
        {
            // Fourteen, so the tRecBuffer loops visit indexes 0 to 13.
            get { return _fieldCount;}
        }

        public Int16 tFixedRecLen
        {
            // 135, the total fixed width, passed by the getter to GetRecord as the shortest
            // allowed record.
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Benefit: Dynamically Build and Parse parts of stated length.
        /// The record buffer serialized as a string.
        /// </summary>
        /// <returns>ByRef String RecBuffer - see above</returns>
        public string tRecBuffer
        {
            // Builds the record in index order in the _recordToBuild scratch field. The thirteen
            // fixed fields are always padded to full width, even when trimmed values are stored,
            // and VarPortion is appended exactly as held.
            get
            {
                // build and return whole span data.

                // create a structure-specific record (non-fixed)
                PrepAddToRecord();
                for (Int16 @field = 0; @field <= (tFieldCount - 1); @field++)
                {
                    switch (tFieldName(@field))
                    {
                        case "VarPortion":
                            // is a variable block, so process none
                            {
                                AddToRecord(tGetFieldValue(@field), -1);
                                break;
                            }
                        default:
                            {
                                // Padding trimmed values back to their width keeps every later
                                // field at its offset. The setters never store a value longer than
                                // the width, so nothing here overruns.
                                AddToRecord(tGetFieldValue(@field).PadRight(tFieldLength(@field)), -1);
                                break;
                            }
                    }
                }
                // complete the buildout
                return GetRecord(tFixedRecLen);
            }
            // Parses in index order with one shared cursor, each slice starting where the last one
            // stopped; this loop order, not tFieldStartPosition, fixes where a field is read. A
            // short or empty record still assigns every field, and the empty strings are then
            // padded or trimmed by the setters.
            set
            {
                // parse out whole span data
                PrepGetField(value);
                for (Int16 @field = 0; @field <= (tFieldCount - 1); @field++)
                {
                    switch (tFieldName(@field))
                    {
                        // The rest of the text after character 135 is kept whole, without trimming
                        // and without a width limit.
                        case "VarPortion":
                            {
                                // Variable length
                                tSetFieldValue(@field, GetField(-1));
                                break;
                            }
                        default:
                            {
                                // With AutoTrimFields off the slice is already full width and is
                                // stored as read; with it on, surrounding spaces are removed.
                                tSetFieldValue(@field, GetField(tFieldLength(@field)));
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Setting the flag also re-applies it to the values already held, not only to later
        /// assignments.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;

                // product will work differently prior to the assignment - need to make sure 
                // it is consistent with prior work - aka LASO code ;)
                string buffer = this.tRecBuffer;
                // The getter pads every fixed field to its width, and re-assigning the result
                // passes each one through a setter that follows the new flag. Example: with
                // trimming on, mrXAgencyFromID holds "AB". Turning trimming off rebuilds it as
                // "AB" plus 18 spaces and stores all 20 characters; turning it on again trims that
                // back to "AB".
                this.tRecBuffer = buffer; // will auto trim now because of trim flag setting :)
            }
        }
        #endregion


        #region Fields
        /// <summary>
        /// Equals the sum of the thirteen fixed widths, 135.
        /// </summary>
        private Int16 _fixedRecordLength = 135;
        /// <summary>
        /// Number of field indexes, 0 to 13, VarPortion included.
        /// </summary>
        private Int32 _fieldCount = 14;

        public string mrIDRequesting
        {
            get { return _mrIDRequesting; }
            set
            {
                // Input longer than the field is cut to 7 characters without trimming, even with
                // AutoTrimFields on; "  ABCDEFG" becomes "  ABCDE". Input that fits goes to
                // GetAutoTrimmedField. The fixed-field setters below repeat this pattern, each
                // with its own width.
                if (value.Length > 7)
                {
                    _mrIDRequesting = value.Substring(0, 7);
                }
                else
                {
                    _mrIDRequesting = GetAutoTrimmedField(value, 7);
                }
            }
        }
        private string _mrIDRequesting = string.Empty;

        public string mrXARefID
        {
            get { return _mrXARefID; }
            set
            {
                if (value.Length > 10)
                {
                    _mrXARefID = value.Substring(0, 10);
                }
                else
                {
                    _mrXARefID = GetAutoTrimmedField(value, 10);
                }
            }
        }
        private string _mrXARefID = string.Empty;

        public string mrCorrelationID
        {
            get { return _mrCorrelationID; }
            set
            {
                if (value.Length > 10)
                {
                    _mrCorrelationID = value.Substring(0, 10);
                }
                else
                {
                    _mrCorrelationID = GetAutoTrimmedField(value, 10);
                }
            }
        }
        private string _mrCorrelationID = string.Empty;

        public string mrSSN
        {
            get { return _mrSSN; }
            set
            {
                if (value.Length > 11)
                {
                    _mrSSN = value.Substring(0, 11);
                }
                else
                {
                    _mrSSN = GetAutoTrimmedField(value, 11);
                }
            }
        }
        private string _mrSSN = string.Empty;

        public string mrLastName
        {
            get { return _mrLastName; }
            set
            {
                if (value.Length > 20)
                {
                    _mrLastName = value.Substring(0, 20);
                }
                else
                {
                    _mrLastName = GetAutoTrimmedField(value, 20);
                }
            }
        }
        private string _mrLastName = string.Empty;

        public string mrFirstName
        {
            get { return _mrFirstName; }
            set
            {
                if (value.Length > 14)
                {
                    _mrFirstName = value.Substring(0, 14);
                }
                else
                {
                    _mrFirstName = GetAutoTrimmedField(value, 14);
                }
            }
        }
        private string _mrFirstName = string.Empty;

        public string mrDOB
        {
            get { return _mrDOB; }
            set
            {
                if (value.Length > 8)
                {
                    _mrDOB = value.Substring(0, 8);
                }
                else
                {
                    _mrDOB = GetAutoTrimmedField(value, 8);
                }
            }
        }
        private string _mrDOB = string.Empty;

        public string mrPrintAllChargesYN
        {
            get { return _mrPrintAllChargesYN; }
            set
            {
                if (value.Length > 1)
                {
                    _mrPrintAllChargesYN = value.Substring(0, 1);
                }
                else
                {
                    _mrPrintAllChargesYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        private string _mrPrintAllChargesYN = string.Empty;

        public string mrTypeLookUP
        {
            get { return _mrTypeLookUP; }
            set
            {
                if (value.Length > 1)
                {
                    _mrTypeLookUP = value.Substring(0, 1);
                }
                else
                {
                    _mrTypeLookUP = GetAutoTrimmedField(value, 1);
                }
            }
        }
        private string _mrTypeLookUP = string.Empty;

        public string mrLicenseState
        {
            get { return _mrLicenseState; }
            set
            {
                if (value.Length > 2)
                {
                    _mrLicenseState = value.Substring(0, 2);
                }
                else
                {
                    _mrLicenseState = GetAutoTrimmedField(value, 2);
                }
            }
        }
        private string _mrLicenseState = string.Empty;

        public string mrLicenseNumber
        {
            get { return _mrLicenseNumber; }
            set
            {
                if (value.Length > 30)
                {
                    _mrLicenseNumber = value.Substring(0, 30);
                }
                else
                {
                    _mrLicenseNumber = GetAutoTrimmedField(value, 30);
                }
            }
        }
        private string _mrLicenseNumber = string.Empty;

        public string mrNightModeYN
        {
            get { return _mrNightModeYN; }
            set
            {
                // Only the first character of longer input is kept; an empty value becomes one
                // space, or stays empty when trimming is on.
                if (value.Length > 1)
                {
                    _mrNightModeYN = value.Substring(0, 1);
                }
                else
                {
                    _mrNightModeYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        private string _mrNightModeYN = string.Empty;

        public string mrXAgencyFromID
        {
            get { return _mrXAgencyFromID; }
            set
            {
                // Longer input keeps its first 20 characters untrimmed; shorter input is padded to
                // 20 or trimmed, depending on AutoTrimFields.
                if (value.Length > 20)
                {
                    _mrXAgencyFromID = value.Substring(0, 20);
                }
                else
                {
                    _mrXAgencyFromID = GetAutoTrimmedField(value, 20);
                }
            }
        }
        private string _mrXAgencyFromID = string.Empty;

        public string VarPortion
        {
            get { return _varPortion; }
            // Stored unchanged: no cut to a width, no padding, no trimming.
            set { _varPortion = value; }
        }
        private string _varPortion = string.Empty;

        /// <summary>
        /// The trim removes whitespace from both ends. The padding fills on the right up to
        /// fieldLength and never shortens; callers only pass values that already fit.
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
        #endregion

        #region Private Members

        /// <summary>
        /// protected structure members to break apart record
        /// </summary>
        private string _recordToSplit;

        /// <summary>
        /// protected structure members to break apart record
        /// </summary>
        private Int16 _nextStartField; // >0 OK, -1 END of RECORD, NO MORE TO GET

        /// <summary>
        /// protected structure members to build record
        /// </summary>
        private string _recordToBuild;
        #endregion

        #region IDisposeable
        /// <summary>
        /// basic dispose clause
        /// </summary>
        public void Dispose() 
        {
            // Only records that the instance has been disposed; nothing else is released.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// basic disposing clause to create whole dispose implementation
        /// </summary>
        private void Dispose(bool disposing)
        {
            // The first call sets the flag; any later call finds it already set and does nothing.
            if (!_disposed) {
                // Note disposing has been done.
                _disposed = true;             
            }
        }

        #endregion

    }
}
