/*
 * Holds 24 notification settings and converts them to and from one fixed-width text record of 148
 * characters. Each field has an index, a name, an offset and a width, kept in parallel switch
 * tables that must agree index by index. The index-based accessors send every read and write
 * through the public properties. Reading tRecBuffer pads each value to its width and joins them in
 * index order; assigning it slices the record in that same order and passes each slice to the
 * matching setter. The setters cap each value at its width and then trim or right-pad it according
 * to AutoTrimFields.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable] public class NotificationConfigurationString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Only Dispose(bool) sets this flag; nothing else in the class reads or changes it.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Defaults to false, so setters right-pad values to full width unless trimming is switched
        /// on.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Equals the sum of all widths: four 32-character fields plus twenty 1-character fields, 4
        /// × 32 + 20 = 148. GetRecord pads the built record up to this length.
        /// </summary>
        private Int16 _fixedRecordLength = 148;
        /// <summary>
        /// Drives every loop over fields, from index 0 to 23, so it must match the number of cases
        /// in each switch table below.
        /// </summary>
        private Int32 _fieldCount = 24;

        /// <summary>
        /// The record being parsed, set by PrepGetField and sliced by successive GetField calls.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next character GetField reads; -1 means the record is used up,
        /// and every later field comes back empty.
        /// </summary>
        private Int16 _nextStartField;
        /// <summary>
        /// Built up by AddToRecord after PrepAddToRecord clears it, then finished by GetRecord.
        /// </summary>
        private string _recordToBuild;


        /// <summary>
        /// Each value starts as an empty string rather than padded spaces, so a new object returns
        /// "" from every property until one is assigned. The record getter still pads each field.
        /// </summary>
        private string _systemNotificationEmailGroup = string.Empty;
        private string _arrestNotificationEmailGroup = string.Empty;
        private string _citationNotificationEmailGroup = string.Empty;
        private string _systemNotificationErrorOnly = string.Empty;
        private string _arrestNotificationErrorOnly = string.Empty;
        private string _citationNotificationErrorOnly = string.Empty;
        private string _arrestNotificationRoleArresting = string.Empty;
        private string _arrestNotificationRoleAssisting = string.Empty;
        private string _arrestNotificationRoleCourt = string.Empty;
        private string _arrestNotificationRoleBooking = string.Empty;
        private string _arrestNotificationRoleComplaining = string.Empty;
        private string _citationNotificationRoleIssuing = string.Empty;
        private string _citationNotificationRoleCourt = string.Empty;
        private string _arrestNotificationTypeEmail = string.Empty;
        private string _arrestNotificationTypeCaseMgmt = string.Empty;
        private string _citationNotificationTypeEmail = string.Empty;
        private string _citationNotificationTypeCaseMgmt = string.Empty;
        private string _warrantNotificationEmailGroup = string.Empty;
        private string _warrantNotificationErrorOnly = string.Empty;
        private string _warrantNotificationRoleComplaining = string.Empty;
        private string _warrantNotificationRoleCourt = string.Empty;
        private string _warrantNotificationRoleRequesting = string.Empty;
        private string _warrantNotificationTypeCaseMgmt = string.Empty;
        private string _warrantNotificationTypeEmail = string.Empty;

        #region Public Properties
        
        /// <summary>
        /// Assigning tRecBuffer to itself builds the record from the current values and parses it
        /// back, which runs every setter again under the new flag. Example: with trimming off,
        /// "abc" is stored padded to 32 characters. Turning trimming on re-reads that slice and
        /// stores "abc"; turning it off again stores it padded back to 32.
        /// </summary>
        public bool AutoTrimFields { get { return _autoTrimFields; } set { _autoTrimFields = value; tRecBuffer = tRecBuffer; } }

        /// <summary>
        /// Read-only; there is no way to change the layout from outside.
        /// </summary>
        public int tFieldCount { get { return _fieldCount; } }
        public Int16 tFixedRecLen { get { return _fixedRecordLength; } }

        /// <summary>
        /// The whole object as one fixed-width string, built on read and parsed on write. Field
        /// order, not tFieldStartPosition, decides where each value goes.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Clears any leftover text from an earlier build so the record starts empty.
                PrepAddToRecord();
                for(Int16 nextIteration = 0; nextIteration <= tFieldCount-1; nextIteration++)
                {
                    // No name in tFieldName's table equals "VarPortion", so every field here takes
                    // the padded branch. Padding restores full width when trimming has shortened a
                    // value, and a 1-character field holding "" becomes a single space.
                    if (tFieldName(nextIteration) != "VarPortion")
                        AddToRecord(tGetFieldValue(nextIteration).PadRight(tFieldLength(nextIteration)), -1);
                    else if (tFieldName(nextIteration) == "VarPortion")
                        AddToRecord(tGetFieldValue(nextIteration), -1);
                }
                
                // The joined fields already total 148 characters when every value fits its width,
                // so this padding only matters if a shorter string was built.
                return GetRecord(tFixedRecLen);
            }

            set
            {
                // Resets the read position to the first character before the fields are sliced in
                // index order.
                PrepGetField(value);
                for (Int16 nextIteration = 0; nextIteration <= tFieldCount - 1; nextIteration++)
                {
                    // Each slice goes through its property setter, so AutoTrimFields applies to
                    // parsed values. Example for a 100-character record: fields 0-2 take
                    // characters 0-95, fields 3-6 take 96-99, and fields 7-23 are set to "". A
                    // record that stops partway through a field, such as 50 characters, yields ""
                    // for that field and every field after it.
                    if (tFieldName(nextIteration) != "VarPortion")
                        tSetFieldValue(nextIteration, GetField(tFieldLength(nextIteration)));
                    else if (tFieldName(nextIteration) == "VarPortion")
                        tSetFieldValue(nextIteration, GetField(-1));
                }
            }
        }


        /// <summary>
        /// Values longer than 32 characters are cut to their first 32 characters. Shorter values
        /// are trimmed if AutoTrimFields is on, otherwise padded to 32. A null value throws when
        /// its Length is read. This pattern repeats for every property below, with the width taken
        /// from tFieldLength.
        /// </summary>
        public string SystemNotificationEmailGroup
        {
            get { return _systemNotificationEmailGroup; }
            set 
            { 
                // The cut-off branch skips GetAutoTrimmedField, so a value over 32 characters
                // keeps any leading or trailing spaces inside its first 32 even when trimming is
                // on.
                if (value.Length > 32)
                    _systemNotificationEmailGroup = value.Substring(0, 32); 
                else
                    _systemNotificationEmailGroup = GetAutoTrimmedField(value, 32);
            }
        }
        public string ArrestNotificationEmailGroup
        {
            get { return _arrestNotificationEmailGroup; }
            set 
            { 
                if (value.Length > 32)
                    _arrestNotificationEmailGroup = value.Substring(0, 32); 
                else
                    _arrestNotificationEmailGroup = GetAutoTrimmedField(value, 32);
            }
        }
        public string CitationNotificationEmailGroup
        {
            get { return _citationNotificationEmailGroup; }
            set 
            { 
                if (value.Length > 32)
                    _citationNotificationEmailGroup = value.Substring(0, 32); 
                else
                    _citationNotificationEmailGroup = GetAutoTrimmedField(value, 32);
            }
        }
        /// <summary>
        /// One-character field at offset 96; the same pattern with width 1, so "YES" is stored as
        /// "Y".
        /// </summary>
        public string SystemNotificationErrorOnly
        {
            get { return _systemNotificationErrorOnly; }
            set 
            { 
                if (value.Length > 1)
                    _systemNotificationErrorOnly = value.Substring(0, 1); 
                else
                    _systemNotificationErrorOnly = GetAutoTrimmedField(value, 1);
            }
        }
        public string ArrestNotificationErrorOnly
        {
            get { return _arrestNotificationErrorOnly; }
            set 
            { 
                if (value.Length > 1)
                    _arrestNotificationErrorOnly = value.Substring(0, 1); 
                else
                    _arrestNotificationErrorOnly = GetAutoTrimmedField(value, 1);
            }
        }
        public string CitationNotificationErrorOnly
        {
            get { return _citationNotificationErrorOnly; }
            set 
            { 
                if (value.Length > 1)
                    _citationNotificationErrorOnly = value.Substring(0, 1); 
                else
                    _citationNotificationErrorOnly = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Arrest role flags occupy offsets 99 through 103, one character each.
        /// </summary>
        public string ArrestNotificationRoleArresting
        {
            get { return _arrestNotificationRoleArresting; }
            set 
            { 
                if (value.Length > 1)
                    _arrestNotificationRoleArresting = value.Substring(0, 1); 
                else
                    _arrestNotificationRoleArresting = GetAutoTrimmedField(value, 1);
            }
        }
        public string ArrestNotificationRoleAssisting
        {
            get { return _arrestNotificationRoleAssisting; }
            set 
            { 
                if (value.Length > 1)
                    _arrestNotificationRoleAssisting = value.Substring(0, 1); 
                else
                    _arrestNotificationRoleAssisting = GetAutoTrimmedField(value, 1);
            }
        }
        public string ArrestNotificationRoleCourt
        {
            get { return _arrestNotificationRoleCourt; }
            set 
            { 
                if (value.Length > 1)
                    _arrestNotificationRoleCourt = value.Substring(0, 1); 
                else
                    _arrestNotificationRoleCourt = GetAutoTrimmedField(value, 1);
            }
        }
        public string ArrestNotificationRoleBooking
        {
            get { return _arrestNotificationRoleBooking; }
            set 
            { 
                if (value.Length > 1)
                    _arrestNotificationRoleBooking = value.Substring(0, 1); 
                else
                    _arrestNotificationRoleBooking = GetAutoTrimmedField(value, 1);
            }
        }
        public string ArrestNotificationRoleComplaining
        {
            get { return _arrestNotificationRoleComplaining; }
            set 
            { 
                if (value.Length > 1)
                    _arrestNotificationRoleComplaining = value.Substring(0, 1); 
                else
                    _arrestNotificationRoleComplaining = GetAutoTrimmedField(value, 1);
            }
        }
        public string CitationNotificationRoleIssuing
        {
            get { return _citationNotificationRoleIssuing; }
            set 
            { 
                if (value.Length > 1)
                    _citationNotificationRoleIssuing = value.Substring(0, 1); 
                else
                    _citationNotificationRoleIssuing = GetAutoTrimmedField(value, 1);
            }
        }
        public string CitationNotificationRoleCourt
        {
            get { return _citationNotificationRoleCourt; }
            set 
            { 
                if (value.Length > 1)
                    _citationNotificationRoleCourt = value.Substring(0, 1); 
                else
                    _citationNotificationRoleCourt = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Arrest and citation type flags occupy offsets 106 through 109.
        /// </summary>
        public string ArrestNotificationTypeEmail
        {
            get { return _arrestNotificationTypeEmail; }
            set 
            { 
                if (value.Length > 1)
                    _arrestNotificationTypeEmail = value.Substring(0, 1); 
                else
                    _arrestNotificationTypeEmail = GetAutoTrimmedField(value, 1);
            }
        }
        public string ArrestNotificationTypeCaseMgmt
        {
            get { return _arrestNotificationTypeCaseMgmt; }
            set 
            { 
                if (value.Length > 1)
                    _arrestNotificationTypeCaseMgmt = value.Substring(0, 1); 
                else
                    _arrestNotificationTypeCaseMgmt = GetAutoTrimmedField(value, 1);
            }
        }
        public string CitationNotificationTypeEmail
        {
            get { return _citationNotificationTypeEmail; }
            set 
            { 
                if (value.Length > 1)
                    _citationNotificationTypeEmail = value.Substring(0, 1); 
                else
                    _citationNotificationTypeEmail = GetAutoTrimmedField(value, 1);
            }
        }
        public string CitationNotificationTypeCaseMgmt
        {
            get { return _citationNotificationTypeCaseMgmt; }
            set 
            { 
                if (value.Length > 1)
                    _citationNotificationTypeCaseMgmt = value.Substring(0, 1); 
                else
                    _citationNotificationTypeCaseMgmt = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// The only 32-character field after the one-character block, at offsets 110 through 141.
        /// This is why the warrant flags start at 142.
        /// </summary>
        public string WarrantNotificationEmailGroup
        {
            get { return _warrantNotificationEmailGroup; }
            set 
            { 
                if (value.Length > 32)
                    _warrantNotificationEmailGroup = value.Substring(0, 32); 
                else
                    _warrantNotificationEmailGroup = GetAutoTrimmedField(value, 32);
            }
        }
        /// <summary>
        /// Warrant flags occupy the last six characters of the record, offsets 142 through 147.
        /// </summary>
        public string WarrantNotificationErrorOnly
        {
            get { return _warrantNotificationErrorOnly; }
            set 
            { 
                if (value.Length > 1)
                    _warrantNotificationErrorOnly = value.Substring(0, 1); 
                else
                    _warrantNotificationErrorOnly = GetAutoTrimmedField(value, 1);
            }
        }
        public string WarrantNotificationRoleComplaining
        {
            get { return _warrantNotificationRoleComplaining; }
            set 
            { 
                if (value.Length > 1)
                    _warrantNotificationRoleComplaining = value.Substring(0, 1); 
                else
                    _warrantNotificationRoleComplaining = GetAutoTrimmedField(value, 1);
            }
        }
        public string WarrantNotificationRoleCourt
        {
            get { return _warrantNotificationRoleCourt; }
            set 
            { 
                if (value.Length > 1)
                    _warrantNotificationRoleCourt = value.Substring(0, 1); 
                else
                    _warrantNotificationRoleCourt = GetAutoTrimmedField(value, 1);
            }
        }
        public string WarrantNotificationRoleRequesting
        {
            get { return _warrantNotificationRoleRequesting; }
            set 
            { 
                if (value.Length > 1)
                    _warrantNotificationRoleRequesting = value.Substring(0, 1); 
                else
                    _warrantNotificationRoleRequesting = GetAutoTrimmedField(value, 1);
            }
        }
        public string WarrantNotificationTypeCaseMgmt
        {
            get { return _warrantNotificationTypeCaseMgmt; }
            set 
            { 
                if (value.Length > 1)
                    _warrantNotificationTypeCaseMgmt = value.Substring(0, 1); 
                else
                    _warrantNotificationTypeCaseMgmt = GetAutoTrimmedField(value, 1);
            }
        }
        public string WarrantNotificationTypeEmail
        {
            get { return _warrantNotificationTypeEmail; }
            set 
            { 
                if (value.Length > 1)
                    _warrantNotificationTypeEmail = value.Substring(0, 1); 
                else
                    _warrantNotificationTypeEmail = GetAutoTrimmedField(value, 1);
            }
        }
#endregion

        #region Standard Structure Methods
        
        /// <summary>
        /// Leaves every value as an empty string and trimming off.
        /// </summary>
        public NotificationConfigurationString()
        {
            
        }

        /// <summary>
        /// Marks the object disposed and skips finalization; there are no resources to release in
        /// this class.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the first call changes the flag; later calls, and the disposing argument, have no
        /// other effect.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        /// <summary>
        /// Maps an index to its property name, or "" for any index outside 0-23. The tRecBuffer
        /// loops compare these names against "VarPortion".
        /// </summary>
        public string tFieldName(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "SystemNotificationEmailGroup";
                case 1: return "ArrestNotificationEmailGroup";
                case 2: return "CitationNotificationEmailGroup";
                case 3: return "SystemNotificationErrorOnly";
                case 4: return "ArrestNotificationErrorOnly";
                case 5: return "CitationNotificationErrorOnly";
                case 6: return "ArrestNotificationRoleArresting";
                case 7: return "ArrestNotificationRoleAssisting";
                case 8: return "ArrestNotificationRoleCourt";
                case 9: return "ArrestNotificationRoleBooking";
                case 10: return "ArrestNotificationRoleComplaining";
                case 11: return "CitationNotificationRoleIssuing";
                case 12: return "CitationNotificationRoleCourt";
                case 13: return "ArrestNotificationTypeEmail";
                case 14: return "ArrestNotificationTypeCaseMgmt";
                case 15: return "CitationNotificationTypeEmail";
                case 16: return "CitationNotificationTypeCaseMgmt";
                case 17: return "WarrantNotificationEmailGroup";
                case 18: return "WarrantNotificationErrorOnly";
                case 19: return "WarrantNotificationRoleComplaining";
                case 20: return "WarrantNotificationRoleCourt";
                case 21: return "WarrantNotificationRoleRequesting";
                case 22: return "WarrantNotificationTypeCaseMgmt";
                case 23: return "WarrantNotificationTypeEmail";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName; returns -1 for an unknown name. Matching is exact and
        /// case-sensitive, as with any switch on a string.
        /// </summary>
        public Int16 tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "SystemNotificationEmailGroup" : return 0;
                case "ArrestNotificationEmailGroup" : return 1;
                case "CitationNotificationEmailGroup" : return 2;
                case "SystemNotificationErrorOnly" : return 3;
                case "ArrestNotificationErrorOnly" : return 4;
                case "CitationNotificationErrorOnly" : return 5;
                case "ArrestNotificationRoleArresting" : return 6;
                case "ArrestNotificationRoleAssisting" : return 7;
                case "ArrestNotificationRoleCourt" : return 8;
                case "ArrestNotificationRoleBooking" : return 9;
                case "ArrestNotificationRoleComplaining" : return 10;
                case "CitationNotificationRoleIssuing" : return 11;
                case "CitationNotificationRoleCourt" : return 12;
                case "ArrestNotificationTypeEmail" : return 13;
                case "ArrestNotificationTypeCaseMgmt" : return 14;
                case "CitationNotificationTypeEmail" : return 15;
                case "CitationNotificationTypeCaseMgmt" : return 16;
                case "WarrantNotificationEmailGroup" : return 17;
                case "WarrantNotificationErrorOnly" : return 18;
                case "WarrantNotificationRoleComplaining" : return 19;
                case "WarrantNotificationRoleCourt" : return 20;
                case "WarrantNotificationRoleRequesting" : return 21;
                case "WarrantNotificationTypeCaseMgmt" : return 22;
                case "WarrantNotificationTypeEmail" : return 23;
                default: return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets in the record. Each one equals the previous offset plus the previous
        /// width; for example, field 17 starts at 110 and is 32 long, so field 18 starts at 142.
        /// Changing a width means updating this table, tFieldLength and _fixedRecordLength
        /// together. Unknown indexes return 0.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 32;
                case 2: return 64;
                case 3: return 96;
                case 4: return 97;
                case 5: return 98;
                case 6: return 99;
                case 7: return 100;
                case 8: return 101;
                case 9: return 102;
                case 10: return 103;
                case 11: return 104;
                case 12: return 105;
                case 13: return 106;
                case 14: return 107;
                case 15: return 108;
                case 16: return 109;
                case 17: return 110;
                case 18: return 142;
                case 19: return 143;
                case 20: return 144;
                case 21: return 145;
                case 22: return 146;
                case 23: return 147;
                default: return 0;
            }
        }

        /// <summary>
        /// Widths used both to pad on build and to slice on parse; unknown indexes return 0.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 32;
                case 1: return 32;
                case 2: return 32;
                case 3: return 1;
                case 4: return 1;
                case 5: return 1;
                case 6: return 1;
                case 7: return 1;
                case 8: return 1;
                case 9: return 1;
                case 10: return 1;
                case 11: return 1;
                case 12: return 1;
                case 13: return 1;
                case 14: return 1;
                case 15: return 1;
                case 16: return 1;
                case 17: return 32;
                case 18: return 1;
                case 19: return 1;
                case 20: return 1;
                case 21: return 1;
                case 22: return 1;
                case 23: return 1;
                default: return 0;
            }
        }

        /// <summary>
        /// Returns the stored value through the property getter, so it may be trimmed or padded
        /// depending on how it was set. Unknown indexes return "".
        /// </summary>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return this.SystemNotificationEmailGroup;
                case 1: return this.ArrestNotificationEmailGroup;
                case 2: return this.CitationNotificationEmailGroup;
                case 3: return this.SystemNotificationErrorOnly;
                case 4: return this.ArrestNotificationErrorOnly;
                case 5: return this.CitationNotificationErrorOnly;
                case 6: return this.ArrestNotificationRoleArresting;
                case 7: return this.ArrestNotificationRoleAssisting;
                case 8: return this.ArrestNotificationRoleCourt;
                case 9: return this.ArrestNotificationRoleBooking;
                case 10: return this.ArrestNotificationRoleComplaining;
                case 11: return this.CitationNotificationRoleIssuing;
                case 12: return this.CitationNotificationRoleCourt;
                case 13: return this.ArrestNotificationTypeEmail;
                case 14: return this.ArrestNotificationTypeCaseMgmt;
                case 15: return this.CitationNotificationTypeEmail;
                case 16: return this.CitationNotificationTypeCaseMgmt;
                case 17: return this.WarrantNotificationEmailGroup;
                case 18: return this.WarrantNotificationErrorOnly;
                case 19: return this.WarrantNotificationRoleComplaining;
                case 20: return this.WarrantNotificationRoleCourt;
                case 21: return this.WarrantNotificationRoleRequesting;
                case 22: return this.WarrantNotificationTypeCaseMgmt;
                case 23: return this.WarrantNotificationTypeEmail;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Routes through the property setters, so truncation and trimming apply. An index outside
        /// 0-23 is silently ignored.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: 
                    this.SystemNotificationEmailGroup = fieldValue; break;
                case 1: 
                    this.ArrestNotificationEmailGroup = fieldValue; break;
                case 2: 
                    this.CitationNotificationEmailGroup = fieldValue; break;
                case 3: 
                    this.SystemNotificationErrorOnly = fieldValue; break;
                case 4: 
                    this.ArrestNotificationErrorOnly = fieldValue; break;
                case 5: 
                    this.CitationNotificationErrorOnly = fieldValue; break;
                case 6: 
                    this.ArrestNotificationRoleArresting = fieldValue; break;
                case 7: 
                    this.ArrestNotificationRoleAssisting = fieldValue; break;
                case 8: 
                    this.ArrestNotificationRoleCourt = fieldValue; break;
                case 9: 
                    this.ArrestNotificationRoleBooking = fieldValue; break;
                case 10: 
                    this.ArrestNotificationRoleComplaining = fieldValue; break;
                case 11: 
                    this.CitationNotificationRoleIssuing = fieldValue; break;
                case 12: 
                    this.CitationNotificationRoleCourt = fieldValue; break;
                case 13: 
                    this.ArrestNotificationTypeEmail = fieldValue; break;
                case 14: 
                    this.ArrestNotificationTypeCaseMgmt = fieldValue; break;
                case 15: 
                    this.CitationNotificationTypeEmail = fieldValue; break;
                case 16: 
                    this.CitationNotificationTypeCaseMgmt = fieldValue; break;
                case 17: 
                    this.WarrantNotificationEmailGroup = fieldValue; break;
                case 18: 
                    this.WarrantNotificationErrorOnly = fieldValue; break;
                case 19: 
                    this.WarrantNotificationRoleComplaining = fieldValue; break;
                case 20: 
                    this.WarrantNotificationRoleCourt = fieldValue; break;
                case 21: 
                    this.WarrantNotificationRoleRequesting = fieldValue; break;
                case 22: 
                    this.WarrantNotificationTypeCaseMgmt = fieldValue; break;
                case 23: 
                    this.WarrantNotificationTypeEmail = fieldValue; break;
            }
        }

        /// <summary>
        /// Each field is set to "", which the setters store as "" with trimming on or as a string
        /// of spaces of full width with trimming off.
        /// </summary>
        public void tClearRec()
        {
            for (Int16 nextIteration = 0; nextIteration <= tFieldCount - 1; nextIteration++)
                tSetFieldValue(nextIteration, string.Empty);
        }

        /// <summary>
        /// Copies another object of this class by reading its tRecBuffer through reflection and
        /// parsing it into this one. The type check compares only short type names, not namespaces.
        /// A null source, a different type or any exception clears this object instead.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // Assigning string.Empty to tRecBuffer clears every field: the first GetField call
                // throws on the empty string, the catch marks the record used up, and all 24
                // setters receive "".
                if (sourceRecObj != null)
                {
                    // Must be of the same type to assign
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj,null);
                    else
                        this.tRecBuffer = string.Empty;
                }
                else
                    this.tRecBuffer = string.Empty;
            }
            catch
            {
                // Any failure while reading the source, including a missing tRecBuffer property,
                // ends in the same cleared state.
                this.tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region Private auto-trim methods
        
        /// <summary>
        /// The caller has already confirmed the value fits the width. The result is either the
        /// value with whitespace removed from both ends, which may be shorter than the width, or
        /// the value padded with spaces to exactly the width.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }

#endregion

        #region Private string dissection methods

        /// <summary>
        /// Must be called before the first AddToRecord of a build, or new fields are added after
        /// the previous record's text.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A width of zero or less appends the text unchanged; tRecBuffer always passes -1 because
        /// it pads values before appending.
        /// </summary>
        private void AddToRecord(string field, Int16 fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            else
                _recordToBuild = _recordToBuild + field;
        }

        /// <summary>
        /// Must precede the first GetField of a parse. The position is one-based, so GetField
        /// subtracts 1 before each Substring.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice of the record and advances past it. A width of zero or less takes
        /// the rest of the record. Once the position is -1, every call returns "" without reading.
        /// </summary>
        private string GetField(Int16 fieldLength)
        {
            string returnValue = string.Empty;
            
            try
            {
                // Skips reading when the record is already used up, leaving returnValue as "".
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws if fewer than fieldLength characters remain or if the record is
                        // null; the catch below turns either case into "" and stops the parse.
                        returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                    
                        // Example: after field 2, the position is 65 + 32 = 97, so field 3 starts
                        // at zero-based offset 96, matching tFieldStartPosition.
                        _nextStartField = (Int16)(_nextStartField + fieldLength);
                        // Reading exactly to the end also counts as used up. For a 148-character
                        // record, the last field moves the position to 149, which is greater than
                        // 148, so it becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        // Takes everything that remains, so no later field can receive any text.
                        returnValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            { 
                // A short or null record stops the parse here, so the partly available field and
                // all fields after it come back empty.
                _nextStartField = -1;
                return string.Empty;
            }
            
            return returnValue;
        }

        /// <summary>
        /// Pads the built record with spaces to at least smallestLength characters and never
        /// shortens it. A build longer than smallestLength is returned whole.
        /// </summary>
        private string GetRecord(Int16 smallestLength)
        {
            string returnValue = string.Empty;
            
            // Example: a 120-character build becomes 148 characters with 28 trailing spaces. A
            // 148-character build goes to the else branch unchanged.
            if (_recordToBuild.Length < smallestLength)
            {
                // After PadRight the string is exactly smallestLength long, so the Substring
                // returns it unchanged. A smallestLength of zero or less returns the build as it
                // is.
                if (smallestLength > 0)
                    returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    returnValue = _recordToBuild;
            }
            else
                returnValue = _recordToBuild;

            // The returned string holds no link to _recordToBuild, and the next PrepAddToRecord
            // resets the buffer for a new build.
            return returnValue;
        }
        
#endregion
        }
}
