/*
 * Holds one 556-character fixed-width record of 24 fields and converts between the whole string
 * and per-field string properties; most fields are one character wide, and a 495-character Filler
 * at offset 61 takes the rest. Each setter cuts input longer than its width and otherwise pads it
 * with spaces or, when AutoTrimFields is on, trims it. Reading tRecBuffer pads and joins the
 * fields in number order; assigning it slices the string by the same widths with a one-based
 * cursor and passes each slice to the matching setter. The name, number, offset, width and value
 * switches must agree field for field, and the widths must sum to 556.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Insp Types
    /// </summary>
    [Serializable]
    public class InspType : IDisposable, IZalveroCommonObject
    {
        #region Public Constant-Like Readonly Properties
        #endregion

        #region Private Fields
        private bool _disposed;
        /// <summary>
        /// String being parsed by GetField; set by PrepGetField at the start of each tRecBuffer
        /// assignment.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based cursor into _recordToSplit: starts at 1, grows by each field width, and is -1
        /// once the record is used up or a slice fails. As a short it holds offsets far past 556.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Text built by the tRecBuffer getter; emptied by PrepAddToRecord and grown by
        /// AddToRecord.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Sum of the widths in tFieldLength: 5 + twelve one-character fields + 8+4+7+8+4+7 +
        /// 1+1+1+3 + 495 = 556, which is also Filler's offset 61 plus 495.
        /// </summary>
        private short _fixedRecordLength = 556;
        /// <summary>
        /// Count of fields numbered 0 to 23; the loops in tRecBuffer and tClearRec run from 0 to
        /// this count minus one.
        /// </summary>
        private int _fieldCount = 24;
        /// <summary>
        /// Every value starts empty, so a new instance builds a record of 556 spaces.
        /// </summary>
        private string _inspTypeCode = string.Empty;
        private string _recommendationsYN = string.Empty;
        private string _remarksYN = string.Empty;
        private string _violationsYN = string.Empty;
        private string _citizenComplaintsYN = string.Empty;
        private string _permitsYN = string.Empty;
        private string _reInspectionsYN = string.Empty;
        private string _narrativesYN = string.Empty;
        private string _defaultScheduleType = string.Empty;
        private string _feeNAR = string.Empty;
        private string _siteNAR = string.Empty;
        private string _callNumberNAR = string.Empty;
        private string _contactNAR = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _phoneEmailYN = string.Empty;
        private string _schedulingYN = string.Empty;
        private string _recurring = string.Empty;
        private string _monthsTillNext = string.Empty;
        private string _filler = string.Empty;
        #endregion

        #region Public Constructors and Destructors
        /// <summary>
        /// Requirement 20108: Auto-Trim is On for this Record
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Initializes a new instance of the <see cref="InspType"/> class.
        /// </summary>
        public InspType()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets or sets a value indicating whether [auto trim fields].
        /// </summary>
        /// <value><c>true</c> if [auto trim fields]; otherwise, <c>false</c>.</value>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }

            set
            {
                // Set first, because the round trip below reassigns every field and each setter
                // reads this flag through GetAutoTrimmedField.
                _autoTrimFields = value;
                // Builds the record from the current values and parses it back so every field is
                // re-stored under the new mode; turning trim on changes an InspTypeCode of "AB   "
                // to "AB", turning it off pads it back to "AB   ". A value with leading spaces
                // loses them once trim is on.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// Requirement 15179: F50 Access to Record Fields by Field Number
        /// </summary>
        /// <value>TheFieldCount.</value>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        /// <summary>
        /// Requirement 15192: F60 Smallest Size of the Record Buffer
        /// </summary>
        /// <value>theFixedRecordLength.</value>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// Requirement 15168: F36 Combine Concatenated Fields into One String
        /// </summary>
        /// <value>theSourceRecBuffer.</value>
        public string tRecBuffer
        {
            // Builds the record from scratch on every read; nothing is cached between reads.
            get
            {
                short cntrLoopCounter1 = 0;
                // Clears text left from the previous read; without this, each read would append
                // another 556 characters.
                this.PrepAddToRecord();
                // Goes through fields 0 to 23 in number order, which is the order of their offsets
                // in tFieldStartPosition.
                for (cntrLoopCounter1 = 0; cntrLoopCounter1 <= this.tFieldCount - 1; cntrLoopCounter1++)
                {
                    if (this.tFieldName(cntrLoopCounter1) != "VarPortion")
                    {
                        // Each stored value is at most its width, so PadRight brings it to exactly
                        // that width, e.g. a trimmed empty ViolationsYN becomes one space; the -1
                        // tells AddToRecord not to pad again.
                        this.AddToRecord(this.tGetFieldValue(cntrLoopCounter1).PadRight(this.tFieldLength(cntrLoopCounter1)), -1);
                    }
                    else if (this.tFieldName(cntrLoopCounter1) == "VarPortion")
                    {
                        // A field named VarPortion would be appended unpadded, at whatever length
                        // its value has.
                        this.AddToRecord(this.tGetFieldValue(cntrLoopCounter1), -1);
                    }

                }

                // Makes the result at least 556 characters; with every field padded to its width
                // the joined text is already 556 long.
                return this.GetRecord(this.tFixedRecLen);
            }

            // Splits the incoming string by the widths in tFieldLength and assigns each slice
            // through tSetFieldValue, so the same cutting and trim rules apply as for direct
            // assignment.
            set
            {
                short cntrLoopCounter1 = 0;

                // Points the cursor at position 1 of the new string, so each assignment parses
                // from the start.
                this.PrepGetField(value);
                for (cntrLoopCounter1 = 0; cntrLoopCounter1 <= this.tFieldCount - 1; cntrLoopCounter1++)
                {
                    if (this.tFieldName(cntrLoopCounter1) != "VarPortion")
                    {
                        // For a 60-character input, fields 0 to 21 slice normally and leave the
                        // cursor at 59; MonthsTillNext then needs offsets 58-60, the slice fails,
                        // and it and Filler are set empty, which their setters pad to 3 and 495
                        // spaces unless auto-trim is on. A full 556-character input ends with
                        // Filler taking 61-555.
                        this.tSetFieldValue(cntrLoopCounter1, this.GetField(this.tFieldLength(cntrLoopCounter1)));
                    }
                    else if (this.tFieldName(cntrLoopCounter1) == "VarPortion")
                    {
                        // GetField(-1) returns the rest of the string from the cursor.
                        this.tSetFieldValue(cntrLoopCounter1, this.GetField(-1));
                    }

                }
            }
        }

        /// <summary>
        /// Gets or sets the insp type code.
        /// </summary>
        /// <value>The insp type code.</value>
        public string InspTypeCode
        {
            get
            {
                return _inspTypeCode;
            }

            // Width 5 at offset 0. Input longer than 5 is cut to its first 5 characters without
            // being trimmed, whatever AutoTrimFields says; shorter input is padded to 5 or, with
            // auto-trim on, trimmed. Assigning null throws at value.Length.
            set
            {
                if (value.Length > 5)
                {
                    _inspTypeCode = value.Substring(0, 5);
                }
                else
                {
                    _inspTypeCode = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Gets or sets the recommendations YN.
        /// </summary>
        /// <value>The recommendations YN.</value>
        public string RecommendationsYN
        {
            get
            {
                return _recommendationsYN;
            }

            // Width 1 at offset 5, the first of twelve one-character fields that run through
            // offset 16: "Yes" is stored as "Y", and "" becomes " " unless auto-trim is on.
            set
            {
                if (value.Length > 1)
                {
                    _recommendationsYN = value.Substring(0, 1);
                }
                else
                {
                    _recommendationsYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Gets or sets the remarks YN.
        /// </summary>
        /// <value>The remarks YN.</value>
        public string RemarksYN
        {
            get
            {
                return _remarksYN;
            }

            // Width 1 at offset 6; the same cut-or-pad rule as RecommendationsYN.
            set
            {
                if (value.Length > 1)
                {
                    _remarksYN = value.Substring(0, 1);
                }
                else
                {
                    _remarksYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Gets or sets the violations YN.
        /// </summary>
        /// <value>The violations YN.</value>
        public string ViolationsYN
        {
            get
            {
                return _violationsYN;
            }

            // Width 1 at offset 7. With auto-trim on, a single space is trimmed to an empty
            // string, which the tRecBuffer getter pads back to one space.
            set
            {
                if (value.Length > 1)
                {
                    _violationsYN = value.Substring(0, 1);
                }
                else
                {
                    _violationsYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Gets or sets the citizen complaints YN.
        /// </summary>
        /// <value>The citizen complaints YN.</value>
        public string CitizenComplaintsYN
        {
            get
            {
                return _citizenComplaintsYN;
            }

            // Width 1 at offset 8.
            set
            {
                if (value.Length > 1)
                {
                    _citizenComplaintsYN = value.Substring(0, 1);
                }
                else
                {
                    _citizenComplaintsYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Gets or sets the permits YN.
        /// </summary>
        /// <value>The permits YN.</value>
        public string PermitsYN
        {
            get
            {
                return _permitsYN;
            }

            // Width 1 at offset 9.
            set
            {
                if (value.Length > 1)
                {
                    _permitsYN = value.Substring(0, 1);
                }
                else
                {
                    _permitsYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Gets or sets the re inspections YN.
        /// </summary>
        /// <value>The re inspections YN.</value>
        public string ReInspectionsYN
        {
            get
            {
                return _reInspectionsYN;
            }

            // Width 1 at offset 10.
            set
            {
                if (value.Length > 1)
                {
                    _reInspectionsYN = value.Substring(0, 1);
                }
                else
                {
                    _reInspectionsYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Gets or sets the narratives YN.
        /// </summary>
        /// <value>The narratives YN.</value>
        public string NarrativesYN
        {
            get
            {
                return _narrativesYN;
            }

            // Width 1 at offset 11.
            set
            {
                if (value.Length > 1)
                {
                    _narrativesYN = value.Substring(0, 1);
                }
                else
                {
                    _narrativesYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Gets or sets the type of the default schedule.
        /// </summary>
        /// <value>The type of the default schedule.</value>
        public string DefaultScheduleType
        {
            get
            {
                return _defaultScheduleType;
            }

            // Width 1 at offset 12; a longer code keeps only its first character.
            set
            {
                if (value.Length > 1)
                {
                    _defaultScheduleType = value.Substring(0, 1);
                }
                else
                {
                    _defaultScheduleType = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Gets or sets the fee NAR.
        /// </summary>
        /// <value>The fee NAR.</value>
        public string FeeNAR
        {
            get
            {
                return _feeNAR;
            }

            // Width 1 at offset 13, the first of four one-character fields through offset 16.
            set
            {
                if (value.Length > 1)
                {
                    _feeNAR = value.Substring(0, 1);
                }
                else
                {
                    _feeNAR = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Gets or sets the site NAR.
        /// </summary>
        /// <value>The site NAR.</value>
        public string SiteNAR
        {
            get
            {
                return _siteNAR;
            }

            // Width 1 at offset 14.
            set
            {
                if (value.Length > 1)
                {
                    _siteNAR = value.Substring(0, 1);
                }
                else
                {
                    _siteNAR = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Gets or sets the call number NAR.
        /// </summary>
        /// <value>The call number NAR.</value>
        public string CallNumberNAR
        {
            get
            {
                return _callNumberNAR;
            }

            // Width 1 at offset 15.
            set
            {
                if (value.Length > 1)
                {
                    _callNumberNAR = value.Substring(0, 1);
                }
                else
                {
                    _callNumberNAR = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Gets or sets the contact NAR.
        /// </summary>
        /// <value>The contact NAR.</value>
        public string ContactNAR
        {
            get
            {
                return _contactNAR;
            }

            // Width 1 at offset 16, the last one-character field before CreatedDate at 17.
            set
            {
                if (value.Length > 1)
                {
                    _contactNAR = value.Substring(0, 1);
                }
                else
                {
                    _contactNAR = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Gets or sets the created date.
        /// </summary>
        /// <value>The created date.</value>
        public string CreatedDate
        {
            get
            {
                return _createdDate;
            }

            // Width 8 from offset 17 to 24; in this record the created fields, numbers 13 to 15,
            // come before the modified ones.
            set
            {
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    _createdDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Gets or sets the created time.
        /// </summary>
        /// <value>The created time.</value>
        public string CreatedTime
        {
            get
            {
                return _createdTime;
            }

            // Width 4 from offset 25 to 28; "815" is stored as "815 " without auto-trim and as
            // "815" with it.
            set
            {
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    _createdTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Gets or sets the created ID.
        /// </summary>
        /// <value>The created ID.</value>
        public string CreatedID
        {
            get
            {
                return _createdID;
            }

            // Width 7 from offset 29 to 35; an 8-character value keeps its first 7 characters.
            set
            {
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                }
                else
                {
                    _createdID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Gets or sets the modified date.
        /// </summary>
        /// <value>The modified date.</value>
        public string ModifiedDate
        {
            get
            {
                return _modifiedDate;
            }

            // Width 8 from offset 36 to 43.
            set
            {
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    _modifiedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Gets or sets the modified time.
        /// </summary>
        /// <value>The modified time.</value>
        public string ModifiedTime
        {
            get
            {
                return _modifiedTime;
            }

            // Width 4 from offset 44 to 47.
            set
            {
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _modifiedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Gets or sets the modified ID.
        /// </summary>
        /// <value>The modified ID.</value>
        public string ModifiedID
        {
            get
            {
                return _modifiedID;
            }

            // Width 7 from offset 48 to 54.
            set
            {
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                }
                else
                {
                    _modifiedID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Gets or sets the phone email YN.
        /// </summary>
        /// <value>The phone email YN.</value>
        public string PhoneEmailYN
        {
            get
            {
                return _phoneEmailYN;
            }

            // Width 1 at offset 55, numbered 19, after the modified fields.
            set
            {
                if (value.Length > 1)
                {
                    _phoneEmailYN = value.Substring(0, 1);
                }
                else
                {
                    _phoneEmailYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Gets or sets the scheduling YN.
        /// </summary>
        /// <value>The scheduling YN.</value>
        public string SchedulingYN
        {
            get
            {
                return _schedulingYN;
            }

            // Width 1 at offset 56.
            set
            {
                if (value.Length > 1)
                {
                    _schedulingYN = value.Substring(0, 1);
                }
                else
                {
                    _schedulingYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Gets or sets the recurring.
        /// </summary>
        /// <value>The recurring.</value>
        public string Recurring
        {
            get
            {
                return _recurring;
            }

            // Width 1 at offset 57.
            set
            {
                if (value.Length > 1)
                {
                    _recurring = value.Substring(0, 1);
                }
                else
                {
                    _recurring = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Gets or sets the months till next.
        /// </summary>
        /// <value>The months till next.</value>
        public string MonthsTillNext
        {
            get
            {
                return _monthsTillNext;
            }

            // Width 3 from offset 58 to 60: "12" is stored as "12 " without auto-trim, and "1200"
            // as "120" in either mode.
            set
            {
                if (value.Length > 3)
                {
                    _monthsTillNext = value.Substring(0, 3);
                }
                else
                {
                    _monthsTillNext = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Gets or sets the filler.
        /// </summary>
        /// <value>The filler.</value>
        public string Filler
        {
            get
            {
                return _filler;
            }

            // Width 495 from offset 61 to 555, the end of the record; a record assigned through
            // tRecBuffer with fewer than 556 characters leaves this field empty, because either
            // the slice fails or the cursor has already run out.
            set
            {
                if (value.Length > 495)
                {
                    _filler = value.Substring(0, 495);
                }
                else
                {
                    _filler = this.GetAutoTrimmedField(value, 495);
                }
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Releases the resources used by this object.
        /// </summary>
        public void Dispose()
        {
          // Dispose(true) only sets _disposed; no field here holds a disposable object, and repeat
          // calls change nothing.
          Dispose(true);
          GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Requirement 15181: F53 Access Field Name by Field Number
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <returns>TheFieldName.</returns>
        public string tFieldName(short fieldNumber)
        {
            // Maps numbers 0-23 to property names; any other number gives an empty string.
            // tFieldByName has to return the inverse of each entry here.
            switch(fieldNumber)
            {
                case 0:
                    return "InspTypeCode";
                case 1:
                    return "RecommendationsYN";
                case 2:
                    return "RemarksYN";
                case 3:
                    return "ViolationsYN";
                case 4:
                    return "CitizenComplaintsYN";
                case 5:
                    return "PermitsYN";
                case 6:
                    return "ReInspectionsYN";
                case 7:
                    return "NarrativesYN";
                case 8:
                    return "DefaultScheduleType";
                case 9:
                    return "FeeNAR";
                case 10:
                    return "SiteNAR";
                case 11:
                    return "CallNumberNAR";
                case 12:
                    return "ContactNAR";
                case 13:
                    return "CreatedDate";
                case 14:
                    return "CreatedTime";
                case 15:
                    return "CreatedID";
                case 16:
                    return "ModifiedDate";
                case 17:
                    return "ModifiedTime";
                case 18:
                    return "ModifiedID";
                case 19:
                    return "PhoneEmailYN";
                case 20:
                    return "SchedulingYN";
                case 21:
                    return "Recurring";
                case 22:
                    return "MonthsTillNext";
                case 23:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Requirement 15180: F52 Access Field Number by Field Name
        /// </summary>
        /// <param name="fieldName">Name of the field.</param>
        /// <returns>TheFieldNumber.</returns>
        public short tFieldByName(string fieldName)
        {
            // Names must match exactly, case included, since a string switch compares ordinally;
            // an unknown name returns -1, for which the number-based lookups return their
            // defaults.
            switch(fieldName)
            {
                case "InspTypeCode":
                    return 0;
                case "RecommendationsYN":
                    return 1;
                case "RemarksYN":
                    return 2;
                case "ViolationsYN":
                    return 3;
                case "CitizenComplaintsYN":
                    return 4;
                case "PermitsYN":
                    return 5;
                case "ReInspectionsYN":
                    return 6;
                case "NarrativesYN":
                    return 7;
                case "DefaultScheduleType":
                    return 8;
                case "FeeNAR":
                    return 9;
                case "SiteNAR":
                    return 10;
                case "CallNumberNAR":
                    return 11;
                case "ContactNAR":
                    return 12;
                case "CreatedDate":
                    return 13;
                case "CreatedTime":
                    return 14;
                case "CreatedID":
                    return 15;
                case "ModifiedDate":
                    return 16;
                case "ModifiedTime":
                    return 17;
                case "ModifiedID":
                    return 18;
                case "PhoneEmailYN":
                    return 19;
                case "SchedulingYN":
                    return 20;
                case "Recurring":
                    return 21;
                case "MonthsTillNext":
                    return 22;
                case "Filler":
                    return 23;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Requirements the 15170: F46 Field Start Position in the Record Buffer.
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <returns>A short value.</returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based offsets, each the previous offset plus the previous width, e.g.
            // CreatedTime at 25 = CreatedDate's 17 + 8. An unknown number also returns 0, the same
            // as InspTypeCode, so a bad number cannot be told from field 0 by this result.
            switch(fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 5;
                case 2:
                    return 6;
                case 3:
                    return 7;
                case 4:
                    return 8;
                case 5:
                    return 9;
                case 6:
                    return 10;
                case 7:
                    return 11;
                case 8:
                    return 12;
                case 9:
                    return 13;
                case 10:
                    return 14;
                case 11:
                    return 15;
                case 12:
                    return 16;
                case 13:
                    return 17;
                case 14:
                    return 25;
                case 15:
                    return 29;
                case 16:
                    return 36;
                case 17:
                    return 44;
                case 18:
                    return 48;
                case 19:
                    return 55;
                case 20:
                    return 56;
                case 21:
                    return 57;
                case 22:
                    return 58;
                case 23:
                    return 61;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Requirements the 15170: F46 Length of the Field in the Record Buffer.
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <returns>A short value.</returns>
        public short tFieldLength(short fieldNumber)
        {
            // These widths drive the setters' cutting, the getter's padding and the setter's
            // slicing, and they must sum to _fixedRecordLength; an unknown number returns 0.
            switch(fieldNumber)
            {
                case 0:
                    return 5;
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
                    return 1;
                case 8:
                    return 1;
                case 9:
                    return 1;
                case 10:
                    return 1;
                case 11:
                    return 1;
                case 12:
                    return 1;
                case 13:
                    return 8;
                case 14:
                    return 4;
                case 15:
                    return 7;
                case 16:
                    return 8;
                case 17:
                    return 4;
                case 18:
                    return 7;
                case 19:
                    return 1;
                case 20:
                    return 1;
                case 21:
                    return 1;
                case 22:
                    return 3;
                case 23:
                    return 495;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Requirement 15176: F56 Lookup a Field Value by Field Number
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <returns>TheFieldValue.</returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored value, which with auto-trim on may be shorter than its width;
            // out-of-range numbers give an empty string.
            switch(fieldNumber)
            {
                case 0:
                    return this.InspTypeCode;
                case 1:
                    return this.RecommendationsYN;
                case 2:
                    return this.RemarksYN;
                case 3:
                    return this.ViolationsYN;
                case 4:
                    return this.CitizenComplaintsYN;
                case 5:
                    return this.PermitsYN;
                case 6:
                    return this.ReInspectionsYN;
                case 7:
                    return this.NarrativesYN;
                case 8:
                    return this.DefaultScheduleType;
                case 9:
                    return this.FeeNAR;
                case 10:
                    return this.SiteNAR;
                case 11:
                    return this.CallNumberNAR;
                case 12:
                    return this.ContactNAR;
                case 13:
                    return this.CreatedDate;
                case 14:
                    return this.CreatedTime;
                case 15:
                    return this.CreatedID;
                case 16:
                    return this.ModifiedDate;
                case 17:
                    return this.ModifiedTime;
                case 18:
                    return this.ModifiedID;
                case 19:
                    return this.PhoneEmailYN;
                case 20:
                    return this.SchedulingYN;
                case 21:
                    return this.Recurring;
                case 22:
                    return this.MonthsTillNext;
                case 23:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Requirement 15177: F57 Assign a Field Value by Field Number
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <param name="fieldValue">The field value.</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Goes through the property setters so width limits and trim mode apply; numbers
            // outside 0-23 match no case and change nothing, and a null value throws in the
            // setter.
            switch(fieldNumber)
            {
                case 0:
                    this.InspTypeCode = fieldValue;
                    break;
                case 1:
                    this.RecommendationsYN = fieldValue;
                    break;
                case 2:
                    this.RemarksYN = fieldValue;
                    break;
                case 3:
                    this.ViolationsYN = fieldValue;
                    break;
                case 4:
                    this.CitizenComplaintsYN = fieldValue;
                    break;
                case 5:
                    this.PermitsYN = fieldValue;
                    break;
                case 6:
                    this.ReInspectionsYN = fieldValue;
                    break;
                case 7:
                    this.NarrativesYN = fieldValue;
                    break;
                case 8:
                    this.DefaultScheduleType = fieldValue;
                    break;
                case 9:
                    this.FeeNAR = fieldValue;
                    break;
                case 10:
                    this.SiteNAR = fieldValue;
                    break;
                case 11:
                    this.CallNumberNAR = fieldValue;
                    break;
                case 12:
                    this.ContactNAR = fieldValue;
                    break;
                case 13:
                    this.CreatedDate = fieldValue;
                    break;
                case 14:
                    this.CreatedTime = fieldValue;
                    break;
                case 15:
                    this.CreatedID = fieldValue;
                    break;
                case 16:
                    this.ModifiedDate = fieldValue;
                    break;
                case 17:
                    this.ModifiedTime = fieldValue;
                    break;
                case 18:
                    this.ModifiedID = fieldValue;
                    break;
                case 19:
                    this.PhoneEmailYN = fieldValue;
                    break;
                case 20:
                    this.SchedulingYN = fieldValue;
                    break;
                case 21:
                    this.Recurring = fieldValue;
                    break;
                case 22:
                    this.MonthsTillNext = fieldValue;
                    break;
                case 23:
                    this.Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Requirement 15162: F30 Clear a Record Object
        /// </summary>
        public void tClearRec()
        {
            short cntrLoopCounter1 = 0;
            for (cntrLoopCounter1 = 0; cntrLoopCounter1 <= this.tFieldCount - 1; cntrLoopCounter1++)
            {
                // Each field becomes spaces of its width, or empty with auto-trim on; either way
                // the built record is 556 spaces.
                this.tSetFieldValue(cntrLoopCounter1, string.Empty);

            }
        }

        /// <summary>
        /// Requirement 15167: F35 Copy One Record to Another Record
        /// </summary>
        /// <param name="sourceRecObj">The source rec obj.</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Reviewed. Suppression is OK here.")]
        public void tClone(object sourceRecObj)
        {
            // Copies through the record string, so the source's values are re-parsed and stored
            // under this instance's trim mode, not copied field by field.
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the short type name, without namespace or assembly.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Reads tRecBuffer from the source through this type's PropertyInfo; a
                        // source of a different type with the same name makes GetValue throw, and
                        // the catch clears this record.
                        this.tRecBuffer = (string) (this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else
                    {
                        // An empty string makes the first slice fail, so every field is set empty,
                        // the same result as tClearRec.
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
                // Any failure leaves the record cleared, and no exception reaches the caller.
                this.tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Marks this object as disposed.
        /// </summary>
        /// <param name="disposing"><c>true</c> when called from <see cref="Dispose()"/>.</param>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Callers pass only input no longer than fieldLength. With auto-trim on, leading and
        /// trailing spaces are both removed; otherwise the value is right-padded to exactly
        /// fieldLength, e.g. "1" with length 3 becomes "1  ".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }

            return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Preparations to add to record.
        /// </summary>
        private void PrepAddToRecord()
        {
            // Must run before the AddToRecord calls of a single read.
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Gets the addition to record.
        /// </summary>
        /// <param name="field">The field.</param>
        /// <param name="fieldLength">Length of the field.</param>
        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the piece; zero or less appends it unchanged, which is how
            // the tRecBuffer getter calls it after padding each value itself.
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }

        /// <summary>
        /// Preps the get field.
        /// </summary>
        /// <param name="entireRecord">The entire record.</param>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is one-based, so GetField subtracts 1 when slicing.
            _nextStartField = 1;
        }

        /// <summary>
        /// Gets the field.
        /// </summary>
        /// <param name="fieldLength">Length of the field.</param>
        /// <returns>The field.</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Reviewed. Suppression is OK here.")]
        private string GetField(short fieldLength)
        {
            string getField = string.Empty;

            try
            {
                // A cursor of -1 means the record is used up, so this and later fields get an
                // empty string.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when fewer than fieldLength characters remain; the catch then
                        // empties the field instead of keeping a partial slice.
                        getField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Moving past the end marks the record used up; a full 556-character
                        // record reaches this after Filler, with the cursor at 557.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A length of 0 or less takes all remaining characters.
                        getField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A failed slice, including one on a null record, stops the parse, so every later
                // field also gets an empty string.
                _nextStartField = -1;
                return string.Empty;
            }

            return getField;
        }

        /// <summary>
        /// Gets the record.
        /// </summary>
        /// <param name="smallestLength">The smallest length.</param>
        /// <returns>The record.</returns>
        private string GetRecord(short smallestLength)
        {
            string getRecord = string.Empty;

            // Only shorter records are padded; a longer one comes back as built, not cut to
            // smallestLength.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // After PadRight the string is exactly smallestLength long, so the Substring
                    // keeps all of it.
                    getRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    // A non-positive smallestLength leaves the record as built.
                    getRecord = _recordToBuild;
                }
            }
            else
            {
                getRecord = _recordToBuild;
            }

            return getRecord;
        }
        #endregion
    }
}
