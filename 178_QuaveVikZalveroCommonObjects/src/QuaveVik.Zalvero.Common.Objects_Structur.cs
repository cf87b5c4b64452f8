/*
 * Holds one fixed-width text record of 21 string fields, 403 characters in all, and converts
 * between the separate fields and one flat string through tRecBuffer. The getter pads each field
 * to its width and joins the fields in index order. The setter cuts a string back apart in the
 * same order, using the cursor held in _recordToSplit and _nextStartField. The switches keyed by
 * index for names, widths and values must agree on that order, because positions in the string
 * come only from the order and the widths. Property setters cut long values to their width, and
 * AutoTrimFields chooses whether shorter values are trimmed or padded.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Definition of a Structure record
    /// </summary>
    [Serializable()]
    public class Structur : IZalveroCommonObject, IDisposable
    {
        #region IZalveroCommonObject Members
        //AutoTrimFields Property
        private bool _disposed;
        /// <summary>
        /// False by default, so short values are kept right-padded to their width; when true they
        /// are stored trimmed.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Input of the current parse, kept between GetField calls.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based read position for GetField; -1 marks that nothing is left to read.
        /// </summary>
        private short _nextStartField;
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // Stored before the read and re-parse below so that each setter sees the new mode.
                // For example, turning trimming off changes a stored Stories of "" back to a
                // single space: the getter emits one space for it, and the setter keeps that
                // one-character value padded.
                _autoTrimFields = value;
                // refresh the data
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Sum of all 21 widths: Filler starts at 303 and is 100 wide, giving 403.
        /// </summary>
        private short _fixedRecordLength = 403;
        public int tFieldCount { get { return _fieldCount; } }
        public short tFixedRecLen { get { return _fixedRecordLength; } }
        /// <summary>
        /// Number of field indexes, 0 through 20, walked by the tRecBuffer loops.
        /// </summary>
        private int _fieldCount = 21;
        /// <summary>
        /// Holds the record being built during a tRecBuffer read.
        /// </summary>
        private string _recordToBuild;
        public string tRecBuffer
        {
            get
            {
                // Every field is padded to its width, and setters keep values no wider than that,
                // so the joined result is always exactly 403 characters.
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                    switch (tFieldName(i))
                    {
                        // No field in this record is named VarPortion, so this branch is never
                        // taken and every field uses the padded branch.
                        case "VarPortion":
                            AddToRecord(tGetFieldValue(i), -1);
                            break;
                        default:
                            AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                            break;
                    }
                // The built string already has length 403, so GetRecord returns it unchanged.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                PrepGetField(value); // set up for GetField()
                // Cuts the string in index order. A string of exactly 403 characters fills every
                // field, and characters past 403 are ignored. A shorter string fills the fields up
                // to the one it ends inside; that field and all later ones get empty strings.
                // Example: 300 characters leave TravelAvenueD (which needs characters 274-303) and
                // Filler empty.
                for (short i = 0; i <= tFieldCount - 1; i++)
                    switch (tFieldName(i))
                    {
                        case "VarPortion":
                            tSetFieldValue(i, GetField(-1));
                            break;
                        default:
                            // Each width comes from tFieldLength, so a wrong width there shifts
                            // every later field.
                            tSetFieldValue(i, GetField(tFieldLength(i)));
                            break;
                    }
            }
        }

        #endregion
        #region Attributes
        private string _incidentNum = string.Empty;
        public string IncidentNum
        {
            get { return _incidentNum; }
            set
            {
                // A value longer than 20 keeps its first 20 characters as they are, untrimmed even
                // with AutoTrimFields on. Otherwise GetAutoTrimmedField trims it or pads it to 20.
                // Reading Length means a null value throws.
                if (value.Length > 20)
                    _incidentNum = value.Substring(0, 20);
                else
                    _incidentNum = GetAutoTrimmedField(value, 20);
            }
        }

        private string _exposureNum = string.Empty;
        public string ExposureNum
        {
            get { return _exposureNum; }
            set
            {
                // Width 2: "123" is stored as "12".
                if (value.Length > 2)
                    _exposureNum = value.Substring(0, 2);
                else
                    _exposureNum = GetAutoTrimmedField(value, 2);
            }
        }

        private string _stories = string.Empty;
        public string Stories
        {
            get { return _stories; }
            set
            {
                // Width 1: with AutoTrimFields off, an empty value is stored as one space.
                if (value.Length > 1)
                    _stories = value.Substring(0, 1);
                else
                    _stories = GetAutoTrimmedField(value, 1);
            }
        }

        private string _storiesD = string.Empty;
        public string StoriesD
        {
            get { return _storiesD; }
            set
            {
                // Width 30: a 31-character text loses its last character.
                if (value.Length > 30)
                    _storiesD = value.Substring(0, 30);
                else
                    _storiesD = GetAutoTrimmedField(value, 30);
            }
        }

        private string _construction = string.Empty;
        public string Construction
        {
            get { return _construction; }
            set
            {
                if (value.Length > 1)
                    _construction = value.Substring(0, 1);
                else
                    _construction = GetAutoTrimmedField(value, 1);
            }
        }

        private string _constructionD = string.Empty;
        public string ConstructionD
        {
            get { return _constructionD; }
            set
            {
                if (value.Length > 30)
                    _constructionD = value.Substring(0, 30);
                else
                    _constructionD = GetAutoTrimmedField(value, 30);
            }
        }

        private string _flameDamage = string.Empty;
        public string FlameDamage
        {
            get { return _flameDamage; }
            set
            {
                // Width 1: only the first character of a longer value is kept, and the rest is
                // dropped without trimming.
                if (value.Length > 1)
                    _flameDamage = value.Substring(0, 1);
                else
                    _flameDamage = GetAutoTrimmedField(value, 1);
            }
        }

        private string _flameDamageD = string.Empty;
        public string FlameDamageD
        {
            get { return _flameDamageD; }
            set
            {
                if (value.Length > 30)
                    _flameDamageD = value.Substring(0, 30);
                else
                    _flameDamageD = GetAutoTrimmedField(value, 30);
            }
        }

        private string _smokeDamage = string.Empty;
        public string SmokeDamage
        {
            get { return _smokeDamage; }
            set
            {
                if (value.Length > 1)
                    _smokeDamage = value.Substring(0, 1);
                else
                    _smokeDamage = GetAutoTrimmedField(value, 1);
            }
        }

        private string _smokeDamageD = string.Empty;
        public string SmokeDamageD
        {
            get { return _smokeDamageD; }
            set
            {
                if (value.Length > 30)
                    _smokeDamageD = value.Substring(0, 30);
                else
                    _smokeDamageD = GetAutoTrimmedField(value, 30);
            }
        }

        private string _detectors = string.Empty;
        public string Detectors
        {
            get { return _detectors; }
            set
            {
                if (value.Length > 1)
                    _detectors = value.Substring(0, 1);
                else
                    _detectors = GetAutoTrimmedField(value, 1);
            }
        }

        private string _detectorsD = string.Empty;
        public string DetectorsD
        {
            get { return _detectorsD; }
            set
            {
                if (value.Length > 30)
                    _detectorsD = value.Substring(0, 30);
                else
                    _detectorsD = GetAutoTrimmedField(value, 30);
            }
        }

        private string _sprinklers = string.Empty;
        public string Sprinklers
        {
            get { return _sprinklers; }
            set
            {
                if (value.Length > 1)
                    _sprinklers = value.Substring(0, 1);
                else
                    _sprinklers = GetAutoTrimmedField(value, 1);
            }
        }

        private string _sprinklersD = string.Empty;
        public string SprinklersD
        {
            get { return _sprinklersD; }
            set
            {
                if (value.Length > 30)
                    _sprinklersD = value.Substring(0, 30);
                else
                    _sprinklersD = GetAutoTrimmedField(value, 30);
            }
        }

        private string _typeMaterialMostSmoke = string.Empty;
        public string TypeMaterialMostSmoke
        {
            get { return _typeMaterialMostSmoke; }
            set
            {
                // Width 2: with trimming on, " 5" is stored as "5", and the getter then writes it
                // back as "5 ".
                if (value.Length > 2)
                    _typeMaterialMostSmoke = value.Substring(0, 2);
                else
                    _typeMaterialMostSmoke = GetAutoTrimmedField(value, 2);
            }
        }

        private string _typeMaterialMostSmokeD = string.Empty;
        public string TypeMaterialMostSmokeD
        {
            get { return _typeMaterialMostSmokeD; }
            set
            {
                if (value.Length > 30)
                    _typeMaterialMostSmokeD = value.Substring(0, 30);
                else
                    _typeMaterialMostSmokeD = GetAutoTrimmedField(value, 30);
            }
        }

        private string _formMaterialMostSmoke = string.Empty;
        public string FormMaterialMostSmoke
        {
            get { return _formMaterialMostSmoke; }
            set
            {
                if (value.Length > 2)
                    _formMaterialMostSmoke = value.Substring(0, 2);
                else
                    _formMaterialMostSmoke = GetAutoTrimmedField(value, 2);
            }
        }

        private string _formMaterialMostSmokeD = string.Empty;
        public string FormMaterialMostSmokeD
        {
            get { return _formMaterialMostSmokeD; }
            set
            {
                if (value.Length > 30)
                    _formMaterialMostSmokeD = value.Substring(0, 30);
                else
                    _formMaterialMostSmokeD = GetAutoTrimmedField(value, 30);
            }
        }

        private string _travelAvenue = string.Empty;
        public string TravelAvenue
        {
            get { return _travelAvenue; }
            set
            {
                // Width 1, handled like the other one-character fields.
                if (value.Length > 1)
                    _travelAvenue = value.Substring(0, 1);
                else
                    _travelAvenue = GetAutoTrimmedField(value, 1);
            }
        }

        private string _travelAvenueD = string.Empty;
        public string TravelAvenueD
        {
            get { return _travelAvenueD; }
            set
            {
                if (value.Length > 30)
                    _travelAvenueD = value.Substring(0, 30);
                else
                    _travelAvenueD = GetAutoTrimmedField(value, 30);
            }
        }

        private string _filler = string.Empty;
        public string Filler
        {
            get { return _filler; }
            set
            {
                // Widest field at 100 and the last one; it ends at character 403.
                if (value.Length > 100)
                    _filler = value.Substring(0, 100);
                else
                    _filler = GetAutoTrimmedField(value, 100);
            }
        }

        #endregion
        #region Functions

        #region Constructor / Destructor
        public void Dispose()
        {
            // Dispose(true) only sets the flag. GC.SuppressFinalize keeps the runtime from
            // finalizing the instance.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing) 
        {
            // A second call finds _disposed set and changes nothing.
            if(!_disposed)
            {
                _disposed = true;
            }
        }
        #endregion

        /// <summary>
        /// Returns the record field name
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public string tFieldName(short fieldNumber)
        {
            // Maps an index to a field name. Indexes beyond 20 give an empty string; the
            // tRecBuffer loops never reach them because they stop at tFieldCount - 1.
            switch (fieldNumber)
            {
                case 0: return "IncidentNum";
                case 1: return "ExposureNum";
                case 2: return "Stories";
                case 3: return "StoriesD";
                case 4: return "Construction";
                case 5: return "ConstructionD";
                case 6: return "FlameDamage";
                case 7: return "FlameDamageD";
                case 8: return "SmokeDamage";
                case 9: return "SmokeDamageD";
                case 10: return "Detectors";
                case 11: return "DetectorsD";
                case 12: return "Sprinklers";
                case 13: return "SprinklersD";
                case 14: return "TypeMaterialMostSmoke";
                case 15: return "TypeMaterialMostSmokeD";
                case 16: return "FormMaterialMostSmoke";
                case 17: return "FormMaterialMostSmokeD";
                case 18: return "TravelAvenue";
                case 19: return "TravelAvenueD";
                case 20: return "Filler";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Returns the index of the field
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public short tFieldByName(string fieldName)
        {
            // Reverse lookup, case-sensitive; names not listed give -1.
            switch (fieldName)
            {
                case "IncidentNum": return 0;
                case "ExposureNum": return 1;
                case "Stories": return 2;
                case "StoriesD": return 3;
                case "Construction": return 4;
                case "ConstructionD": return 5;
                case "FlameDamage": return 6;
                case "FlameDamageD": return 7;
                case "SmokeDamage": return 8;
                case "SmokeDamageD": return 9;
                case "Detectors": return 10;
                case "DetectorsD": return 11;
                case "Sprinklers": return 12;
                case "SprinklersD": return 13;
                case "TypeMaterialMostSmoke": return 14;
                case "TypeMaterialMostSmokeD": return 15;
                case "FormMaterialMostSmoke": return 16;
                case "FormMaterialMostSmokeD": return 17;
                case "TravelAvenue": return 18;
                case "TravelAvenueD": return 19;
                case "Filler": return 20;
                default: return -1;
            }
        }

        /// <summary>
        /// Returns the start position of the specified field
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based start of each field; each is the previous start plus the previous width,
            // for example StoriesD at 23 = Stories at 22 + 1, and ConstructionD at 54 =
            // Construction at 53 + 1. The buffer code works out positions from widths alone, so
            // these numbers have to be edited together with tFieldLength.
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 20;
                case 2: return 22;
                case 3: return 23;
                case 4: return 53;
                case 5: return 54;
                case 6: return 84;
                case 7: return 85;
                case 8: return 115;
                case 9: return 116;
                case 10: return 146;
                case 11: return 147;
                case 12: return 177;
                case 13: return 178;
                case 14: return 208;
                case 15: return 210;
                case 16: return 240;
                case 17: return 242;
                case 18: return 272;
                case 19: return 273;
                case 20: return 303;
                default: return 0;
            }
        }

        /// <summary>
        /// Returns the length of the specified field
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public short tFieldLength(short fieldNumber)
        {
            // Widths that lay out the flat record; they add up to 403, matching
            // _fixedRecordLength. Indexes out of range give 0.
            switch (fieldNumber)
            {
                case 0: return 20;
                case 1: return 2;
                case 2: return 1;
                case 3: return 30;
                case 4: return 1;
                case 5: return 30;
                case 6: return 1;
                case 7: return 30;
                case 8: return 1;
                case 9: return 30;
                case 10: return 1;
                case 11: return 30;
                case 12: return 1;
                case 13: return 30;
                case 14: return 2;
                case 15: return 30;
                case 16: return 2;
                case 17: return 30;
                case 18: return 1;
                case 19: return 30;
                case 20: return 100;
                default: return 0;
            }
        }

        /// <summary>
        /// Returns the specified field value given the field number
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored value, which may be shorter than its width when AutoTrimFields is
            // on; indexes out of range give an empty string.
            switch (fieldNumber)
            {
                case 0: return IncidentNum;
                case 1: return ExposureNum;
                case 2: return Stories;
                case 3: return StoriesD;
                case 4: return Construction;
                case 5: return ConstructionD;
                case 6: return FlameDamage;
                case 7: return FlameDamageD;
                case 8: return SmokeDamage;
                case 9: return SmokeDamageD;
                case 10: return Detectors;
                case 11: return DetectorsD;
                case 12: return Sprinklers;
                case 13: return SprinklersD;
                case 14: return TypeMaterialMostSmoke;
                case 15: return TypeMaterialMostSmokeD;
                case 16: return FormMaterialMostSmoke;
                case 17: return FormMaterialMostSmokeD;
                case 18: return TravelAvenue;
                case 19: return TravelAvenueD;
                case 20: return Filler;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Sets the value of the specified field
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <param name="fieldValue"></param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Goes through the property setters so the cutting, trimming and padding rules apply;
            // indexes without a case are ignored.
            switch (fieldNumber)
            {
                case 0:
                    IncidentNum = fieldValue;
                    break;
                case 1:
                    ExposureNum = fieldValue;
                    break;
                case 2:
                    Stories = fieldValue;
                    break;
                case 3:
                    StoriesD = fieldValue;
                    break;
                case 4:
                    Construction = fieldValue;
                    break;
                case 5:
                    ConstructionD = fieldValue;
                    break;
                case 6:
                    FlameDamage = fieldValue;
                    break;
                case 7:
                    FlameDamageD = fieldValue;
                    break;
                case 8:
                    SmokeDamage = fieldValue;
                    break;
                case 9:
                    SmokeDamageD = fieldValue;
                    break;
                case 10:
                    Detectors = fieldValue;
                    break;
                case 11:
                    DetectorsD = fieldValue;
                    break;
                case 12:
                    Sprinklers = fieldValue;
                    break;
                case 13:
                    SprinklersD = fieldValue;
                    break;
                case 14:
                    TypeMaterialMostSmoke = fieldValue;
                    break;
                case 15:
                    TypeMaterialMostSmokeD = fieldValue;
                    break;
                case 16:
                    FormMaterialMostSmoke = fieldValue;
                    break;
                case 17:
                    FormMaterialMostSmokeD = fieldValue;
                    break;
                case 18:
                    TravelAvenue = fieldValue;
                    break;
                case 19:
                    TravelAvenueD = fieldValue;
                    break;
                case 20:
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// clears the values of all fields in the structure
        /// </summary>
        public void tClearRec()
        {
            // Sends an empty string to each of the 21 fields. Each field becomes spaces of its
            // width, or empty when trimming is on.
            for (short i = 0; i <= tFieldCount - 1; i++)
                tSetFieldValue(i, string.Empty);
        }


        //Clone Structure
        public void tClone(object sourceRecObj)
        {
            try
            {
                // A null source, or one whose type has a different simple name, clears the record
                // by parsing an empty string.
                if (sourceRecObj != null)
                {
                    // Only the Name is compared, not the namespace or assembly. The source's
                    // tRecBuffer is fetched by reflection and parsed here, so the copy follows
                    // this class's widths and its current AutoTrimFields mode.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                        tRecBuffer =
                            (string)
                            GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    else
                        tRecBuffer = string.Empty;
                }
                else
                    tRecBuffer = string.Empty;
            }
            catch
            {
                // Any exception from reflection or parsing falls back to assigning an empty
                // buffer.
                tRecBuffer = string.Empty;
            }
        }
        #endregion
        #region AutoTrim

        //AutoTrim Functions
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Reached only for values no longer than fieldLength. Trimming strips both ends;
            // otherwise the value is padded on the right to fieldLength, for example "3" becomes
            // "3" plus 29 spaces for a field 30 wide.
            if (_autoTrimFields)
                return fieldValue.Trim();
            return fieldValue.PadRight(fieldLength);
        }

        //End of Autotrim

        //tRecBuffer Functions

        #region Tokenizer
        private void PrepAddToRecord(){ _recordToBuild = string.Empty; }

        /// <summary>
        /// Positive widths pad. The tRecBuffer getter pads values itself and passes -1, so here the
        /// value is only appended.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // Positions here count from 1, while tFieldStartPosition counts from 0.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            var result = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when the string ends inside the field; the catch turns that into
                        // an empty result and stops the parse.
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // A string that ends exactly at a field boundary sets -1, so later fields
                        // come back empty without an exception. For example, a 23-character string
                        // ends right after Stories.
                        if (_nextStartField > _recordToSplit.Length) _nextStartField = -1;
                    }
                    else
                    {
                        // Reads to the end without a width. This record's fields all have positive
                        // widths, so they never take this path.
                        result = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A null input string also lands here, so assigning null to tRecBuffer clears
                // every field.
                _nextStartField = -1;
                return string.Empty;
            }
            return result;
        }

        /// <summary>
        /// Returns the buffer with the length at least as large as smallestLength
        /// </summary>
        /// <param name="smallestLength"></param>
        /// <returns></returns>
        private string GetRecord(short smallestLength)
        {
            var result = string.Empty;
            // Only a build shorter than smallestLength is padded. PadRight followed by a Substring
            // of the same length leaves exactly smallestLength characters.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    result = _recordToBuild;
            }
            else
                result = _recordToBuild;
            return result;
        }


        #endregion

        #endregion
    }
}
