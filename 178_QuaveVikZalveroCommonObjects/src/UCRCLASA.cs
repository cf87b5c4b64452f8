/*
 * Maps three fixed-width text record layouts onto objects whose string properties each hold one
 * field, and turns those objects back into single record strings. Each class carries its own
 * layout as switch tables that give, for every field index, a name, a zero-based start and a
 * width. Index-based access goes through tGetFieldValue and tSetFieldValue to the typed
 * properties. Reading tRecBuffer joins the fields, each padded to its width. Assigning tRecBuffer
 * moves a cursor across the string, cuts one width per field and passes each slice to that field's
 * property setter. Setters cut long input to the field width and either trim or right-pad shorter
 * input, depending on AutoTrimFields, so the stored form changes with that flag.
 */
namespace QuaveVik.Zalvero.Common.Objects {
    using System;

    
    /// <summary>
    /// Holds one 19-character record of four fields whose widths, 4, 2, 5 and 8, add up to the
    /// fixed length, so a record built from it is exactly 19 characters. The scratch fields used
    /// for building and splitting are per instance, so each get or set of tRecBuffer overwrites
    /// what the previous one left.
    /// </summary>
    [Serializable()]
    public class UCRCLASA : IDisposable, IZalveroCommonObject {
        
        /// <summary>
        /// Only Dispose writes or reads this flag, so the object keeps working after disposal.
        /// </summary>
        private bool _disposed;
        
        /// <summary>
        /// When true, setters trim values no longer than the width instead of padding them. It
        /// starts false, so values are padded to width by default.
        /// </summary>
        private bool _autoTrimFields;
        
        /// <summary>
        /// Minimum length that GetRecord pads the built record to; it equals the sum of the four
        /// field widths.
        /// </summary>
        private short _fixedRecordLength = 19;
        
        /// <summary>
        /// Upper bound for the index loops in tRecBuffer and tClearRec. It must match the number of
        /// cases in the switch tables, because indexes past them read as empty and write nothing.
        /// </summary>
        private int _fieldCount = 4;
        
        /// <summary>
        /// The four backing stores each hold at most their field width, and they start empty rather
        /// than padded until a setter or tRecBuffer runs.
        /// </summary>
        private string _submissionID = string.Empty;
        
        private string _offenseClass = string.Empty;
        
        private string _actualOffenses = string.Empty;
        
        private string _propertyValue = string.Empty;
        
        /// <summary>
        /// String being parsed by the tRecBuffer setter; GetField reads slices from it.
        /// </summary>
        private string _recordToSplit;
        
        /// <summary>
        /// One-based read cursor into _recordToSplit; -1 means the end was passed or a slice
        /// failed, and after that GetField returns empty.
        /// </summary>
        private short _nextStartField;
        
        /// <summary>
        /// Accumulator filled by the tRecBuffer getter and reset by PrepAddToRecord.
        /// </summary>
        private string _recordToBuild;
        
        public UCRCLASA() {
        }
        
        /// <summary>
        /// Only marks the object as disposed; no resource is held here to release.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        
        private void Dispose(bool disposing) {
            if (!_disposed) {
                _disposed = true;
            }
        }
        
/// <summary>
/// Assigning the flag renormalizes the stored values. The self-assignment of tRecBuffer builds the
/// record from the current fields and parses it back, sending each padded slice through its setter
/// under the new flag. Trim strips both ends, so a SubmissionID of " 12 " becomes "12" when the
/// flag is turned on. Turning it off again gives "12  ", and the leading space is lost.
/// </summary>
public bool AutoTrimFields {
            get {
                    return _autoTrimFields;
                }
            set {
                    _autoTrimFields = value;
                tRecBuffer = tRecBuffer;
                }
        }
        /// <summary>
        /// Maps a field index to its property name; any index outside 0–3 gives an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber) {
            switch(fieldNumber) {
                case 0:
                    return "SubmissionID";
                case 1:
                    return "OffenseClass";
                case 2:
                    return "ActualOffenses";
                case 3:
                    return "PropertyValue";
                default:
                    return string.Empty;
            }
        }
        
        /// <summary>
        /// Inverse of tFieldName. Matching is exact and case-sensitive, and an unknown name yields
        /// -1, which the index-based methods treat as out of range.
        /// </summary>
        public short tFieldByName(string fieldName) {
            switch(fieldName) {
                case "SubmissionID":
                    return 0;
                case "OffenseClass":
                    return 1;
                case "ActualOffenses":
                    return 2;
                case "PropertyValue":
                    return 3;
                default:
                    return -1;
            }
        }
        
        /// <summary>
        /// Each start is the previous start plus the previous width: 0, 4, 4+2=6, 6+5=11. The
        /// parser never reads this table; it advances its own cursor by tFieldLength, so the two
        /// tables must stay consistent. An out-of-range index returns 0, the same as the first
        /// field.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber) {
            switch(fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 4;
                case 2:
                    return 6;
                case 3:
                    return 11;
                default:
                    return 0;
            }
        }
        
        /// <summary>
        /// These widths drive both the padding in the tRecBuffer getter and the slicing in its
        /// setter, so changing one changes both the output layout and the expected input layout.
        /// </summary>
        public short tFieldLength(short fieldNumber) {
            switch(fieldNumber) {
                case 0:
                    return 4;
                case 1:
                    return 2;
                case 2:
                    return 5;
                case 3:
                    return 8;
                default:
                    return 0;
            }
        }
        
public short tFixedRecLen {
            get {
                    return _fixedRecordLength;
                }
        }
        
