/*
 * Turns one fixed-column incoming message into record fields by following an XML map, saves the
 * record through a BtrieveManager, and returns what the save call gives back.
 * SaveMessageToDatabase finds the map's field nodes and picks a branch from the map's Type
 * attribute. For each field it cuts text out of the message by a 1-based column and length,
 * applies street, suffix, town, date and time post-processing, and hands the value to Add911Record
 * before one final save. ParseStreetSuffix and AppendFieldValue are helpers for that loop. Every
 * trace event goes through OnDisplayData to the shared EventBoard, tagged with the instance's
 * DeviceID and ConnectionID. The rebid settings are read once in the constructor and reused by
 * every later save.
 */
using System;
using System.Xml;

using System.Collections.Generic;
using System.Reflection;

using RemoteConnectionManager.WeakEvents;
using RemoteConnectionManager.WeakEvents.Interfaces;
using RemoteConnectionManager.Connections.EventArgs;
using RemoteConnectionManager.Connections.Enums;
using RemoteConnectionManager.Helpers;
using RemoteConnectionManager.DatabaseManagers.Btrieve;


namespace RemoteConnectionManager.Connections.Manager
{
    /// <summary>
    /// Subscribes itself to the EventBoard it is given and posts trace events back to it. The
    /// subscriber callback is empty, so the board serves only as an outlet for messages. One
    /// instance holds the device and connection IDs and the rebid settings that apply to every
    /// message it saves.
    /// </summary>
    public class DataManager : IEventBoardSubscriber
    {
        /// <summary>
        /// Board supplied to the constructor, which every trace event is posted to. A null board
        /// makes the constructor's AddSubscriber call throw.
        /// </summary>
        private EventBoard _eventBoard;

        /// <summary>
        /// Copied onto each DisplayDataEventArgs when it is built. Changing DeviceID partway
        /// through a message changes the tag only on trace events built after the change.
        /// </summary>
        private string deviceID;
        /// <summary>
        /// Read the same way as deviceID, at the moment each trace event is built.
        /// </summary>
        private string connectionID;


        /// <summary>
        /// Wraps one trace message in DisplayDataEventArgs and posts it on the shared board. The
        /// sender passes through unchanged, and every caller in this class passes null. The option
        /// and level let listeners filter: field values use Incoming with Database, field failures
        /// use Warning, and post-processing failures use Error.
        /// </summary>
        protected void OnDisplayData(object sender, TraceOptionType optionType, TraceLevelType levelType, string msg)
        {

            DisplayDataEventArgs args = new DisplayDataEventArgs();
            args.ConnectionID = connectionID;
            args.DeviceID = deviceID;
            args.TraceOption = optionType;
            args.TraceLevel = levelType;
            args.Msg = msg;
            // Local time wrapped in parentheses. The unescaped '/' and ':' in this custom format
            // are replaced by the current culture's separators, unlike the escaped formats used
            // for E911Date and E911Time.
            args.TimeStamp = "(" + DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss") + ")";

            _eventBoard.PostEvent(sender, args);
        }


        /// <summary>
        /// Plain pass-through with no validation; null is stored as given and appears as a null
        /// DeviceID on trace events.
        /// </summary>
        public string DeviceID
        {
            get
            {
                return deviceID;
            }
            set
            {
                deviceID = value;
            }
        }

        /// <summary>
        /// Plain pass-through like DeviceID; the value is only used to tag trace events.
        /// </summary>
        public string ConnectionID
        {
            get
            {
                return connectionID;
            }
            set
            {
                connectionID = value;
            }
        }


        /// <summary>
        /// Four settings read once by the constructor. They stay fixed for the life of this
        /// instance, so a changed setting only takes effect in a new DataManager. A
        /// case-insensitive "Y" here selects the rebid save path.
        /// </summary>
        private string _useReBid = string.Empty;
        /// <summary>
        /// Passed through as text to Save911CallWithRebid with the other three settings; this class
        /// never parses it as a number.
        /// </summary>
        private string _reBidInterval = string.Empty;
        /// <summary>
        /// Filled from the UseApuYN setting and only passed through to the rebid save.
        /// </summary>
        private string _disableAPU = string.Empty;
        /// <summary>
        /// Filled from DisableDuplicateYN and only passed through to the rebid save.
        /// </summary>
        private string _disableDuplicate = string.Empty;


        /// <summary>
        /// Registers with the board before reading any settings, so the board already holds this
        /// instance if a settings read throws. It then opens its own BtrieveManager on the
        /// configured disk data path, caches four trimmed settings, and drops the local reference.
        /// </summary>
        public DataManager(EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            // A separate manager from the one callers pass to SaveMessageToDatabase; it is used
            // here only for the settings reads.
            BtrieveManager btrieveManager = new BtrieveManager();
            // Points the manager at the DiskDatPath from application settings before any setting
            // is read.
            btrieveManager.SetDataPaths(Properties.Settings.Default.DiskDatPath);
            // All four reads use the same lookup arguments and differ only in the last one, the
            // setting name. Trim removes padding so that the comparison with "Y" before saving can
            // match.
            _useReBid = btrieveManager.GetSettingNet("REBIDCLOSE", "MPS", "#AGENCY", "", "", true, "AutoRebidYN").Trim();
            _reBidInterval = btrieveManager.GetSettingNet("REBIDCLOSE", "MPS", "#AGENCY", "", "", true, "RebidInterval").Trim();
            _disableAPU = btrieveManager.GetSettingNet("REBIDCLOSE", "MPS", "#AGENCY", "", "", true, "UseApuYN").Trim();
            _disableDuplicate = btrieveManager.GetSettingNet("REBIDCLOSE", "MPS", "#AGENCY", "", "", true, "DisableDuplicateYN").Trim();
            if (btrieveManager != null)
            {
                btrieveManager = null;
            }
        }


