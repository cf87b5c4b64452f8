/*
 * Holds one case-schedule record as 28 fixed-width text fields followed by a variable-length tail,
 * and converts it to and from a single string. Each property setter caps its value at the field's
 * width and then either pads it to that width or trims it, depending on AutoTrimFields. The
 * tRecBuffer getter joins the fields in field-number order into a scratch string. Its setter walks
 * a 1-based cursor across the incoming string to cut the fields back out, so each pass must begin
 * with its Prep call. The numbered t-methods map field numbers to names, widths, offsets and
 * values, which lets callers handle the record generically. tClone and AutoTrimFields both work by
 * round-tripping through tRecBuffer.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Each backing field starts empty. After its setter runs, a fixed field holds at most its
    /// width in characters.
    /// </summary>
    [Serializable]
    public class CasSched : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Sum of the widths of fields 0 to 27 (4+4+8+...+60 = 220), which is also the offset where
        /// VarPortion starts. GetRecord pads any shorter built record up to this length.
        /// </summary>
        private short _fixedRecordLength = 220;
        /// <summary>
        /// Counts VarPortion too, so the field loops in tRecBuffer run over numbers 0 to 28.
        /// </summary>
        private int   _fieldCount        = 29;
        
        /// <summary>
        /// Until a setter runs, a field holds an empty string, which is shorter than its width. The
        /// tRecBuffer getter pads it when building the record, so the layout still holds.
        /// </summary>
        private string _autoCaseSchedID            = string.Empty;
        private string _caseSchedIDReal            = string.Empty;
        private string _assignedDate               = string.Empty;
        private string _assignedTime               = string.Empty;
        private string _agencyCode                 = string.Empty;
        private string _troop                      = string.Empty;
        private string _barracks                   = string.Empty;
        private string _caseNumber                 = string.Empty;
        private string _toPersonnelID              = string.Empty;
        private string _toDivision                 = string.Empty;
        private string _createdByPersonnelIDDiv    = string.Empty;
        private string _modifiedDate               = string.Empty;
        private string _modifiedTime               = string.Empty;
        private string _modifiedID                 = string.Empty;
        private string _currentStatus              = string.Empty;
        private string _priority                   = string.Empty;
        private string _actionRequested            = string.Empty;
        private string _schedDisposition           = string.Empty;
        private string _readDate                   = string.Empty;
        private string _readTime                   = string.Empty;
        private string _downloadedToMobileYN       = string.Empty;
        private string _downloadedDate             = string.Empty;
        private string _downloadedTime             = string.Empty;
        private string _createdDate                = string.Empty;
        private string _createdTime                = string.Empty;
        private string _createdID                  = string.Empty;
        private string _expirationDate             = string.Empty;
        private string _filler                     = string.Empty;
        /// <summary>
        /// Unlike every other backing field, this one has no width cap. Whatever its setter
        /// receives is stored and emitted as is.
        /// </summary>
        private string _varPortion                 = string.Empty;
        
        private bool _disposed = false;
        /// <summary>
        /// When false, setters right-pad short values to the field width. When true, they trim both
        /// ends instead. Values longer than the width are truncated either way.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// Scratch state for parsing: the record being split, set by PrepGetField and read by
        /// GetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based cursor into _recordToSplit, advanced by GetField. The value -1 marks the input
        /// as used up or failed.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Scratch string that AddToRecord appends to after PrepAddToRecord empties it. GetRecord
        /// reads the finished result.
        /// </summary>
        private string _recordToBuild;

        #region Construction & Cleanup

        public CasSched()
        {
        }

        /// <summary>
        /// Nothing here holds unmanaged resources. Disposal only records that it happened.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);						// We're dispoing so... no finalization necessary
        }
        
        /// <summary>
        /// Sets the flag on the first call; later calls find it already set and do nothing. The
        /// disposing argument does not change the outcome.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if(!this._disposed)
            {
                this._disposed = true;
            }
        }

        #endregion

        #region Record Info Properties
        /// <summary>
        /// Maps a field number from 0 to 28 to its name. tRecBuffer compares this name against
        /// "VarPortion" to decide which field goes in unpadded. Any other number gives an empty
        /// string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch(fieldNumber)
            {
                case 0: return "AutoCaseSchedID";
				case 1: return "CaseSchedIDReal";
				case 2: return "AssignedDate";
				case 3: return "AssignedTime";
				case 4: return "AgencyCode";
				case 5: return "Troop";
				case 6: return "Barracks";
				case 7: return "CaseNumber";
				case 8: return "ToPersonnelID";
				case 9: return "ToDivision";
				case 10: return "CreatedByPersonnelIDDiv";
				case 11: return "ModifiedDate";
				case 12: return "ModifiedTime";
				case 13: return "ModifiedID";
				case 14: return "CurrentStatus";
				case 15: return "Priority";
				case 16: return "ActionRequested";
				case 17: return "SchedDisposition";
				case 18: return "ReadDate";
				case 19: return "ReadTime";
				case 20: return "DownloadedToMobileYN";
				case 21: return "DownloadedDate";
				case 22: return "DownloadedTime";
				case 23: return "CreatedDate";
				case 24: return "CreatedTime";
				case 25: return "CreatedID";
				case 26: return "ExpirationDate";
				case 27: return "Filler";
				case 28: return "VarPortion";
				default: return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName, using an exact, case-sensitive match on the name. Anything
        /// unknown gives -1, so "troop" returns -1 while "Troop" returns 5.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "AutoCaseSchedID": return 0;
				case "CaseSchedIDReal": return 1;
				case "AssignedDate": return 2;
				case "AssignedTime": return 3;
				case "AgencyCode": return 4;
				case "Troop": return 5;
				case "Barracks": return 6;
				case "CaseNumber": return 7;
				case "ToPersonnelID": return 8;
				case "ToDivision": return 9;
				case "CreatedByPersonnelIDDiv": return 10;
				case "ModifiedDate": return 11;
				case "ModifiedTime": return 12;
				case "ModifiedID": return 13;
				case "CurrentStatus": return 14;
				case "Priority": return 15;
				case "ActionRequested": return 16;
				case "SchedDisposition": return 17;
				case "ReadDate": return 18;
				case "ReadTime": return 19;
				case "DownloadedToMobileYN": return 20;
				case "DownloadedDate": return 21;
				case "DownloadedTime": return 22;
				case "CreatedDate": return 23;
				case "CreatedTime": return 24;
				case "CreatedID": return 25;
				case "ExpirationDate": return 26;
				case "Filler": return 27;
				case "VarPortion": return 28;
                default: return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets within the record. Each one is the previous start plus the previous
        /// width, e.g. Troop at 20 + 10 = 30. The tRecBuffer code does not read these and lays
        /// fields end to end, so these offsets agree with the real layout only while they match the
        /// widths in tFieldLength. Unknown numbers return 0, the same as field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
            case 0: return 0;
			case 1: return 4;
			case 2: return 8;
			case 3: return 16;
			case 4: return 20;
			case 5: return 30;
			case 6: return 33;
			case 7: return 36;
			case 8: return 56;
			case 9: return 63;
			case 10: return 70;
			case 11: return 77;
			case 12: return 85;
			case 13: return 89;
			case 14: return 96;
			case 15: return 97;
			case 16: return 98;
			case 17: return 103;
			case 18: return 108;
			case 19: return 116;
			case 20: return 120;
			case 21: return 121;
			case 22: return 129;
			case 23: return 133;
			case 24: return 141;
			case 25: return 145;
			case 26: return 152;
			case 27: return 160;
			case 28: return 220;
            default: return 0;
            }
        }

        /// <summary>
        /// Width of each field. The property setters repeat these numbers as literals, and
        /// tRecBuffer uses them to pad when building and to cut when parsing. VarPortion's entry is
        /// not used by tRecBuffer, which passes -1 for that field to take the rest of the string.
        /// Unknown numbers return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 4;
				case 1: return 4;
				case 2: return 8;
				case 3: return 4;
				case 4: return 10;
				case 5: return 3;
				case 6: return 3;
				case 7: return 20;
				case 8: return 7;
				case 9: return 7;
				case 10: return 7;
				case 11: return 8;
				case 12: return 4;
				case 13: return 7;
				case 14: return 1;
				case 15: return 1;
				case 16: return 5;
				case 17: return 5;
				case 18: return 8;
				case 19: return 4;
				case 20: return 1;
				case 21: return 8;
				case 22: return 4;
				case 23: return 8;
				case 24: return 4;
				case 25: return 7;
				case 26: return 8;
				case 27: return 60;
				case 28: return 16164;
				default: return 0;
            }
        }
        #endregion

        #region Field Methods
        /// <summary>
        /// Reads through the properties, so with AutoTrimFields off the value comes back already
        /// padded to its width, e.g. Troop set to "7" returns "7  ". Unknown numbers return an
        /// empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return AutoCaseSchedID;
				case 1: return CaseSchedIDReal;
				case 2: return AssignedDate;
				case 3: return AssignedTime;
				case 4: return AgencyCode;
				case 5: return Troop;
				case 6: return Barracks;
				case 7: return CaseNumber;
				case 8: return ToPersonnelID;
				case 9: return ToDivision;
				case 10: return CreatedByPersonnelIDDiv;
				case 11: return ModifiedDate;
				case 12: return ModifiedTime;
				case 13: return ModifiedID;
				case 14: return CurrentStatus;
				case 15: return Priority;
				case 16: return ActionRequested;
				case 17: return SchedDisposition;
				case 18: return ReadDate;
				case 19: return ReadTime;
				case 20: return DownloadedToMobileYN;
				case 21: return DownloadedDate;
				case 22: return DownloadedTime;
				case 23: return CreatedDate;
				case 24: return CreatedTime;
				case 25: return CreatedID;
				case 26: return ExpirationDate;
				case 27: return Filler;
				case 28: return VarPortion;
				default: return string.Empty;
            }
        }

        /// <summary>
        /// Routes through the property setters, so truncation, padding and trimming apply exactly
        /// as for direct assignment. A number outside 0 to 28 is ignored. A null value throws in
        /// every setter except VarPortion's, because those setters read Length.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
				case 0: AutoCaseSchedID = fieldValue; break;
				case 1: CaseSchedIDReal = fieldValue; break;
				case 2: AssignedDate = fieldValue; break;
				case 3: AssignedTime = fieldValue; break;
				case 4: AgencyCode = fieldValue; break;
				case 5: Troop = fieldValue; break;
				case 6: Barracks = fieldValue; break;
				case 7: CaseNumber = fieldValue; break;
				case 8: ToPersonnelID = fieldValue; break;
				case 9: ToDivision = fieldValue; break;
				case 10: CreatedByPersonnelIDDiv = fieldValue; break;
				case 11: ModifiedDate = fieldValue; break;
				case 12: ModifiedTime = fieldValue; break;
				case 13: ModifiedID = fieldValue; break;
				case 14: CurrentStatus = fieldValue; break;
				case 15: Priority = fieldValue; break;
				case 16: ActionRequested = fieldValue; break;
				case 17: SchedDisposition = fieldValue; break;
				case 18: ReadDate = fieldValue; break;
				case 19: ReadTime = fieldValue; break;
				case 20: DownloadedToMobileYN = fieldValue; break;
				case 21: DownloadedDate = fieldValue; break;
				case 22: DownloadedTime = fieldValue; break;
				case 23: CreatedDate = fieldValue; break;
				case 24: CreatedTime = fieldValue; break;
				case 25: CreatedID = fieldValue; break;
				case 26: ExpirationDate = fieldValue; break;
				case 27: Filler = fieldValue; break;
				case 28: VarPortion = fieldValue; break;
            }
        }
        #endregion

        #region Misc. Methods
        /// <summary>
        /// Sets every field to empty through its setter. With AutoTrimFields off, each fixed field
        /// ends up as spaces of its full width; with it on, each becomes empty. VarPortion becomes
        /// empty either way.
        /// </summary>
        public void tClearRec ()
        {
            // The loop runs to tFieldCount inclusive, so its last pass uses 29. tSetFieldValue
            // matches that number to no case and changes nothing.
            for(short i = 0; i <= tFieldCount; i++)
            {
                tSetFieldValue(i,string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer and parsing that string into this one,
        /// so the fixed fields and VarPortion all come across. This object's AutoTrimFields
        /// setting, not the source's, decides how the copied values are stored.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if(sourceRecObj != null)
                {
                    Type objType = sourceRecObj.GetType();
                    string objName = objType.Name;
                    
                    // Types are compared by simple name only, so two types with the same name in
                    // different namespaces pass this test. If the property read then fails, the
                    // catch below blanks the record.
                    if(objName == this.GetType().Name)
                    {
                        // The property is looked up on this type but invoked on the source, which
                        // is why the type check above has to come first.
                        System.Reflection.PropertyInfo recBufferProperty = this.GetType().GetProperty("tRecBuffer");
                        this.tRecBuffer = (string)recBufferProperty.GetValue(sourceRecObj,null);
                    }
                    else
                    {
                        // A source of another type, like a null source below, leaves this record
                        // blanked rather than unchanged. An empty buffer makes every GetField call
                        // return empty, and each setter then pads or trims that empty value.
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
                // Any exception during the copy is swallowed, and the record is blanked the same
                // way.
                this.tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the overall count of fields within the object
        /// </summary>
        public int tFieldCount 
        {
            get { return this._fieldCount; }
        }

        /// <summary>
        /// Gets the minimum number of characters this object should contain
        /// </summary>
        public short tFixedRecLen 
        {
            get { return this._fixedRecordLength; }
        }

        /// <summary>
        /// Gets the record buffer, or 'straight block of characters'
        /// </summary>
        public string tRecBuffer 
        {
            // Rebuilds the whole string from the current field values on every read, so the result
            // reflects the latest setter calls.
            get 
            {
                // Must run first because AddToRecord appends to the scratch string. Without this
                // reset, a second read would repeat the previous record ahead of the new one.
                PrepAddToRecord();
                for (short recordNumber = 0; recordNumber <= (tFieldCount - 1); recordNumber++)
                {
                    if (this.tFieldName(recordNumber) != "VarPortion")
                    {
                        // Each fixed field is padded to its width here, and the setters already
                        // cap it at that width. So every fixed field occupies exactly its width,
                        // and the fixed part adds up to 220 characters. This padding also restores
                        // the width of values trimmed under AutoTrimFields.
                        AddToRecord(this.tGetFieldValue(recordNumber).PadRight(this.tFieldLength(recordNumber)), -1);
                    }
                    else if (this.tFieldName(recordNumber) == "VarPortion")
                    {
                        // VarPortion is appended with no padding or cap, so the result is 220
                        // characters plus the length of VarPortion.
                        AddToRecord(this.tGetFieldValue(recordNumber), -1);
                    }
                }
                // Pads the result up to 220 characters only if it came out shorter. A longer
                // record keeps its full length.
                return GetRecord(tFixedRecLen);
            }

            // Parses a string laid out the way the getter produces it. Fields are cut in number
            // order from a cursor that starts at the first character.
            set 
            {
                // Resets the cursor. Without this, a second assignment would continue from
                // wherever the previous parse stopped.
                PrepGetField(value);
                for (short recordNumber = 0; recordNumber <= (tFieldCount - 1); recordNumber++)
                {
                    if (this.tFieldName(recordNumber) != "VarPortion")
                    {
                        // GetField returns exactly the field's width, or an empty string if the
                        // input ends inside this field. For example, a 10-character input fills
                        // fields 0 and 1, while field 2 (8 wide, starting at offset 8) and every
                        // later field come back empty. Each result then goes through its setter,
                        // which pads or trims it.
                        this.tSetFieldValue(recordNumber, GetField(this.tFieldLength(recordNumber)));
                    }
                    else if (this.tFieldName(recordNumber) == "VarPortion")
                    {
                        // Takes everything after offset 220, so a 230-character input gives
                        // VarPortion its last 10 characters.
                        this.tSetFieldValue(recordNumber, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether or not individual fields are
        /// automatically trimmed. NOTE: any AutoTrimFields that are enabled will
        /// only have their value reflected in the RecBuffer when either: 1) RecBuffer 
        /// is gotten, or 2) RecBuffer is re-set.
        /// </summary>
        public bool AutoTrimFields 
        {
            get { return this._autoTrimFields; }
            set 
            {
                this._autoTrimFields = value;
                // Assigning the buffer to itself re-runs every setter under the new flag. Turning
                // it on trims each stored value, e.g. Troop "AB " becomes "AB" and " 12" becomes
                // "12". Turning it off pads them back to width, now left-aligned as "12 ". The
                // built record keeps its layout either way, because the getter pads each field.
                this.tRecBuffer = this.tRecBuffer;
            }
        }
			
		public string AutoCaseSchedID
		{
			get { return this._autoCaseSchedID; }
            // A value longer than the width of 4 is cut to its first 4 characters without
            // trimming, even with AutoTrimFields on, so "  ABCD" becomes "  AB". A null value
            // throws when Length is read.
            set {
                if (value.Length > 4)
                {
                    this._autoCaseSchedID = value.Substring(0, 4);
                }
                else
                {
                    // Four characters or fewer: "12" becomes "12  " when padded, or stays "12"
                    // when trimmed, depending on AutoTrimFields.
                    this._autoCaseSchedID = this.GetAutoTrimmedField(value, 4);
                }
            }
		}

		public string CaseSchedIDReal
		{
			get { return this._caseSchedIDReal; }
            set {
                if (value.Length > 4)
                {
                    this._caseSchedIDReal = value.Substring(0, 4);
                }
                else
                {
                    this._caseSchedIDReal = this.GetAutoTrimmedField(value, 4);
                }
            }
		}

		public string AssignedDate
		{
			get { return this._assignedDate; }
            set {
                if (value.Length > 8)
                {
                    this._assignedDate = value.Substring(0, 8);
                }
                else
                {
                    this._assignedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
		}

		public string AssignedTime
		{
			get { return this._assignedTime; }
            set {
                if (value.Length > 4)
                {
                    this._assignedTime = value.Substring(0, 4);
                }
                else
                {
                    this._assignedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
		}

		public string AgencyCode
		{
			get { return this._agencyCode; }
            set {
                // Same cap-then-pad-or-trim rule with a width of 10, matching tFieldLength(4).
                if (value.Length > 10)
                {
                    this._agencyCode = value.Substring(0, 10);
                }
                else
                {
                    this._agencyCode = this.GetAutoTrimmedField(value, 10);
                }
            }
		}

		public string Troop
		{
			get { return this._troop; }
            set {
                if (value.Length > 3)
                {
                    this._troop = value.Substring(0, 3);
                }
                else
                {
                    this._troop = this.GetAutoTrimmedField(value, 3);
                }
            }
		}

		public string Barracks
		{
			get { return this._barracks; }
            set {
                if (value.Length > 3)
                {
                    this._barracks = value.Substring(0, 3);
                }
                else
                {
                    this._barracks = this.GetAutoTrimmedField(value, 3);
                }
            }
		}

		public string CaseNumber
		{
			get { return this._caseNumber; }
            set {
                // CaseNumber is capped at 20 characters, the second-widest fixed field, occupying
                // offsets 36 to 55.
                if (value.Length > 20)
                {
                    this._caseNumber = value.Substring(0, 20);
                }
                else
                {
                    this._caseNumber = this.GetAutoTrimmedField(value, 20);
                }
            }
		}

		public string ToPersonnelID
		{
			get { return this._toPersonnelID; }
            set {
                if (value.Length > 7)
                {
                    this._toPersonnelID = value.Substring(0, 7);
                }
                else
                {
                    this._toPersonnelID = this.GetAutoTrimmedField(value, 7);
                }
            }
		}

		public string ToDivision
		{
			get { return this._toDivision; }
            set {
                if (value.Length > 7)
                {
                    this._toDivision = value.Substring(0, 7);
                }
                else
                {
                    this._toDivision = this.GetAutoTrimmedField(value, 7);
                }
            }
		}

		public string CreatedByPersonnelIDDiv
		{
			get { return this._createdByPersonnelIDDiv; }
            set {
                if (value.Length > 7)
                {
                    this._createdByPersonnelIDDiv = value.Substring(0, 7);
                }
                else
                {
                    this._createdByPersonnelIDDiv = this.GetAutoTrimmedField(value, 7);
                }
            }
		}

		public string ModifiedDate
		{
			get { return this._modifiedDate; }
            set {
                if (value.Length > 8)
                {
                    this._modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    this._modifiedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
		}

		public string ModifiedTime
		{
			get { return this._modifiedTime; }
            set {
                if (value.Length > 4)
                {
                    this._modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    this._modifiedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
		}

		public string ModifiedID
		{
			get { return this._modifiedID; }
            set {
                if (value.Length > 7)
                {
                    this._modifiedID = value.Substring(0, 7);
                }
                else
                {
                    this._modifiedID = this.GetAutoTrimmedField(value, 7);
                }
            }
		}

		public string CurrentStatus
		{
			get { return this._currentStatus; }
            set {
                // Single-character field: "AB" keeps only "A". With AutoTrimFields on, a lone
                // space is trimmed to an empty string, and the getter pads it back to one space in
                // the buffer.
                if (value.Length > 1)
                {
                    this._currentStatus = value.Substring(0, 1);
                }
                else
                {
                    this._currentStatus = this.GetAutoTrimmedField(value, 1);
                }
            }
		}

		public string Priority
		{
			get { return this._priority; }
            set {
                if (value.Length > 1)
                {
                    this._priority = value.Substring(0, 1);
                }
                else
                {
                    this._priority = this.GetAutoTrimmedField(value, 1);
                }
            }
		}

		public string ActionRequested
		{
			get { return this._actionRequested; }
            set {
                if (value.Length > 5)
                {
                    this._actionRequested = value.Substring(0, 5);
                }
                else
                {
                    this._actionRequested = this.GetAutoTrimmedField(value, 5);
                }
            }
		}

		public string SchedDisposition
		{
			get { return this._schedDisposition; }
            set {
                if (value.Length > 5)
                {
                    this._schedDisposition = value.Substring(0, 5);
                }
                else
                {
                    this._schedDisposition = this.GetAutoTrimmedField(value, 5);
                }
            }
		}

		public string ReadDate
		{
			get { return this._readDate; }
            set {
                if (value.Length > 8)
                {
                    this._readDate = value.Substring(0, 8);
                }
                else
                {
                    this._readDate = this.GetAutoTrimmedField(value, 8);
                }
            }
		}

		public string ReadTime
		{
			get { return this._readTime; }
            set {
                if (value.Length > 4)
                {
                    this._readTime = value.Substring(0, 4);
                }
                else
                {
                    this._readTime = this.GetAutoTrimmedField(value, 4);
                }
            }
		}

		public string DownloadedToMobileYN
		{
			get { return this._downloadedToMobileYN; }
            set {
                if (value.Length > 1)
                {
                    this._downloadedToMobileYN = value.Substring(0, 1);
                }
                else
                {
                    this._downloadedToMobileYN = this.GetAutoTrimmedField(value, 1);
                }
            }
		}

		public string DownloadedDate
		{
			get { return this._downloadedDate; }
            set {
                if (value.Length > 8)
                {
                    this._downloadedDate = value.Substring(0, 8);
                }
                else
                {
                    this._downloadedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
		}

		public string DownloadedTime
		{
			get { return this._downloadedTime; }
            set {
                if (value.Length > 4)
                {
                    this._downloadedTime = value.Substring(0, 4);
                }
                else
                {
                    this._downloadedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
		}

		public string CreatedDate
		{
			get { return this._createdDate; }
            set {
                if (value.Length > 8)
                {
                    this._createdDate = value.Substring(0, 8);
                }
                else
                {
                    this._createdDate = this.GetAutoTrimmedField(value, 8);
                }
            }
		}

		public string CreatedTime
		{
			get { return this._createdTime; }
            set {
                if (value.Length > 4)
                {
                    this._createdTime = value.Substring(0, 4);
                }
                else
                {
                    this._createdTime = this.GetAutoTrimmedField(value, 4);
                }
            }
		}

		public string CreatedID
		{
			get { return this._createdID; }
            set {
                if (value.Length > 7)
                {
                    this._createdID = value.Substring(0, 7);
                }
                else
                {
                    this._createdID = this.GetAutoTrimmedField(value, 7);
                }
            }
		}

		public string ExpirationDate
		{
			get { return this._expirationDate; }
            set {
                if (value.Length > 8)
                {
                    this._expirationDate = value.Substring(0, 8);
                }
                else
                {
                    this._expirationDate = this.GetAutoTrimmedField(value, 8);
                }
            }
		}

		public string Filler
		{
			get { return this._filler; }
            set {
                // Filler is the widest fixed field at 60 characters, ending at offset 220 where
                // VarPortion begins.
                if (value.Length > 60)
                {
                    this._filler = value.Substring(0, 60);
                }
                else
                {
                    this._filler = this.GetAutoTrimmedField(value, 60);
                }
            }
		}

		public string VarPortion
		{
			get { return this._varPortion; }
            // No length check and no trimming, so the value goes into the record verbatim. A null
            // stored here adds nothing when the buffer is built, because string concatenation
            // treats null as empty.
            set { this._varPortion = value; }
		}
        #endregion

        #region Privates
        /// <summary>
        /// With trimming on, the width is ignored and both ends are trimmed, so the stored value
        /// can be shorter than the width. Otherwise the value is right-padded. The setters only
        /// pass values no longer than the width.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (this._autoTrimFields == true)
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
            // Must be called before the first AddToRecord of each build, or the new record is
            // appended to the old one.
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length pads the piece first. The tRecBuffer getter always passes -1 and pads
        /// fixed fields itself, so there every piece is appended as given.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                this._recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild += field;
            }
        }

        /// <summary>
        /// The cursor is 1-based, so GetField subtracts 1 before calling Substring.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters, or everything left when the length is 0 or
        /// less, and advances the cursor. Once the cursor is -1, every later call returns empty.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string results = string.Empty;

            try
            {
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws if fewer than fieldLength characters remain or the record is
                        // null. The catch then returns empty and stops the parse, so a partial
                        // field is never returned.
                        results = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        // Moving past the last character marks the input used up. For example,
                        // with exactly 220 characters the cursor after Filler is 221, so
                        // VarPortion comes back empty.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Everything from the cursor to the end, possibly an empty string if the
                        // cursor sits just past the last character.
                        results = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                this._nextStartField = -1;
                return string.Empty;
            }

            return results;
        }

        /// <summary>
        /// Guarantees a minimum length without truncating. A 200-character build would become 220
        /// with trailing spaces, while anything at or above the minimum is returned unchanged. A
        /// minimum of 0 or less also returns the build unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string results = string.Empty;

            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // After PadRight the string is exactly smallestLength long, so the Substring
                    // keeps all of it.
                    results = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    results = this._recordToBuild;
                }
            }
            else
            {
                results = this._recordToBuild;
            }

            return results;
        }
        #endregion
    }
}
