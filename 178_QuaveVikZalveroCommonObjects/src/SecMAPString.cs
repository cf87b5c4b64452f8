/*
 * Holds one fixed-length 300-character record made of 27 text fields: 26 one-character fields
 * followed by a 274-character Filler. The field properties cap, pad or trim each value as it is
 * stored. tRecBuffer turns all fields into one padded string, or splits such a string back into
 * the fields. Parsing and building each go through a small set of private helpers that share
 * cursor and buffer state. The numbered helpers (tFieldName, tFieldLength, tGetFieldValue,
 * tSetFieldValue and others) let callers walk the fields by index 0 to 26 without naming the
 * properties.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
	public class SecMAPString : IDisposable, IZalveroCommonObject
	{
        #region Private Members
        /// <summary>
        /// Record width: 26 one-character fields plus the 274-character Filler give 300. The
        /// tRecBuffer getter passes this to GetRecord as the minimum length of the built string.
        /// </summary>
        private short _fixedRecordLength = 300;
        /// <summary>
        /// Upper bound for every field loop, which runs over indexes 0 to 26. It must match the
        /// case labels in the switch helpers, because an index with no case yields an empty name, a
        /// zero length, or an ignored set.
        /// </summary>
        private int _fieldCount = 27;

        /// <summary>
        /// Only tracks whether Dispose has run. Nothing else in the class reads it.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// Read by GetAutoTrimmedField on every short field assignment. When true, stored values
        /// are trimmed; when false, they are right-padded to the field width.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// Source string that GetField slices. PrepGetField sets it before each parse.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position in _recordToSplit where the next GetField starts reading. A value of -1
        /// (or anything not above zero) means the record is exhausted, and every later GetField
        /// returns an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulator for the tRecBuffer getter. PrepAddToRecord resets it, AddToRecord appends to
        /// it, and GetRecord reads it.
        /// </summary>
        private string _recordToBuild;
        #endregion
			
        #region Public Properties
        /// <summary>
        /// Changing this setting re-normalizes the values already stored, so it can change their
        /// padding but not their content.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Reading tRecBuffer rebuilds the padded 300-character record, and writing it back
                // reparses every field through its setter under the new setting. Example: with
                // trimming turned on, a stored " " becomes "" and a 274-space Filler becomes "";
                // turning it off pads them back to widths 1 and 274.
                tRecBuffer = tRecBuffer; //Force refresh based on new AutoTrim setting
            }
        }

        /// <summary>
        /// Get total number of fields in this record
        /// </summary>
        public int tFieldCount { get { return this._fieldCount; } }

        /// <summary>
        /// Returns the length of this record when padded to the maximum length as specified as the right-most variable defined in the class plus its length, just as the system would have done via the #pragma pack(1) compiler directive.
        /// </summary>
        public short tFixedRecLen { get { return this._fixedRecordLength; } }
		
        /// <summary>
        /// The getter and setter are inverses for values that fit their widths, so setting then
        /// getting returns the same 300 characters.
        /// </summary>
        public string tRecBuffer
        {
            // Returns the record with all ZalveroString fields padded or trimmed based on their respective defined lengths as one contiguous string
            get
            {
                string sRetVal = string.Empty;

                // _recordToBuild is shared instance state, so it must be emptied first or a second
                // read would append to the previous record.
                PrepAddToRecord();
                for (short sFieldCounter = 0; sFieldCounter <= (tFieldCount-1); sFieldCounter++)
                {
                    if (tFieldName(sFieldCounter) != "VarPortion")
                    {
                        // The value is padded here rather than in AddToRecord, which receives -1
                        // and appends as-is. Example: an empty ViewMap held under trimming becomes
                        // " ", so every field keeps its fixed slot.
                        AddToRecord(tGetFieldValue(sFieldCounter).PadRight(tFieldLength(sFieldCounter)), -1);
                    }
                    else if (tFieldName(sFieldCounter) == "VarPortion")
                    {
                        // A field with this name would be appended unpadded, as the
                        // variable-length tail of the record.
                        AddToRecord(tGetFieldValue(sFieldCounter), -1);
                    }
                }
                // Setters never store more than a field's width, and each field is padded to that
                // width above, so the built string is 300 characters. The padding in GetRecord
                // only matters if it comes up short.
                return GetRecord(tFixedRecLen);
            }

            // Sets the buffer to a string while parsing it based on the defined lengths of the fields
            set
            {
                // Stores the input and sets the read cursor to 1, so the loop below consumes the
                // string left to right in field order.
                PrepGetField(value);
                for (short sFieldCounter = 0; sFieldCounter <= (tFieldCount-1); sFieldCounter++)
                {
                    if (tFieldName(sFieldCounter) != "VarPortion")
                    {
                        // Each call takes the next tFieldLength characters. Example: for "YN"
                        // followed by 298 more characters, field 0 gets "Y", field 1 gets "N", and
                        // Filler gets characters 27 through 300. The field setter then caps, pads
                        // or trims the piece.
                        tSetFieldValue(sFieldCounter, GetField(tFieldLength(sFieldCounter)));
                    }
                    else if (tFieldName(sFieldCounter) == "VarPortion")
                    {
                        // Length -1 makes GetField return everything from the cursor to the end of
                        // the input.
                        tSetFieldValue(sFieldCounter, GetField(-1));
                    }
                }
            }
        }
        #endregion
        #region Public Fields
        /// <summary>
        /// Each one-character property follows the same rule. A longer value keeps only its first
        /// character, untrimmed, so "Yes" is stored as "Y". A value of length 0 or 1 goes through
        /// GetAutoTrimmedField, so "" is stored as " " without trimming or as "" with it. Value
        /// must be non-null because its Length is read first.
        /// </summary>
        public string ViewMap { get { return _viewMap; } set { if (value.Length > 1) { _viewMap = value.Substring(0, 1); } else { _viewMap = GetAutoTrimmedField(value, 1); } } }
        public string CreateNewMap { get { return _createNewMap; } set { if (value.Length > 1) { _createNewMap = value.Substring(0, 1); } else { _createNewMap = GetAutoTrimmedField(value, 1); } } }
        public string DeleteMap { get { return _deleteMap; } set { if (value.Length > 1) { _deleteMap = value.Substring(0, 1); } else { _deleteMap = GetAutoTrimmedField(value, 1); } } }
        public string PrintMap { get { return _printMap; } set { if (value.Length > 1) { _printMap = value.Substring(0, 1); } else { _printMap = GetAutoTrimmedField(value, 1); } } }
        public string ExportMap { get { return _exportMap; } set { if (value.Length > 1) { _exportMap = value.Substring(0, 1); } else { _exportMap = GetAutoTrimmedField(value, 1); } } }
        public string QueryRMSData { get { return _queryRMSData; } set { if (value.Length > 1) { _queryRMSData = value.Substring(0, 1); } else { _queryRMSData = GetAutoTrimmedField(value, 1); } } }
        public string QueryMPSData { get { return _queryMPSData; } set { if (value.Length > 1) { _queryMPSData = value.Substring(0, 1); } else { _queryMPSData = GetAutoTrimmedField(value, 1); } } }
        public string QueryFMSData { get { return _queryFMSData; } set { if (value.Length > 1) { _queryFMSData = value.Substring(0, 1); } else { _queryFMSData = GetAutoTrimmedField(value, 1); } } }
        public string ViewMapProperties { get { return _viewMapProperties; } set { if (value.Length > 1) { _viewMapProperties = value.Substring(0, 1); } else { _viewMapProperties = GetAutoTrimmedField(value, 1); } } }
        public string ViewDataProperties { get { return _viewDataProperties; } set { if (value.Length > 1) { _viewDataProperties = value.Substring(0, 1); } else { _viewDataProperties = GetAutoTrimmedField(value, 1); } } }
        public string ViewFindQuery { get { return _viewFindQuery; } set { if (value.Length > 1) { _viewFindQuery = value.Substring(0, 1); } else { _viewFindQuery = GetAutoTrimmedField(value, 1); } } }
        public string DeleteData { get { return _deleteData; } set { if (value.Length > 1) { _deleteData = value.Substring(0, 1); } else { _deleteData = GetAutoTrimmedField(value, 1); } } }
        public string ViewMapWizard { get { return _viewMapWizard; } set { if (value.Length > 1) { _viewMapWizard = value.Substring(0, 1); } else { _viewMapWizard = GetAutoTrimmedField(value, 1); } } }
        public string ViewOthersQueries { get { return _viewOthersQueries; } set { if (value.Length > 1) { _viewOthersQueries = value.Substring(0, 1); } else { _viewOthersQueries = GetAutoTrimmedField(value, 1); } } }
        public string MaintainMapSettings { get { return _maintainMapSettings; } set { if (value.Length > 1) { _maintainMapSettings = value.Substring(0, 1); } else { _maintainMapSettings = GetAutoTrimmedField(value, 1); } } }
        public string MaintainFieldLayout { get { return _maintainFieldLayout; } set { if (value.Length > 1) { _maintainFieldLayout = value.Substring(0, 1); } else { _maintainFieldLayout = GetAutoTrimmedField(value, 1); } } }
        public string MaintainDataQueries { get { return _maintainDataQueries; } set { if (value.Length > 1) { _maintainDataQueries = value.Substring(0, 1); } else { _maintainDataQueries = GetAutoTrimmedField(value, 1); } } }
        public string MaintainJurisdictions { get { return _maintainJurisdictions; } set { if (value.Length > 1) { _maintainJurisdictions = value.Substring(0, 1); } else { _maintainJurisdictions = GetAutoTrimmedField(value, 1); } } }
        public string MaintainGeoTranslation { get { return _maintainGeoTranslation; } set { if (value.Length > 1) { _maintainGeoTranslation = value.Substring(0, 1); } else { _maintainGeoTranslation = GetAutoTrimmedField(value, 1); } } }
        public string MaintainLegends { get { return _maintainLegends; } set { if (value.Length > 1) { _maintainLegends = value.Substring(0, 1); } else { _maintainLegends = GetAutoTrimmedField(value, 1); } } }
        public string ActiveCallsMap { get { return _activeCallsMap; } set { if (value.Length > 1) { _activeCallsMap = value.Substring(0, 1); } else { _activeCallsMap = GetAutoTrimmedField(value, 1); } } }
        public string MapIt { get { return _mapIt; } set { if (value.Length > 1) { _mapIt = value.Substring(0, 1); } else { _mapIt = GetAutoTrimmedField(value, 1); } } }
        public string RouteIt { get { return _routeIt; } set { if (value.Length > 1) { _routeIt = value.Substring(0, 1); } else { _routeIt = GetAutoTrimmedField(value, 1); } } }
        public string MapItAdjustPins { get { return _mapItAdjustPins; } set { if (value.Length > 1) { _mapItAdjustPins = value.Substring(0, 1); } else { _mapItAdjustPins = GetAutoTrimmedField(value, 1); } } }
        public string ViewKMLLayers { get { return _viewKMLLayers; } set { if (value.Length > 1) { _viewKMLLayers = value.Substring(0, 1); } else { _viewKMLLayers = GetAutoTrimmedField(value, 1); } } }
        public string EditKMLLayers { get { return _editKMLLayers; } set { if (value.Length > 1) { _editKMLLayers = value.Substring(0, 1); } else { _editKMLLayers = GetAutoTrimmedField(value, 1); } } }
        /// <summary>
        /// Same rule with a width of 274: longer input is cut to its first 274 characters, and
        /// shorter input is padded or trimmed.
        /// </summary>
        public string Filler { get { return _filler; } set { if (value.Length > 274) { _filler = value.Substring(0, 274); } else { _filler = GetAutoTrimmedField(value, 274); } } }

        /// <summary>
        /// Backing fields start empty, so a new record reads as 300 spaces through tRecBuffer until
        /// fields are assigned.
        /// </summary>
        private string _viewMap = string.Empty;
        private string _createNewMap = string.Empty;
        private string _deleteMap = string.Empty;
        private string _printMap = string.Empty;
        private string _exportMap = string.Empty;
        private string _queryRMSData = string.Empty;
        private string _queryMPSData = string.Empty;
        private string _queryFMSData = string.Empty;
        private string _viewMapProperties = string.Empty;
        private string _viewDataProperties = string.Empty;
        private string _viewFindQuery = string.Empty;
        private string _deleteData = string.Empty;
        private string _viewMapWizard = string.Empty;
        private string _viewOthersQueries = string.Empty;
        private string _maintainMapSettings = string.Empty;
        private string _maintainFieldLayout = string.Empty;
        private string _maintainDataQueries = string.Empty;
        private string _maintainJurisdictions = string.Empty;
        private string _maintainGeoTranslation = string.Empty;
        private string _maintainLegends = string.Empty;
        private string _activeCallsMap = string.Empty;
        private string _mapIt = string.Empty;
        private string _routeIt = string.Empty;
        private string _mapItAdjustPins = string.Empty;
        private string _viewKMLLayers = string.Empty;
        private string _editKMLLayers = string.Empty;
        private string _filler = string.Empty;
        #endregion
        #region Constructors
        /// <summary>
        /// Leaves every field at its empty default and AutoTrimFields off.
        /// </summary>
        public SecMAPString()
        {
        }//SecMAPString
        #endregion
			
        #region Public Methods
        /// <summary>
        /// The class holds no unmanaged resources; this only marks the instance disposed and tells
        /// the garbage collector to skip finalization.
        /// </summary>
        public void Dispose()
        {
            // Cleanup
            Dispose(true);
            GC.SuppressFinalize(this);
        }//Dispose
        #endregion

        #region Private Methods
        /// <summary>
        /// Sets the flag once. Repeated calls do nothing further, and the disposing argument is not
        /// consulted.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }//Dispose
        #endregion

        #region Record Field Helper Functions

        /// <summary>
        /// Maps a field index to its property name. Any index outside 0 to 26 returns an empty
        /// string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "ViewMap";
                case 1:
                    return "CreateNewMap";
                case 2:
                    return "DeleteMap";
                case 3:
                    return "PrintMap";
                case 4:
                    return "ExportMap";
                case 5:
                    return "QueryRMSData";
                case 6:
                    return "QueryMPSData";
                case 7:
                    return "QueryFMSData";
                case 8:
                    return "ViewMapProperties";
                case 9:
                    return "ViewDataProperties";
                case 10:
                    return "ViewFindQuery";
                case 11:
                    return "DeleteData";
                case 12:
                    return "ViewMapWizard";
                case 13:
                    return "ViewOthersQueries";
                case 14:
                    return "MaintainMapSettings";
                case 15:
                    return "MaintainFieldLayout";
                case 16:
                    return "MaintainDataQueries";
                case 17:
                    return "MaintainJurisdictions";
                case 18:
                    return "MaintainGeoTranslation";
                case 19:
                    return "MaintainLegends";
                case 20:
                    return "ActiveCallsMap";
                case 21:
                    return "MapIt";
                case 22:
                    return "RouteIt";
                case 23:
                    return "MapItAdjustPins";
                case 24:
                    return "ViewKMLLayers";
                case 25:
                    return "EditKMLLayers";
                case 26:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName. Matching is exact and case-sensitive, and an unknown name returns
        /// -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "ViewMap":
                    return 0;
                case "CreateNewMap":
                    return 1;
                case "DeleteMap":
                    return 2;
                case "PrintMap":
                    return 3;
                case "ExportMap":
                    return 4;
                case "QueryRMSData":
                    return 5;
                case "QueryMPSData":
                    return 6;
                case "QueryFMSData":
                    return 7;
                case "ViewMapProperties":
                    return 8;
                case "ViewDataProperties":
                    return 9;
                case "ViewFindQuery":
                    return 10;
                case "DeleteData":
                    return 11;
                case "ViewMapWizard":
                    return 12;
                case "ViewOthersQueries":
                    return 13;
                case "MaintainMapSettings":
                    return 14;
                case "MaintainFieldLayout":
                    return 15;
                case "MaintainDataQueries":
                    return 16;
                case "MaintainJurisdictions":
                    return 17;
                case "MaintainGeoTranslation":
                    return 18;
                case "MaintainLegends":
                    return 19;
                case "ActiveCallsMap":
                    return 20;
                case "MapIt":
                    return 21;
                case "RouteIt":
                    return 22;
                case "MapItAdjustPins":
                    return 23;
                case "ViewKMLLayers":
                    return 24;
                case "EditKMLLayers":
                    return 25;
                case "Filler":
                    return 26;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Returns the zero-based offset of a field within tRecBuffer. Every field before Filler is
        /// one character wide, so the offset equals the index; for example, Filler starts at 26.
        /// Out-of-range indexes return 0, which looks the same as field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 1;
                case 2:
                    return 2;
                case 3:
                    return 3;
                case 4:
                    return 4;
                case 5:
                    return 5;
                case 6:
                    return 6;
                case 7:
                    return 7;
                case 8:
                    return 8;
                case 9:
                    return 9;
                case 10:
                    return 10;
                case 11:
                    return 11;
                case 12:
                    return 12;
                case 13:
                    return 13;
                case 14:
                    return 14;
                case 15:
                    return 15;
                case 16:
                    return 16;
                case 17:
                    return 17;
                case 18:
                    return 18;
                case 19:
                    return 19;
                case 20:
                    return 20;
                case 21:
                    return 21;
                case 22:
                    return 22;
                case 23:
                    return 23;
                case 24:
                    return 24;
                case 25:
                    return 25;
                case 26:
                    return 26;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Widths for the parse and build loops: 1 for indexes 0 to 25 and 274 for Filler,
        /// totalling 300. Unknown indexes return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 1;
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
                    return 1;
                case 14:
                    return 1;
                case 15:
                    return 1;
                case 16:
                    return 1;
                case 17:
                    return 1;
                case 18:
                    return 1;
                case 19:
                    return 1;
                case 20:
                    return 1;
                case 21:
                    return 1;
                case 22:
                    return 1;
                case 23:
                    return 1;
                case 24:
                    return 1;
                case 25:
                    return 1;
                case 26:
                    return 274;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored value, which may be padded or trimmed depending on AutoTrimFields.
        /// Unknown indexes return an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return ViewMap;
                case 1:
                    return CreateNewMap;
                case 2:
                    return DeleteMap;
                case 3:
                    return PrintMap;
                case 4:
                    return ExportMap;
                case 5:
                    return QueryRMSData;
                case 6:
                    return QueryMPSData;
                case 7:
                    return QueryFMSData;
                case 8:
                    return ViewMapProperties;
                case 9:
                    return ViewDataProperties;
                case 10:
                    return ViewFindQuery;
                case 11:
                    return DeleteData;
                case 12:
                    return ViewMapWizard;
                case 13:
                    return ViewOthersQueries;
                case 14:
                    return MaintainMapSettings;
                case 15:
                    return MaintainFieldLayout;
                case 16:
                    return MaintainDataQueries;
                case 17:
                    return MaintainJurisdictions;
                case 18:
                    return MaintainGeoTranslation;
                case 19:
                    return MaintainLegends;
                case 20:
                    return ActiveCallsMap;
                case 21:
                    return MapIt;
                case 22:
                    return RouteIt;
                case 23:
                    return MapItAdjustPins;
                case 24:
                    return ViewKMLLayers;
                case 25:
                    return EditKMLLayers;
                case 26:
                    return Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Routes through the property setters, so the value is capped and padded or trimmed
        /// exactly as a direct assignment would be. Unknown indexes are silently ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    ViewMap = fieldValue;
                    break;
                case 1:
                    CreateNewMap = fieldValue;
                    break;
                case 2:
                    DeleteMap = fieldValue;
                    break;
                case 3:
                    PrintMap = fieldValue;
                    break;
                case 4:
                    ExportMap = fieldValue;
                    break;
                case 5:
                    QueryRMSData = fieldValue;
                    break;
                case 6:
                    QueryMPSData = fieldValue;
                    break;
                case 7:
                    QueryFMSData = fieldValue;
                    break;
                case 8:
                    ViewMapProperties = fieldValue;
                    break;
                case 9:
                    ViewDataProperties = fieldValue;
                    break;
                case 10:
                    ViewFindQuery = fieldValue;
                    break;
                case 11:
                    DeleteData = fieldValue;
                    break;
                case 12:
                    ViewMapWizard = fieldValue;
                    break;
                case 13:
                    ViewOthersQueries = fieldValue;
                    break;
                case 14:
                    MaintainMapSettings = fieldValue;
                    break;
                case 15:
                    MaintainFieldLayout = fieldValue;
                    break;
                case 16:
                    MaintainDataQueries = fieldValue;
                    break;
                case 17:
                    MaintainJurisdictions = fieldValue;
                    break;
                case 18:
                    MaintainGeoTranslation = fieldValue;
                    break;
                case 19:
                    MaintainLegends = fieldValue;
                    break;
                case 20:
                    ActiveCallsMap = fieldValue;
                    break;
                case 21:
                    MapIt = fieldValue;
                    break;
                case 22:
                    RouteIt = fieldValue;
                    break;
                case 23:
                    MapItAdjustPins = fieldValue;
                    break;
                case 24:
                    ViewKMLLayers = fieldValue;
                    break;
                case 25:
                    EditKMLLayers = fieldValue;
                    break;
                case 26:
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Assigns an empty string to each field through its setter. The result is spaces when
        /// AutoTrimFields is off and empty strings when it is on.
        /// </summary>
        public void tClearRec()
        {
            for (short sFieldCounter = 0; sFieldCounter <= (tFieldCount - 1); sFieldCounter++)
            {
                tSetFieldValue(sFieldCounter, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer and parsing it into this one. A null
        /// source, a source whose short type name differs, or any exception leaves this record
        /// cleared instead.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            // The type check compares only the short Name, so a same-named type from elsewhere
            // passes it. PropertyInfo.GetValue then throws, and the catch below clears the record.
            try
            {
                // Make sure the given object is not null. 
                if (sourceRecObj != null)
                {
                    // Use reflection to confirm that the given object is of the same type as the current object, and if so, clone it.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        //Clone this instance
                        this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else
                    {
                        //The given object is not the same type as this packet, so clear the record
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    //The given object is null, so clear the record
                    this.tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Parsing an empty buffer makes every GetField return an empty string, so all
                // fields end up empty or blank.
                this.tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Neither branch shortens the value, so callers must cut overlong input before calling.
        /// Trim removes spaces on both sides; PadRight adds them only on the right.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            { return fieldValue.Trim(); }
            else
            { return fieldValue.PadRight(fieldLength); }
        }
        #endregion

        #region RecordBuffer Helper Methods
        /// <summary>
        /// Must run before any AddToRecord call in a build pass.
        /// </summary>
        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length pads the piece before appending, while zero or a negative length
        /// appends it unchanged. The tRecBuffer getter always passes -1 and pads beforehand.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
            else
                this._recordToBuild = this._recordToBuild + field;
        }

        /// <summary>
        /// The cursor is 1-based; GetField subtracts one when calling Substring.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice of _recordToSplit and advances the cursor. Once the input runs
        /// out it returns empty strings rather than throwing, so a short or null record parses into
        /// empty fields.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string sRetVal = string.Empty;

            try
            {
                // A cursor of -1 from an earlier call skips all reading, so every remaining field
                // gets "".
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws if fewer than fieldLength characters remain. Example: in a
                        // 299-character record, Filler needs characters 27 to 300, so it throws,
                        // and the catch makes Filler empty rather than partial.
                        sRetVal = _recordToSplit.Substring(_nextStartField-1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Example: after the last character of a 300-character record the cursor
                        // becomes 301, which exceeds the length, so it is set to -1 and any
                        // further field reads as empty.
                        if (_nextStartField > _recordToSplit.Length) { _nextStartField = -1; }
                    }
                    else
                    {
                        // Reads the rest of the string in one piece and marks the record
                        // exhausted.
                        sRetVal = _recordToSplit.Substring(_nextStartField-1);
                        _nextStartField = -1;
                    }

                }
            }
            catch
            {
                // Covers a null record and a slice that runs past the end. Both stop further reads
                // and yield "" for this field.
                this._nextStartField = -1;
                sRetVal = string.Empty;
                return sRetVal;
            }
            return sRetVal;
        }

        /// <summary>
        /// Pads the built string up to smallestLength but never cuts a longer one. A length of zero
        /// or less returns the string unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string sRetVal = string.Empty;

            // Only a string shorter than the minimum is changed. Example: a 298-character build
            // with a minimum of 300 gets two trailing spaces.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // After PadRight the string is exactly smallestLength long, so the Substring
                    // returns it whole.
                    sRetVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    sRetVal = _recordToBuild;
                }
            }
            else
            {
                sRetVal = _recordToBuild;
            }
            return sRetVal;
        }
        #endregion
		
	}//SecMAPString
}