        // IEventBoardSubscriber
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Maps one received message into a record and saves it. useDatabaseMapNode is an XPath,
        /// relative to the document element, that selects the Field nodes; the same path with
        /// "/Field" removed must select their parent map node. All field writes and the save go to
        /// the caller's btrieveManager. thisAPU and thisESN are set when the map has APU or
        /// EmergencyServiceNumber fields. Returns the save call's dictionary, or null if a save
        /// throws, the E911Record branch runs, or the document, path, fields or map node are
        /// missing.
        /// </summary>
        public Dictionary<string, string> SaveMessageToDatabase(XmlDocument xmlDocument, string useDatabaseMapNode, string dataReceived, ref string thisAPU, ref string thisESN, ref BtrieveManager btrieveManager)
        {
            // Shared by all fields of one call. The STREETNAME step stores the parsed suffix here,
            // and a later STREETSUF field falls back to it when its own columns are blank. For
            // that fallback to work, STREETNAME must come before STREETSUF in the map.
            string streetSuffix = string.Empty;  // handle post processing


            // Set to "Y" as soon as any date or time is filled from the clock. It is written once,
            // after the field loop, as DateTimeEstimatedYN.
            string datetimeEstimatedYN = "N";   // handle post processing
            // The backslashes make '/' and ':' literal, so the result reads as two-digit month,
            // slash, two-digit day whatever the culture's separators are.
            const string defaultDateFormat = "MM\\/dd";
            const string defaultTimeFormat = "HH\\:mm";

            // Set when the map declares StreetNum with StartColumn and Length both "0". The number
            // is then split off the street name later, and while the flag is true the per-field
            // final write is skipped.
            bool useSTnum = false;

            // Stays null unless a save call in the E911CallRecord or InformCADCallRecord branch
            // returns normally.
            Dictionary<string, string> returnValue = null;

            // Each early exit returns null. Only a null document and an empty path produce a trace
            // event; an empty field list, a missing map node or an attribute-less map node return
            // silently.
            if (xmlDocument != null)
            {

                if (useDatabaseMapNode != string.Empty)
                {
                    // Selects the Field nodes relative to the document element. An empty result
                    // leaves returnValue null without any trace event.
                    XmlNodeList databaseMapList = xmlDocument.DocumentElement.SelectNodes(useDatabaseMapNode);

                    if (databaseMapList != null && databaseMapList.Count > 0)
                    {
                        // The map node is found by removing "/Field" from the path, so
                        // "Maps/Map/Field" becomes "Maps/Map". If the path has no such segment,
                        // the same path is selected again and the first field node is used as the
                        // map node.
                        XmlNode databaseMapNode = xmlDocument.DocumentElement.SelectSingleNode(useDatabaseMapNode.Replace("/Field", ""));

                        if (databaseMapNode != null)
                        {
                            // A map node with no attributes is ignored. A map node that has
                            // attributes must have Type: GetNamedItem returns null when it is
                            // absent, and reading .Value then throws out of this method.
                            if (databaseMapNode.Attributes.Count > 0)
                            {
                                // Rewrites the attribute in the loaded document itself. A map
                                // typed E911Record is therefore parsed below as E911CallRecord,
                                // and the change persists for later calls that use the same
                                // XmlDocument.
                                if (databaseMapNode.Attributes.GetNamedItem("Type").Value.Trim() == "E911Record")  // adjust spelling on sender xml
                                {
                                    databaseMapNode.Attributes.GetNamedItem("Type").Value = "E911CallRecord";
                                }


                                // Only read in the E911CallRecord branch, after all fields have
                                // been stored.
                                AlternateParsingType alternateParsingType;  // handle post processing
                                try
                                {
                                    // Matching is case-insensitive through ToUpper. An empty
                                    // value, an unknown name, a missing attribute or any exception
                                    // all fall back to None.
                                    XmlNode aptNode = databaseMapNode.Attributes.GetNamedItem("AlternateParsingType");
                                    if (aptNode != null)
                                    {
                                        switch (aptNode.Value.ToUpper())
                                        {
                                            case "":
                                                alternateParsingType = AlternateParsingType.None;
                                                break;
                                            case "STREETNUMBERORTENDIGITCELLTOWER":
                                                alternateParsingType = AlternateParsingType.StreetNumberOrTenDigitCellTower;
                                                break;
                                            default:
                                                alternateParsingType = AlternateParsingType.None;
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        alternateParsingType = AlternateParsingType.None;
                                    }
                                }
                                catch (Exception)
                                {
                                    alternateParsingType = AlternateParsingType.None;
                                }


                                // Enum.Parse is case-sensitive here and throws when Type names no
                                // DatabaseTableType member; nothing in this method catches that.
                                // Only the three members handled below do any work, and any other
                                // type leaves the switch with returnValue null.
                                RemoteConnectionManager.Enums.DatabaseTableType dbtType = (RemoteConnectionManager.Enums.DatabaseTableType)Enum.Parse(typeof(RemoteConnectionManager.Enums.DatabaseTableType), databaseMapNode.Attributes.GetNamedItem("Type").Value.ToString());
                                switch (dbtType)
                                {
                                    // Stores fields in map order and saves with Save911Message.
                                    // That call's result is not kept, so this branch returns null.
                                    case RemoteConnectionManager.Enums.DatabaseTableType.E911Record:
                                        // The data paths and the record are reset on the caller's
                                        // manager for every message. The record type name comes
                                        // from the map's Type attribute.
                                        btrieveManager.SetDataPaths( Properties.Settings.Default.DiskDatPath );
                                        btrieveManager.InitializeRecord(databaseMapNode.Attributes.GetNamedItem("Type").Value.ToString());

                                        // Each field runs in its own try block. A missing
                                        // attribute, a non-numeric column or a range past the
                                        // message end loses only that field, with a Warning trace,
                                        // and the loop moves on to the next field.
                                        foreach (XmlNode field in databaseMapList)
                                        {
                                            try
                                            {
                                                int startColumn;
                                                int length;
                                                // Zero means there is no include range. The append
                                                // step is skipped unless both include values are
                                                // positive.
                                                int includeStartColumn = 0;
                                                int includeLength = 0;
                                                // Defaults to true, meaning the included text only
                                                // fills an empty value unless IsEmpty says false.
                                                bool includeIsEmpty = true;

                                                // Fields with empty StartColumn or Length text are
                                                // skipped entirely in this branch. The StartColumn,
                                                // Length, IncludeStartColumn and IncludeLength
                                                // attributes must all exist, or GetNamedItem returns
                                                // null and the catch below drops the field.
                                                if (field.Attributes.GetNamedItem("StartColumn").Value != "" && field.Attributes.GetNamedItem("Length").Value != "")
                                                {
                                                    startColumn = Convert.ToInt32(field.Attributes.GetNamedItem("StartColumn").Value);
                                                    length = Convert.ToInt32(field.Attributes.GetNamedItem("Length").Value);

                                                    // check for appendage values
                                                    if (field.Attributes.GetNamedItem("IncludeStartColumn").Value != "" && field.Attributes.GetNamedItem("IncludeLength").Value != "")
                                                    {
                                                        includeStartColumn = Convert.ToInt32(field.Attributes.GetNamedItem("IncludeStartColumn").Value);
                                                        includeLength = Convert.ToInt32(field.Attributes.GetNamedItem("IncludeLength").Value);
                                                        // IsEmpty is read only when an include range is
                                                        // present. Convert.ToBoolean accepts "true" or
                                                        // "false" in any case and throws on any other text,
                                                        // which drops the field.
                                                        if (field.Attributes.GetNamedItem("IsEmpty").Value != string.Empty)
                                                        {
                                                            includeIsEmpty = Convert.ToBoolean(field.Attributes.GetNamedItem("IsEmpty").Value);
                                                        }
                                                    }


                                                    string databaseField = string.Empty;
                                                    string fieldValue = string.Empty;

                                                    // MapToField names the record field. The checks
                                                    // below compare its upper-case form, but
                                                    // Add911Record receives the original spelling.
                                                    databaseField = field.Attributes.GetNamedItem("MapToField").Value;


                                                    // handle post processing
                                                    if (databaseField.ToUpper() == "STREETNAME")
                                                    {
                                                        // Columns are 1-based: StartColumn 5 with Length 20
                                                        // reads indices 4 through 23. There is no boundary
                                                        // check here, so a range past the message end throws
                                                        // and the field is dropped.
                                                        string tmpStreetName = dataReceived.Substring(startColumn - 1, length).Trim();

                                                        // Cuts a recognized suffix off tmpStreetName through
                                                        // the ref parameter and returns the suffix to store.
                                                        // The result may be a mapped value, the default
                                                        // "ST", or empty.
                                                        streetSuffix = ParseStreetSuffix(ref tmpStreetName, btrieveManager);

                                                        // check for dbl space
                                                        fieldValue = tmpStreetName.Trim();
                                                        // Repeated replacing collapses any run of spaces;
                                                        // for example, four spaces become two and then one.
                                                        while (fieldValue.Contains("  "))
                                                            fieldValue = fieldValue.Replace("  ", " ");

                                                        // write streetSuffix now.
                                                        if (streetSuffix != string.Empty)
                                                        {
                                                            OnDisplayData(null, TraceOptionType.Incoming, TraceLevelType.Database, "Database Table -->E911Record  Database Field -->StreetSuffix  Value -->" + streetSuffix);
                                                            // StreetSuf is written here, before the StreetName
                                                            // value itself. A STREETSUF field later in the map
                                                            // writes it again.
                                                            btrieveManager.Add911Record("StreetSuf", streetSuffix);
                                                        }
                                                    }
                                                    else if (databaseField.ToUpper() == "STREETSUF")
                                                    {
                                                        // Blank suffix columns fall back to the suffix
                                                        // parsed from the street name earlier in this call.
                                                        // If STREETNAME has not run yet, that suffix is
                                                        // still empty.
                                                        fieldValue = dataReceived.Substring(startColumn - 1, length).Trim();
                                                        if (fieldValue == string.Empty)
                                                        {
                                                            fieldValue = streetSuffix.Trim();
                                                        }
                                                    }
                                                    else if (databaseField.ToUpper() == "CITY")
                                                    {
                                                        // Town data is reloaded for every CITY field. The
                                                        // list is searched as one string for "|name|", and
                                                        // the town code is the text from there up to the
                                                        // next comma.
                                                        btrieveManager.SetTowns();

                                                        string townsList = btrieveManager.GetTowns();
                                                        string townName = dataReceived.Substring(startColumn - 1, length).Trim();
                                                        // An exact, case-sensitive match on the trimmed name
                                                        // between pipes. With no match, no Jur is written
                                                        // but the city name is still stored.
                                                        int townIndex = townsList.IndexOf("|" + townName + "|");
                                                        if (townIndex > -1)
                                                        {
                                                            townIndex = townIndex + ("|" + townName + "|").Length;
                                                            int endTownIndex = townsList.IndexOf(",", townIndex);
                                                            if (endTownIndex > -1)
                                                            {
                                                                // With townsList "|OAKDALE|OKD ,", townIndex moves
                                                                // from 0 to 9 and endTownIndex is 13. townNameLength
                                                                // is then 5, Substring(9, 4) is "OKD ", and TrimEnd
                                                                // gives "OKD".
                                                                int townNameLength = endTownIndex - townIndex + 1;
                                                                if (townNameLength > 0)
                                                                {
                                                                    string townCode = townsList.Substring(townIndex, townNameLength - 1).TrimEnd();
                                                                    OnDisplayData(null, TraceOptionType.Incoming, TraceLevelType.Database, "Database Table -->E911Record  Database Field -->Jur  Value -->" + townCode);
                                                                    btrieveManager.Add911Record("Jur", townCode);
                                                                }
                                                            }
                                                        }

                                                        // The city name is stored under its own map field
                                                        // whether or not a town code was found.
                                                        fieldValue = townName.Trim();
                                                    }
                                                    else
                                                    {
                                                        // adjust length value to keep within the boundaries of the incoming message
                                                        if (dataReceived.Length < startColumn - 1 + length)
                                                        {
                                                            // For a 20-character message with StartColumn 15 and
                                                            // Length 10, the range would end at 24. Length
                                                            // becomes 10 - (24 - 20) - 1 = 5, so Substring(14,
                                                            // 5) reads indices 14 to 18. A StartColumn past the
                                                            // end makes length negative, which throws and drops
                                                            // the field.
                                                            length = length - ((startColumn - 1 + length) - dataReceived.Length) - 1;    // length should become less
                                                        }

                                                        fieldValue = dataReceived.Substring(startColumn - 1, length).Trim();
                                                    }


                                                    // save position for alternate parsing
                                                    if (databaseField.ToUpper() == "APU")
                                                    {
                                                        // The caller receives APU and ESN through the ref
                                                        // parameters, with the value as it was before any
                                                        // include text is appended.
                                                        thisAPU = fieldValue;
                                                    }
                                                    if (databaseField.ToUpper() == "EMERGENCYSERVICENUMBER")
                                                    {
                                                        thisESN = fieldValue;   // used for callerID
                                                    }


                                                    // now check for included value to append
                                                    if (includeStartColumn > 0 && includeLength > 0)
                                                    {
                                                        // Depending on includeIsEmpty, the include range
                                                        // either fills an empty value or is added after a
                                                        // space.
                                                        fieldValue = AppendFieldValue(includeStartColumn, includeLength, fieldValue, dataReceived, includeIsEmpty);
                                                    }

                                                    // JUR is never stored from its own columns, because
                                                    // the CITY step writes Jur from the town list.
                                                    if (databaseField.ToUpper() != "JUR")
                                                    {
                                                        OnDisplayData(null, TraceOptionType.Incoming, TraceLevelType.Database, "Database Table -->E911Record  Database Field -->" + databaseField + "  Value -->" + fieldValue);
                                                        btrieveManager.Add911Record(databaseField, fieldValue);
                                                    }

                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // The full exception text goes into the Warning
                                                // trace, and the field is left out of the record.
                                                OnDisplayData(null, TraceOptionType.Incoming, TraceLevelType.Warning, "An error occured trying to add the message to the database\n" + ex);
                                            }
                                        }

                                        try
                                        {
                                            // A save failure is only traced, and the method still
                                            // returns null for this branch.
                                            btrieveManager.Save911Message("");
                                        }
                                        catch (Exception ex)
                                        {
                                            OnDisplayData(null, TraceOptionType.Incoming, TraceLevelType.Warning, "An error occured trying to add the message to the database\n" + ex);
                                        }
                                        break;

                                    // Uses the same column-cutting loop as E911Record, plus more
                                    // steps. These are: a StreetNum split off the street name,
                                    // sector trimming, clock-filled dates and times, a
                                    // DateTimeEstimatedYN flag, a reflection dump of the built
                                    // record, optional alternate parsing, and a save that may take
                                    // the rebid path.
                                    case RemoteConnectionManager.Enums.DatabaseTableType.E911CallRecord:
                                        datetimeEstimatedYN = "N";

                                        btrieveManager.SetDataPaths(Properties.Settings.Default.DiskDatPath);
                                        btrieveManager.InitializeRecord(databaseMapNode.Attributes.GetNamedItem("Type").Value.ToString());

                                        foreach (XmlNode field in databaseMapList)
                                        {
                                            try
                                            {
                                                int startColumn;
                                                int length;
                                                int includeStartColumn = 0;
                                                int includeLength = 0;
                                                bool includeIsEmpty = true;

                                                // Fields with blank StartColumn or Length get no
                                                // columns. The else-if further down still fills
                                                // E911Date and E911Time from the clock in that case.
                                                if (field.Attributes.GetNamedItem("StartColumn").Value != "" && field.Attributes.GetNamedItem("Length").Value != "")
                                                {
                                                    startColumn = Convert.ToInt32(field.Attributes.GetNamedItem("StartColumn").Value);
                                                    length = Convert.ToInt32(field.Attributes.GetNamedItem("Length").Value);

                                                    // check for appendage values
                                                    if (field.Attributes.GetNamedItem("IncludeStartColumn").Value != "" && field.Attributes.GetNamedItem("IncludeLength").Value != "")
                                                    {
                                                        includeStartColumn = Convert.ToInt32(field.Attributes.GetNamedItem("IncludeStartColumn").Value);
                                                        includeLength = Convert.ToInt32(field.Attributes.GetNamedItem("IncludeLength").Value);
                                                        if (field.Attributes.GetNamedItem("IsEmpty").Value != string.Empty)
                                                        {
                                                            includeIsEmpty = Convert.ToBoolean(field.Attributes.GetNamedItem("IsEmpty").Value);
                                                        }
                                                    }

                                                    string databaseField = string.Empty;
                                                    string fieldValue = string.Empty;

                                                    // A StreetNum field with StartColumn and Length both
                                                    // exactly "0" sets useSTnum, so the number is split
                                                    // off STREETNAME later. That field then falls into
                                                    // the final else, which skips its Substring because
                                                    // useSTnum is true, and its own write is skipped as
                                                    // well.
                                                    databaseField = field.Attributes.GetNamedItem("MapToField").Value;


                                                    // handle post processing
                                                    if (databaseField.ToUpper() == "STREETNUM" && field.Attributes.GetNamedItem("StartColumn").Value == "0" && field.Attributes.GetNamedItem("Length").Value == "0")
                                                    {
                                                        // parse from StreetName
                                                        useSTnum = true;
                                                    }
                                                    // Map order matters here. While useSTnum is true,
                                                    // every field reaching the final write is skipped,
                                                    // so fields listed between the zero-width StreetNum
                                                    // and StreetName are not stored. StreetName is what
                                                    // clears the flag.
                                                    if (databaseField.ToUpper() == "STREETNAME")
                                                    {
                                                        // Read without a boundary check, so a StreetName
                                                        // range past the message end throws and the field is
                                                        // dropped.
                                                        string tmpStreetName = dataReceived.Substring(startColumn - 1, length).Trim();
                                                        string streetNum = string.Empty;

                                                        // check for dbl space
                                                        while (tmpStreetName.Contains("  "))
                                                            tmpStreetName = tmpStreetName.Replace("  ", " ");

                                                        // For names containing "sector" in any case,
                                                        // everything from the character before the first
                                                        // hyphen onward is dropped. "SECTOR 5 - NE" has its
                                                        // hyphen at index 9 and becomes "SECTOR 5". A hyphen
                                                        // at index 0 leaves the name unchanged.
                                                        if ( !string.IsNullOrEmpty(tmpStreetName.Trim()) && tmpStreetName.ToLower().Contains("sector") )
                                                        {
                                                            int offset = tmpStreetName.IndexOf("-");

                                                            if ( offset > 0 )
                                                            {
                                                                tmpStreetName = tmpStreetName.Substring(0, offset - 1);
                                                            }
                                                        }

                                                        if ( useSTnum )
                                                        {
                                                            string firstCharacter = tmpStreetName.Substring(0, 1);
                                                            // The leading token becomes StreetNum only when the
                                                            // name starts with a digit: "123 MAIN ST" gives
                                                            // StreetNum "123" and the name "MAIN ST". A name
                                                            // that does not start with a digit stores an empty
                                                            // StreetNum. An empty name, or a digit-led name with
                                                            // no space, throws and drops the field while
                                                            // useSTnum stays true.
                                                            if ( char.IsNumber(tmpStreetName, 0) )
                                                            {
                                                                int pos = tmpStreetName.IndexOf(" ");
                                                                streetNum = tmpStreetName.Substring(0, pos);
                                                                tmpStreetName = tmpStreetName.Substring(pos + 1);
                                                            }
                                                            
                                                            // StreetNum is written directly because the
                                                            // STREETNUM field's own write was skipped. Clearing
                                                            // useSTnum lets this field and later ones reach the
                                                            // final write again.
                                                            btrieveManager.Add911Record("StreetNum", streetNum);
                                                            useSTnum = false;
                                                        }

                                                        // Suffix parsing runs after the number has been
                                                        // removed, so it tests the last word of the
                                                        // remaining name.
                                                        streetSuffix = ParseStreetSuffix(ref tmpStreetName, btrieveManager);

                                                        // write streetSuffix now.
                                                        if (streetSuffix.Trim() != "")
                                                        {
                                                            // Written before StreetName. Unlike the E911Record
                                                            // branch, no trace event is posted for it here.
                                                            btrieveManager.Add911Record("StreetSuf", streetSuffix);
                                                        }

                                                        fieldValue = tmpStreetName.Trim();
                                                        // The include range is applied here because this
                                                        // branch bypasses the append step at the end of the
                                                        // final else.
                                                        if (includeStartColumn > 0 && includeLength > 0)
                                                        {
                                                            fieldValue = AppendFieldValue(includeStartColumn, includeLength, fieldValue, dataReceived, includeIsEmpty);
                                                        }
                                                    }
                                                    else if (databaseField.ToUpper() == "STREETSUF")
                                                    {
                                                        // Same fallback as before: blank suffix columns take
                                                        // the suffix parsed from the street name earlier in
                                                        // this call.
                                                        fieldValue = dataReceived.Substring(startColumn - 1, length).Trim();
                                                        if (fieldValue == string.Empty)
                                                        {
                                                            fieldValue = streetSuffix.Trim();
                                                        }
                                                        if (includeStartColumn > 0 && includeLength > 0)
                                                        {
                                                            fieldValue = AppendFieldValue(includeStartColumn, includeLength, fieldValue, dataReceived, includeIsEmpty);
                                                        }
                                                    }
                                                    else if (databaseField.ToUpper() == "CITY")
                                                    {
                                                        // The same town lookup as the E911Record branch, but
                                                        // without a Jur trace event.
                                                        btrieveManager.SetTowns();

                                                        string townsList = btrieveManager.GetTowns();
                                                        string townName = dataReceived.Substring(startColumn - 1, length).Trim();
                                                        int townIndex = townsList.IndexOf("|" + townName + "|");
                                                        if (townIndex > -1)
                                                        {
                                                            townIndex = townIndex + ("|" + townName + "|").Length;
                                                            int endTownIndex = townsList.IndexOf(",", townIndex);
                                                            if (endTownIndex > -1)
                                                            {
                                                                int townNameLength = endTownIndex - townIndex + 1;
                                                                if (townNameLength > 0)
                                                                {
                                                                    string townCode = townsList.Substring(townIndex, townNameLength - 1).TrimEnd();
                                                                    btrieveManager.Add911Record("Jur", townCode);
                                                                }
                                                            }
                                                        }

                                                        fieldValue = townName.Trim();
                                                        if (includeStartColumn > 0 && includeLength > 0)
                                                        {
                                                            fieldValue = AppendFieldValue(includeStartColumn, includeLength, fieldValue, dataReceived, includeIsEmpty);
                                                        }
                                                    }
                                                    else if (databaseField.ToUpper() == "E911DATE")
                                                    {
                                                        // A blank date in the message is replaced with the
                                                        // current local date in MM/dd form, and the record
                                                        // is flagged as estimated. No include range is
                                                        // applied to dates or times.
                                                        fieldValue = dataReceived.Substring(startColumn - 1, length).Trim();
                                                        if (fieldValue == string.Empty)
                                                        {
                                                            fieldValue = System.DateTime.Now.ToString(defaultDateFormat);

                                                            // flag as estimated
                                                            datetimeEstimatedYN = "Y";
                                                        }
                                                    }
                                                    else if (databaseField.ToUpper() == "E911TIME")
                                                    {
                                                        // A blank time becomes the current local time as
                                                        // HH:mm, and the record is flagged as estimated in
                                                        // the same way.
                                                        fieldValue = dataReceived.Substring(startColumn - 1, length).Trim();
                                                        if (fieldValue == string.Empty)
                                                        {
                                                            fieldValue = System.DateTime.Now.ToString(defaultTimeFormat);

                                                            // flag as estimated
                                                            datetimeEstimatedYN = "Y";
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Skipped while useSTnum is true. That covers the
                                                        // zero-width STREETNUM field itself, whose
                                                        // StartColumn of 0 would otherwise make Substring
                                                        // start at -1.
                                                        if ( !useSTnum )
                                                        {
                                                            // adjust length value to keep within the boundaries of the incoming message
                                                            if (dataReceived.Length > startColumn)
                                                            {
                                                                // Text is extracted only when the message is longer
                                                                // than StartColumn; otherwise fieldValue stays empty
                                                                // and an empty value is still stored. The length
                                                                // trim uses the same arithmetic as the first branch:
                                                                // message length 20, StartColumn 15 and Length 10
                                                                // give a length of 5.
                                                                if (dataReceived.Length < startColumn - 1 + length)
                                                                {
                                                                    length = length - ((startColumn - 1 + length) - dataReceived.Length) - 1;    // length should become less
                                                                }

                                                                fieldValue = dataReceived.Substring(startColumn - 1, length).Trim();

                                                            }
                                                            // APU is also written under the fixed name "APU"
                                                            // before any include text is appended. The final
                                                            // write then stores it again under the map's
                                                            // spelling, with the include text added.
                                                            if (databaseField.ToUpper() == "APU")
                                                            {
                                                                thisAPU = fieldValue;
                                                                btrieveManager.Add911Record("APU", fieldValue);
                                                            }
                                                            // The ESN is written to the record field "ESN" here
                                                            // and again under the map's field name at the final
                                                            // write.
                                                            if (databaseField.ToUpper() == "EMERGENCYSERVICENUMBER")
                                                            {
                                                                thisESN = fieldValue;   // used for callerID
                                                                btrieveManager.Add911Record("ESN", fieldValue);
                                                            }

                                                            // now check for included value to append
                                                            if (includeStartColumn > 0 && includeLength > 0)
                                                            {
                                                                fieldValue = AppendFieldValue(includeStartColumn, includeLength, fieldValue, dataReceived, includeIsEmpty);
                                                            }
                                                        }
                                                    }


                                                    // Final write for each field that did not write
                                                    // itself. JUR is excluded because CITY supplies it,
                                                    // and nothing is stored while useSTnum is true.
                                                    if (databaseField.ToUpper() != "JUR" && !useSTnum)
                                                    {
                                                        // handled poplulating jurisdiction earlier.
                                                        btrieveManager.Add911Record(databaseField, fieldValue);
                                                    }
                                                }
                                                else if (field.Attributes.GetNamedItem("MapToField").Value.ToUpper() == "E911DATE" || field.Attributes.GetNamedItem("MapToField").Value.ToUpper() == "E911TIME")
                                                {
                                                    // Reached only by E911Date or E911Time fields with
                                                    // blank StartColumn or Length. The value comes from
                                                    // the clock and marks the record as estimated; other
                                                    // fields with blank columns are ignored.
                                                    string databaseField = string.Empty;
                                                    string fieldValue = string.Empty;

                                                    databaseField = field.Attributes.GetNamedItem("MapToField").Value;
                                                    if (databaseField.ToUpper() == "E911DATE")
                                                    {
                                                        fieldValue = System.DateTime.Now.ToString(defaultDateFormat);
                                                        // flag as estimated
                                                        datetimeEstimatedYN = "Y";
                                                    }
                                                    if (databaseField.ToUpper() == "E911TIME")
                                                    {
                                                        fieldValue = System.DateTime.Now.ToString(defaultTimeFormat);
                                                        // flag as estimated
                                                        datetimeEstimatedYN = "Y";
                                                    }
                                                    btrieveManager.Add911Record(databaseField, fieldValue);
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // The field is left out of the record, and the loop
                                                // continues with the next field.
                                                OnDisplayData(null, TraceOptionType.Incoming, TraceLevelType.Warning, "An error occured trying to add the message to the database\n" + ex);
                                            }
                                        }

                                        // Written after every field has been processed, so it
                                        // reflects any clock-filled date or time from anywhere in
                                        // the map.
                                        btrieveManager.Add911Record("DateTimeEstimatedYN", datetimeEstimatedYN);

                                        // tmpRecord is the record built by the Add911Record calls.
                                        // When it is null, the dump and alternate parsing are
                                        // skipped and the save still runs.
                                        if (btrieveManager.tmpRecord != null)
                                        {
                                            // Display post processing
                                            try
                                            {
                                                // Traces each public field of the record through
                                                // reflection. A null field value makes ToString
                                                // throw, which ends the dump and, through the catch
                                                // below, skips alternate parsing too.
                                                foreach (FieldInfo fi in btrieveManager.tmpRecord.GetType().GetFields())
                                                {
                                                    OnDisplayData(null, TraceOptionType.Incoming, TraceLevelType.Database, "Database Table -->E911CallRecord  Database Field -->" + fi.Name + "  Value -->" + fi.GetValue(btrieveManager.tmpRecord).ToString());
                                                }

                                                // Runs on the finished record and replaces tmpRecord
                                                // with what the parser returns, so the save below
                                                // stores the reparsed values.
                                                if (alternateParsingType != AlternateParsingType.None)
                                                {
                                                    switch (alternateParsingType)
                                                    {
                                                        case AlternateParsingType.StreetNumberOrTenDigitCellTower:
                                                            AlternateParsingManager apm = new AlternateParsingManager();
                                                            btrieveManager.tmpRecord = apm.StreetNumberOrTenDigitCellTower(btrieveManager.tmpRecord);
                                                            if (apm != null)
                                                            {
                                                                apm = null;
                                                            }
                                                            break;
                                                    }

                                                    // The post-processed record is traced a second time
                                                    // under a different label, so listeners can compare
                                                    // it with the dump above.
                                                    LogAlternateParsing(btrieveManager.tmpRecord);

                                                }

                                            }
                                            catch (Exception ex)
                                            {
                                                // Logged at Error level, unlike field failures; the
                                                // record is still saved afterward.
                                                OnDisplayData(null, TraceOptionType.Incoming, TraceLevelType.Error, "An error occured post processing the record\n" + ex.ToString());
                                            }
                                        }

                                        try
                                        {
                                            // Diagnostic line: each call appends one line with the
                                            // rebid setting, but only when PathLog.txt already
                                            // exists in the application base directory. The file
                                            // is never created here.
                                            if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt"))
                                            {
                                                if (!string.IsNullOrEmpty(_useReBid))
                                                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt", true))
                                                        sw.WriteLine(System.DateTime.Now.ToString() + " - " + "INFO" + " [DataManager][rebid] : " + _useReBid);
                                                else
                                                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt", true))
                                                        sw.WriteLine(System.DateTime.Now.ToString() + " - " + "INFO" + " [DataManager][rebid] : Is null or Empty");
                                            }



                                            // A case-insensitive "Y" selects the rebid save, which
                                            // receives all four cached settings. An empty setting
                                            // or any other value uses the plain call save. A save
                                            // exception is traced as a Warning and leaves
                                            // returnValue null.
                                            if (!string.IsNullOrEmpty(_useReBid))
                                            {
                                                if (_useReBid.ToUpper() == "Y")
                                                    returnValue = btrieveManager.Save911CallWithRebid(_useReBid, _reBidInterval, _disableAPU, _disableDuplicate);
                                                else
                                                    returnValue = btrieveManager.Save911CallMessage("");
                                            }
                                            else
                                                returnValue = btrieveManager.Save911CallMessage("");
                                        }
                                        catch (Exception ex)
                                        {
                                            OnDisplayData(null, TraceOptionType.Incoming, TraceLevelType.Warning, "An error occured trying to add the message to the database\n" + ex.ToString());
                                        }

                                        break;


                                    // Follows the E911CallRecord loop, but traces each written
                                    // value and never calls ParseStreetSuffix. It writes no
                                    // separate APU or ESN fields, skips the record dump and
                                    // alternate parsing, and saves with SaveInformCADCallMessage.
                                    case RemoteConnectionManager.Enums.DatabaseTableType.InformCADCallRecord:
                                        datetimeEstimatedYN = "N";

                                        btrieveManager.SetDataPaths(Properties.Settings.Default.DiskDatPath);
                                        btrieveManager.InitializeRecord(databaseMapNode.Attributes.GetNamedItem("Type").Value.ToString());

                                        foreach (XmlNode field in databaseMapList)
                                        {
                                            try
                                            {
                                                int startColumn;
                                                int length;
                                                int includeStartColumn = 0;
                                                int includeLength = 0;
                                                bool includeIsEmpty = true;


                                                if (field.Attributes.GetNamedItem("StartColumn").Value != "" && field.Attributes.GetNamedItem("Length").Value != "")
                                                {
                                                    startColumn = Convert.ToInt32(field.Attributes.GetNamedItem("StartColumn").Value);
                                                    length = Convert.ToInt32(field.Attributes.GetNamedItem("Length").Value);

                                                    // check for appendage values
                                                    if (field.Attributes.GetNamedItem("IncludeStartColumn").Value != "" && field.Attributes.GetNamedItem("IncludeLength").Value != "")
                                                    {
                                                        includeStartColumn = Convert.ToInt32(field.Attributes.GetNamedItem("IncludeStartColumn").Value);
                                                        includeLength = Convert.ToInt32(field.Attributes.GetNamedItem("IncludeLength").Value);
                                                        if (field.Attributes.GetNamedItem("IsEmpty").Value != string.Empty)
                                                        {
                                                            includeIsEmpty = Convert.ToBoolean(field.Attributes.GetNamedItem("IsEmpty").Value);
                                                        }
                                                    }



                                                    string databaseField = string.Empty;
                                                    string fieldValue = string.Empty;

                                                    databaseField = field.Attributes.GetNamedItem("MapToField").Value;


                                                    // handle post processing
                                                    // check for useSTNum
                                                    if (databaseField.ToUpper() == "STREETNUM" && field.Attributes.GetNamedItem("StartColumn").Value == "0" && field.Attributes.GetNamedItem("Length").Value == "0")
                                                    {
                                                        // parse from StreetName
                                                        useSTnum = true;
                                                    }
                                                    // Street name handling matches the E911CallRecord
                                                    // branch up to the suffix. No suffix is parsed here,
                                                    // so the name is stored with its trailing word
                                                    // intact.
                                                    if (databaseField.ToUpper() == "STREETNAME")
                                                    {
                                                        string tmpStreetName = dataReceived.Substring(startColumn - 1, length).Trim();
                                                        string streetNum = string.Empty;

                                                        // check for dbl space
                                                        while (tmpStreetName.Contains("  "))
                                                            tmpStreetName = tmpStreetName.Replace("  ", " ");

                                                        if (!string.IsNullOrEmpty(tmpStreetName.Trim()) && tmpStreetName.ToLower().Contains("sector"))
                                                        {
                                                            int offset = tmpStreetName.IndexOf("-");

                                                            if (offset > 0)
                                                            {
                                                                tmpStreetName = tmpStreetName.Substring(0, offset - 1);
                                                            }
                                                        }

                                                        if (useSTnum)
                                                        {
                                                            string firstCharacter = tmpStreetName.Substring(0, 1);
                                                            // The same split as the other branch: "123 MAIN ST"
                                                            // stores StreetNum "123" and keeps "MAIN ST", and
                                                            // the StreetNum value is also traced.
                                                            if (char.IsNumber(tmpStreetName, 0))
                                                            {
                                                                int pos = tmpStreetName.IndexOf(" ");
                                                                streetNum = tmpStreetName.Substring(0, pos);
                                                                tmpStreetName = tmpStreetName.Substring(pos + 1);
                                                            }

                                                            OnDisplayData(null, TraceOptionType.Incoming, TraceLevelType.Database, "Database Table -->InformCADCallRecord  Database Field -->StreetNum  Value -->" + streetNum);
                                                            btrieveManager.Add911Record("StreetNum", streetNum);
                                                            useSTnum = false;
                                                        }

                                                        // write streetSuffix now.
                                                        if (streetSuffix.Trim() != "")
                                                        {
                                                            OnDisplayData(null, TraceOptionType.Incoming, TraceLevelType.Database, "Database Table -->InformCADCallRecord  Database Field -->StreetSuf  Value -->" + streetSuffix);
                                                            btrieveManager.Add911Record("StreetSuf", streetSuffix);
                                                        }

                                                        fieldValue = tmpStreetName.Trim();
                                                        if (includeStartColumn > 0 && includeLength > 0)
                                                        {
                                                            fieldValue = AppendFieldValue(includeStartColumn, includeLength, fieldValue, dataReceived, includeIsEmpty);
                                                        }
                                                    }
                                                    else if (databaseField.ToUpper() == "STREETSUF")
                                                    {
                                                        // No suffix is parsed in this branch, so a blank
                                                        // STREETSUF column stays blank unless an include
                                                        // range fills it.
                                                        fieldValue = dataReceived.Substring(startColumn - 1, length).Trim();
                                                        if (fieldValue == string.Empty)
                                                        {
                                                            fieldValue = streetSuffix.Trim();
                                                        }
                                                        if (includeStartColumn > 0 && includeLength > 0)
                                                        {
                                                            fieldValue = AppendFieldValue(includeStartColumn, includeLength, fieldValue, dataReceived, includeIsEmpty);
                                                        }
                                                    }
                                                    else if (databaseField.ToUpper() == "CITY")
                                                    {
                                                        // The same town lookup, with the resolved Jur code
                                                        // traced.
                                                        btrieveManager.SetTowns();

                                                        string townsList = btrieveManager.GetTowns();
                                                        string townName = dataReceived.Substring(startColumn - 1, length).Trim();
                                                        int townIndex = townsList.IndexOf("|" + townName + "|");
                                                        if (townIndex > -1)
                                                        {
                                                            townIndex = townIndex + ("|" + townName + "|").Length;
                                                            int endTownIndex = townsList.IndexOf(",", townIndex);
                                                            if (endTownIndex > -1)
                                                            {
                                                                int townNameLength = endTownIndex - townIndex + 1;
                                                                if (townNameLength > 0)
                                                                {
                                                                    string townCode = townsList.Substring(townIndex, townNameLength - 1).TrimEnd();
                                                                    OnDisplayData(null, TraceOptionType.Incoming, TraceLevelType.Database, "Database Table -->InformCADCallRecord  Database Field -->Jur  Value -->" + townCode);
                                                                    btrieveManager.Add911Record("Jur", townCode);
                                                                }
                                                            }
                                                        }

                                                        fieldValue = townName.Trim();
                                                        if (includeStartColumn > 0 && includeLength > 0)
                                                        {
                                                            fieldValue = AppendFieldValue(includeStartColumn, includeLength, fieldValue, dataReceived, includeIsEmpty);
                                                        }
                                                    }
                                                    else if (databaseField.ToUpper() == "E911DATE")
                                                    {
                                                        // A blank date is filled from the clock and flagged
                                                        // as estimated, the same as in the E911CallRecord
                                                        // branch.
                                                        fieldValue = dataReceived.Substring(startColumn - 1, length).Trim();
                                                        if (fieldValue == string.Empty)
                                                        {
                                                            fieldValue = System.DateTime.Now.ToString(defaultDateFormat);

                                                            // flag as estimated
                                                            datetimeEstimatedYN = "Y";
                                                        }
                                                    }
                                                    else if (databaseField.ToUpper() == "E911TIME")
                                                    {
                                                        fieldValue = dataReceived.Substring(startColumn - 1, length).Trim();
                                                        if (fieldValue == string.Empty)
                                                        {
                                                            fieldValue = System.DateTime.Now.ToString(defaultTimeFormat);

                                                            // flag as estimated
                                                            datetimeEstimatedYN = "Y";
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Uses the same guard as the other branch. Here APU
                                                        // and ESN reach only the caller's ref parameters and
                                                        // the final write, not separate record fields.
                                                        if (!useSTnum)
                                                        {
                                                            // adjust length value to keep within the boundaries of the incoming message
                                                            if (dataReceived.Length > startColumn)
                                                            {
                                                                if (dataReceived.Length < startColumn - 1 + length)
                                                                {
                                                                    length = length - ((startColumn - 1 + length) - dataReceived.Length) - 1;    // length should become less
                                                                }

                                                                fieldValue = dataReceived.Substring(startColumn - 1, length).Trim();

                                                            }
                                                            if (databaseField.ToUpper() == "APU")
                                                            {
                                                                thisAPU = fieldValue;
                                                            }
                                                            if (databaseField.ToUpper() == "EMERGENCYSERVICENUMBER")
                                                            {
                                                                thisESN = fieldValue;   // used for callerID
                                                            }

                                                            // now check for included value to append
                                                            if (includeStartColumn > 0 && includeLength > 0)
                                                            {
                                                                fieldValue = AppendFieldValue(includeStartColumn, includeLength, fieldValue, dataReceived, includeIsEmpty);
                                                            }
                                                        }
                                                    }



                                                    // Final write with a trace event for each stored
                                                    // value. The same JUR and useSTnum exclusions apply.
                                                    if (databaseField.ToUpper() != "JUR" && !useSTnum)
                                                    {
                                                        // populated jurisdiction in one of the previous if statements
                                                        OnDisplayData(null, TraceOptionType.Incoming, TraceLevelType.Database, "Database Table -->InformCADCallRecord  Database Field -->" + databaseField + "  Value -->" + fieldValue);
                                                        btrieveManager.Add911Record(databaseField, fieldValue);
                                                    }
                                                }
                                                else if (field.Attributes.GetNamedItem("MapToField").Value.ToUpper() == "E911DATE" || field.Attributes.GetNamedItem("MapToField").Value.ToUpper() == "E911TIME")
                                                {
                                                    // Clock-only path for E911Date and E911Time fields
                                                    // that have blank columns.
                                                    string databaseField = string.Empty;
                                                    string fieldValue = string.Empty;

                                                    databaseField = field.Attributes.GetNamedItem("MapToField").Value;
                                                    if (databaseField.ToUpper() == "E911DATE")
                                                    {
                                                        fieldValue = System.DateTime.Now.ToString(defaultDateFormat);
                                                        // flag as estimated
                                                        datetimeEstimatedYN = "Y";
                                                    }
                                                    if (databaseField.ToUpper() == "E911TIME")
                                                    {
                                                        fieldValue = System.DateTime.Now.ToString(defaultTimeFormat);
                                                        // flag as estimated
                                                        datetimeEstimatedYN = "Y";
                                                    }
                                                    OnDisplayData(null, TraceOptionType.Incoming, TraceLevelType.Database, "Database Table -->InformCADCallRecord  Database Field -->" + databaseField + "  Value -->" + fieldValue);
                                                    btrieveManager.Add911Record(databaseField, fieldValue);
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                OnDisplayData(null, TraceOptionType.Incoming, TraceLevelType.Warning, "An error occured trying to add the message to the database\n" + ex);
                                            }
                                        }

                                        // Traced and written once, after all fields, so it
                                        // reflects any estimated date or time in the map.
                                        OnDisplayData(null, TraceOptionType.Incoming, TraceLevelType.Database, "Database Table -->InformCADCallRecord  Database Field -->DateTimeEstimatedYN  Value -->" + datetimeEstimatedYN);
                                        btrieveManager.Add911Record("DateTimeEstimatedYN", datetimeEstimatedYN);

                                        try
                                        {
                                            // The save result is returned, and an exception leaves
                                            // returnValue null with a Warning trace. The rebid
                                            // path is not used for this record type.
                                            returnValue = btrieveManager.SaveInformCADCallMessage("");
                                        }
                                        catch (Exception ex)
                                        {
                                            OnDisplayData(null, TraceOptionType.Incoming, TraceLevelType.Warning, "An error occured trying to add the message to the database\n" + ex.ToString());
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    OnDisplayData(null, TraceOptionType.All, TraceLevelType.Warning, "No database map found... the message will not be saved");
                }
            }
            else
            {
                OnDisplayData(null, TraceOptionType.All, TraceLevelType.Error, "SaveMessageToDatabase... XmlDocument is null");
            }

            return returnValue;
        }

        /// <summary>
        /// Traces each public field of a post-processed record through reflection, labelled as
        /// E911CallRecord. A null record or a null field value throws to the caller, which here is
        /// inside the post-processing try block.
        /// </summary>
        private void LogAlternateParsing(object tmpRecord)
        {
            foreach (FieldInfo fi in tmpRecord.GetType().GetFields())
            {
                OnDisplayData(null, TraceOptionType.Incoming, TraceLevelType.Database, "Database Table -->E911CallRecord  Post Processed Database Field -->" + fi.Name + "  Value -->" + fi.GetValue(tmpRecord).ToString());
            }
        }


        /// <summary>
        /// Normalizes the spaces in streetName, takes its last word, and decides which suffix to
        /// store. A word found in the suffix list as a value is returned as is; a word found as a
        /// key is mapped to the text after its '='. Both cases cut the word off streetName. Names
        /// with a listed suffix as an inner word, standard suffixes, and highway or route names
        /// return empty; anything else returns "ST" and leaves the name whole.
        /// </summary>
        private string ParseStreetSuffix(ref string streetName, BtrieveManager btrieveManager)
        {
            int i = 0;
            int j = 0;
            string fieldValue = string.Empty;
            int x = 0;
            int k = 0;
            bool highway = false;


            // Walks from the end toward index 1, collapsing each run of spaces after index 0 into
            // a single space. i remembers the rightmost space of a run, and on reaching the next
            // non-space the run is cut down to that space. "MAIN  ST" becomes "MAIN ST".
            for (int pos = streetName.Length - 1; pos > 0; pos--)
            {
                if (streetName.Substring(pos, 1) == " ")
                {
                    if (i == 0)
                    {
                        i = pos;
                    }
                }
                else
                {
                    if (i > 0)
                    {
                        // Keeps the text up to this character plus everything from i, so only the
                        // space at i survives. Earlier indices do not move, so the backward loop
                        // can safely continue.
                        streetName = streetName.Substring(0, pos + 1) + streetName.Substring(i);
                        i = 0;
                    }
                }
            }

            fieldValue = string.Empty;
            // Finds the last space in the name; j stops at 0 when there is none at index 1 or
            // later.
            j = streetName.Length - 1;
            for (; j > 0; j--)
            {
                if (streetName.Substring(j, 1) == " ")
                {
                    // get the suffix string
                    break;
                }
            }
            // "MAIN ST" has its last space at 4 and yields "ST". "A ST" has its only space at 1
            // and yields nothing, and so does "BROADWAY", which has no space at all.
            if (j > 1)
            {
                // The last word is compared in upper case, but streetName keeps its own case, so
                // the HIGHWAY and ROUTE checks below are case-sensitive.
                fieldValue = streetName.Substring(j + 1).ToUpper();
            }


            if (fieldValue.Length > 0)
            {
                // Loads the suffix list, which is then read as one string of '|'-separated entries
                // in which '=' marks values.
                btrieveManager.SetSuffixes();

                // Removing '=' and splitting on '|' turns every key and value into a token. Any
                // token found as a whole inner word, with spaces on both sides, sets highway and
                // makes the method return empty.
                foreach (string suff in btrieveManager.GetSuffixes().ToString().Replace("=", "").Split('|'))
                {
                    if (streetName.IndexOf(" " + suff + " ") > -1)
                    {
                        highway = true;
                    }

                }

                if (highway)
                {
                    // skip it
                    return string.Empty;
                }
                else if (btrieveManager.GetSuffixes().IndexOf("=" + fieldValue + "|") > -1)
                {
                    // Value match: the last word is cut off at the space at j and returned
                    // unchanged.
                    streetName = streetName.Substring(0, j);

                    return fieldValue;
                }
                else
                {
                    // Key match: with a list containing "|AVENUE|=AVE|", AVENUE is found at 0 and
                    // k moves past the next '=' to 9. x, the distance to the following '|', is 3,
                    // so "AVE" is returned and streetName loses its last word.
                    k = btrieveManager.GetSuffixes().IndexOf("|" + fieldValue + "|");

                    if (k > -1)
                    {
                        k = btrieveManager.GetSuffixes().IndexOf("=", k) + 1;
                        x = btrieveManager.GetSuffixes().IndexOf("|", k) - k;
                        streetName = streetName.Substring(0, j);

                        return btrieveManager.GetSuffixes().Substring(k, x);
                    }
                    else
                    {
                        // skip if valid std suffix
                        if (btrieveManager.GetStdSuffixes().IndexOf("=" + fieldValue + "|") > -1)
                        {
                            // skip it.
                            return string.Empty;
                        }
                        else if (btrieveManager.GetStdSuffixes().IndexOf("|" + fieldValue + "|") > -1)
                        {
                            // skip it.
                            return string.Empty;
                        }
                        else if (streetName.Contains(" HIGHWAY ") || streetName.Contains("HIGHWAY ") || streetName.Contains("(HIGHWAY)") || streetName.Contains(" ROUTE ") || streetName.Contains("ROUTE ") || streetName.Contains("RTE ") || streetName.Contains("RT ") || streetName.Contains("(ROUTE)"))
                        {
                            // skip it.
                            return string.Empty;
                        }
                        else
                        {
                            // Default when the last word is in neither list and no route marker is
                            // found. streetName is not shortened, so the word stays in the name.
                            return "ST";
                        }
                    }
                }
            }
            else
            {
                // These are plain substring tests, so "RT " also matches inside a word such as
                // COURT when a space follows it.
                if (streetName.Contains(" HIGHWAY ") || streetName.Contains("HIGHWAY ") || streetName.Contains("(HIGHWAY)") || streetName.Contains(" ROUTE ") || streetName.Contains("ROUTE ") || streetName.Contains("RTE ") || streetName.Contains("RT ") || streetName.Contains("(ROUTE)"))
                {
                    // skip it.
                    return string.Empty;
                }
                else
                {
                    // When there is no last word to test, a name without route markers, such as
                    // "BROADWAY", still gets "ST".
                    return "ST";
                }
            }

        }

        /// <summary>
        /// Combines a field's value with a second 1-based column range of the message. With isEmpty
        /// true, the range only fills an empty value: "" with range "OAK" gives "OAK", while "ELM"
        /// stays "ELM". With isEmpty false, the range is added after a space, giving "ELM OAK", or
        /// "ELM " for a blank range. A range past the message end throws into the caller's
        /// per-field catch.
        /// </summary>
        private string AppendFieldValue(int start, int length, string fieldValue, string msg, bool isEmpty)
        {
            if (isEmpty)
            {
                // only use if the primary location value is empty.
                if (fieldValue == string.Empty)
                {
                    return msg.Substring(start - 1, length).Trim();
                }
                return fieldValue;
            }
            else
            {
                // adjust actual string ...
                return fieldValue + " " + msg.Substring(start - 1, length).Trim();
            }
        }

    }
}