public int tFieldCount {
            get {
                    return _fieldCount;
                }
        }
        /// <summary>
        /// The returned value can be shorter than the width when trimming is on; callers that need
        /// the fixed width must pad it, as the tRecBuffer getter does.
        /// </summary>
        public string tGetFieldValue(short fieldNumber) {
            switch(fieldNumber) {
                case 0:
                    return SubmissionID;
                case 1:
                    return OffenseClass;
                case 2:
                    return ActualOffenses;
                case 3:
                    return PropertyValue;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Writes go through the property setters, so the truncation and trim-or-pad rules apply.
        /// An index outside 0–3 is ignored, and a null value throws from the setter's Length check.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue) {
            switch(fieldNumber) {
                case 0:
                    SubmissionID = fieldValue;
                    break;
                case 1:
                    OffenseClass = fieldValue;
                    break;
                case 2:
                    ActualOffenses = fieldValue;
                    break;
                case 3:
                    PropertyValue = fieldValue;
                    break;
            }
        }
        
        /// <remarks>
        /// FieldName:0;
        /// FieldStartPosition:0;
        /// </remarks>
public string SubmissionID {
            get {
                    return _submissionID;
                }
            // A value over 4 characters is cut to its first 4 and returned early, skipping
            // GetAutoTrimmedField. Spaces inside the cut are therefore kept even with trimming on:
            // "AB 123" stores "AB 1".
            set {
                    if((value.Length > 4)) {
                        _submissionID = value.Substring(0, 4);
                        return;
                    }
                    _submissionID = GetAutoTrimmedField(value, 4);
                }
        }
        
        /// <remarks>
        /// FieldName:1;
        /// FieldStartPosition:4;
        /// </remarks>
public string OffenseClass {
            get {
                    return _offenseClass;
                }
            set {
                    // Same rule at width 2: "ABC" stores "AB", while "A" stores "A " with trimming
                    // off or "A" with it on.
                    if((value.Length > 2)) {
                        _offenseClass = value.Substring(0, 2);
                        return;
                    }
                    _offenseClass = GetAutoTrimmedField(value, 2);
                }
        }
        
        /// <remarks>
        /// FieldName:2;
        /// FieldStartPosition:6;
        /// </remarks>
public string ActualOffenses {
            get {
                    return _actualOffenses;
                }
            set {
                    // Only the length is checked, so any text is accepted. "12" stores "12   "
                    // with trimming off, and "   " stores an empty string with trimming on.
                    if((value.Length > 5)) {
                        _actualOffenses = value.Substring(0, 5);
                        return;
                    }
                    _actualOffenses = GetAutoTrimmedField(value, 5);
                }
        }
        
        /// <remarks>
        /// FieldName:3;
        /// FieldStartPosition:11;
        /// </remarks>
public string PropertyValue {
            get {
                    return _propertyValue;
                }
            set {
                    // Truncation keeps the leading part: "0001234567" stores "00012345" and drops
                    // the last two characters without notice.
                    if((value.Length > 8)) {
                        _propertyValue = value.Substring(0, 8);
                        return;
                    }
                    _propertyValue = GetAutoTrimmedField(value, 8);
                }
        }
        
/// <summary>
/// Reading gives the whole record as one fixed-width string; assigning splits a string of the same
/// layout back into the four properties. A get followed by a set returns every field to the form
/// set by the current AutoTrimFields.
/// </summary>
public string tRecBuffer {
            get {
                // Clears the accumulator so text from an earlier build does not carry into this
                // one.
                PrepAddToRecord();
                for(short i = 0; (i 
                            <= (tFieldCount - 1)); i = (short)((i + 1))) {
                    if((tFieldName(i) != "VarPortion")) {
                        // Each value is padded to its width here, so trimmed values get their
                        // trailing spaces back; -1 tells AddToRecord not to pad a second time.
                        // Setters never store more than the width, so each field lands at its
                        // tFieldStartPosition offset.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if((tFieldName(i) == "VarPortion")) {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // Four padded fields give 4+2+5+8 = 19 characters, so GetRecord finds the length
                // already equal to tFixedRecLen and returns the string unchanged.
                return GetRecord(tFixedRecLen);
            }
            set {
                // Resets the cursor to the first character, which must happen before the GetField
                // calls. Null or short input is absorbed by GetField's catch.
                PrepGetField(value);
                for(short i = 0; (i 
                            <= (tFieldCount - 1)); i = (short)((i + 1))) {
                    if((tFieldName(i) != "VarPortion")) {
                        // GetField takes the next slice of this width and moves the cursor, so
                        // fields must be read in index order. "1234AB00012ABCDEFGH" gives "1234",
                        // "AB", "00012" and "ABCDEFGH". With "1234AB000" the third slice does not
                        // fit, so ActualOffenses and PropertyValue both receive empty input.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if((tFieldName(i) == "VarPortion")) {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }
        
/// <summary>
/// Passes an empty string to each setter. With trimming off every field becomes spaces of its
/// width; with trimming on every field becomes empty. Either way the getter then yields 19 spaces.
/// </summary>
public void tClearRec() {
        for (short i = 0; i <= (tFieldCount - 1); i = (short)((i + 1)))
            {
                tSetFieldValue(i, string.Empty);
            }
        }

/// <summary>
/// Copies another record as text: the source's tRecBuffer is read and assigned here, so the copy
/// follows this object's AutoTrimFields, not the source's. A null source, a different simple type
/// name, or any exception during the copy assigns an empty buffer, which blanks every field.
/// </summary>
public void tClone(object sourceRecObj) {
			 try {
				if (sourceRecObj != null) {
					// The check compares simple names only. The PropertyInfo comes from this type
					// but is invoked on the source, so an object of another type with the same
					// name makes GetValue throw, and the catch turns that into a blank record.
					if (sourceRecObj.GetType().Name == this.GetType().Name) {
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					} else {
						tRecBuffer = string.Empty;
					}
				}
				else {
					tRecBuffer = string.Empty;
				}
			}
			catch {
				tRecBuffer = string.Empty;
			}
		}

        /// <summary>
        /// Called only with values no longer than fieldLength. Trim strips both ends, so "  5 "
        /// becomes "5". Padding adds spaces on the right only, so the same value at width 5 becomes
        /// "  5  ".
        /// </summary>
        string GetAutoTrimmedField(string fieldValue, short fieldLength)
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

        /// <summary>
        /// Must run before the first AddToRecord of each build, because AddToRecord only appends.
        /// </summary>
        void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;

        }

        /// <summary>
        /// A positive fieldLength pads the field before appending it; zero or negative appends it
        /// as given. A field already longer than fieldLength is never cut.
        /// </summary>
        void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild = _recordToBuild + field;
            }

        }
        /// <summary>
        /// The cursor is one-based, so the first GetField slices from index 0.
        /// </summary>
        void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;

        }

        /// <summary>
        /// A positive length takes exactly that many characters; zero or negative takes the rest of
        /// the string and ends the scan. Once the cursor is -1, each call returns empty without
        /// touching the string.
        /// </summary>
        string GetField(short fieldLength)
        {
            string returnString = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when fewer than fieldLength characters remain. The
                        // catch then returns empty and stops the scan, so a partly present field
                        // is dropped rather than returned short.
                        returnString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // The cursor turns to -1 only after it passes the end: after all 19
                        // characters it is 20, and 20 > 19. On longer input it stays positive, and
                        // the extra characters are never read.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        returnString = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Any failure, including a null record, ends the scan, so every later field reads
                // as empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return returnString;
        }

        /// <summary>
        /// Pads a short record to smallestLength; the Substring after PadRight keeps exactly that
        /// length. A record that is already as long or longer is returned uncut, and a minimum of
        /// zero or less returns the record unchanged.
        /// </summary>
        string GetRecord(short smallestLength)
        {
            string returnString = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    returnString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnString = _recordToBuild;
                }
            }
            else
            {
                returnString = _recordToBuild;
            }


            return returnString;
        }
		
    }
    
    /// <summary>
    /// Holds one 141-character record of nine fields. Their widths, 4, 20, 8, 3, 2, 2, 2, 1 and 99,
    /// add up to 141, and the last field, Filler, takes 99 of them.
    /// </summary>
    [Serializable()]
    public class UCRHate : IDisposable, IZalveroCommonObject {
        
        private bool _disposed;
        
        private bool _autoTrimFields;
        
        /// <summary>
        /// Equals the sum of the widths: 4+20+8+3+2+2+2+1+99 = 141.
        /// </summary>
        private short _fixedRecordLength = 141;
        
        /// <summary>
        /// Nine fields at indexes 0–8, matching the cases in every switch table below.
        /// </summary>
        private int _fieldCount = 9;
        
        private string _submissionID = string.Empty;
        
        private string _caseNum = string.Empty;
        
        private string _caseDate = string.Empty;
        
        private string _uCROffenseCode = string.Empty;
        
        private string _locationType = string.Empty;
        
        private string _biasMotivation = string.Empty;
        
        private string _weaponType = string.Empty;
        
        private string _victimType = string.Empty;
        
        private string _filler = string.Empty;
        
        private string _recordToSplit;
        
        /// <summary>
        /// The largest value the cursor reaches is 142, just past the last field, so it fits in a
        /// short.
        /// </summary>
        private short _nextStartField;
        
        private string _recordToBuild;
        
        public UCRHate() {
        }
        
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// The argument is not used. Only the first call changes the flag, and later calls do
        /// nothing.
        /// </summary>
        private void Dispose(bool disposing) {
            if (!_disposed) {
                _disposed = true;
            }
        }
        
/// <summary>
/// The round trip goes through all nine fields. With the flag on, an all-blank Filler of 99 spaces
/// is stored as an empty string; with it off, the same Filler is padded back to 99 spaces.
/// </summary>
public bool AutoTrimFields {
            get {
                    return _autoTrimFields;
                }
            set {
                    _autoTrimFields = value;
                tRecBuffer = tRecBuffer;
                }
        }
        /// <summary>
        /// The names returned here are the property names, and tFieldByName accepts them back.
        /// </summary>
        public string tFieldName(short fieldNumber) {
            switch(fieldNumber) {
                case 0:
                    return "SubmissionID";
                case 1:
                    return "CaseNum";
                case 2:
                    return "CaseDate";
                case 3:
                    return "UCROffenseCode";
                case 4:
                    return "LocationType";
                case 5:
                    return "BiasMotivation";
                case 6:
                    return "WeaponType";
                case 7:
                    return "VictimType";
                case 8:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }
        
        public short tFieldByName(string fieldName) {
            switch(fieldName) {
                case "SubmissionID":
                    return 0;
                case "CaseNum":
                    return 1;
                case "CaseDate":
                    return 2;
                case "UCROffenseCode":
                    return 3;
                case "LocationType":
                    return 4;
                case "BiasMotivation":
                    return 5;
                case "WeaponType":
                    return 6;
                case "VictimType":
                    return 7;
                case "Filler":
                    return 8;
                default:
                    return -1;
            }
        }
        
        /// <summary>
        /// The offsets follow from the widths: CaseNum starts at 4 and is 20 wide, which puts
        /// CaseDate at 24. VictimType at 41 is one wide, so Filler starts at 42 and ends at 141.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber) {
            switch(fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 4;
                case 2:
                    return 24;
                case 3:
                    return 32;
                case 4:
                    return 35;
                case 5:
                    return 37;
                case 6:
                    return 39;
                case 7:
                    return 41;
                case 8:
                    return 42;
                default:
                    return 0;
            }
        }
        
        /// <summary>
        /// Filler's 99 is the largest width here, and its slice is the last one the parser takes.
        /// </summary>
        public short tFieldLength(short fieldNumber) {
            switch(fieldNumber) {
                case 0:
                    return 4;
                case 1:
                    return 20;
                case 2:
                    return 8;
                case 3:
                    return 3;
                case 4:
                    return 2;
                case 5:
                    return 2;
                case 6:
                    return 2;
                case 7:
                    return 1;
                case 8:
                    return 99;
                default:
                    return 0;
            }
        }
        
public short tFixedRecLen {
            get {
                    return _fixedRecordLength;
                }
        }
        
public int tFieldCount {
            get {
                    return _fieldCount;
                }
        }
        /// <summary>
        /// Index 8 returns Filler, which can hold up to 99 characters; with trimming off it is
        /// always exactly 99.
        /// </summary>
        public string tGetFieldValue(short fieldNumber) {
            switch(fieldNumber) {
                case 0:
                    return SubmissionID;
                case 1:
                    return CaseNum;
                case 2:
                    return CaseDate;
                case 3:
                    return UCROffenseCode;
                case 4:
                    return LocationType;
                case 5:
                    return BiasMotivation;
                case 6:
                    return WeaponType;
                case 7:
                    return VictimType;
                case 8:
                    return Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Lets callers fill fields in a loop using tFieldByName. A write with -1, or with any
        /// index over 8, has no effect.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue) {
            switch(fieldNumber) {
                case 0:
                    SubmissionID = fieldValue;
                    break;
                case 1:
                    CaseNum = fieldValue;
                    break;
                case 2:
                    CaseDate = fieldValue;
                    break;
                case 3:
                    UCROffenseCode = fieldValue;
                    break;
                case 4:
                    LocationType = fieldValue;
                    break;
                case 5:
                    BiasMotivation = fieldValue;
                    break;
                case 6:
                    WeaponType = fieldValue;
                    break;
                case 7:
                    VictimType = fieldValue;
                    break;
                case 8:
                    Filler = fieldValue;
                    break;
            }
        }
        
        /// <remarks>
        /// FieldName:0;
        /// FieldStartPosition:0;
        /// </remarks>
public string SubmissionID {
            get {
                    return _submissionID;
                }
            set {
                    if((value.Length > 4)) {
                        _submissionID = value.Substring(0, 4);
                        return;
                    }
                    _submissionID = GetAutoTrimmedField(value, 4);
                }
        }
        
        /// <remarks>
        /// FieldName:1;
        /// FieldStartPosition:4;
        /// </remarks>
public string CaseNum {
            get {
                    return _caseNum;
                }
            // A case number of up to 20 characters fits; a longer one keeps only its first 20
            // characters.
            set {
                    if((value.Length > 20)) {
                        _caseNum = value.Substring(0, 20);
                        return;
                    }
                    _caseNum = GetAutoTrimmedField(value, 20);
                }
        }
        
        /// <remarks>
        /// FieldName:2;
        /// FieldStartPosition:24;
        /// </remarks>
public string CaseDate {
            get {
                    return _caseDate;
                }
            // Only the length is checked here, never a date format, so any text of up to 8
            // characters is stored.
            set {
                    if((value.Length > 8)) {
                        _caseDate = value.Substring(0, 8);
                        return;
                    }
                    _caseDate = GetAutoTrimmedField(value, 8);
                }
        }
        
        /// <remarks>
        /// FieldName:3;
        /// FieldStartPosition:32;
        /// </remarks>
public string UCROffenseCode {
            get {
                    return _uCROffenseCode;
                }
            // Width 3: "1234" stores "123", and "12" stores "12 " unless trimming is on.
            set {
                    if((value.Length > 3)) {
                        _uCROffenseCode = value.Substring(0, 3);
                        return;
                    }
                    _uCROffenseCode = GetAutoTrimmedField(value, 3);
                }
        }
        
        /// <remarks>
        /// FieldName:4;
        /// FieldStartPosition:35;
        /// </remarks>
public string LocationType {
            get {
                    return _locationType;
                }
            set {
                    if((value.Length > 2)) {
                        _locationType = value.Substring(0, 2);
                        return;
                    }
                    _locationType = GetAutoTrimmedField(value, 2);
                }
        }
        
        /// <remarks>
        /// FieldName:5;
        /// FieldStartPosition:37;
        /// </remarks>
public string BiasMotivation {
            get {
                    return _biasMotivation;
                }
            set {
                    if((value.Length > 2)) {
                        _biasMotivation = value.Substring(0, 2);
                        return;
                    }
                    _biasMotivation = GetAutoTrimmedField(value, 2);
                }
        }
        
        /// <remarks>
        /// FieldName:6;
        /// FieldStartPosition:39;
        /// </remarks>
public string WeaponType {
            get {
                    return _weaponType;
                }
            set {
                    if((value.Length > 2)) {
                        _weaponType = value.Substring(0, 2);
                        return;
                    }
                    _weaponType = GetAutoTrimmedField(value, 2);
                }
        }
        
        /// <remarks>
        /// FieldName:7;
        /// FieldStartPosition:41;
        /// </remarks>
public string VictimType {
            get {
                    return _victimType;
                }
            // A value of more than one character keeps only its first character. An empty value
            // becomes one space unless trimming is on.
            set {
                    if((value.Length > 1)) {
                        _victimType = value.Substring(0, 1);
                        return;
                    }
                    _victimType = GetAutoTrimmedField(value, 1);
                }
        }
        
        /// <remarks>
        /// FieldName:8;
        /// FieldStartPosition:42;
        /// </remarks>
public string Filler {
            get {
                    return _filler;
                }
            // With trimming off, an empty or short value is padded to 99 spaces, so the stored
            // string is as long as its slot in the record.
            set {
                    if((value.Length > 99)) {
                        _filler = value.Substring(0, 99);
                        return;
                    }
                    _filler = GetAutoTrimmedField(value, 99);
                }
        }
        
/// <summary>
/// The getter always gives 141 characters, because every padded field fills its slot. The setter
/// expects the same layout. A 10-character input sets SubmissionID from its first 4 characters,
/// then the 20-character CaseNum slice fails, and CaseNum and every later field receive empty
/// input.
/// </summary>
public string tRecBuffer {
            get {
                PrepAddToRecord();
                for(short i = 0; (i 
                            <= (tFieldCount - 1)); i = (short)((i + 1))) {
                    if((tFieldName(i) != "VarPortion")) {
                        // Padding here rather than in the setters keeps trimmed values short in
                        // memory while the emitted record stays aligned.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if((tFieldName(i) == "VarPortion")) {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                return GetRecord(tFixedRecLen);
            }
            set {
                PrepGetField(value);
                for(short i = 0; (i 
                            <= (tFieldCount - 1)); i = (short)((i + 1))) {
                    if((tFieldName(i) != "VarPortion")) {
                        // Slices are taken in index order, so the loop order is what keeps each
                        // slice under the right property.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if((tFieldName(i) == "VarPortion")) {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }
        
/// <summary>
/// Whatever AutoTrimFields is set to, reading tRecBuffer after this gives 141 spaces, because the
/// getter pads each empty or blank field.
/// </summary>
public void tClearRec() {
        for (short i = 0; i <= (tFieldCount - 1); i = (short)((i + 1)))
            {
                tSetFieldValue(i, string.Empty);
            }
        }

/// <summary>
/// Only a source whose runtime type is also named UCRHate is copied. Passing a UCRCLASA or a
/// UCRLEOCL blanks this record instead of mapping any fields across.
/// </summary>
public void tClone(object sourceRecObj) {
			 try {
				if (sourceRecObj != null) {
					if (sourceRecObj.GetType().Name == this.GetType().Name) {
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					} else {
						tRecBuffer = string.Empty;
					}
				}
				else {
					tRecBuffer = string.Empty;
				}
			}
			catch {
				tRecBuffer = string.Empty;
			}
		}

        /// <summary>
        /// With trimming, a stored value can be shorter than its width or empty; only the
        /// tRecBuffer getter brings it back to the width.
        /// </summary>
        string GetAutoTrimmedField(string fieldValue, short fieldLength)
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

        void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;

        }

        /// <summary>
        /// The getter passes -1, so here the field is always appended as is, after it has already
        /// been padded.
        /// </summary>
        void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild = _recordToBuild + field;
            }

        }
        /// <summary>
        /// A new parse always starts from the first character, whatever an earlier parse left in
        /// the cursor.
        /// </summary>
        void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;

        }

        /// <summary>
        /// For a full record the cursor goes 1, 5, 25, 33, 36, 38, 40, 42, 43 and then 142, which
        /// exceeds 141 and becomes -1.
        /// </summary>
        string GetField(short fieldLength)
        {
            string returnString = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // The cursor is one-based and Substring is zero-based, hence the
                        // subtraction.
                        returnString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        returnString = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return returnString;
        }

        /// <summary>
        /// The built string is returned as is when it is at least smallestLength. Here it is always
        /// exactly 141, because the setters cap each field and the getter pads each one.
        /// </summary>
        string GetRecord(short smallestLength)
        {
            string returnString = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    returnString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnString = _recordToBuild;
                }
            }
            else
            {
                returnString = _recordToBuild;
            }


            return returnString;
        }
		
    }
    
    /// <summary>
    /// Holds a 60-character record of fifteen fields, each 4 characters wide: SubmissionID, two
    /// fields named for officers killed, and twelve fields named for two-hour spans.
    /// </summary>
    [Serializable()]
    public class UCRLEOCL : IDisposable, IZalveroCommonObject {
        
        private bool _disposed;
        
        private bool _autoTrimFields;
        
        /// <summary>
        /// Fifteen fields of 4 characters: 15 × 4 = 60.
        /// </summary>
        private short _fixedRecordLength = 60;
        
        /// <summary>
        /// Fifteen fields at indexes 0–14; the loops stop at tFieldCount - 1 = 14.
        /// </summary>
        private int _fieldCount = 15;
        
        /// <summary>
        /// Like every field in this class, this one is stored at width 4 once it has been set.
        /// </summary>
        private string _submissionID = string.Empty;
        
        private string _officerKilledFelony = string.Empty;
        
        private string _officerKilledAccident = string.Empty;
        
        private string _assltTime12AM2AM = string.Empty;
        
        private string _assltTime2AM4AM = string.Empty;
        
        private string _assltTime4AM6AM = string.Empty;
        
        private string _assltTime6AM8AM = string.Empty;
        
        private string _assltTime8AM10AM = string.Empty;
        
        private string _assltTime10AM12AM = string.Empty;
        
        private string _assltTime12PM2PM = string.Empty;
        
        private string _assltTime2PM4PM = string.Empty;
        
        private string _assltTime4PM6PM = string.Empty;
        
        private string _assltTime6PM8PM = string.Empty;
        
        private string _assltTime8PM10PM = string.Empty;
        
        private string _assltTime10PM12PM = string.Empty;
        
        private string _recordToSplit;
        
        private short _nextStartField;
        
        private string _recordToBuild;
        
        public UCRLEOCL() {
        }
        
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        
        private void Dispose(bool disposing) {
            if (!_disposed) {
                _disposed = true;
            }
        }
        
/// <summary>
/// Toggling rebuilds and re-parses all fifteen fields in one pass. A value stored as "3   " with
/// trimming off becomes "3" when the flag is turned on.
/// </summary>
public bool AutoTrimFields {
            get {
                    return _autoTrimFields;
                }
            set {
                    _autoTrimFields = value;
                tRecBuffer = tRecBuffer;
                }
        }
        /// <summary>
        /// The names follow the property names exactly, including their capitalization, which
        /// tFieldByName depends on.
        /// </summary>
        public string tFieldName(short fieldNumber) {
            switch(fieldNumber) {
                case 0:
                    return "SubmissionID";
                case 1:
                    return "OfficerKilledFelony";
                case 2:
                    return "OfficerKilledAccident";
                case 3:
                    return "AssltTime12AM2AM";
                case 4:
                    return "AssltTime2AM4AM";
                case 5:
                    return "AssltTime4AM6AM";
                case 6:
                    return "AssltTime6AM8AM";
                case 7:
                    return "AssltTime8AM10AM";
                case 8:
                    return "AssltTime10AM12AM";
                case 9:
                    return "AssltTime12PM2PM";
                case 10:
                    return "AssltTime2PM4PM";
                case 11:
                    return "AssltTime4PM6PM";
                case 12:
                    return "AssltTime6PM8PM";
                case 13:
                    return "AssltTime8PM10PM";
                case 14:
                    return "AssltTime10PM12PM";
                default:
                    return string.Empty;
            }
        }
        
        public short tFieldByName(string fieldName) {
            switch(fieldName) {
                case "SubmissionID":
                    return 0;
                case "OfficerKilledFelony":
                    return 1;
                case "OfficerKilledAccident":
                    return 2;
                case "AssltTime12AM2AM":
                    return 3;
                case "AssltTime2AM4AM":
                    return 4;
                case "AssltTime4AM6AM":
                    return 5;
                case "AssltTime6AM8AM":
                    return 6;
                case "AssltTime8AM10AM":
                    return 7;
                case "AssltTime10AM12AM":
                    return 8;
                case "AssltTime12PM2PM":
                    return 9;
                case "AssltTime2PM4PM":
                    return 10;
                case "AssltTime4PM6PM":
                    return 11;
                case "AssltTime6PM8PM":
                    return 12;
                case "AssltTime8PM10PM":
                    return 13;
                case "AssltTime10PM12PM":
                    return 14;
                default:
                    return -1;
            }
        }
        
        /// <summary>
        /// With all widths equal, each start is 4 times the index: index 8 starts at 32 and index
        /// 14 at 56.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber) {
            switch(fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 4;
                case 2:
                    return 8;
                case 3:
                    return 12;
                case 4:
                    return 16;
                case 5:
                    return 20;
                case 6:
                    return 24;
                case 7:
                    return 28;
                case 8:
                    return 32;
                case 9:
                    return 36;
                case 10:
                    return 40;
                case 11:
                    return 44;
                case 12:
                    return 48;
                case 13:
                    return 52;
                case 14:
                    return 56;
                default:
                    return 0;
            }
        }
        
        /// <summary>
        /// Every width is 4, and an index outside 0–14 returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber) {
            switch(fieldNumber) {
                case 0:
                    return 4;
                case 1:
                    return 4;
                case 2:
                    return 4;
                case 3:
                    return 4;
                case 4:
                    return 4;
                case 5:
                    return 4;
                case 6:
                    return 4;
                case 7:
                    return 4;
                case 8:
                    return 4;
                case 9:
                    return 4;
                case 10:
                    return 4;
                case 11:
                    return 4;
                case 12:
                    return 4;
                case 13:
                    return 4;
                case 14:
                    return 4;
                default:
                    return 0;
            }
        }
        
