/*
 * Holds one record of 52 string fields and converts it to and from a fixed-width text record of
 * 681 characters. Lookup tables map each zero-based field number to its name and width, and two
 * switches route a field number to the matching property, whose setter enforces that width.
 * tRecBuffer builds the record by padding every value to its width and joining the values in field
 * order. It parses a record by cutting it back into the same widths in the same order, using the
 * PrepAddToRecord/AddToRecord/GetRecord and PrepGetField/GetField helpers. AutoTrimFields chooses
 * whether stored values keep their padding or are trimmed, and changing it re-parses the current
 * record so existing values follow the new setting.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public partial class PcrVital : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Guard flag that lets the body of Dispose(bool) run once; it is set there and never
        /// cleared.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Total record width, equal to the sum of all 52 tFieldLength values: the last field,
        /// filler, starts at offset 181 and is 500 wide, so 181 + 500 = 681. The tRecBuffer getter
        /// pads a shorter build out to this length.
        /// </summary>
        private short _fixedRecordLength = 681;
        /// <summary>
        /// Must equal the number of cases in tFieldName, tFieldLength, tGetFieldValue and
        /// tSetFieldValue, because tClearRec and both halves of tRecBuffer loop over field numbers
        /// 0 to tFieldCount - 1 = 51.
        /// </summary>
        private int _fieldCount = 52;
        /// <summary>
        /// When true, setters store values trimmed; when false they store them right-padded to
        /// their field width. It defaults to false.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Every field starts as string.Empty from its initializer, unpadded even though
        /// AutoTrimFields is false; no record is parsed here.
        /// </summary>
        public PcrVital()
        {
        }

        /// <summary>
        /// Switching the flag also rewrites every stored value so that old and new values follow
        /// the same rule.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Round-trips the record: the getter pads each value to its width, and the setter
                // parses it again and pushes each value back through its property setter under the
                // new flag. Example: pcrNum stored as "AB" plus 18 spaces becomes "AB" when the
                // flag is turned on, and "AB" becomes "AB" plus 18 spaces when it is turned off.
                tRecBuffer = tRecBuffer;
            }
        }

        #region IDisposable

        /// <summary>
        /// The instance holds only strings and value fields, so disposing only records that it
        /// happened; SuppressFinalize follows the usual pattern.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Repeated Dispose calls find the flag already set and do nothing more.
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion

        /// <summary>
        /// Read-only loop bound shared by tClearRec and both accessors of tRecBuffer.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Maps a zero-based field number to its name in record order. The order must match
        /// tFieldLength, tGetFieldValue and tSetFieldValue, since tRecBuffer walks all four tables
        /// with the same index.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "pcrNum";
                case 1:
                    return "seq";
                case 2:
                    return "takenDate";
                case 3:
                    return "takenTime";
                case 4:
                    return "obtainedPriorYN";
                case 5:
                    return "systolicBP";
                case 6:
                    return "diastolicBP";
                case 7:
                    return "bpMethod";
                case 8:
                    return "pulseRate";
                case 9:
                    return "electronicPulseRate";
                case 10:
                    return "pulseOx";
                case 11:
                    return "pulseRhythm";
                case 12:
                    return "respiratoryRate";
                case 13:
                    return "respiratoryEffort";
                case 14:
                    return "CO2";
                case 15:
                    return "glucoseLevel";
                case 16:
                    return "glasgowAge";
                case 17:
                    return "glasgowEye";
                case 18:
                    return "glasgowVerbal";
                case 19:
                    return "glasgowMotor";
                case 20:
                    return "glasgowQualifier";
                case 21:
                    return "glasgowScore";
                case 22:
                    return "temperature";
                case 23:
                    return "tempMethod";
                case 24:
                    return "responsiveness";
                case 25:
                    return "painScale";
                case 26:
                    return "strokeScale";
                case 27:
                    return "thrombolyticScreen";
                case 28:
                    return "apgarColor";
                case 29:
                    return "apgarHeartRate";
                case 30:
                    return "apgarMuscleTone";
                case 31:
                    return "apgarReflex";
                case 32:
                    return "apgarRespiratory";
                case 33:
                    return "apgarScore";
                case 34:
                    return "revisedGCS";
                case 35:
                    return "revisedRespiratory";
                case 36:
                    return "revisedSystolicBP";
                case 37:
                    return "revisedScore";
                case 38:
                    return "pediatricAirway";
                case 39:
                    return "pediatricCNS";
                case 40:
                    return "pediatricWounds";
                case 41:
                    return "pediatricSize";
                case 42:
                    return "pediatricSkeletal";
                case 43:
                    return "pediatricSystolicBP";
                case 44:
                    return "pediatricScore";
                case 45:
                    return "CreatedDate";
                case 46:
                    return "CreatedTime";
                case 47:
                    return "CreatedID";
                case 48:
                    return "modifiedDate";
                case 49:
                    return "modifiedTime";
                case 50:
                    return "modifiedID";
                case 51:
                    return "filler";
                default:
                    // Any number outside 0-51, including negatives, yields string.Empty rather
                    // than an exception.
                    return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName, so tFieldByName(tFieldName(n)) gives n for every n from 0 to 51.
        /// The string switch is exact and case-sensitive, so "pcrnum" or " pcrNum" returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "pcrNum":
                    return 0;
                case "seq":
                    return 1;
                case "takenDate":
                    return 2;
                case "takenTime":
                    return 3;
                case "obtainedPriorYN":
                    return 4;
                case "systolicBP":
                    return 5;
                case "diastolicBP":
                    return 6;
                case "bpMethod":
                    return 7;
                case "pulseRate":
                    return 8;
                case "electronicPulseRate":
                    return 9;
                case "pulseOx":
                    return 10;
                case "pulseRhythm":
                    return 11;
                case "respiratoryRate":
                    return 12;
                case "respiratoryEffort":
                    return 13;
                case "CO2":
                    return 14;
                case "glucoseLevel":
                    return 15;
                case "glasgowAge":
                    return 16;
                case "glasgowEye":
                    return 17;
                case "glasgowVerbal":
                    return 18;
                case "glasgowMotor":
                    return 19;
                case "glasgowQualifier":
                    return 20;
                case "glasgowScore":
                    return 21;
                case "temperature":
                    return 22;
                case "tempMethod":
                    return 23;
                case "responsiveness":
                    return 24;
                case "painScale":
                    return 25;
                case "strokeScale":
                    return 26;
                case "thrombolyticScreen":
                    return 27;
                case "apgarColor":
                    return 28;
                case "apgarHeartRate":
                    return 29;
                case "apgarMuscleTone":
                    return 30;
                case "apgarReflex":
                    return 31;
                case "apgarRespiratory":
                    return 32;
                case "apgarScore":
                    return 33;
                case "revisedGCS":
                    return 34;
                case "revisedRespiratory":
                    return 35;
                case "revisedSystolicBP":
                    return 36;
                case "revisedScore":
                    return 37;
                case "pediatricAirway":
                    return 38;
                case "pediatricCNS":
                    return 39;
                case "pediatricWounds":
                    return 40;
                case "pediatricSize":
                    return 41;
                case "pediatricSkeletal":
                    return 42;
                case "pediatricSystolicBP":
                    return 43;
                case "pediatricScore":
                    return 44;
                case "CreatedDate":
                    return 45;
                case "CreatedTime":
                    return 46;
                case "CreatedID":
                    return 47;
                case "modifiedDate":
                    return 48;
                case "modifiedTime":
                    return 49;
                case "modifiedID":
                    return 50;
                case "filler":
                    return 51;
                default:
                    // Unknown names and null both land here, since a switch on a null string with
                    // no null case falls to default; -1 is never a valid field number.
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based character offset of each field in the record; each start equals the previous
        /// start plus the previous width. Example: seq starts at 20 because pcrNum spans 0-19, and
        /// takenDate starts at 25 = 20 + 5. tRecBuffer does not read this table; it lays fields out
        /// back to back, so these offsets stay correct only while they agree with tFieldLength.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 25;
                case 3:
                    return 33;
                case 4:
                    return 37;
                case 5:
                    return 38;
                case 6:
                    return 41;
                case 7:
                    return 44;
                case 8:
                    return 49;
                case 9:
                    return 52;
                case 10:
                    return 55;
                case 11:
                    return 58;
                case 12:
                    return 63;
                case 13:
                    return 66;
                case 14:
                    return 71;
                case 15:
                    return 74;
                case 16:
                    return 78;
                case 17:
                    return 79;
                case 18:
                    return 80;
                case 19:
                    return 81;
                case 20:
                    return 82;
                case 21:
                    return 87;
                case 22:
                    return 89;
                case 23:
                    return 94;
                case 24:
                    return 99;
                case 25:
                    return 104;
                case 26:
                    return 106;
                case 27:
                    return 111;
                case 28:
                    return 116;
                case 29:
                    return 118;
                case 30:
                    return 119;
                case 31:
                    return 120;
                case 32:
                    return 121;
                case 33:
                    return 122;
                case 34:
                    return 124;
                case 35:
                    return 125;
                case 36:
                    return 126;
                case 37:
                    return 127;
                case 38:
                    return 129;
                case 39:
                    return 131;
                case 40:
                    return 133;
                case 41:
                    return 135;
                case 42:
                    return 137;
                case 43:
                    return 139;
                case 44:
                    return 141;
                case 45:
                    return 143;
                case 46:
                    return 151;
                case 47:
                    return 155;
                case 48:
                    return 162;
                case 49:
                    return 170;
                case 50:
                    return 174;
                case 51:
                    return 181;
                default:
                    // An out-of-range number returns 0, the same as field 0, so a caller has to
                    // range-check first to tell the two apart.
                    return 0;
            }
        }

        /// <summary>
        /// Width in characters of each field. tRecBuffer uses it both to pad values when building
        /// and to slice text when parsing. The widths sum to 681, matching tFixedRecLen, and each
        /// must equal the limit hard-coded in the matching property setter.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 5;
                case 2:
                    return 8;
                case 3:
                    return 4;
                case 4:
                    return 1;
                case 5:
                    return 3;
                case 6:
                    return 3;
                case 7:
                    return 5;
                case 8:
                    return 3;
                case 9:
                    return 3;
                case 10:
                    return 3;
                case 11:
                    return 5;
                case 12:
                    return 3;
                case 13:
                    return 5;
                case 14:
                    return 3;
                case 15:
                    return 4;
                case 16:
                    return 1;
                case 17:
                    return 1;
                case 18:
                    return 1;
                case 19:
                    return 1;
                case 20:
                    return 5;
                case 21:
                    return 2;
                case 22:
                    return 5;
                case 23:
                    return 5;
                case 24:
                    return 5;
                case 25:
                    return 2;
                case 26:
                    return 5;
                case 27:
                    return 5;
                case 28:
                    return 2;
                case 29:
                    return 1;
                case 30:
                    return 1;
                case 31:
                    return 1;
                case 32:
                    return 1;
                case 33:
                    return 2;
                case 34:
                    return 1;
                case 35:
                    return 1;
                case 36:
                    return 1;
                case 37:
                    return 2;
                case 38:
                    return 2;
                case 39:
                    return 2;
                case 40:
                    return 2;
                case 41:
                    return 2;
                case 42:
                    return 2;
                case 43:
                    return 2;
                case 44:
                    return 2;
                case 45:
                    return 8;
                case 46:
                    return 4;
                case 47:
                    return 7;
                case 48:
                    return 8;
                case 49:
                    return 4;
                case 50:
                    return 7;
                case 51:
                    // The last field takes the remaining 500 characters, offsets 181 to 680.
                    return 500;
                default:
                    // Out-of-range numbers give width 0, so they contribute nothing if padded.
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored value as is. Once a field has been set, that value is padded to full
        /// width with AutoTrimFields off and trimmed with it on; before any set it is "".
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return pcrNum;
                case 1:
                    return seq;
                case 2:
                    return takenDate;
                case 3:
                    return takenTime;
                case 4:
                    return obtainedPriorYN;
                case 5:
                    return systolicBP;
                case 6:
                    return diastolicBP;
                case 7:
                    return bpMethod;
                case 8:
                    return pulseRate;
                case 9:
                    return electronicPulseRate;
                case 10:
                    return pulseOx;
                case 11:
                    return pulseRhythm;
                case 12:
                    return respiratoryRate;
                case 13:
                    return respiratoryEffort;
                case 14:
                    return CO2;
                case 15:
                    return glucoseLevel;
                case 16:
                    return glasgowAge;
                case 17:
                    return glasgowEye;
                case 18:
                    return glasgowVerbal;
                case 19:
                    return glasgowMotor;
                case 20:
                    return glasgowQualifier;
                case 21:
                    return glasgowScore;
                case 22:
                    return temperature;
                case 23:
                    return tempMethod;
                case 24:
                    return responsiveness;
                case 25:
                    return painScale;
                case 26:
                    return strokeScale;
                case 27:
                    return thrombolyticScreen;
                case 28:
                    return apgarColor;
                case 29:
                    return apgarHeartRate;
                case 30:
                    return apgarMuscleTone;
                case 31:
                    return apgarReflex;
                case 32:
                    return apgarRespiratory;
                case 33:
                    return apgarScore;
                case 34:
                    return revisedGCS;
                case 35:
                    return revisedRespiratory;
                case 36:
                    return revisedSystolicBP;
                case 37:
                    return revisedScore;
                case 38:
                    return pediatricAirway;
                case 39:
                    return pediatricCNS;
                case 40:
                    return pediatricWounds;
                case 41:
                    return pediatricSize;
                case 42:
                    return pediatricSkeletal;
                case 43:
                    return pediatricSystolicBP;
                case 44:
                    return pediatricScore;
                case 45:
                    return CreatedDate;
                case 46:
                    return CreatedTime;
                case 47:
                    return CreatedID;
                case 48:
                    return modifiedDate;
                case 49:
                    return modifiedTime;
                case 50:
                    return modifiedID;
                case 51:
                    return filler;
                default:
                    // Numbers outside 0-51 read as string.Empty, indistinguishable from an empty
                    // field.
                    return string.Empty;
            }
        }

        /// <summary>
        /// Routes through each property setter, so a value is truncated, trimmed or padded exactly
        /// as a direct property assignment would do it. The value must not be null, because every
        /// setter reads value.Length.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    pcrNum = fieldValue;
                    break;
                case 1:
                    seq = fieldValue;
                    break;
                case 2:
                    takenDate = fieldValue;
                    break;
                case 3:
                    takenTime = fieldValue;
                    break;
                case 4:
                    obtainedPriorYN = fieldValue;
                    break;
                case 5:
                    systolicBP = fieldValue;
                    break;
                case 6:
                    diastolicBP = fieldValue;
                    break;
                case 7:
                    bpMethod = fieldValue;
                    break;
                case 8:
                    pulseRate = fieldValue;
                    break;
                case 9:
                    electronicPulseRate = fieldValue;
                    break;
                case 10:
                    pulseOx = fieldValue;
                    break;
                case 11:
                    pulseRhythm = fieldValue;
                    break;
                case 12:
                    respiratoryRate = fieldValue;
                    break;
                case 13:
                    respiratoryEffort = fieldValue;
                    break;
                case 14:
                    CO2 = fieldValue;
                    break;
                case 15:
                    glucoseLevel = fieldValue;
                    break;
                case 16:
                    glasgowAge = fieldValue;
                    break;
                case 17:
                    glasgowEye = fieldValue;
                    break;
                case 18:
                    glasgowVerbal = fieldValue;
                    break;
                case 19:
                    glasgowMotor = fieldValue;
                    break;
                case 20:
                    glasgowQualifier = fieldValue;
                    break;
                case 21:
                    glasgowScore = fieldValue;
                    break;
                case 22:
                    temperature = fieldValue;
                    break;
                case 23:
                    tempMethod = fieldValue;
                    break;
                case 24:
                    responsiveness = fieldValue;
                    break;
                case 25:
                    painScale = fieldValue;
                    break;
                case 26:
                    strokeScale = fieldValue;
                    break;
                case 27:
                    thrombolyticScreen = fieldValue;
                    break;
                case 28:
                    apgarColor = fieldValue;
                    break;
                case 29:
                    apgarHeartRate = fieldValue;
                    break;
                case 30:
                    apgarMuscleTone = fieldValue;
                    break;
                case 31:
                    apgarReflex = fieldValue;
                    break;
                case 32:
                    apgarRespiratory = fieldValue;
                    break;
                case 33:
                    apgarScore = fieldValue;
                    break;
                case 34:
                    revisedGCS = fieldValue;
                    break;
                case 35:
                    revisedRespiratory = fieldValue;
                    break;
                case 36:
                    revisedSystolicBP = fieldValue;
                    break;
                case 37:
                    revisedScore = fieldValue;
                    break;
                case 38:
                    pediatricAirway = fieldValue;
                    break;
                case 39:
                    pediatricCNS = fieldValue;
                    break;
                case 40:
                    pediatricWounds = fieldValue;
                    break;
                case 41:
                    pediatricSize = fieldValue;
                    break;
                case 42:
                    pediatricSkeletal = fieldValue;
                    break;
                case 43:
                    pediatricSystolicBP = fieldValue;
                    break;
                case 44:
                    pediatricScore = fieldValue;
                    break;
                case 45:
                    CreatedDate = fieldValue;
                    break;
                case 46:
                    CreatedTime = fieldValue;
                    break;
                case 47:
                    CreatedID = fieldValue;
                    break;
                case 48:
                    modifiedDate = fieldValue;
                    break;
                case 49:
                    modifiedTime = fieldValue;
                    break;
                case 50:
                    modifiedID = fieldValue;
                    break;
                case 51:
                    filler = fieldValue;
                    // A number outside 0-51 matches no case and the call changes nothing.
                    break;
            }
        }

        /// <summary>
        /// Blanks every field through its setter, so the result depends on AutoTrimFields. Trimmed
        /// mode leaves "", while padded mode leaves each field as spaces of its width; for example,
        /// seq becomes five spaces and filler becomes 500.
        /// </summary>
        public void tClearRec()
        {
            // The index is a short to match the field-number parameters; it runs from 0 to 51.
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// The whole record as one fixed-width string. Reading builds it from the current values,
        /// and assigning parses the given text back into all fields from left to right.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Resets the shared build buffer; without it, AddToRecord would append after text
                // left from an earlier read.
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Pads each value to its table width and appends it as given, since -1
                        // tells AddToRecord not to pad again. Stored values never exceed their
                        // width, so each piece is exactly that long and field n lands at
                        // tFieldStartPosition(n).
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)),
                                    -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // The joined text is already 681 characters when every width is right; GetRecord
                // pads a shorter build and returns a longer one unchanged.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Loads the text and sets the one-based read cursor; each GetField call below then
                // consumes the next field's width.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // A short buffer blanks the first field that does not fit and every later
                        // one, and the setter stores each blank as "" or as spaces. Example: a
                        // 30-character buffer fills pcrNum (0-19) and seq (20-24), but takenDate
                        // needs 25-32, so fields 2-51 are blanked. A null or empty buffer blanks
                        // all 52.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Copies another instance by reading its tRecBuffer and parsing it here, so the copy
        /// follows this instance's AutoTrimFields rather than the source's.
        /// </summary>
        public void tClone(Object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared, not the namespace.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // The property is looked up on this type. A source of another type with
                        // the same short name makes GetValue throw, and the catch then blanks the
                        // record.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Assigning an empty buffer blanks every field: the first GetField call
                        // fails inside its own catch and all later calls return string.Empty.
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // A null source is treated the same as a mismatched type.
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Set Record Buffer to blank if Exception accessing properties.
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// The minimum length GetRecord pads a built record to.
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Setters call this only when the value already fits its width. Trim removes both leading
        /// and trailing whitespace, so "  7 " becomes "7"; PadRight adds spaces on the right, so
        /// "7" in a three-character field becomes "7  ".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
                return fieldValue.Trim();
            return fieldValue.PadRight(fieldLength);
        }
    }
}
