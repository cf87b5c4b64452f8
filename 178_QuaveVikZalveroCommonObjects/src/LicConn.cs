/*
 * Converts a license lock record to and from a fixed 350-character text line made of sixteen
 * columns, LicenseNumber through Filler. Each column is a string property whose setter cuts, trims
 * or space-pads the value to its width. Index-keyed tables for name, start, width, get and set let
 * tRecBuffer process the columns in order 0 to 15. Reading tRecBuffer joins the padded columns in
 * fRecordToBuild; assigning it walks a 1-based cursor over the incoming line and feeds each slice
 * back through the setters. AutoTrimFields and tClone both use that build-and-parse round trip, so
 * widths, indexes and setters must agree.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class LicConn : IDisposable, IZalveroCommonObject
    {
        #region private fields
        /// <summary>
        /// Flipped to true by the private Dispose overload the first time it runs.
        /// </summary>
        private bool fDisposed;
        /// <summary>
        /// False by default, so setters pad short values to the column width; when true they trim
        /// surrounding blanks instead.
        /// </summary>
        private bool fAutoTrimFields = false;

        /// <summary>
        /// The sum of all sixteen widths: 4+4+1+4+7+8+4+2+200+8+4+7+8+4+7+78 = 350. GetRecord pads
        /// the built line to at least this length.
        /// </summary>
        private short fFixedRecordLength = 350;
        /// <summary>
        /// Sixteen columns indexed 0 to 15; the loops in tRecBuffer and tClearRec end at
        /// tFieldCount - 1.
        /// </summary>
        private int fFieldCount = 16;

        /// <summary>
        /// Stored column text after setter processing, so its length is the column width unless
        /// trimming shortened it.
        /// </summary>
        private string fLicenseNumber = string.Empty;
        private string fLockedLicenseNumber = string.Empty;
        private string fLicenseLocked = string.Empty;
        private string fApplicationCount = string.Empty;
        private string fLockedByID = string.Empty;
        private string fLockedByDate = string.Empty;
        private string fLockedByTime = string.Empty;
        private string fLockedBySecond = string.Empty;
        private string fWorkStationName = string.Empty;
        private string fCreatedDate = string.Empty;
        private string fCreatedTime = string.Empty;
        private string fCreatedID = string.Empty;
        private string fModifiedDate = string.Empty;
        private string fModifiedTime = string.Empty;
        private string fModifiedID = string.Empty;
        private string fFiller = string.Empty;

        /// <summary>
        /// State for splitting a line: the source text, and the 1-based next position, where -1
        /// marks the end.
        /// </summary>
        private string fRecordToSplit;
        private short fnextStartField;
        /// <summary>
        /// Line under construction, emptied by PrepAddToRecord at the start of every tRecBuffer
        /// read.
        /// </summary>
        private string fRecordToBuild;
        #endregion

        #region Properties
        //LicConn Auto-trimm properties
        /// <summary>
		/// Trims blank spaces at the beginning and end of each field
		/// </summary>
		public bool AutoTrimFields
		{
            get
            {
                return fAutoTrimFields;
            }
            set
            {
                // Set before the round trip so the re-parse applies the new mode.
                fAutoTrimFields = value;
                // Reading and then writing tRecBuffer re-sends every column through its setter. A
                // WorkStationName stored as WS01 plus 196 spaces becomes WS01 when trimming is
                // enabled, and returns to 200 characters when it is disabled.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
		/// LicConn is a fixed record length import/export object that is always 350 characters
		/// </summary>
		public int tFieldCount
        {
            get
            {
                return fFieldCount;
            }
        }

        /// <summary>
		/// LicConn is a fixed record length import/export object that is always 350 characters
		/// </summary>
		public short tFixedRecLen
        {
            get
            {
                return fFixedRecordLength;
            }
        }

        /// <summary>
		/// LicConn record buffer is comprised of the sum of all of the [length,column] pairs.
		/// </summary>
		public string tRecBuffer
        {
            get
            {
                string
                v_tRecBuffer = string.Empty;
                // Starts from an empty buffer so repeated reads don't accumulate.
                PrepAddToRecord();
                for (short byte2 = 0; (byte2 <= (tFieldCount - 1)); byte2 = (short)(byte2 + 1))
                {
                    // No LicConn field is named VarPortion, so every column takes this branch and
                    // the else-if below never matches.
                    if (tFieldName(byte2) != "VarPortion")
                    {
                        // Padding here restores full width for trimmed values, so each column
                        // lands at its tFieldStartPosition offset.
                        AddToRecord(tGetFieldValue(byte2).PadRight(tFieldLength(byte2)), -1);
                    }
                    else if (tFieldName(byte2) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(byte2), -1);
                    }
                }
                // Setters cap every column at its width and this loop pads each to that width, so
                // the joined line is 350 characters and GetRecord returns it as built.
                return GetRecord(tFixedRecLen);
            }

            set
            {
                // Resets the cursor to the start of the new line.
                PrepGetField(value);
                for (short byte1 = 0; (byte1 <= (tFieldCount - 1)); byte1 = (short)(byte1 + 1))
                {
                    if (tFieldName(byte1) != "VarPortion")
                    {
                        // Slices are taken in index order at each column's width. A 40-character
                        // line fills columns 0 to 7, which end at 34, then WorkStationName asks
                        // for 200 characters and Substring throws. WorkStationName and every later
                        // column are then set empty.
                        tSetFieldValue(byte1, GetField(tFieldLength(byte1)));
                    }
                    else if (tFieldName(byte1) == "VarPortion")
                    {
                        tSetFieldValue(byte1, GetField(-1));
                    }
                }
            }
        }


        public string LicenseNumber
        {
            get
            {
                return fLicenseNumber;
            }

            set
            {
                // A value longer than 4 keeps its first 4 characters untrimmed, so "123456"
                // becomes "1234". Shorter values go through GetAutoTrimmedField, which pads "12"
                // to "12" plus two spaces or trims it. A null value throws on the Length read.
                if (value.Length > 4)
                {
                    fLicenseNumber = value.Substring(0, 4);
                }
                else
                {
                    fLicenseNumber = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string LockedLicenseNumber
        {
            get
            {
                return fLockedLicenseNumber;
            }

            set
            {
                if (value.Length > 4)
                {
                    fLockedLicenseNumber = value.Substring(0, 4);
                }
                else
                {
                    fLockedLicenseNumber = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string LicenseLocked
        {
            get
            {
                return fLicenseLocked;
            }

            set
            {
                // Single-character column: a longer value keeps only its first character, and an
                // empty value becomes one space unless trimming is on.
                if (value.Length > 1)
                {
                    fLicenseLocked = value.Substring(0, 1);
                }
                else
                {
                    fLicenseLocked = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string ApplicationCount
        {
            get
            {
                return fApplicationCount;
            }

            set
            {
                // Width 4; the count is held as text with no numeric validation.
                if (value.Length > 4)
                {
                    fApplicationCount = value.Substring(0, 4);
                }
                else
                {
                    fApplicationCount = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string LockedByID
        {
            get
            {
                return fLockedByID;
            }

            set
            {
                if (value.Length > 7)
                {
                    fLockedByID = value.Substring(0, 7);
                }
                else
                {
                    fLockedByID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        public string LockedByDate
        {
            get
            {
                return fLockedByDate;
            }

            set
            {
                // Width 8, at offset 20.
                if (value.Length > 8)
                {
                    fLockedByDate = value.Substring(0, 8);
                }
                else
                {
                    fLockedByDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string LockedByTime
        {
            get
            {
                return fLockedByTime;
            }

            set
            {
                // Width 4, at offset 28.
                if (value.Length > 4)
                {
                    fLockedByTime = value.Substring(0, 4);
                }
                else
                {
                    fLockedByTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string LockedBySecond
        {
            get
            {
                return fLockedBySecond;
            }

            set
            {
                // Width 2, at offset 32.
                if (value.Length > 2)
                {
                    fLockedBySecond = value.Substring(0, 2);
                }
                else
                {
                    fLockedBySecond = GetAutoTrimmedField(value, 2);
                }
            }
        }
        public string WorkStationName
        {
            get
            {
                return fWorkStationName;
            }

            set
            {
                // Width 200, the widest column, spanning offsets 34 to 233; longer names are cut
                // at 200 characters.
                if (value.Length > 200)
                {
                    fWorkStationName = value.Substring(0, 200);
                }
                else
                {
                    fWorkStationName = GetAutoTrimmedField(value, 200);
                }
            }
        }
        public string CreatedDate
        {
            get
            {
                return fCreatedDate;
            }

            set
            {
                if (value.Length > 8)
                {
                    fCreatedDate = value.Substring(0, 8);
                }
                else
                {
                    fCreatedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string CreatedTime
        {
            get
            {
                return fCreatedTime;
            }

            set
            {
                if (value.Length > 4)
                {
                    fCreatedTime = value.Substring(0, 4);
                }
                else
                {
                    fCreatedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string CreatedID
        {
            get
            {
                return fCreatedID;
            }

            set
            {
                if (value.Length > 7)
                {
                    fCreatedID = value.Substring(0, 7);
                }
                else
                {
                    fCreatedID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        public string ModifiedDate
        {
            get
            {
                return fModifiedDate;
            }

            set
            {
                if (value.Length > 8)
                {
                    fModifiedDate = value.Substring(0, 8);
                }
                else
                {
                    fModifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string ModifiedTime
        {
            get
            {
                return fModifiedTime;
            }

            set
            {
                if (value.Length > 4)
                {
                    fModifiedTime = value.Substring(0, 4);
                }
                else
                {
                    fModifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string ModifiedID
        {
            get
            {
                return fModifiedID;
            }

            set
            {
                if (value.Length > 7)
                {
                    fModifiedID = value.Substring(0, 7);
                }
                else
                {
                    fModifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        public string Filler
        {
            get
            {
                return fFiller;
            }

            set
            {
                // Width 78, covering offsets 272 to 349, the tail of the 350-character line.
                if (value.Length > 78)
                {
                    fFiller = value.Substring(0, 78);
                }
                else
                {
                    fFiller = GetAutoTrimmedField(value, 78);
                }
            }
        }
        #endregion

        #region Methods
        public LicConn()
        {
         }

        /// <summary>
        /// Runs the private overload, which only records the disposed state, then tells the garbage
        /// collector to skip finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
		/// Dispose method
		/// </summary>
		/// <param name="disposing"></param>
		private void Dispose(bool disposing)
        {
            // The flag changes only once; the disposing parameter is not looked at, and nothing
            // else is released.
            if (!this.fDisposed)
            {
                this.fDisposed = true;
            }
        }

        public string tFieldName
            (short fieldNumber)
        {
            // Index-to-name table. tRecBuffer tests its result against "VarPortion", a name this
            // table never returns; indexes outside 0 to 15 give an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return "LicenseNumber";
                case 1:
                    return "LockedLicenseNumber";
                case 2:
                    return "LicenseLocked";
                case 3:
                    return "ApplicationCount";
                case 4:
                    return "LockedByID";
                case 5:
                    return "LockedByDate";
                case 6:
                    return "LockedByTime";
                case 7:
                    return "LockedBySecond";
                case 8:
                    return "WorkStationName";
                case 9:
                    return "CreatedDate";
                case 10:
                    return "CreatedTime";
                case 11:
                    return "CreatedID";
                case 12:
                    return "ModifiedDate";
                case 13:
                    return "ModifiedTime";
                case 14:
                    return "ModifiedID";
                case 15:
                    return "Filler";
            }
            return string.Empty;
        }

        public short tFieldByName
            (string fieldName)
        {
            // Reverse lookup, case-sensitive; an unrecognized name returns -1.
            switch (fieldName)
            {
                case "LicenseNumber":
                    return 0;
                case "LockedLicenseNumber":
                    return 1;
                case "LicenseLocked":
                    return 2;
                case "ApplicationCount":
                    return 3;
                case "LockedByID":
                    return 4;
                case "LockedByDate":
                    return 5;
                case "LockedByTime":
                    return 6;
                case "LockedBySecond":
                    return 7;
                case "WorkStationName":
                    return 8;
                case "CreatedDate":
                    return 9;
                case "CreatedTime":
                    return 10;
                case "CreatedID":
                    return 11;
                case "ModifiedDate":
                    return 12;
                case "ModifiedTime":
                    return 13;
                case "ModifiedID":
                    return 14;
                case "Filler":
                    return 15;
            }
            return -1;
        }

        public short tFieldStartPosition
            (short fieldNumber)
        {
            // Zero-based offsets, each the running sum of earlier widths: LicenseLocked at 8,
            // WorkStationName at 34, Filler at 272. Parsing never reads these and depends on index
            // order and widths, so the three tables must change together. Unknown indexes give 0.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 4;
                case 2:
                    return 8;
                case 3:
                    return 9;
                case 4:
                    return 13;
                case 5:
                    return 20;
                case 6:
                    return 28;
                case 7:
                    return 32;
                case 8:
                    return 34;
                case 9:
                    return 234;
                case 10:
                    return 242;
                case 11:
                    return 246;
                case 12:
                    return 253;
                case 13:
                    return 261;
                case 14:
                    return 265;
                case 15:
                    return 272;
            }
            return 0;
        }

        public short tFieldLength
            (short fieldNumber)
        {
            // Column widths summing to tFixedRecLen. Each setter repeats its own width as a
            // literal, so changing one here means changing the matching setter too. Unknown
            // indexes give 0.
            switch (fieldNumber)
            {
                case 0:
                    return 4;
                case 1:
                    return 4;
                case 2:
                    return 1;
                case 3:
                    return 4;
                case 4:
                    return 7;
                case 5:
                    return 8;
                case 6:
                    return 4;
                case 7:
                    return 2;
                case 8:
                    return 200;
                case 9:
                    return 8;
                case 10:
                    return 4;
                case 11:
                    return 7;
                case 12:
                    return 8;
                case 13:
                    return 4;
                case 14:
                    return 7;
                case 15:
                    return 78;
            }
            return 0;
        }

        public string tGetFieldValue
            (short fieldNumber)
        {
            // Used by the tRecBuffer getter; an out-of-range index yields an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return LicenseNumber;
                case 1:
                    return LockedLicenseNumber;
                case 2:
                    return LicenseLocked;
                case 3:
                    return ApplicationCount;
                case 4:
                    return LockedByID;
                case 5:
                    return LockedByDate;
                case 6:
                    return LockedByTime;
                case 7:
                    return LockedBySecond;
                case 8:
                    return WorkStationName;
                case 9:
                    return CreatedDate;
                case 10:
                    return CreatedTime;
                case 11:
                    return CreatedID;
                case 12:
                    return ModifiedDate;
                case 13:
                    return ModifiedTime;
                case 14:
                    return ModifiedID;
                case 15:
                    return Filler;
            }
            return string.Empty;
        }

        public void tSetFieldValue
            (short fieldNumber, string fieldValue)
        {
            // Assigns through the public properties, so parsed text is cut, trimmed or padded like
            // any direct assignment. Indexes without a case do nothing.
            switch (fieldNumber)
            {
                case 0:
                    LicenseNumber = fieldValue;
                    break;
                case 1:
                    LockedLicenseNumber = fieldValue;
                    break;
                case 2:
                    LicenseLocked = fieldValue;
                    break;
                case 3:
                    ApplicationCount = fieldValue;
                    break;
                case 4:
                    LockedByID = fieldValue;
                    break;
                case 5:
                    LockedByDate = fieldValue;
                    break;
                case 6:
                    LockedByTime = fieldValue;
                    break;
                case 7:
                    LockedBySecond = fieldValue;
                    break;
                case 8:
                    WorkStationName = fieldValue;
                    break;
                case 9:
                    CreatedDate = fieldValue;
                    break;
                case 10:
                    CreatedTime = fieldValue;
                    break;
                case 11:
                    CreatedID = fieldValue;
                    break;
                case 12:
                    ModifiedDate = fieldValue;
                    break;
                case 13:
                    ModifiedTime = fieldValue;
                    break;
                case 14:
                    ModifiedID = fieldValue;
                    break;
                case 15:
                    Filler = fieldValue;
                    break;
            }
        }

        public void tClearRec()
        {
            // Sends an empty string to each of the sixteen columns, leaving each as spaces of its
            // width, or empty in trim mode.
            for (short byte0 = 0; (byte0 <= (tFieldCount - 1)); byte0 = (short)(byte0 + 1))
            {
                tSetFieldValue(byte0, string.Empty);
            }
        }

        public void tClone(object sourceRecObj)
        {
            try
            {
                // Copying goes through the text form: the source's tRecBuffer is parsed here. This
                // instance's AutoTrimFields, not the source's, decides how the copied values are
                // stored.
                if (sourceRecObj != null)
                {
                    // Only the unqualified type names are compared. On a null or mismatched
                    // source, the record is cleared by parsing an empty line.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Reflection reads tRecBuffer from the source using this type's property
                        // definition.
                        this.tRecBuffer = ((string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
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
                // Any exception from the read or the parse resets to the same cleared record.
                this.tRecBuffer = string.Empty;
            }
        }

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim mode may return a shorter or empty string. Otherwise PadRight brings the value,
            // which callers keep within fieldLength, to exactly that width.
            if (fAutoTrimFields)
            {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            // Must be called before a series of AddToRecord calls.
            fRecordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // The getter passes -1, so this just appends; a positive width pads but never cuts.
            if (fieldLength > 0)
            {
                fRecordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                fRecordToBuild += field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            fRecordToSplit = entireRecord;
            // Positions are 1-based, and GetField converts them with - 1. A null line makes the
            // first Substring throw, which GetField catches.
            fnextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string vField = string.Empty;
            try
            {
                // Once the cursor is -1, the remaining calls return empty strings.
                if (fnextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when fewer than fieldLength characters remain; the catch below
                        // returns an empty field and ends the scan.
                        vField = fRecordToSplit.Substring(fnextStartField - 1, fieldLength);
                        fnextStartField += fieldLength;
                        // For a 350-character line the cursor reaches 351 after Filler and is
                        // marked finished. On a longer line, characters after 350 are never read,
                        // because no field follows Filler.
                        if (fnextStartField > fRecordToSplit.Length)
                        {
                            fnextStartField = -1;
                        }
                    }
                    else
                    {
                        // A non-positive width reads to the end of the line; no LicConn field
                        // requests this.
                        vField = fRecordToSplit.Substring(fnextStartField - 1);
                        fnextStartField = -1;
                    }
                }
            }
            catch
            {
                fnextStartField = -1;
                return string.Empty;
            }
            return vField;
        }

        private string GetRecord(short smallestLength)
        {
            string v_tRecBuffer = string.Empty;

            // Only a line shorter than smallestLength is padded. PadRight already makes it exactly
            // that long, so the Substring keeps all of it. A non-positive minimum leaves the
            // buffer unchanged.
            if (fRecordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    v_tRecBuffer = fRecordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    v_tRecBuffer = fRecordToBuild;
                }
            }
            else
            {
                // A line already at or above the minimum is returned as built.
                v_tRecBuffer = fRecordToBuild;
            }
            return v_tRecBuffer;
        }
        #endregion
    }
}