public short tFixedRecLen {
            get {
                    return _fixedRecordLength;
                }
        }
        
public int tFieldCount {
            get {
                    return _fieldCount;
                }
        }
        /// <summary>
        /// Returns whatever the property holds: padded to 4 with trimming off, possibly shorter
        /// with it on.
        /// </summary>
        public string tGetFieldValue(short fieldNumber) {
            switch(fieldNumber) {
                case 0:
                    return SubmissionID;
                case 1:
                    return OfficerKilledFelony;
                case 2:
                    return OfficerKilledAccident;
                case 3:
                    return AssltTime12AM2AM;
                case 4:
                    return AssltTime2AM4AM;
                case 5:
                    return AssltTime4AM6AM;
                case 6:
                    return AssltTime6AM8AM;
                case 7:
                    return AssltTime8AM10AM;
                case 8:
                    return AssltTime10AM12AM;
                case 9:
                    return AssltTime12PM2PM;
                case 10:
                    return AssltTime2PM4PM;
                case 11:
                    return AssltTime4PM6PM;
                case 12:
                    return AssltTime6PM8PM;
                case 13:
                    return AssltTime8PM10PM;
                case 14:
                    return AssltTime10PM12PM;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Indexes 3–14 reach the twelve time-span properties in order; any other index beyond 14
        /// is ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue) {
            switch(fieldNumber) {
                case 0:
                    SubmissionID = fieldValue;
                    break;
                case 1:
                    OfficerKilledFelony = fieldValue;
                    break;
                case 2:
                    OfficerKilledAccident = fieldValue;
                    break;
                case 3:
                    AssltTime12AM2AM = fieldValue;
                    break;
                case 4:
                    AssltTime2AM4AM = fieldValue;
                    break;
                case 5:
                    AssltTime4AM6AM = fieldValue;
                    break;
                case 6:
                    AssltTime6AM8AM = fieldValue;
                    break;
                case 7:
                    AssltTime8AM10AM = fieldValue;
                    break;
                case 8:
                    AssltTime10AM12AM = fieldValue;
                    break;
                case 9:
                    AssltTime12PM2PM = fieldValue;
                    break;
                case 10:
                    AssltTime2PM4PM = fieldValue;
                    break;
                case 11:
                    AssltTime4PM6PM = fieldValue;
                    break;
                case 12:
                    AssltTime6PM8PM = fieldValue;
                    break;
                case 13:
                    AssltTime8PM10PM = fieldValue;
                    break;
                case 14:
                    AssltTime10PM12PM = fieldValue;
                    break;
            }
        }
        
        /// <remarks>
        /// FieldName:0;
        /// FieldStartPosition:0;
        /// </remarks>
public string SubmissionID {
            get {
                    return _submissionID;
                }
            set {
                    if((value.Length > 4)) {
                        _submissionID = value.Substring(0, 4);
                        return;
                    }
                    _submissionID = GetAutoTrimmedField(value, 4);
                }
        }
        
        /// <remarks>
        /// FieldName:1;
        /// FieldStartPosition:4;
        /// </remarks>
public string OfficerKilledFelony {
            get {
                    return _officerKilledFelony;
                }
            set {
                    if((value.Length > 4)) {
                        _officerKilledFelony = value.Substring(0, 4);
                        return;
                    }
                    _officerKilledFelony = GetAutoTrimmedField(value, 4);
                }
        }
        
        /// <remarks>
        /// FieldName:2;
        /// FieldStartPosition:8;
        /// </remarks>
public string OfficerKilledAccident {
            get {
                    return _officerKilledAccident;
                }
            set {
                    if((value.Length > 4)) {
                        _officerKilledAccident = value.Substring(0, 4);
                        return;
                    }
                    _officerKilledAccident = GetAutoTrimmedField(value, 4);
                }
        }
        
        /// <remarks>
        /// FieldName:3;
        /// FieldStartPosition:12;
        /// </remarks>
public string AssltTime12AM2AM {
            get {
                    return _assltTime12AM2AM;
                }
            set {
                    // As with every field here, a value of five or more characters is cut to four:
                    // "12345" stores "1234".
                    if((value.Length > 4)) {
                        _assltTime12AM2AM = value.Substring(0, 4);
                        return;
                    }
                    _assltTime12AM2AM = GetAutoTrimmedField(value, 4);
                }
        }
        
        /// <remarks>
        /// FieldName:4;
        /// FieldStartPosition:16;
        /// </remarks>
public string AssltTime2AM4AM {
            get {
                    return _assltTime2AM4AM;
                }
            set {
                    if((value.Length > 4)) {
                        _assltTime2AM4AM = value.Substring(0, 4);
                        return;
                    }
                    _assltTime2AM4AM = GetAutoTrimmedField(value, 4);
                }
        }
        
        /// <remarks>
        /// FieldName:5;
        /// FieldStartPosition:20;
        /// </remarks>
public string AssltTime4AM6AM {
            get {
                    return _assltTime4AM6AM;
                }
            set {
                    if((value.Length > 4)) {
                        _assltTime4AM6AM = value.Substring(0, 4);
                        return;
                    }
                    _assltTime4AM6AM = GetAutoTrimmedField(value, 4);
                }
        }
        
        /// <remarks>
        /// FieldName:6;
        /// FieldStartPosition:24;
        /// </remarks>
public string AssltTime6AM8AM {
            get {
                    return _assltTime6AM8AM;
                }
            set {
                    if((value.Length > 4)) {
                        _assltTime6AM8AM = value.Substring(0, 4);
                        return;
                    }
                    _assltTime6AM8AM = GetAutoTrimmedField(value, 4);
                }
        }
        
        /// <remarks>
        /// FieldName:7;
        /// FieldStartPosition:28;
        /// </remarks>
public string AssltTime8AM10AM {
            get {
                    return _assltTime8AM10AM;
                }
            set {
                    if((value.Length > 4)) {
                        _assltTime8AM10AM = value.Substring(0, 4);
                        return;
                    }
                    _assltTime8AM10AM = GetAutoTrimmedField(value, 4);
                }
        }
        
        /// <remarks>
        /// FieldName:8;
        /// FieldStartPosition:32;
        /// </remarks>
public string AssltTime10AM12AM {
            get {
                    return _assltTime10AM12AM;
                }
            set {
                    if((value.Length > 4)) {
                        _assltTime10AM12AM = value.Substring(0, 4);
                        return;
                    }
                    _assltTime10AM12AM = GetAutoTrimmedField(value, 4);
                }
        }
        
        /// <remarks>
        /// FieldName:9;
        /// FieldStartPosition:36;
        /// </remarks>
public string AssltTime12PM2PM {
            get {
                    return _assltTime12PM2PM;
                }
            set {
                    if((value.Length > 4)) {
                        _assltTime12PM2PM = value.Substring(0, 4);
                        return;
                    }
                    _assltTime12PM2PM = GetAutoTrimmedField(value, 4);
                }
        }
        
        /// <remarks>
        /// FieldName:10;
        /// FieldStartPosition:40;
        /// </remarks>
public string AssltTime2PM4PM {
            get {
                    return _assltTime2PM4PM;
                }
            set {
                    if((value.Length > 4)) {
                        _assltTime2PM4PM = value.Substring(0, 4);
                        return;
                    }
                    _assltTime2PM4PM = GetAutoTrimmedField(value, 4);
                }
        }
        
        /// <remarks>
        /// FieldName:11;
        /// FieldStartPosition:44;
        /// </remarks>
public string AssltTime4PM6PM {
            get {
                    return _assltTime4PM6PM;
                }
            set {
                    if((value.Length > 4)) {
                        _assltTime4PM6PM = value.Substring(0, 4);
                        return;
                    }
                    _assltTime4PM6PM = GetAutoTrimmedField(value, 4);
                }
        }
        
        /// <remarks>
        /// FieldName:12;
        /// FieldStartPosition:48;
        /// </remarks>
public string AssltTime6PM8PM {
            get {
                    return _assltTime6PM8PM;
                }
            set {
                    if((value.Length > 4)) {
                        _assltTime6PM8PM = value.Substring(0, 4);
                        return;
                    }
                    _assltTime6PM8PM = GetAutoTrimmedField(value, 4);
                }
        }
        
        /// <remarks>
        /// FieldName:13;
        /// FieldStartPosition:52;
        /// </remarks>
public string AssltTime8PM10PM {
            get {
                    return _assltTime8PM10PM;
                }
            set {
                    if((value.Length > 4)) {
                        _assltTime8PM10PM = value.Substring(0, 4);
                        return;
                    }
                    _assltTime8PM10PM = GetAutoTrimmedField(value, 4);
                }
        }
        
        /// <remarks>
        /// FieldName:14;
        /// FieldStartPosition:56;
        /// </remarks>
public string AssltTime10PM12PM {
            get {
                    return _assltTime10PM12PM;
                }
            set {
                    if((value.Length > 4)) {
                        _assltTime10PM12PM = value.Substring(0, 4);
                        return;
                    }
                    _assltTime10PM12PM = GetAutoTrimmedField(value, 4);
                }
        }
        
/// <summary>
/// A 60-character input gives characters 1–4 to SubmissionID, 5–8 to OfficerKilledFelony, and so
/// on, with the last four going to AssltTime10PM12PM. A 58-character input leaves that last field
/// empty, because its 4-character slice no longer fits.
/// </summary>
public string tRecBuffer {
            get {
                PrepAddToRecord();
                for(short i = 0; (i 
                            <= (tFieldCount - 1)); i = (short)((i + 1))) {
                    if((tFieldName(i) != "VarPortion")) {
                        // Every field here is padded to 4, so the joined string is exactly 60
                        // characters before GetRecord sees it.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if((tFieldName(i) == "VarPortion")) {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                return GetRecord(tFixedRecLen);
            }
            set {
                PrepGetField(value);
                for(short i = 0; (i 
                            <= (tFieldCount - 1)); i = (short)((i + 1))) {
                    if((tFieldName(i) != "VarPortion")) {
                        // tFieldLength is 4 for every valid index, so each call cuts the next four
                        // characters.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if((tFieldName(i) == "VarPortion")) {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }
        
/// <summary>
/// After clearing, each of the fifteen fields is either four spaces or empty, depending on
/// AutoTrimFields.
/// </summary>
public void tClearRec() {
        for (short i = 0; i <= (tFieldCount - 1); i = (short)((i + 1)))
            {
                tSetFieldValue(i, string.Empty);
            }
        }

/// <summary>
/// The source's getter pads every field, so the copied text is always the 60-character form, even
/// when the source stores trimmed values.
/// </summary>
public void tClone(object sourceRecObj) {
			 try {
				if (sourceRecObj != null) {
					if (sourceRecObj.GetType().Name == this.GetType().Name) {
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					} else {
						tRecBuffer = string.Empty;
					}
				}
				else {
					tRecBuffer = string.Empty;
				}
			}
			catch {
				tRecBuffer = string.Empty;
			}
		}

        /// <summary>
        /// Only values of up to four characters reach this method, because each setter cuts longer
        /// ones first.
        /// </summary>
        string GetAutoTrimmedField(string fieldValue, short fieldLength)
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

        void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;

        }

        /// <summary>
        /// Padding happens only for a positive length; the -1 passed by the getter skips it.
        /// </summary>
        void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild = _recordToBuild + field;
            }

        }
        /// <summary>
        /// Must be called before the first GetField of a parse, because the cursor keeps its value
        /// from the previous one.
        /// </summary>
        void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;

        }

        /// <summary>
        /// For a full record the cursor steps 1, 5, 9 and so on to 57, then to 61, which exceeds 60
        /// and becomes -1.
        /// </summary>
        string GetField(short fieldLength)
        {
            string returnString = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // A slice that runs past the end throws here, and the catch below returns
                        // empty instead of a shortened field.
                        returnString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        returnString = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return returnString;
        }

        /// <summary>
        /// The record has no fields of variable width, so the built string never exceeds 60
        /// characters, and padding only matters if it falls short.
        /// </summary>
        string GetRecord(short smallestLength)
        {
            string returnString = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    returnString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnString = _recordToBuild;
                }
            }
            else
            {
                returnString = _recordToBuild;
            }


            return returnString;
        }
		
    }
}
