/*
 * Converts a query message to and from one fixed-width text record. The record has 32 fixed fields
 * whose widths add up to 200 characters, followed by an open-ended VarPortion tail. Each property
 * setter cuts its value to the field width and then trims or pads it, depending on AutoTrimFields.
 * Reading tRecBuffer walks field indices 0 to 32 through the index tables, pads each fixed field
 * and appends the tail. Writing tRecBuffer slices a string apart with a moving cursor and feeds
 * each slice back through tSetFieldValue into the same setters. Building and splitting share
 * private buffer and cursor fields, so one record operation must finish before another starts on
 * the same instance.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;

    /// <summary>
    /// Serializable lets the runtime serializer copy every private field, including the build and
    /// split buffers, along with the field values.
    /// </summary>
    [Serializable]
    public class MsgXAExtPerQueryString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Width of the fixed part. The widths from tFieldLength for indices 0 to 31 sum to exactly
        /// 200: 7+20+20+10+10+10+1+2+25+20+14, then six fields of 1, then 2, ten fields of 3, three
        /// of 1 and 20. GetRecord pads any shorter build up to this length.
        /// </summary>
        private short _fixedRecordLength = 200;
        /// <summary>
        /// 0x21 = 33 fields, indices 0 to 32. Index 32 is VarPortion, which the record code handles
        /// without a fixed width.
        /// </summary>
        private int _fieldCount = 0x21;
        /// <summary>
        /// Defaults to false, so short values are stored padded to their width until this is
        /// switched on.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Backing values for the fixed fields, in record order. Each starts empty, and after
        /// passing through its setter it is never longer than its field width.
        /// </summary>
        private string _qepID = string.Empty;
        private string _qepRegion = string.Empty;
        private string _qepXAgencyFromID = string.Empty;
        private string _qepXARefID = string.Empty;
        private string _qepStateCorrelationID = string.Empty;
        private string _qepCorrelationID = string.Empty;
        private string _qepIncludeAliasYN = string.Empty;
        private string _qepResState = string.Empty;
        private string _qepResCity = string.Empty;
        private string _qepLastName = string.Empty;
        private string _qepFirstName = string.Empty;
        private string _qepGender = string.Empty;
        private string _qepHasPrintsYN = string.Empty;
        private string _qepHasPhotoYN = string.Empty;
        private string _qepCautionYN = string.Empty;
        private string _qepSexOffenderYN = string.Empty;
        private string _qepRace = string.Empty;
        private string _qepGang = string.Empty;
        private string _qepModusOp = string.Empty;
        private string _qepEyeColor = string.Empty;
        private string _qepHairColor = string.Empty;
        private string _qepFacialHair = string.Empty;
        private string _qepAgeLow = string.Empty;
        private string _qepAgeHigh = string.Empty;
        private string _qepHeightLow = string.Empty;
        private string _qepHeightHigh = string.Empty;
        private string _qepWeightLow = string.Empty;
        private string _qepWeightHigh = string.Empty;
        private string _qepGlasses = string.Empty;
        private string _qepExactNameYN = string.Empty;
        private string _qepExactCityYN = string.Empty;
        private string _qepFiller = string.Empty;
        /// <summary>
        /// Tail of the record after offset 200. Its setter stores the value as given, with no width
        /// limit, trimming or padding.
        /// </summary>
        private string _varPortion = string.Empty;

        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                // Round-trips the record through its own getter and setter, so every stored field
                // goes back through its property setter under the new mode. Switching on trims
                // padded values, so qepID "AB" plus 5 spaces becomes "AB". Switching off pads them
                // back out to width. It also overwrites the private build and split buffers.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Loop bound for the index-based members: valid indices run from 0 to tFieldCount - 1.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// Getter builds the record text from current values; setter parses a string into them.
        /// Both walk fields in index order, so the layout depends on tFieldName, tFieldLength,
        /// tGetFieldValue and tSetFieldValue staying in step.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Empties the build buffer so a previous build is not prefixed to this one.
                PrepAddToRecord();
                for (short num = 0; num <= (tFieldCount - 1); num = (short)(num + 1))
                {
                    // VarPortion is picked out by name, not by index, so the name in tFieldName
                    // decides which field is treated as the open-ended tail.
                    if (tFieldName(num) != "VarPortion")
                    {
                        // Setters never store more than the width, so after padding each fixed
                        // field adds exactly tFieldLength characters. The -1 makes AddToRecord
                        // append the already padded text as is.
                        AddToRecord(tGetFieldValue(num).PadRight(tFieldLength(num)), -1);
                    }
                    else if (tFieldName(num) == "VarPortion")
                    {
                        // VarPortion is appended unpadded, so the record grows past 200 characters
                        // by exactly its length.
                        AddToRecord(tGetFieldValue(num), -1);
                    }
                }
                // Pads only when the build is shorter than 200 characters; a longer build carrying
                // a VarPortion tail is returned whole.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Points the cursor at position 1 (one-based) of the incoming string.
                PrepGetField(value);
                for (short i = 0; i <= (tFieldCount - 1); i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each fixed field takes the next tFieldLength characters. The property
                        // setter then cuts, trims or pads the slice again.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // -1 makes GetField take everything from the cursor to the end. A
                        // 205-character record gives VarPortion its last 5 characters. An exactly
                        // 200-character record marks the cursor exhausted after qepFiller, so
                        // VarPortion becomes empty.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Offsets 0–6, width 7. Longer values are cut to 7 characters without trimming, even with
        /// AutoTrimFields on; shorter ones go to GetAutoTrimmedField. A null value throws, since
        /// Length is read before anything else.
        /// </summary>
        public string qepID
        {
            get
            {
                return _qepID;
            }
            set
            {
                if (value.Length > 7)
                {
                    _qepID = value.Substring(0, 7);
                }
                else
                {
                    _qepID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Offsets 7–26, width 20; same cut-then-trim-or-pad rule as qepID.
        /// </summary>
        public string qepRegion
        {
            get
            {
                return _qepRegion;
            }
            set
            {
                if (value.Length > 20)
                {
                    _qepRegion = value.Substring(0, 20);
                }
                else
                {
                    _qepRegion = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Offsets 27–46, width 20.
        /// </summary>
        public string qepXAgencyFromID
        {
            get
            {
                return _qepXAgencyFromID;
            }
            set
            {
                if (value.Length > 20)
                {
                    _qepXAgencyFromID = value.Substring(0, 20);
                }
                else
                {
                    _qepXAgencyFromID = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Offsets 47–56, width 10.
        /// </summary>
        public string qepXARefID
        {
            get
            {
                return _qepXARefID;
            }
            set
            {
                if (value.Length > 10)
                {
                    _qepXARefID = value.Substring(0, 10);
                }
                else
                {
                    _qepXARefID = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Offsets 57–66, width 10.
        /// </summary>
        public string qepStateCorrelationID
        {
            get
            {
                return _qepStateCorrelationID;
            }
            set
            {
                if (value.Length > 10)
                {
                    _qepStateCorrelationID = value.Substring(0, 10);
                }
                else
                {
                    _qepStateCorrelationID = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Offsets 67–76, width 10.
        /// </summary>
        public string qepCorrelationID
        {
            get
            {
                return _qepCorrelationID;
            }
            set
            {
                if (value.Length > 10)
                {
                    _qepCorrelationID = value.Substring(0, 10);
                }
                else
                {
                    _qepCorrelationID = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Single character at offset 77. With AutoTrimFields off, an empty value is stored as one
        /// space.
        /// </summary>
        public string qepIncludeAliasYN
        {
            get
            {
                return _qepIncludeAliasYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _qepIncludeAliasYN = value.Substring(0, 1);
                }
                else
                {
                    _qepIncludeAliasYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Offsets 78–79, width 2.
        /// </summary>
        public string qepResState
        {
            get
            {
                return _qepResState;
            }
            set
            {
                if (value.Length > 2)
                {
                    _qepResState = value.Substring(0, 2);
                }
                else
                {
                    _qepResState = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Offsets 80–104, width 0x19 = 25.
        /// </summary>
        public string qepResCity
        {
            get
            {
                return _qepResCity;
            }
            set
            {
                if (value.Length > 0x19)
                {
                    _qepResCity = value.Substring(0, 0x19);
                }
                else
                {
                    _qepResCity = GetAutoTrimmedField(value, 0x19);
                }
            }
        }

        /// <summary>
        /// Offsets 105–124, width 20.
        /// </summary>
        public string qepLastName
        {
            get
            {
                return _qepLastName;
            }
            set
            {
                if (value.Length > 20)
                {
                    _qepLastName = value.Substring(0, 20);
                }
                else
                {
                    _qepLastName = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Offsets 125–138, width 14.
        /// </summary>
        public string qepFirstName
        {
            get
            {
                return _qepFirstName;
            }
            set
            {
                if (value.Length > 14)
                {
                    _qepFirstName = value.Substring(0, 14);
                }
                else
                {
                    _qepFirstName = GetAutoTrimmedField(value, 14);
                }
            }
        }

        /// <summary>
        /// Single character at offset 139.
        /// </summary>
        public string qepGender
        {
            get
            {
                return _qepGender;
            }
            set
            {
                if (value.Length > 1)
                {
                    _qepGender = value.Substring(0, 1);
                }
                else
                {
                    _qepGender = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Single character at offset 140.
        /// </summary>
        public string qepHasPrintsYN
        {
            get
            {
                return _qepHasPrintsYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _qepHasPrintsYN = value.Substring(0, 1);
                }
                else
                {
                    _qepHasPrintsYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Single character at offset 141.
        /// </summary>
        public string qepHasPhotoYN
        {
            get
            {
                return _qepHasPhotoYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _qepHasPhotoYN = value.Substring(0, 1);
                }
                else
                {
                    _qepHasPhotoYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Single character at offset 142.
        /// </summary>
        public string qepCautionYN
        {
            get
            {
                return _qepCautionYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _qepCautionYN = value.Substring(0, 1);
                }
                else
                {
                    _qepCautionYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Single character at offset 143.
        /// </summary>
        public string qepSexOffenderYN
        {
            get
            {
                return _qepSexOffenderYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _qepSexOffenderYN = value.Substring(0, 1);
                }
                else
                {
                    _qepSexOffenderYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Single character at offset 144.
        /// </summary>
        public string qepRace
        {
            get
            {
                return _qepRace;
            }
            set
            {
                if (value.Length > 1)
                {
                    _qepRace = value.Substring(0, 1);
                }
                else
                {
                    _qepRace = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Offsets 145–146, width 2.
        /// </summary>
        public string qepGang
        {
            get
            {
                return _qepGang;
            }
            set
            {
                if (value.Length > 2)
                {
                    _qepGang = value.Substring(0, 2);
                }
                else
                {
                    _qepGang = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Offsets 147–149, width 3.
        /// </summary>
        public string qepModusOp
        {
            get
            {
                return _qepModusOp;
            }
            set
            {
                if (value.Length > 3)
                {
                    _qepModusOp = value.Substring(0, 3);
                }
                else
                {
                    _qepModusOp = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Offsets 150–152, width 3.
        /// </summary>
        public string qepEyeColor
        {
            get
            {
                return _qepEyeColor;
            }
            set
            {
                if (value.Length > 3)
                {
                    _qepEyeColor = value.Substring(0, 3);
                }
                else
                {
                    _qepEyeColor = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Offsets 153–155, width 3.
        /// </summary>
        public string qepHairColor
        {
            get
            {
                return _qepHairColor;
            }
            set
            {
                if (value.Length > 3)
                {
                    _qepHairColor = value.Substring(0, 3);
                }
                else
                {
                    _qepHairColor = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Offsets 156–158, width 3.
        /// </summary>
        public string qepFacialHair
        {
            get
            {
                return _qepFacialHair;
            }
            set
            {
                if (value.Length > 3)
                {
                    _qepFacialHair = value.Substring(0, 3);
                }
                else
                {
                    _qepFacialHair = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Offsets 159–161, width 3. Stored as text with no numeric check, so any three characters
        /// are kept.
        /// </summary>
        public string qepAgeLow
        {
            get
            {
                return _qepAgeLow;
            }
            set
            {
                if (value.Length > 3)
                {
                    _qepAgeLow = value.Substring(0, 3);
                }
                else
                {
                    _qepAgeLow = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Offsets 162–164, width 3, text only like qepAgeLow.
        /// </summary>
        public string qepAgeHigh
        {
            get
            {
                return _qepAgeHigh;
            }
            set
            {
                if (value.Length > 3)
                {
                    _qepAgeHigh = value.Substring(0, 3);
                }
                else
                {
                    _qepAgeHigh = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Offsets 165–167, width 3.
        /// </summary>
        public string qepHeightLow
        {
            get
            {
                return _qepHeightLow;
            }
            set
            {
                if (value.Length > 3)
                {
                    _qepHeightLow = value.Substring(0, 3);
                }
                else
                {
                    _qepHeightLow = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Offsets 168–170, width 3.
        /// </summary>
        public string qepHeightHigh
        {
            get
            {
                return _qepHeightHigh;
            }
            set
            {
                if (value.Length > 3)
                {
                    _qepHeightHigh = value.Substring(0, 3);
                }
                else
                {
                    _qepHeightHigh = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Offsets 171–173, width 3.
        /// </summary>
        public string qepWeightLow
        {
            get
            {
                return _qepWeightLow;
            }
            set
            {
                if (value.Length > 3)
                {
                    _qepWeightLow = value.Substring(0, 3);
                }
                else
                {
                    _qepWeightLow = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Offsets 174–176, width 3.
        /// </summary>
        public string qepWeightHigh
        {
            get
            {
                return _qepWeightHigh;
            }
            set
            {
                if (value.Length > 3)
                {
                    _qepWeightHigh = value.Substring(0, 3);
                }
                else
                {
                    _qepWeightHigh = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Single character at offset 177.
        /// </summary>
        public string qepGlasses
        {
            get
            {
                return _qepGlasses;
            }
            set
            {
                if (value.Length > 1)
                {
                    _qepGlasses = value.Substring(0, 1);
                }
                else
                {
                    _qepGlasses = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Single character at offset 178.
        /// </summary>
        public string qepExactNameYN
        {
            get
            {
                return _qepExactNameYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _qepExactNameYN = value.Substring(0, 1);
                }
                else
                {
                    _qepExactNameYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Single character at offset 179.
        /// </summary>
        public string qepExactCityYN
        {
            get
            {
                return _qepExactCityYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _qepExactCityYN = value.Substring(0, 1);
                }
                else
                {
                    _qepExactCityYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Offsets 180–199, width 20, the last fixed field, ending the 200-character fixed part.
        /// </summary>
        public string qepFiller
        {
            get
            {
                return _qepFiller;
            }
            set
            {
                if (value.Length > 20)
                {
                    _qepFiller = value.Substring(0, 20);
                }
                else
                {
                    _qepFiller = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Unlike the fixed fields, the setter accepts null and any length; a null here reaches the
        /// record getter's AddToRecord.
        /// </summary>
        public string VarPortion
        {
            get
            {
                return _varPortion;
            }
            set
            {
                _varPortion = value;
            }
        }
        #region Buffer Processing and Cleaning Variables

        /// <summary>
        /// String being parsed by the tRecBuffer setter; set by PrepGetField and read by GetField.
        /// </summary>
        private string _recordToSplit = null;
        /// <summary>
        /// One-based position of the next character to read. A value of 0 or below marks the input
        /// as exhausted, and GetField then returns empty.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Record text built up by AddToRecord between PrepAddToRecord and GetRecord.
        /// </summary>
        private string _recordToBuild = null;
        #endregion

        /// <summary>
        /// Leaves every field at its initializer: values empty, AutoTrimFields false and both
        /// buffers null until a record is built or parsed.
        /// </summary>
        public MsgXAExtPerQueryString()
        {
        }

        #region IDisposable Support
        private bool _disposed = false;

        /// <summary>
        /// Only marks the instance as disposed and suppresses finalization; the class holds only
        /// strings, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Repeated calls do nothing more once the flag is set.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                _disposed = true;
            }
        }
        #endregion

        /// <summary>
        /// Index-to-name table matching the property names; indices outside 0 to 32 return an empty
        /// string. Renaming case 32 would make the record code slice VarPortion as a fixed field of
        /// tFieldLength(32) characters.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "qepID";

                case 1:
                    return "qepRegion";

                case 2:
                    return "qepXAgencyFromID";

                case 3:
                    return "qepXARefID";

                case 4:
                    return "qepStateCorrelationID";

                case 5:
                    return "qepCorrelationID";

                case 6:
                    return "qepIncludeAliasYN";

                case 7:
                    return "qepResState";

                case 8:
                    return "qepResCity";

                case 9:
                    return "qepLastName";

                case 10:
                    return "qepFirstName";

                case 11:
                    return "qepGender";

                case 12:
                    return "qepHasPrintsYN";

                case 13:
                    return "qepHasPhotoYN";

                case 14:
                    return "qepCautionYN";

                case 15:
                    return "qepSexOffenderYN";

                case 16:
                    return "qepRace";

                case 17:
                    return "qepGang";

                case 18:
                    return "qepModusOp";

                case 19:
                    return "qepEyeColor";

                case 20:
                    return "qepHairColor";

                case 21:
                    return "qepFacialHair";

                case 22:
                    return "qepAgeLow";

                case 23:
                    return "qepAgeHigh";

                case 24:
                    return "qepHeightLow";

                case 25:
                    return "qepHeightHigh";

                case 26:
                    return "qepWeightLow";

                case 27:
                    return "qepWeightHigh";

                case 28:
                    return "qepGlasses";

                case 29:
                    return "qepExactNameYN";

                case 30:
                    return "qepExactCityYN";

                case 31:
                    return "qepFiller";

                case 32:
                    return "VarPortion";
            }
            return string.Empty;
        }

        /// <summary>
        /// Inverse of tFieldName. The match is exact and case-sensitive, and unknown names return
        /// -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "qepID":
                    return 0;

                case "qepRegion":
                    return 1;

                case "qepXAgencyFromID":
                    return 2;

                case "qepXARefID":
                    return 3;

                case "qepStateCorrelationID":
                    return 4;

                case "qepCorrelationID":
                    return 5;

                case "qepIncludeAliasYN":
                    return 6;

                case "qepResState":
                    return 7;

                case "qepResCity":
                    return 8;

                case "qepLastName":
                    return 9;

                case "qepFirstName":
                    return 10;

                case "qepGender":
                    return 11;

                case "qepHasPrintsYN":
                    return 12;

                case "qepHasPhotoYN":
                    return 13;

                case "qepCautionYN":
                    return 14;

                case "qepSexOffenderYN":
                    return 15;

                case "qepRace":
                    return 16;

                case "qepGang":
                    return 17;

                case "qepModusOp":
                    return 18;

                case "qepEyeColor":
                    return 19;

                case "qepHairColor":
                    return 20;

                case "qepFacialHair":
                    return 21;

                case "qepAgeLow":
                    return 22;

                case "qepAgeHigh":
                    return 23;

                case "qepHeightLow":
                    return 24;

                case "qepHeightHigh":
                    return 25;

                case "qepWeightLow":
                    return 26;

                case "qepWeightHigh":
                    return 27;

                case "qepGlasses":
                    return 28;

                case "qepExactNameYN":
                    return 29;

                case "qepExactCityYN":
                    return 30;

                case "qepFiller":
                    return 31;

                case "VarPortion":
                    return 32;
            }
            return -1;
        }

        /// <summary>
        /// Zero-based offset of each field: each start is the previous start plus the previous
        /// width, so field 2 starts at 0x1b = 27 = 7 + 20. The record code tracks position with its
        /// own cursor rather than reading this table, so a width change needs a matching change
        /// here. Unknown indices return 0, the same as field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;

                case 1:
                    return 7;

                case 2:
                    return 0x1b;

                case 3:
                    return 0x2f;

                case 4:
                    return 0x39;

                case 5:
                    return 0x43;

                case 6:
                    return 0x4d;

                case 7:
                    return 0x4e;

                case 8:
                    return 80;

                case 9:
                    return 0x69;

                case 10:
                    return 0x7d;

                case 11:
                    return 0x8b;

                case 12:
                    return 140;

                case 13:
                    return 0x8d;

                case 14:
                    return 0x8e;

                case 15:
                    return 0x8f;

                case 0x10:
                    return 0x90;

                case 0x11:
                    return 0x91;

                case 0x12:
                    return 0x93;

                case 0x13:
                    return 150;

                case 20:
                    return 0x99;

                case 0x15:
                    return 0x9c;

                case 0x16:
                    return 0x9f;

                case 0x17:
                    return 0xa2;

                case 0x18:
                    return 0xa5;

                case 0x19:
                    return 0xa8;

                case 0x1a:
                    return 0xab;

                case 0x1b:
                    return 0xae;

                case 0x1c:
                    return 0xb1;

                case 0x1d:
                    return 0xb2;

                case 30:
                    return 0xb3;

                case 0x1f:
                    return 0xb4;

                case 0x20:
                    return 0xc8;
            }
            return 0;
        }

        /// <summary>
        /// Width of each field. These must match the cut lengths in the property setters, because
        /// the record getter pads to this width and the setter slices by it. Unknown indices return
        /// 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 7;

                case 1:
                    return 20;

                case 2:
                    return 20;

                case 3:
                    return 10;

                case 4:
                    return 10;

                case 5:
                    return 10;

                case 6:
                    return 1;

                case 7:
                    return 2;

                case 8:
                    return 0x19;

                case 9:
                    return 20;

                case 10:
                    return 14;

                case 11:
                    return 1;

                case 12:
                    return 1;

                case 13:
                    return 1;

                case 14:
                    return 1;

                case 15:
                    return 1;

                case 0x10:
                    return 1;

                case 0x11:
                    return 2;

                case 0x12:
                    return 3;

                case 0x13:
                    return 3;

                case 20:
                    return 3;

                case 0x15:
                    return 3;

                case 0x16:
                    return 3;

                case 0x17:
                    return 3;

                case 0x18:
                    return 3;

                case 0x19:
                    return 3;

                case 0x1a:
                    return 3;

                case 0x1b:
                    return 3;

                case 0x1c:
                    return 1;

                case 0x1d:
                    return 1;

                case 30:
                    return 1;

                case 0x1f:
                    return 20;

                case 0x20:
                    return 0x3f38;
            }
            return 0;
        }

        /// <summary>
        /// Reads a field by index through its property getter; unknown indices return an empty
        /// string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return qepID;

                case 1:
                    return qepRegion;

                case 2:
                    return qepXAgencyFromID;

                case 3:
                    return qepXARefID;

                case 4:
                    return qepStateCorrelationID;

                case 5:
                    return qepCorrelationID;

                case 6:
                    return qepIncludeAliasYN;

                case 7:
                    return qepResState;

                case 8:
                    return qepResCity;

                case 9:
                    return qepLastName;

                case 10:
                    return qepFirstName;

                case 11:
                    return qepGender;

                case 12:
                    return qepHasPrintsYN;

                case 13:
                    return qepHasPhotoYN;

                case 14:
                    return qepCautionYN;

                case 15:
                    return qepSexOffenderYN;

                case 0x10:
                    return qepRace;

                case 0x11:
                    return qepGang;

                case 0x12:
                    return qepModusOp;

                case 0x13:
                    return qepEyeColor;

                case 20:
                    return qepHairColor;

                case 0x15:
                    return qepFacialHair;

                case 0x16:
                    return qepAgeLow;

                case 0x17:
                    return qepAgeHigh;

                case 0x18:
                    return qepHeightLow;

                case 0x19:
                    return qepHeightHigh;

                case 0x1a:
                    return qepWeightLow;

                case 0x1b:
                    return qepWeightHigh;

                case 0x1c:
                    return qepGlasses;

                case 0x1d:
                    return qepExactNameYN;

                case 30:
                    return qepExactCityYN;

                case 0x1f:
                    return qepFiller;

                case 0x20:
                    return VarPortion;
            }
            return string.Empty;
        }

        /// <summary>
        /// Writes a field by index through its property setter, so the cut and trim-or-pad rules
        /// apply. Unknown indices are ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    qepID = fieldValue;
                    return;

                case 1:
                    qepRegion = fieldValue;
                    return;

                case 2:
                    qepXAgencyFromID = fieldValue;
                    return;

                case 3:
                    qepXARefID = fieldValue;
                    return;

                case 4:
                    qepStateCorrelationID = fieldValue;
                    return;

                case 5:
                    qepCorrelationID = fieldValue;
                    return;

                case 6:
                    qepIncludeAliasYN = fieldValue;
                    return;

                case 7:
                    qepResState = fieldValue;
                    return;

                case 8:
                    qepResCity = fieldValue;
                    return;

                case 9:
                    qepLastName = fieldValue;
                    return;

                case 10:
                    qepFirstName = fieldValue;
                    return;

                case 11:
                    qepGender = fieldValue;
                    return;

                case 12:
                    qepHasPrintsYN = fieldValue;
                    return;

                case 13:
                    qepHasPhotoYN = fieldValue;
                    return;

                case 14:
                    qepCautionYN = fieldValue;
                    return;

                case 15:
                    qepSexOffenderYN = fieldValue;
                    return;

                case 0x10:
                    qepRace = fieldValue;
                    return;

                case 0x11:
                    qepGang = fieldValue;
                    return;

                case 0x12:
                    qepModusOp = fieldValue;
                    return;

                case 0x13:
                    qepEyeColor = fieldValue;
                    return;

                case 20:
                    qepHairColor = fieldValue;
                    return;

                case 0x15:
                    qepFacialHair = fieldValue;
                    return;

                case 0x16:
                    qepAgeLow = fieldValue;
                    return;

                case 0x17:
                    qepAgeHigh = fieldValue;
                    return;

                case 0x18:
                    qepHeightLow = fieldValue;
                    return;

                case 0x19:
                    qepHeightHigh = fieldValue;
                    return;

                case 0x1a:
                    qepWeightLow = fieldValue;
                    return;

                case 0x1b:
                    qepWeightHigh = fieldValue;
                    return;

                case 0x1c:
                    qepGlasses = fieldValue;
                    return;

                case 0x1d:
                    qepExactNameYN = fieldValue;
                    return;

                case 30:
                    qepExactCityYN = fieldValue;
                    return;

                case 0x1f:
                    qepFiller = fieldValue;
                    return;

                case 0x20:
                    VarPortion = fieldValue;
                    return;
            }
        }

        /// <summary>
        /// Sets each field from an empty string through tSetFieldValue. With AutoTrimFields off,
        /// each fixed field becomes spaces of its width (qepID becomes 7 spaces); with it on, each
        /// becomes empty. VarPortion becomes empty either way.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount; i = (short)(i + 1))
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another instance by reading its tRecBuffer through reflection and parsing that
        /// string here. The values pass through this instance's setters under this instance's
        /// AutoTrimFields, not the source's.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if ((sourceRecObj != null))
                {
                    // Only the simple type name is compared, not the namespace or assembly.
                    if ((sourceRecObj.GetType().Name == this.GetType().Name))
                    {
                        tRecBuffer = ((string)(GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
                    }
                    else
                    {
                        // An empty record makes the first GetField call throw in Substring, which
                        // marks the cursor exhausted. Every field is then set from an empty
                        // string, the same outcome as tClearRec.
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
                // Any exception during the copy, such as a reflection failure, also resets this
                // instance from an empty record.
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Only called with values no longer than the width. Trim removes leading and trailing
        /// white space, so " AB " becomes "AB". PadRight adds trailing spaces, so "AB" with width 7
        /// gains 5 spaces.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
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

        private void PrepAddToRecord()
        {
            // Must run before the first AddToRecord, which appends to this buffer.
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length pads the field, but PadRight never shortens, so a longer field is
        /// appended whole. Zero or a negative length appends the field as given.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if ((fieldLength > 0))
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // Resets the cursor so a second parse starts from the first character, not where the
            // last one stopped.
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice from the cursor and moves the cursor past it.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string sliced = string.Empty;
            try
            {
                // Once the cursor is -1, every later call skips slicing and returns empty.
                if ((_nextStartField > 0))
                {
                    if ((fieldLength > 0))
                    {
                        // Substring takes a zero-based start, hence the -1 on the one-based
                        // cursor. The first call with width 7 reads characters 0–6 and moves the
                        // cursor to 8.
                        sliced = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // A cursor beyond the last character marks the input exhausted. In a
                        // 200-character record the cursor reaches 201 after qepFiller and becomes
                        // -1.
                        if ((_nextStartField > _recordToSplit.Length))
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // No width given, so the slice is the rest of the string and the cursor is
                        // marked exhausted.
                        sliced = _recordToSplit.Substring((_nextStartField - 1));
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A record too short for the current field, or a null record, makes Substring
                // throw, so that slice and every later one come back empty; a partial field is
                // dropped, not kept. In a 149-character record, qepModusOp at 147–149 needs 150
                // characters, so it and all later fields are empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return sliced;
        }

        /// <summary>
        /// Pads a shorter build up to smallestLength; the Substring after PadRight keeps exactly
        /// that many characters. Longer records, or a minimum of 0 or less, are returned unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            var record = string.Empty;
            if ((_recordToBuild.Length < smallestLength))
            {
                if ((smallestLength > 0))
                {
                    record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    record = _recordToBuild;
                }
            }
            else
            {
                record = _recordToBuild;
            }
            return record;
        }
    }
}
