/*
 * Keeps the connection, parser, database-map and table XML files in a temp folder up to date as
 * the user edits them, then moves them into their custom folders. Each Save method lists the temp
 * folder, loads every file in turn into one shared static XmlDocument, changes attributes or child
 * nodes, and writes the file back to the path it came from, so every temp file gets the same edit.
 * Parser and database definitions are copied from the custom folders into a connection file.
 * SaveParser and SaveDatabase copy them as a single Parser or Database element, and SaveParserNew
 * and SaveChildInfo copy them as Providers, Parsers and Databases lists. The SaveExit methods
 * archive the current custom file, copy the temp file over it and delete the temp copy. All
 * methods share the static documents and path fields, so each call replaces whatever the previous
 * call had loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using QuaveVik.Zalvero.Common;

namespace RemoteConnectionManager.Screens.XML
{
    /// <summary>
    /// Holds mostly static helpers over shared static state; only SaveOutputDeviceID is an instance
    /// method, because it needs the per-object btrieveManager.
    /// </summary>
    class XmlManager
    {
        #region -- Private Members --
        /// <summary>
        /// Every path below is built by plain concatenation, such as TempPath + file name, so each
        /// folder path this object returns must already end with a directory separator.
        /// </summary>
        private static Helpers.PathManager paths = new Helpers.PathManager();
        /// <summary>
        /// Reassigned at the start of every method that walks the temp folder; it only holds the
        /// listing of the most recent call.
        /// </summary>
        private static FileInfo[] fileInfo = new FileInfo[] { };
        /// <summary>
        /// The working document that every method loads each temp file into and saves back.
        /// SaveChildInfo and AddNewNode create their nodes and attributes from this instance, so
        /// any node passed to them must belong to it.
        /// </summary>
        private static XmlDocument xmlDoc = new XmlDocument();
        /// <summary>
        /// Source document for copying parser definitions in SaveParser. SaveChildInfo also reuses
        /// it to load database-map files, so after that call it may hold a database map rather than
        /// a parser.
        /// </summary>
        private static XmlDocument xmlDocExistingParser = new XmlDocument();
        /// <summary>
        /// Source document that SaveDatabase loads a database-map file into before copying its
        /// Field elements.
        /// </summary>
        private static XmlDocument xmlDocExistingDatabase = new XmlDocument();
        /// <summary>
        /// Source document for the device template and the ESN and APU table files in
        /// SaveOutputDeviceID; each load replaces the previous one.
        /// </summary>
        private static XmlDocument xmlDocExistingDevice = new XmlDocument();
        /// <summary>
        /// Path of the temp file currently in xmlDoc; each Save call writes back to this path, so
        /// it must be set before any change is saved.
        /// </summary>
        private static string currentlyLoadedXMLDoc = string.Empty;
        /// <summary>
        /// Per-instance Btrieve helper, used only when an APU table carries a Port value.
        /// </summary>
        private DatabaseManagers.Btrieve.BtrieveManager btrieveManager = new DatabaseManagers.Btrieve.BtrieveManager();

        /// <summary>
        /// Returns the IsActive flag of the cached connection group whose ID matches the
        /// ConnectionGroup ID in the given file. It returns false when the file has no root, no
        /// ConnectionGroup, an empty ID, no cache entry, or no IsActive value.
        /// </summary>
        public static bool IsConnectionActive(string fileName)
        {
            // Loading replaces the shared xmlDoc, so calling this between another method's Load
            // and Save would change which document that method writes.
            xmlDoc.Load(fileName);
            if (xmlDoc.DocumentElement != null)
            {
                // The path starts with "/", so it only matches a ConnectionGroup that is the
                // document's root element.
                XmlNode currentXMLNode = xmlDoc.DocumentElement.SelectSingleNode("/ConnectionGroup");

                if (currentXMLNode != null && currentXMLNode.Attributes.Count > 0)
                {
                    // Once the element has any attributes, an ID attribute must be present;
                    // otherwise GetNamedItem returns null and reading Value throws.
                    if (currentXMLNode.Attributes.GetNamedItem("ID").Value != string.Empty)
                    {
                        // The out argument declares a local named xmlDoc for this block, so from
                        // here xmlDoc means the cached document taken from connectionGroups, not
                        // the static field loaded above.
                        if (Connections.Manager.ConnectionManager.connectionGroups.ContainsKey(currentXMLNode.Attributes.GetNamedItem("ID").Value) 
                            && Connections.Manager.ConnectionManager.connectionGroups.TryGetValue(currentXMLNode.Attributes.GetNamedItem("ID").Value, out XmlDocument xmlDoc)
                            && xmlDoc != null)
                        {
                            XmlNode xMLNode = xmlDoc.DocumentElement.SelectSingleNode("/ConnectionGroup");

                            if (xMLNode != null)
                            {
                                if (xMLNode.Attributes.Count > 0)
                                {
                                    if (xMLNode.Attributes.GetNamedItem("IsActive").Value != string.Empty)
                                    {
                                        // Convert.ToBoolean accepts "true" or "false" in any
                                        // letter case and throws FormatException for any other
                                        // non-empty text.
                                        return Convert.ToBoolean(xMLNode.Attributes.GetNamedItem("IsActive").Value);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Reached for every case that does not find a non-empty IsActive value, including a
            // cache entry that SaveExitConnection has removed.
            return false;
        }

        #endregion

        #region -- Public Methods --        

        /// <summary>
        /// Saves Connection Device information.
        /// </summary>
        /// <param name="connectionID"></param>
        /// <param name="connectionDescription"></param>
        /// <param name="connectionType"></param>
        /// <param name="deviceType"></param>
        public static void SaveConnectionID(string connectionID, string connectionDescription, Enums.ConnectionType connectionType, Enums.DeviceType deviceType)
        {
            //Check if there are any save preferences.  If they not empty then replace selected items with new preferences.
            fileInfo = Helpers.FileManager.GetFilenames(paths.TempPath);

            // Every file in the temp folder receives the same ID, description and types. With two
            // temp files, both end up with identical ConnectionGroup values.
            foreach (FileInfo file in fileInfo)
            {
                xmlDoc.Load(paths.TempPath + file.Name);
                if (xmlDoc.DocumentElement != null)
                {
                    currentlyLoadedXMLDoc = paths.TempPath + file.Name;

                    XmlNode mainNode = xmlDoc.DocumentElement.SelectSingleNode("/ConnectionGroup");
                    if (mainNode != null)
                    {
                        if (mainNode.Attributes.Count > 0)
                        {
                            // When ConnectionGroup has any attributes, ID, Description and Type
                            // must all exist, because GetNamedItem returns null for a missing
                            // name.
                            mainNode.Attributes.GetNamedItem("ID").Value = connectionID;
                            mainNode.Attributes.GetNamedItem("Description").Value = connectionDescription;
                            // The stored Type is the enum's description text taken from
                            // EnumManager, not the enum member name.
                            mainNode.Attributes.GetNamedItem("Type").Value = Helpers.EnumManager.GetEnumItemDescription(connectionType);
                        }
                    }

                    // The path is absolute, so it finds the first InputDevice anywhere in the
                    // document, however deeply nested.
                    XmlNode inputDeviceNode = xmlDoc.DocumentElement.SelectSingleNode("/descendant::InputDevice");
                    if (inputDeviceNode != null)
                    {
                        if (inputDeviceNode.Attributes.Count > 0)
                        {
                            inputDeviceNode.Attributes.GetNamedItem("Type").Value = Helpers.EnumManager.GetEnumItemDescription(deviceType);
                        }
                    }

                    // The file is written back even when neither node was found, which rewrites it
                    // unchanged.
                    xmlDoc.Save(currentlyLoadedXMLDoc);
                }
            }
        }

        /// <summary>
        /// Saves the auto start setting.
        /// </summary>
        /// <param name="autoStartSetting"></param>
        public static void SaveAutoStartSetting(string autoStartSetting)
        {
            //Check if there are any save preferences.  If they not empty then replace selected items with new preferences.
            fileInfo = Helpers.FileManager.GetFilenames(paths.TempPath);

            // Writes the given text into the AutoStart attribute of every temp file's root
            // ConnectionGroup; the string is stored as given, with no bool conversion.
            foreach (FileInfo file in fileInfo)
            {
                xmlDoc.Load(paths.TempPath + file.Name);
                if (xmlDoc.DocumentElement != null)
                {
                    currentlyLoadedXMLDoc = paths.TempPath + file.Name;

                    XmlNode mainNode = xmlDoc.DocumentElement.SelectSingleNode("/ConnectionGroup");
                    if (mainNode != null)
                    {
                        if (mainNode.Attributes.Count > 0)
                        {
                            // Needs an existing AutoStart attribute whenever the element has
                            // attributes, because no attribute is created here.
                            mainNode.Attributes.GetNamedItem("AutoStart").Value = autoStartSetting;
                        }
                    }
                    xmlDoc.Save(currentlyLoadedXMLDoc);
                }
            }
         }

        /// <summary>
        /// Saves the Input Device id.
        /// </summary>
        /// <param name="inputDeviceID"></param>
        /// <param name="inputDeviceDescription"></param>
        public static void SaveInputDeviceID(string inputDeviceID, string inputDeviceDescription)
        {
            //Check if there are any save preferences.  If they not empty then replace selected items with new preferences.
            fileInfo = Helpers.FileManager.GetFilenames(paths.TempPath);

            // Sets ID and Description on the first InputDevice of each temp file and leaves its
            // Type as it is.
            foreach (FileInfo file in fileInfo)
            {
                xmlDoc.Load(paths.TempPath + file.Name);
                if (xmlDoc.DocumentElement != null)
                {
                    currentlyLoadedXMLDoc = paths.TempPath + file.Name;

                    XmlNode mainNode = xmlDoc.DocumentElement.SelectSingleNode("/descendant::InputDevice");
                    if (mainNode != null)
                    {
                        if (mainNode.Attributes.Count > 0)
                        {
                            mainNode.Attributes.GetNamedItem("ID").Value = inputDeviceID;
                            mainNode.Attributes.GetNamedItem("Description").Value = inputDeviceDescription;
                        }
                    }
                    xmlDoc.Save(currentlyLoadedXMLDoc);
                }
            }
        }

        /// <summary>
        /// Rebuilds the Providers, Parsers and Databases sections from a comma-separated selection
        /// list. Each entry is colon-separated with at least five parts: index 1 is the provider
        /// name, 2 the type name, 3 the parser ID and 4 the database-map ID. Index 0 is not read
        /// here. defaultParser becomes ParserID on DefaultMapping.
        /// </summary>
        public static void SaveParserNew(string currentlySelectedParser, string defaultParser)
        {
            // Declared outside the file loop, so the section reset runs only for the first
            // non-empty entry of the first temp file. Later files keep their existing sections and
            // only receive additions.
            bool isFirst = true;
            // Reused scratch text in the "Name=value,Name=value" format that AddNewNode parses.
            string attribString = string.Empty;
            try
            {
                //Check if there are any save preferences.  If they not empty then replace selected items with new preferences.
                fileInfo = Helpers.FileManager.GetFilenames(paths.TempPath);

                // Any exception in this loop ends the whole run through the catch below. Files and
                // steps saved before the failure keep their changes.
                foreach (FileInfo file in fileInfo)
                {
                    xmlDoc.Load(paths.TempPath + file.Name);
                    if (xmlDoc.DocumentElement != null)
                    {
                        currentlyLoadedXMLDoc = paths.TempPath + file.Name;

                        // A trailing or doubled comma yields empty entries, which the check below
                        // skips. For example, "a:P:T:p1:d1," gives one real entry.
                        foreach (string current in currentlySelectedParser.Split(','))
                        {
                            if (current != "")
                            {
                                // Entries with fewer than five colon-separated parts make the
                                // index reads below throw, and the catch then reports it.
                                string[] parserOption = current.Split(':');

                                // This reset block guarantees that Providers, DefaultMapping,
                                // Parsers and Databases exist and that the Parsers and Databases
                                // lists start empty before any entry is added.
                                if (isFirst)
                                {
                                    XmlNode providers = xmlDoc.DocumentElement.SelectSingleNode("/descendant::Providers");
                                    if (providers == null)
                                    {
                                        XmlNode XMLDoc = xmlDoc.SelectSingleNode("/ConnectionGroup");
                                        // Providers is placed after the first InputDevice.
                                        // InsertAfter needs that node to be a direct child of
                                        // ConnectionGroup and throws ArgumentException otherwise.
                                        // If there is no InputDevice, Providers becomes the first
                                        // child.
                                        AddNewNode("Providers", XMLDoc, "", "after", "/descendant::InputDevice");
                                        xmlDoc.Save(currentlyLoadedXMLDoc);
                                    }
                                    else
                                    {
                                        providers = xmlDoc.DocumentElement.SelectSingleNode("/descendant::Providers");
                                        if (providers.HasChildNodes)
                                        {
                                            // RemoveAll clears both the children and the
                                            // attributes of Providers, so the DefaultMapping
                                            // lookup below then fails and a fresh one is added.
                                            providers.RemoveAll();
                                        }
                                    }

                                    // After a reset Providers is empty, so DefaultMapping is
                                    // normally recreated here with only ParserID set.
                                    // DatabaseMapID is added later, when an entry for the default
                                    // parser is processed.
                                    providers = xmlDoc.DocumentElement.SelectSingleNode("/descendant::Providers/DefaultMapping");
                                    if (providers == null)
                                    {
                                        providers = xmlDoc.DocumentElement.SelectSingleNode("/descendant::Providers");

                                        // With defaultParser "p1", this creates an element
                                        // DefaultMapping with ParserID="p1". A defaultParser
                                        // containing a comma or equals sign would be split apart
                                        // by AddNewNode.
                                        AddNewNode("DefaultMapping", providers, "ParserID=" + defaultParser, "", "");
                                        xmlDoc.Save(currentlyLoadedXMLDoc);
                                    }

                                    XmlNode parserNode = xmlDoc.DocumentElement.SelectSingleNode("/descendant::Parsers");
                                    if (parserNode == null)
                                    {
                                        // Converts the older single-Parser layout: the first lone
                                        // Parser element is removed before the Parsers list is
                                        // created after Providers.
                                        var oldParserNode = xmlDoc.DocumentElement.SelectSingleNode("/descendant::Parser");
                                        if (oldParserNode != null)
                                        {
                                            oldParserNode.ParentNode.RemoveChild(oldParserNode);
                                        }
                                        XmlNode XMLDoc = xmlDoc.SelectSingleNode("/ConnectionGroup");
                                        // Parsers goes directly after Providers, which the steps
                                        // above have already created, giving the order
                                        // InputDevice, Providers, Parsers.
                                        AddNewNode("Parsers", XMLDoc, "", "after", "/descendant::Providers");
                                        xmlDoc.Save(currentlyLoadedXMLDoc);
                                    }

                                    XmlNode databaseMap = xmlDoc.DocumentElement.SelectSingleNode("/descendant::Databases");
                                    if (databaseMap == null)
                                    {
                                        // Converts the older layout in the same way: the first
                                        // lone Database element is removed before Databases is
                                        // added after Parsers.
                                        var oldDatabaseMapNode = xmlDoc.DocumentElement.SelectSingleNode("/descendant::Database");
                                        if (oldDatabaseMapNode != null)
                                        {
                                            oldDatabaseMapNode.ParentNode.RemoveChild(oldDatabaseMapNode);
                                        }
                                        XmlNode XMLDoc = xmlDoc.SelectSingleNode("/ConnectionGroup");
                                        AddNewNode("Databases", XMLDoc, "", "after", "/descendant::Parsers");
                                        xmlDoc.Save(currentlyLoadedXMLDoc);
                                    }

                                    parserNode = xmlDoc.DocumentElement.SelectSingleNode("/descendant::Parsers");
                                    // Parsers and Databases are cleared on the first entry so that
                                    // the parser and map lists hold only what the current
                                    // selection names.
                                    if (parserNode.HasChildNodes)
                                    {
                                        parserNode.RemoveAll();
                                        xmlDoc.Save(currentlyLoadedXMLDoc);
                                    }

                                    databaseMap = xmlDoc.DocumentElement.SelectSingleNode("/descendant::Databases");
                                    if (databaseMap.HasChildNodes)
                                    {
                                        databaseMap.RemoveAll();
                                        xmlDoc.Save(currentlyLoadedXMLDoc);
                                    }
                                }

                                // Adds each provider name only once. An entry whose name matches
                                // an existing Provider reuses it and gains another Type.
                                var currentProvider = false;
                                var providerNode = xmlDoc.DocumentElement.SelectSingleNode("/descendant::Providers");
                                if (providerNode.HasChildNodes)
                                {
                                    foreach (XmlNode node in providerNode)
                                    {
                                        // DefaultMapping has no Name attribute, so it is skipped
                                        // here and in the loop below.
                                        if (node.Attributes["Name"] != null && node.Attributes.GetNamedItem("Name").Value == parserOption[1])
                                        {
                                            currentProvider = true;
                                        }
                                    }
                                }

                                if (!currentProvider)
                                {
                                    attribString = "Name=" + parserOption[1];
                                    // A new Provider receives a CosTypes child straight away,
                                    // which becomes its FirstChild. The Type append below depends
                                    // on that.
                                    AddNewNode("Provider", providerNode, attribString);
                                    var newProvider = providerNode.LastChild;
                                    AddNewNode("CosTypes", newProvider);
                                    xmlDoc.Save(currentlyLoadedXMLDoc);
                                }

                                // For every Provider whose Name matches the entry, a Type element
                                // is appended under its first child. Non-matching providers only
                                // take part in the default-parser check.
                                foreach (XmlNode node in providerNode)
                                {
                                    if (node.Attributes["Name"] != null)
                                    {
                                        if (node.Attributes.GetNamedItem("Name").Value == parserOption[1])
                                        {
                                            var parentNode = node.FirstChild;
                                            // Example: entry "x:East:Fire:p1:d1" yields a Type
                                            // element with Name="Fire", ParserID="p1" and
                                            // DatabaseMapID="d1" under East's CosTypes.
                                            attribString = "Name=" + parserOption[2] + ",ParserID=" +
                                                parserOption[3] + ",DatabaseMapID=" + parserOption[4];
                                            AddNewNode("Type", parentNode, attribString);
                                            xmlDoc.Save(currentlyLoadedXMLDoc);
                                        }
                                        // When the entry's parser is the default, DatabaseMapID is
                                        // set on DefaultMapping. Append replaces an attribute of
                                        // the same name, so repeated passes leave one
                                        // DatabaseMapID holding the latest map ID.
                                        if (parserOption[3] == defaultParser)
                                        {
                                            XmlNode defaultNode =
                                                xmlDoc.DocumentElement.SelectSingleNode(
                                                    "/descendant::Providers/DefaultMapping");
                                            if (defaultNode != null)
                                            {
                                                XmlAttribute attrib = xmlDoc.CreateAttribute("DatabaseMapID");
                                                attrib.Value = parserOption[4];
                                                defaultNode.Attributes.Append(attrib);
                                            }
                                        }
                                    }
                                }

                                // Parser elements are keyed by ID, so two entries naming the same
                                // parser produce a single Parser element.
                                var parserFound = false;
                                var currentNodeParsers = xmlDoc.DocumentElement.SelectSingleNode("/descendant::Parsers");
                                foreach (XmlNode node in currentNodeParsers)
                                {
                                    // Every child of Parsers must have an ID attribute;
                                    // SaveChildInfo always sets one, even if it is empty.
                                    if (node.Attributes.GetNamedItem("ID").Value == parserOption[3])
                                    {
                                        parserFound = true;
                                    }
                                }
                                if (!parserFound)
                                {
                                    XmlElement newParser = xmlDoc.CreateElement("Parser");
                                    // The empty Parser is attached and saved before SaveChildInfo
                                    // fills it. The second AppendChild moves the already attached
                                    // node to the end, so the list still holds one copy.
                                    currentNodeParsers.AppendChild(newParser);
                                    xmlDoc.Save(currentlyLoadedXMLDoc);
                                    // Fills ID, Type, Description and Field children from the
                                    // parser file named by the entry, falling back to the
                                    // ".default" file.
                                    SaveChildInfo(newParser, parserOption[3], paths.CustomParserPath, "Parser");
                                    currentNodeParsers.AppendChild(newParser);
                                    xmlDoc.Save(currentlyLoadedXMLDoc);
                                }

                                // Database maps are also keyed by ID, so each map appears only
                                // once no matter how many providers share it.
                                var databaseFound = false;
                                var currentNodeDatabases = xmlDoc.DocumentElement.SelectSingleNode("/descendant::Databases");
                                foreach (XmlNode node in currentNodeDatabases)
                                {
                                    if (node.Attributes.GetNamedItem("ID").Value == parserOption[4])
                                    {
                                        databaseFound = true;
                                    }
                                }
                                if (!databaseFound)
                                {
                                    
                                    XmlElement newDatabase = xmlDoc.CreateElement("Database");
                                    currentNodeDatabases.AppendChild(newDatabase);
                                    xmlDoc.Save(currentlyLoadedXMLDoc);
                                    // This runs after DatabaseMapID was set on DefaultMapping for
                                    // the default parser, which lets SaveChildInfo copy the COS
                                    // and PROVIDER columns onto DefaultMapping when this map is
                                    // the default one.
                                    SaveChildInfo(newDatabase, parserOption[4], paths.CustomDatabasePath, "Database");
                                    currentNodeDatabases.AppendChild(newDatabase);
                                    xmlDoc.Save(currentlyLoadedXMLDoc);
                                }
                                // Cleared after the first non-empty entry, so the reset block
                                // above does not run again for later entries or later files.
                                isFirst = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only shown in a message box and are not rethrown, so callers cannot
                // tell a partial save from a complete one.
                MessageBox.Show("Error saving Parser settings\n" + ex.Message);
            }
        }

        /// <summary>
        /// Older single-parser form: resets the first Parser element of each temp file, copies in
        /// the selected parser's Type, Description and Fields, and, unless isMulti is set, blanks
        /// the provider mappings.
        /// </summary>
        public static void SaveParser(string currentlySelectedParser, bool isMulti)
        {
            //Check if there are any save preferences.  If they not empty then replace selected items with new preferences.
            fileInfo = Helpers.FileManager.GetFilenames(paths.TempPath);

            foreach (FileInfo file in fileInfo)
            {
                xmlDoc.Load(paths.TempPath + file.Name);
                if (xmlDoc.DocumentElement != null)
                {
                    currentlyLoadedXMLDoc = paths.TempPath + file.Name;

                    // Matches the first Parser anywhere in the document, which in the multi-parser
                    // layout is the first child of Parsers.
                    XmlNode currentXMLNode = xmlDoc.DocumentElement.SelectSingleNode("/descendant::Parser");
                    if (currentXMLNode != null)
                    {
                        if (currentXMLNode.Attributes.Count > 0)
                        {
                            // "NONE" in any letter case clears ID and Description and stores the
                            // given text, as typed, in Type.
                            if (currentlySelectedParser.ToUpper() != "NONE")
                            {
                                currentXMLNode.Attributes.GetNamedItem("ID").Value = currentlySelectedParser;
                            }
                            else
                            {
                                currentXMLNode.Attributes.GetNamedItem("ID").Value = string.Empty;
                                currentXMLNode.Attributes.GetNamedItem("Type").Value = currentlySelectedParser;
                                currentXMLNode.Attributes.GetNamedItem("Description").Value = string.Empty;
                            }

                            //Remove Child Nodes.
                            if (currentXMLNode.HasChildNodes)
                            {
                                // Removes the last child once for each child counted at the start,
                                // so all children are removed even though the list shrinks as it
                                // goes.
                                for (int index = currentXMLNode.ChildNodes.Count; index > 0; index--)
                                {
                                    XmlNode currentRemovedNode = currentXMLNode.ChildNodes.Item(currentXMLNode.ChildNodes.Count - 1);
                                    currentXMLNode.RemoveChild(currentRemovedNode);
                                }
                            }
                            xmlDoc.Save(currentlyLoadedXMLDoc);
                        }
                    }
                }

                // A blank or whitespace-only selection is treated like "NONE": the node stays
                // reset and nothing is copied.
                if (currentlySelectedParser.ToUpper().ToString() != "NONE" && currentlySelectedParser.ToUpper().ToString().Trim() != "")
                {
                    // Loads the parser file by its exact name; unlike SaveChildInfo, there is no
                    // ".default" fallback, so a missing file throws.
                    xmlDocExistingParser.Load(paths.CustomParserPath + currentlySelectedParser);

                    if (xmlDocExistingParser.DocumentElement != null)
                    {
                        XmlNode currentDocumentXMLElement = xmlDocExistingParser.DocumentElement.SelectSingleNode("/descendant::Parser");
                        if (currentDocumentXMLElement != null)
                        {
                            if (currentDocumentXMLElement.Attributes.Count > 0)
                            {
                                // The working document is searched again with the same absolute
                                // path, so the copy goes to the same first Parser that was reset
                                // above.
                                xmlDoc.DocumentElement.SelectSingleNode("/descendant::Parser").Attributes.GetNamedItem("Type").Value = xmlDocExistingParser.DocumentElement.SelectSingleNode("/descendant::Parser").Attributes.GetNamedItem("Type").Value;
                                xmlDoc.DocumentElement.SelectSingleNode("/descendant::Parser").Attributes.GetNamedItem("Description").Value = xmlDocExistingParser.DocumentElement.SelectSingleNode("/descendant::Parser").Attributes.GetNamedItem("Description").Value;
                            }
                        }

                        // Each source Field must carry all six attributes copied below, or
                        // GetNamedItem returns null and reading Value throws.
                        XmlNodeList parserFieldsNodeList = xmlDocExistingParser.DocumentElement.SelectNodes("/descendant::Parser/Field");
                        if (parserFieldsNodeList != null)
                        {
                            foreach (XmlNode node in parserFieldsNodeList)
                            {
                                XmlElement newFieldElement = xmlDoc.CreateElement("Field");
                                newFieldElement.SetAttribute("ItemNumber", node.Attributes.GetNamedItem("ItemNumber").Value);
                                newFieldElement.SetAttribute("ID", node.Attributes.GetNamedItem("ID").Value);
                                newFieldElement.SetAttribute("Description", node.Attributes.GetNamedItem("Description").Value);
                                newFieldElement.SetAttribute("StartColumn", node.Attributes.GetNamedItem("StartColumn").Value);
                                newFieldElement.SetAttribute("Length", node.Attributes.GetNamedItem("Length").Value);
                                newFieldElement.SetAttribute("Match", node.Attributes.GetNamedItem("Match").Value);
                                xmlDoc.DocumentElement.SelectSingleNode("/descendant::Parser").AppendChild(newFieldElement);
                                // The file is saved after every copied field, so a failure part
                                // way through leaves the fields copied so far on disk.
                                xmlDoc.Save(currentlyLoadedXMLDoc);
                            }
                        }
                    }
                }

                // For a single selection, the mappings under Providers are blanked rather than
                // removed. Attribute names stay in place and their values become empty.
                if (!isMulti)
                {
                    XmlNode providers = xmlDoc.DocumentElement.SelectSingleNode("/descendant::Providers");

                    if (providers != null)
                    {
                        // The relative name finds only a DefaultMapping that is a direct child of
                        // Providers.
                        XmlNode defaults = providers.SelectSingleNode("DefaultMapping");
                        if (defaults != null)
                        {
                            if (defaults.Attributes.Count > 0)
                            {
                                //Remove all of the attributes from default.
                                foreach (XmlAttribute attrib in defaults.Attributes)
                                {
                                    attrib.Value = string.Empty;
                                }
                            }
                        }

                        //Remove all of the parsers from the providers.
                        foreach (XmlNode prov in providers)
                        {
                            // The loop also visits DefaultMapping itself, so its attribute values
                            // are emptied again here.
                            if (prov.Attributes.Count > 0)
                            {
                                //Remove all of the parsers from the providers.
                                foreach (XmlAttribute attrib in prov.Attributes)
                                {
                                    attrib.Value = string.Empty;
                                }
                            }

                            //Remove all of the parsers from the providers.
                            foreach (XmlNode provider in prov)
                            {
                                //Remove all of the db map from the providers.
                                foreach (XmlNode node in provider)
                                {
                                    // Reaches two levels down, such as Provider then CosTypes then
                                    // Type, and empties the attributes of those grandchildren,
                                    // including ParserID and DatabaseMapID.
                                    if (node.Attributes.Count > 0)
                                    {
                                        //Remove all the cos types from the providers.
                                        foreach (XmlAttribute attrib in node.Attributes)
                                        {
                                            attrib.Value = string.Empty;
                                        }
                                    }
                                }
                            }
                        }
                        // Saved only when a Providers section exists; otherwise this step changes
                        // nothing.
                        xmlDoc.Save(currentlyLoadedXMLDoc);
                    }
                }
            }
        }

        /// <summary>
        /// Database counterpart of SaveParser: resets the first Database element of each temp file
        /// and copies in the chosen map's Type, Description and Fields. It has no provider step.
        /// </summary>
        public static void SaveDatabase(string currentlySelectedDatabase)
        {
            //Check if there are any save preferences.  If they not empty then replace selected items with new preferences.
            fileInfo = Helpers.FileManager.GetFilenames(paths.TempPath);

            foreach (FileInfo file in fileInfo)
            {
                xmlDoc.Load(paths.TempPath + file.Name);
                if (xmlDoc.DocumentElement != null)
                {
                    currentlyLoadedXMLDoc = paths.TempPath + file.Name;

                    XmlNode currentXMLNode = xmlDoc.DocumentElement.SelectSingleNode("/descendant::Database");
                    if (currentXMLNode != null)
                    {
                        if (currentXMLNode.Attributes.Count > 0)
                        {
                            // "NONE" in any letter case clears ID and Description and writes the
                            // given text into Type.
                            if (currentlySelectedDatabase.ToUpper() != "NONE")
                            {
                                currentXMLNode.Attributes.GetNamedItem("ID").Value = currentlySelectedDatabase;
                            }
                            else
                            {
                                currentXMLNode.Attributes.GetNamedItem("ID").Value = string.Empty;
                                currentXMLNode.Attributes.GetNamedItem("Type").Value = currentlySelectedDatabase;
                                currentXMLNode.Attributes.GetNamedItem("Description").Value = string.Empty;
                            }

                            //Remove Child Nodes.
                            if (currentXMLNode.HasChildNodes)
                            {
                                for (int index = currentXMLNode.ChildNodes.Count; index > 0; index--)
                                {
                                    XmlNode currentRemovedNode = currentXMLNode.ChildNodes.Item(currentXMLNode.ChildNodes.Count - 1);
                                    currentXMLNode.RemoveChild(currentRemovedNode);
                                }
                            }
                            xmlDoc.Save(currentlyLoadedXMLDoc);
                        }
                    }
                }

                if (currentlySelectedDatabase.ToUpper().ToString() != "NONE" && currentlySelectedDatabase.ToUpper().ToString().Trim() != "")
                {
                    // Loads the map by its exact name with no ".default" fallback.
                    xmlDocExistingDatabase.Load(paths.CustomDatabasePath + currentlySelectedDatabase);

                    if (xmlDocExistingDatabase.DocumentElement != null)
                    {
                        XmlNode currentDocumentXMLElement = xmlDocExistingDatabase.DocumentElement.SelectSingleNode("/descendant::Database");
                        if (currentDocumentXMLElement != null)
                        {
                            if (currentDocumentXMLElement.Attributes.Count > 0)
                            {
                                xmlDoc.DocumentElement.SelectSingleNode("/descendant::Database").Attributes.GetNamedItem("Type").Value = xmlDocExistingDatabase.DocumentElement.SelectSingleNode("/descendant::Database").Attributes.GetNamedItem("Type").Value;
                                xmlDoc.DocumentElement.SelectSingleNode("/descendant::Database").Attributes.GetNamedItem("Description").Value = xmlDocExistingDatabase.DocumentElement.SelectSingleNode("/descendant::Database").Attributes.GetNamedItem("Description").Value;
                            }
                        }

                        XmlNodeList dbMapFieldsNodeList = xmlDocExistingDatabase.DocumentElement.SelectNodes("/descendant::Database/Field");
                        if (dbMapFieldsNodeList != null)
                        {
                            foreach (XmlNode node in dbMapFieldsNodeList)
                            {
                                XmlElement newFieldElement = xmlDoc.CreateElement("Field");
                                // The order in which attributes are set here fixes their index
                                // positions. SaveConfiguration edits fields by index, so for these
                                // elements SubItem 3 is MapToField and 5 is Length.
                                newFieldElement.SetAttribute("ItemNumber", node.Attributes.GetNamedItem("ItemNumber").Value);
                                newFieldElement.SetAttribute("ID", node.Attributes.GetNamedItem("ID").Value);
                                newFieldElement.SetAttribute("Description", node.Attributes.GetNamedItem("Description").Value);
                                newFieldElement.SetAttribute("MapToField", node.Attributes.GetNamedItem("MapToField").Value);
                                newFieldElement.SetAttribute("StartColumn", node.Attributes.GetNamedItem("StartColumn").Value);
                                newFieldElement.SetAttribute("Length", node.Attributes.GetNamedItem("Length").Value);
                                newFieldElement.SetAttribute("IncludeStartColumn", node.Attributes.GetNamedItem("IncludeStartColumn").Value);
                                newFieldElement.SetAttribute("IncludeLength", node.Attributes.GetNamedItem("IncludeLength").Value);
                                newFieldElement.SetAttribute("IsEmpty", node.Attributes.GetNamedItem("IsEmpty").Value);
                                xmlDoc.DocumentElement.SelectSingleNode("/descendant::Database").AppendChild(newFieldElement);
                                xmlDoc.Save(currentlyLoadedXMLDoc);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves each temp file to the OutputDevices layout if needed. It then rebuilds the first
        /// OutputDevice from the device template and the chosen ESN and APU tables and records
        /// AutoSpawn on ConnectionGroup. For APU tables with a Port, it may also store that port in
        /// Btrieve settings.
        /// </summary>
        public void SaveOutputDeviceID(string outputDeviceID, string outputDeviceDescription, Enums.DeviceType outputDeviceType, bool outputAutospawn, string outputPort, string outputAPUTable, string outputESNTable)
        {
            //Check if there are any save preferences.  If they not empty then replace selected items with new preferences.
            fileInfo = Helpers.FileManager.GetFilenames(paths.TempPath);

            foreach (FileInfo file in fileInfo)
            {
                xmlDoc.Load(paths.TempPath + file.Name);
                if (xmlDoc.DocumentElement != null)
                {
                    currentlyLoadedXMLDoc = paths.TempPath + file.Name;

                    #region -- Check if OutputDevices node exists, if it does not then create the section --

                    // Older files keep OutputDevice directly under ConnectionGroup. The wrapper is
                    // added after Databases in the newer layout, or after Database in the older
                    // one.
                    XmlNode outputDevices = xmlDoc.DocumentElement.SelectSingleNode("/descendant::OutputDevices");
                    if (outputDevices == null)
                    {
                        XmlNode XMLDoc = xmlDoc.SelectSingleNode("/ConnectionGroup");
                        if (xmlDoc.DocumentElement.SelectSingleNode("/descendant::Databases") != null)
                        {
                            AddNewNode("OutputDevices", XMLDoc, "", "after", "/descendant::Databases");
                        }
                        else
                        {
                            AddNewNode("OutputDevices", XMLDoc, "", "after", "/descendant::Database");
                        }

                        //Add Existing Output Device node.
                        outputDevices = xmlDoc.DocumentElement.SelectSingleNode("/descendant::OutputDevices");
                        XmlNode existingOutputDeviceNode = xmlDoc.DocumentElement.SelectSingleNode("/descendant::OutputDevice");
                        if (existingOutputDeviceNode != null)
                        {
                            // AppendChild moves the existing first OutputDevice into the new
                            // wrapper, so its settings are kept and it is not duplicated.
                            outputDevices.AppendChild(existingOutputDeviceNode);
                        }
                        xmlDoc.Save(currentlyLoadedXMLDoc);
                    }

                    #endregion

                    // Looked up again because the branch above may have just created the wrapper.
                    outputDevices = xmlDoc.DocumentElement.SelectSingleNode("/descendant::OutputDevices");

                    // Only a direct OutputDevice child of the wrapper is edited. Everything below
                    // is skipped when there is none or when it has no attributes.
                    XmlNode currentXMLNode = outputDevices.SelectSingleNode("OutputDevice");
                    if (currentXMLNode != null)
                    {
                        if (currentXMLNode.Attributes.Count > 0)
                        {
                            // The decision uses the enum's description text, so a description
                            // reading "none" in any letter case is treated as no device and clears
                            // ID and Description.
                            if (Helpers.EnumManager.GetEnumItemDescription(outputDeviceType).ToUpper() != "NONE")
                            {
                                currentXMLNode.Attributes.GetNamedItem("ID").Value = outputDeviceID;
                                currentXMLNode.Attributes.GetNamedItem("Description").Value = outputDeviceDescription;
                                currentXMLNode.Attributes.GetNamedItem("Type").Value = Helpers.EnumManager.GetEnumItemDescription(outputDeviceType);
                            }
                            else
                            {
                                currentXMLNode.Attributes.GetNamedItem("ID").Value = string.Empty;
                                currentXMLNode.Attributes.GetNamedItem("Description").Value = string.Empty;
                                currentXMLNode.Attributes.GetNamedItem("Type").Value = Helpers.EnumManager.GetEnumItemDescription(outputDeviceType);
                            }

                            #region -- Remove string -- 
                            //Remove Child Nodes.
                            if (currentXMLNode.HasChildNodes)
                            {
                                // Removes every child, including Properties and Tables, so both
                                // are rebuilt from scratch below.
                                for (int index = currentXMLNode.ChildNodes.Count; index > 0; index--)
                                {
                                    XmlNode currentRemovedNode = currentXMLNode.ChildNodes.Item(currentXMLNode.ChildNodes.Count - 1);
                                    currentXMLNode.RemoveChild(currentRemovedNode);
                                }
                            }
                            xmlDoc.Save(currentlyLoadedXMLDoc);
                            #endregion

                            #region -- Load in Default Dialog -- 

                            // This check uses the enum value itself, unlike the description check
                            // above.
                            if (outputDeviceType != Enums.DeviceType.None)
                            {
                                // For a type whose description is "X", the template is
                                // DefaultDevicePath + "X.xml.default". When that file is missing,
                                // the device gets no Properties.
                                if (new FileInfo(paths.DefaultDevicePath + Helpers.EnumManager.GetEnumItemDescription(outputDeviceType) + ".xml.default").Exists)
                                {
                                    xmlDocExistingDevice.Load(paths.DefaultDevicePath + Helpers.EnumManager.GetEnumItemDescription(outputDeviceType) + ".xml.default");

                                    if (xmlDocExistingDevice.DocumentElement != null)
                                    {
                                        // The template's InputDevice/Properties is the source,
                                        // even though it is used here for an output device.
                                        XmlNode node = xmlDocExistingDevice.DocumentElement.SelectSingleNode("/descendant::InputDevice/Properties");
                                        if (node != null)
                                        {
                                            // ImportNode with deep set to true copies the whole
                                            // Properties subtree into xmlDoc, which is required
                                            // before it can be appended there.
                                            XmlNode copy = xmlDoc.ImportNode(node, true);
                                            currentXMLNode.AppendChild(copy);
                                            xmlDoc.Save(currentlyLoadedXMLDoc);
                                        }
                                    }
                                }
                            }
                            #endregion

                            #region -- Clear Out Tables --
                            //clears out old tables.
                            var xml = xmlDoc.SelectSingleNode("/ConnectionGroup");
                            // The path is absolute, so this finds the first Table anywhere.
                            // RemoveChild throws ArgumentException unless that Table is a direct
                            // child of ConnectionGroup.
                            var parentNode = xml.SelectSingleNode("/descendant::Table");
                            if (parentNode != null)
                            {
                                xml.RemoveChild(parentNode);
                            }
                            xmlDoc.Save(currentlyLoadedXMLDoc);

                            //Load connection settings
                            XmlNode tables = currentXMLNode.SelectSingleNode("Tables");
                            // Tables is normally missing here, because all children were removed
                            // above.
                            if (tables == null)
                            {
                                // Placed after the Properties child. With no Properties,
                                // InsertAfter with a null reference makes Tables the first child.
                                AddNewNode("Tables", currentXMLNode, "", "after", "Properties");
                            }
                            else
                            {
                                if (tables.HasChildNodes)
                                {
                                    for (int index = tables.ChildNodes.Count; index > 0; index--)
                                    {
                                        XmlNode currentRemovedNode = tables.ChildNodes.Item(tables.ChildNodes.Count - 1);
                                        tables.RemoveChild(currentRemovedNode);
                                    }
                                }
                            }
                            xmlDoc.Save(currentlyLoadedXMLDoc);
                            #endregion

                            #region -- Load ESN Table -- 
                            // An empty name or "NONE" in any letter case skips the ESN table. The
                            // file is saved below either way.
                            if (outputESNTable != string.Empty && outputESNTable.ToUpper() != "NONE")
                            {
                                // Uses the custom table file when it exists and otherwise the
                                // ".default" file of the same name, which must exist or Load
                                // throws.
                                if (File.Exists(paths.CustomTablePath + outputESNTable))
                                {
                                    xmlDocExistingDevice.Load(paths.CustomTablePath + outputESNTable);
                                }
                                else
                                {
                                    xmlDocExistingDevice.Load(paths.CustomTablePath + outputESNTable + ".default");
                                }
                                if (xmlDocExistingDevice.DocumentElement != null)
                                {
                                    // Only a Table that is the root element of the table file is
                                    // copied. The ESN table goes in first, so Tables lists ESN
                                    // before APU.
                                    XmlNode node = xmlDocExistingDevice.DocumentElement.SelectSingleNode("/Table");
                                    if (node != null)
                                    {
                                        tables = currentXMLNode.SelectSingleNode("Tables");

                                        XmlNode copy = xmlDoc.ImportNode(node, true);
                                        tables.AppendChild(copy);
                                    }
                                }
                            }
                            xmlDoc.Save(currentlyLoadedXMLDoc);
                            #endregion

                            #region -- Load APU Table -- 
                            // Same load, fallback and import steps as the ESN table, and
                            // additionally reads the port from the table.
                            if (outputAPUTable != string.Empty && outputAPUTable.ToUpper() != "NONE")
                            {
                                if (File.Exists(paths.CustomTablePath + outputAPUTable))
                                {
                                    xmlDocExistingDevice.Load(paths.CustomTablePath + outputAPUTable);
                                }
                                else
                                {
                                    xmlDocExistingDevice.Load(paths.CustomTablePath + outputAPUTable + ".default");
                                }
                                if (xmlDocExistingDevice.DocumentElement != null)
                                {
                                    XmlNode node = xmlDocExistingDevice.DocumentElement.SelectSingleNode("/Table");
                                    if (node != null)
                                    {
                                        tables = currentXMLNode.SelectSingleNode("Tables");

                                        XmlNode copy = xmlDoc.ImportNode(node, true);
                                        tables.AppendChild(copy);
                                    }

                                    // The first Field of the APU table holds the port in an
                                    // optional Port attribute.
                                    XmlNode field = node.SelectSingleNode("Field");
                                    if (field != null)
                                    {
                                        XmlNode port = field.Attributes.GetNamedItem("Port");
                                        if (port != null)
                                        {
                                            // outputPort is a string parameter passed by value, so
                                            // this assignment changes only the local copy and the
                                            // caller's value stays the same.
                                            outputPort = port.Value;

                                            // The Btrieve data path is set from the DiskDatPath
                                            // application setting even when autospawn is off. The
                                            // E911Port setting is written only when
                                            // outputAutospawn is true.
                                            btrieveManager.SetDataPaths(Properties.Settings.Default.DiskDatPath);
                                            if (outputAutospawn)
                                            {
                                                btrieveManager.SaveSetting("E911Port", outputPort);
                                            }
                                        }
                                    }
                                }
                            }
                            xmlDoc.Save(currentlyLoadedXMLDoc);
                            #endregion

                            #region -- Update Existing Node -- 
                            // Looks up the root ConnectionGroup, which must be an element for the
                            // cast below.
                            currentXMLNode = xmlDoc.DocumentElement.SelectSingleNode("/ConnectionGroup");
                            if (currentXMLNode != null)
                            {
                                if (((XmlElement)currentXMLNode).HasAttribute("AutoSpawn"))
                                {
                                    // Convert.ToString(true).ToLower() gives "true" and false
                                    // gives "false". The attribute is created when missing, so it
                                    // always ends up present.
                                    currentXMLNode.Attributes.GetNamedItem("AutoSpawn").Value = Convert.ToString(outputAutospawn).ToLower();
                                }
                                else
                                {
                                    XmlAttribute attrib = xmlDoc.CreateAttribute("AutoSpawn");
                                    attrib.Value = Convert.ToString(outputAutospawn).ToLower();
                                    currentXMLNode.Attributes.Append(attrib);
                                }
                                xmlDoc.Save(currentlyLoadedXMLDoc);
                            }
                            #endregion
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the Parser id.
        /// </summary>
        /// <param name="parserID"></param>
        /// <param name="parserDescription"></param>
        public static void SaveParserID(string parserID, string parserDescription, Enums.ParserType parserType)
        {
            //Check if there are any save preferences.  If they not empty then replace selected items with new preferences.
            fileInfo = Helpers.FileManager.GetFilenames(paths.TempPath);

            // Root-level only: "/Parser" matches only when Parser is the document element, as in a
            // standalone parser file being edited.
            foreach (FileInfo file in fileInfo)
            {
                xmlDoc.Load(paths.TempPath + file.Name);
                if (xmlDoc.DocumentElement != null)
                {
                    currentlyLoadedXMLDoc = paths.TempPath + file.Name;

                    XmlNode currentXMLNode = xmlDoc.DocumentElement.SelectSingleNode("/Parser");
                    if (currentXMLNode != null)
                    {
                        if (currentXMLNode.Attributes.Count > 0)
                        {
                            currentXMLNode.Attributes.GetNamedItem("ID").Value = parserID;
                            currentXMLNode.Attributes.GetNamedItem("Description").Value = parserDescription;
                            // Type is stored as the enum's description text.
                            currentXMLNode.Attributes.GetNamedItem("Type").Value = Helpers.EnumManager.GetEnumItemDescription(parserType);
                        }
                    }
                    // Written back even when the root is not a Parser element.
                    xmlDoc.Save(currentlyLoadedXMLDoc);
                }
            }
        }

        /// <summary>
        /// Saves the Database Map id.
        /// </summary>
        /// <param name="databaseMapID"></param>
        /// <param name="databaseMapDescription"></param>
        public static void SaveDatabaseMapID(string databaseMapID, string databaseMapDescription, Enums.DatabaseTableType databaseTableType)
        {
            //Check if there are any save preferences.  If they not empty then replace selected items with new preferences.
            fileInfo = Helpers.FileManager.GetFilenames(paths.TempPath);

            // Same as SaveParserID, for a standalone database-map file whose root is Database.
            foreach (FileInfo file in fileInfo)
            {
                xmlDoc.Load(paths.TempPath + file.Name);
                if (xmlDoc.DocumentElement != null)
                {
                    currentlyLoadedXMLDoc = paths.TempPath + file.Name;
                    XmlNode currentXMLNode = xmlDoc.DocumentElement.SelectSingleNode("/Database");
                    if (currentXMLNode != null)
                    {
                        if (currentXMLNode.Attributes.Count > 0)
                        {
                            currentXMLNode.Attributes.GetNamedItem("ID").Value = databaseMapID;
                            currentXMLNode.Attributes.GetNamedItem("Description").Value = databaseMapDescription;
                            currentXMLNode.Attributes.GetNamedItem("Type").Value = Helpers.EnumManager.GetEnumItemDescription(databaseTableType);
                        }
                    }
                    xmlDoc.Save(currentlyLoadedXMLDoc);
                }
            }
        }

        /// <summary>
        /// Saves the Tables id.
        /// </summary>
        /// <param name="tableID"></param>
        /// <param name="tableDescription"></param>
        public static void SaveTableID(string tableID, string tableDescription, Enums.TableType tableType)
        {
            //Check if there are any save preferences.  If they not empty then replace selected items with new preferences.
            fileInfo = Helpers.FileManager.GetFilenames(paths.TempPath);

            // Same as SaveParserID, for a standalone table file whose root is Table.
            foreach (FileInfo file in fileInfo)
            {
                xmlDoc.Load(paths.TempPath + file.Name);
                if (xmlDoc.DocumentElement != null)
                {
                    currentlyLoadedXMLDoc = paths.TempPath + file.Name;

                    XmlNode currentXMLNode = xmlDoc.DocumentElement.SelectSingleNode("/Table");
                    if (currentXMLNode != null)
                    {
                        if (currentXMLNode.Attributes.Count > 0)
                        {
                            currentXMLNode.Attributes.GetNamedItem("ID").Value = tableID;
                            currentXMLNode.Attributes.GetNamedItem("Description").Value = tableDescription;
                            currentXMLNode.Attributes.GetNamedItem("Type").Value = Helpers.EnumManager.GetEnumItemDescription(tableType);
                        }
                    }
                    xmlDoc.Save(currentlyLoadedXMLDoc);
                }
            }
        }

        /// <summary>
        /// Saves the changes made within a connection.
        /// </summary>
        public static void SaveExitConnection()
        {
            // Moves each temp connection file with a non-empty ConnectionGroup ID into
            // CustomDevicePath as ID.xml. Any previous ID.xml becomes ID.xml.archive, so one
            // earlier version is kept.
            fileInfo = Helpers.FileManager.GetFilenames(paths.TempPath);

            foreach (FileInfo file in fileInfo)
            {
                xmlDoc.Load(paths.TempPath + file.Name);
                if (xmlDoc.DocumentElement != null)
                {
                    XmlNode connectionGroup = xmlDoc.DocumentElement.SelectSingleNode("/ConnectionGroup");

                    if (connectionGroup != null)
                    {
                        if (connectionGroup.Attributes.Count > 0)
                        {
                            if (connectionGroup.Attributes.GetNamedItem("ID").Value != string.Empty)
                            {
                                if (Connections.Manager.ConnectionManager.connectionGroups.ContainsKey(connectionGroup.Attributes.GetNamedItem("ID").Value))
                                {
                                    // Dropping the cached group means IsConnectionActive returns
                                    // false for this ID until the cache is filled again.
                                    Connections.Manager.ConnectionManager.connectionGroups.Remove(connectionGroup.Attributes.GetNamedItem("ID").Value);
                                }
                                    
                                // The old archive is deleted first so that File.Move can succeed,
                                // since File.Move does not overwrite an existing file.
                                if (File.Exists(paths.CustomDevicePath + connectionGroup.Attributes.GetNamedItem("ID").Value + ".xml.archive"))
                                    File.Delete(paths.CustomDevicePath + connectionGroup.Attributes.GetNamedItem("ID").Value + ".xml.archive");

                                // Example: ID "Lobby" renames Lobby.xml to Lobby.xml.archive
                                // before the temp copy becomes the new Lobby.xml.
                                if (File.Exists(paths.CustomDevicePath + connectionGroup.Attributes.GetNamedItem("ID").Value + ".xml"))
                                    File.Move(paths.CustomDevicePath + connectionGroup.Attributes.GetNamedItem("ID").Value + ".xml", paths.CustomDevicePath + connectionGroup.Attributes.GetNamedItem("ID").Value + ".xml.archive");

                                Helpers.FileManager.CopyFile(paths.TempPath + file.Name, paths.CustomDevicePath + connectionGroup.Attributes.GetNamedItem("ID").Value + ".xml");
                                // The temp file is removed only after the copy, so a failed copy
                                // leaves it in place.
                                file.Delete();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the changes made within a parser.
        /// </summary>
        public static void SaveExitParser()
        {
            // Promotes standalone parser temp files in the same archive, copy and delete order as
            // SaveExitConnection, but into CustomParserPath. It does not touch the connection
            // cache.
            fileInfo = Helpers.FileManager.GetFilenames(paths.TempPath);

            foreach (FileInfo file in fileInfo)
            {
                xmlDoc.Load(paths.TempPath + file.Name);
                if (xmlDoc.DocumentElement != null)
                {
                    XmlNode parserNode = xmlDoc.DocumentElement.SelectSingleNode("/Parser");

                    if (parserNode != null)
                    {
                        if (parserNode.Attributes.Count > 0)
                        {
                            if (parserNode.Attributes.GetNamedItem("ID").Value != string.Empty)
                            {
                                if (File.Exists(paths.CustomParserPath + parserNode.Attributes.GetNamedItem("ID").Value + ".xml.archive"))
                                    File.Delete(paths.CustomParserPath + parserNode.Attributes.GetNamedItem("ID").Value + ".xml.archive");

                                if (File.Exists(paths.CustomParserPath + parserNode.Attributes.GetNamedItem("ID").Value + ".xml"))
                                    File.Move(paths.CustomParserPath + parserNode.Attributes.GetNamedItem("ID").Value + ".xml", paths.CustomParserPath + parserNode.Attributes.GetNamedItem("ID").Value + ".xml.archive");

                                // IDs that already contain ".xml" are used as the file name as
                                // they are, and others get ".xml" added. For example, ID "P1" is
                                // written to P1.xml.
                                if (parserNode.Attributes.GetNamedItem("ID").Value.Contains(".xml"))
                                {
                                    Helpers.FileManager.CopyFile(paths.TempPath + file.Name, paths.CustomParserPath + parserNode.Attributes.GetNamedItem("ID").Value);
                                }
                                else
                                {
                                    Helpers.FileManager.CopyFile(paths.TempPath + file.Name, paths.CustomParserPath + parserNode.Attributes.GetNamedItem("ID").Value + ".xml");
                                }
                                file.Delete();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the changes made within a database map.
        /// </summary>
        public static void SaveExitDatabaseMap()
        {
            // Promotes standalone database-map temp files into CustomDatabasePath in the same way
            // as SaveExitParser, including the ".xml" name rule.
            fileInfo = Helpers.FileManager.GetFilenames(paths.TempPath);

            foreach (FileInfo file in fileInfo)
            {
                xmlDoc.Load(paths.TempPath + file.Name);
                if (xmlDoc.DocumentElement != null)
                {
                    XmlNode dbMapNode = xmlDoc.DocumentElement.SelectSingleNode("/Database");

                    if (dbMapNode != null)
                    {
                        if (dbMapNode.Attributes.Count > 0)
                        {
                            if (dbMapNode.Attributes.GetNamedItem("ID").Value != string.Empty)
                            {
                                if (File.Exists(paths.CustomDatabasePath + dbMapNode.Attributes.GetNamedItem("ID").Value + ".xml.archive"))
                                    File.Delete(paths.CustomDatabasePath + dbMapNode.Attributes.GetNamedItem("ID").Value + ".xml.archive");

                                if (File.Exists(paths.CustomDatabasePath + dbMapNode.Attributes.GetNamedItem("ID").Value + ".xml"))
                                    File.Move(paths.CustomDatabasePath + dbMapNode.Attributes.GetNamedItem("ID").Value + ".xml", paths.CustomDatabasePath + dbMapNode.Attributes.GetNamedItem("ID").Value + ".xml.archive");

                                if (dbMapNode.Attributes.GetNamedItem("ID").Value.Contains(".xml"))
                                {
                                    Helpers.FileManager.CopyFile(paths.TempPath + file.Name, paths.CustomDatabasePath + dbMapNode.Attributes.GetNamedItem("ID").Value);
                                }
                                else
                                {
                                    Helpers.FileManager.CopyFile(paths.TempPath + file.Name, paths.CustomDatabasePath + dbMapNode.Attributes.GetNamedItem("ID").Value + ".xml");
                                }
                                file.Delete();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the changes made within a table.
        /// </summary>
        public static void SaveExitTable()
        {
            // Promotes standalone table temp files into CustomTablePath. ".xml" is always appended
            // to the ID here.
            fileInfo = Helpers.FileManager.GetFilenames(paths.TempPath);

            foreach (FileInfo file in fileInfo)
            {
                xmlDoc.Load(paths.TempPath + file.Name);
                if (xmlDoc.DocumentElement != null)
                {
                    XmlNode tableNode = xmlDoc.DocumentElement.SelectSingleNode("/Table");

                    if (tableNode != null)
                    {
                        if (tableNode.Attributes.Count > 0)
                        {
                            if (tableNode.Attributes.GetNamedItem("ID").Value != string.Empty)
                            {
                                if (File.Exists(paths.CustomTablePath + tableNode.Attributes.GetNamedItem("ID").Value + ".xml.archive"))
                                    File.Delete(paths.CustomTablePath + tableNode.Attributes.GetNamedItem("ID").Value + ".xml.archive");

                                if (File.Exists(paths.CustomTablePath + tableNode.Attributes.GetNamedItem("ID").Value + ".xml"))
                                    File.Move(paths.CustomTablePath + tableNode.Attributes.GetNamedItem("ID").Value + ".xml", paths.CustomTablePath + tableNode.Attributes.GetNamedItem("ID").Value + ".xml.archive");

                                Helpers.FileManager.CopyFile(paths.TempPath + file.Name, paths.CustomTablePath + tableNode.Attributes.GetNamedItem("ID").Value + ".xml");
                                file.Delete();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves configuration settings of device, parser, database map, or table.
        /// </summary>
        /// <param name="e"></param>
        /// <param name="screenType"></param>
        /// <param name="screenPort"></param>
        public static void SaveConfiguration(CustomControls.SubItemEndEditingEventArgs e, Enums.ScreenType screenType, string screenPort)
        {
            // Writes a single edited list cell into every temp file. Device screens match a
            // Properties child by element name, and the other screens match a Field by ItemNumber
            // and set an attribute by position.
            switch (screenType)
            {
                #region -- Input Device --
                case Enums.ScreenType.ConfigureInputDevice:

                    fileInfo = Helpers.FileManager.GetFilenames(paths.TempPath);

                    foreach (FileInfo file in fileInfo)
                    {
                        xmlDoc.Load(paths.TempPath + file.Name);
                        if (xmlDoc.DocumentElement != null)
                        {
                            currentlyLoadedXMLDoc = paths.TempPath + file.Name;

                            // The first InputDevice's Properties children are matched by element
                            // name against the row text.
                            XmlNode inputDeviceNode = xmlDoc.DocumentElement.SelectSingleNode("/descendant::InputDevice/Properties");

                            if (inputDeviceNode != null)
                            {
                                if (inputDeviceNode.HasChildNodes)
                                {
                                    foreach (XmlNode node in inputDeviceNode.ChildNodes)
                                    {
                                        // This changes e.Item.Text itself, so the list row shows
                                        // the shortened text afterwards. For example, "Baud (bps)"
                                        // becomes "Baud", and later files then compare against
                                        // "Baud".
                                        if (e.Item.Text.IndexOf(" ") != -1)
                                        {
                                            e.Item.Text = e.Item.Text.Substring(0, e.Item.Text.IndexOf(" "));
                                        }                                        
                                            if (node.Name == e.Item.Text)
                                            {
                                                // Setting InnerText replaces all content of the
                                                // property element with the edited text.
                                                node.InnerText = e.DisplayText;
                                                xmlDoc.Save(currentlyLoadedXMLDoc);
                                            }
                                    }
                                }
                            }
                        }
                    }
                    break;
                #endregion

                #region -- Output Device --
                case Enums.ScreenType.ConfigureOutputDevice:

                    fileInfo = Helpers.FileManager.GetFilenames(paths.TempPath);

                    foreach (FileInfo file in fileInfo)
                    {
                        xmlDoc.Load(paths.TempPath + file.Name);
                        if (xmlDoc.DocumentElement != null)
                        {
                            currentlyLoadedXMLDoc = paths.TempPath + file.Name;

                            // Same name matching as the input device, on the first OutputDevice's
                            // Properties.
                            XmlNode OutputDeviceNode = xmlDoc.DocumentElement.SelectSingleNode("/descendant::OutputDevice/Properties");

                            if (OutputDeviceNode != null)
                            {
                                if (OutputDeviceNode.HasChildNodes)
                                {
                                    foreach (XmlNode node in OutputDeviceNode.ChildNodes)
                                    {
                                        if (e.Item.Text.IndexOf(" ") != -1)
                                        {
                                            e.Item.Text = e.Item.Text.Substring(0, e.Item.Text.IndexOf(" "));
                                        }
                                        if (node.Name == e.Item.Text)
                                        {
                                            node.InnerText = e.DisplayText;
                                            xmlDoc.Save(currentlyLoadedXMLDoc);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                #endregion

                #region -- Parser --
                case Enums.ScreenType.ConfigureParser:

                    //Check if there are any save preferences.  If they not empty then replace selected items with new preferences.
                    fileInfo = Helpers.FileManager.GetFilenames(paths.TempPath);

                    foreach (FileInfo file in fileInfo)
                    {
                        xmlDoc.Load(paths.TempPath + file.Name);
                        if (xmlDoc.DocumentElement != null)
                        {
                            currentlyLoadedXMLDoc = paths.TempPath + file.Name;

                            // Finds the first Field anywhere whose ItemNumber is exactly the row
                            // text, compared as a string, so "1" does not match "01". In a
                            // multi-parser file only the first match is edited.
                            XmlNode currentXMLNode = xmlDoc.DocumentElement.SelectSingleNode("/descendant::Field[@ItemNumber='" + e.Item.Text + "']");
                            if (currentXMLNode != null)
                            {
                                // The subitem index selects an attribute by position. For fields
                                // built by SaveParser or SaveChildInfo, 0 is ItemNumber, 3
                                // StartColumn and 5 Match.
                                currentXMLNode.Attributes.Item(e.SubItem).Value = e.DisplayText;
                                xmlDoc.Save(currentlyLoadedXMLDoc);
                            }
                        }
                    }
                    break;
                #endregion

                #region -- Database Map --
                case Enums.ScreenType.ConfigureDatabaseMap:

                    //Check if there are any save preferences.  If they not empty then replace selected items with new preferences.
                    fileInfo = Helpers.FileManager.GetFilenames(paths.TempPath);

                    foreach (FileInfo file in fileInfo)
                    {
                        xmlDoc.Load(paths.TempPath + file.Name);
                        if (xmlDoc.DocumentElement != null)
                        {
                            currentlyLoadedXMLDoc = paths.TempPath + file.Name;

                            // Same lookup as the parser screen. In database fields built here,
                            // index 3 is MapToField.
                            XmlNode currentXMLNode = xmlDoc.DocumentElement.SelectSingleNode("/descendant::Field[@ItemNumber='" + e.Item.Text + "']");
                            if (currentXMLNode != null)
                            {
                                currentXMLNode.Attributes.Item(e.SubItem).Value = e.DisplayText;
                                xmlDoc.Save(currentlyLoadedXMLDoc);
                            }
                        }
                    }
                    break;
                #endregion

                #region -- Table --
                case Enums.ScreenType.ConfigureTable:

                    //Check if there are any save preferences.  If they not empty then replace selected items with new preferences.
                    fileInfo = Helpers.FileManager.GetFilenames(paths.TempPath);

                    foreach (FileInfo file in fileInfo)
                    {
                        xmlDoc.Load(paths.TempPath + file.Name);
                        if (xmlDoc.DocumentElement != null)
                        {
                            currentlyLoadedXMLDoc = paths.TempPath + file.Name;

                            // Same ItemNumber lookup and positional update for table fields.
                            XmlNode currentXMLNode = xmlDoc.DocumentElement.SelectSingleNode("/descendant::Field[@ItemNumber='" + e.Item.Text + "']");
                            if (currentXMLNode != null)
                            {
                                currentXMLNode.Attributes.Item(e.SubItem).Value = e.DisplayText;
                                xmlDoc.Save(currentlyLoadedXMLDoc);
                            }
                        }
                    }
                    break;
                #endregion
            }
        }

        /// <summary>
        /// Resets a Parser or Database element to ID, Type and Description, removes its children,
        /// then fills it from the named file in currentPath. The node must belong to xmlDoc because
        /// the attributes are created from it. It does not save, so the caller must.
        /// </summary>
        public static void SaveChildInfo(XmlNode currentlySelectedNode, string currentSelection, string currentPath, string currentDescendant)
        {
            // SetNamedItem replaces an existing attribute of the same name, so calling this on a
            // filled node leaves exactly these three attributes set to empty.
            XmlAttribute attrib = xmlDoc.CreateAttribute("ID");
            attrib.Value = "";
            currentlySelectedNode.Attributes.SetNamedItem(attrib);

            attrib = xmlDoc.CreateAttribute("Type");
            attrib.Value = "";
            currentlySelectedNode.Attributes.SetNamedItem(attrib);

            attrib = xmlDoc.CreateAttribute("Description");
            attrib.Value = "";
            currentlySelectedNode.Attributes.SetNamedItem(attrib);

            // "NONE" in any letter case leaves ID empty and skips the file load below.
            if (currentSelection.ToUpper() != "NONE")
            {
                currentlySelectedNode.Attributes.GetNamedItem("ID").Value = currentSelection;
            }

            if (currentlySelectedNode.HasChildNodes)
            {
                // Removes the last child once per original child, which empties the node even
                // though the collection shrinks.
                for (int index = currentlySelectedNode.ChildNodes.Count; index > 0; index--)
                {
                    XmlNode currentRemovedNode = currentlySelectedNode.ChildNodes.Item(currentlySelectedNode.ChildNodes.Count - 1);
                    currentlySelectedNode.RemoveChild(currentRemovedNode);
                }
            }

            if (currentSelection.ToUpper().ToString() != "NONE")
            {
                //Load the current file if it exists, otherwise load the default file.
                if (File.Exists(currentPath + currentSelection.ToString()))
                {
                    // With selection "A", this loads A from currentPath when it exists and
                    // otherwise A.default. If neither file exists, Load throws. The parser
                    // document field is reused for database files as well.
                    xmlDocExistingParser.Load(currentPath + currentSelection.ToString());
                }
                else
                {
                    xmlDocExistingParser.Load(currentPath + currentSelection.ToString() + ".default");
                }

                if (xmlDocExistingParser.DocumentElement != null)
                {
                    // currentDescendant names the element to read, such as "Parser" or "Database".
                    // Only that element's Type and Description are copied.
                    XmlNode currentDocumentXMLElement = xmlDocExistingParser.DocumentElement.SelectSingleNode("/descendant::" + currentDescendant);
                    if (currentDocumentXMLElement != null)
                    {
                        if (currentDocumentXMLElement.Attributes.Count > 0)
                        {
                            currentlySelectedNode.Attributes.GetNamedItem("Type").Value = currentDocumentXMLElement.Attributes.GetNamedItem("Type").Value;
                            currentlySelectedNode.Attributes.GetNamedItem("Description").Value = currentDocumentXMLElement.Attributes.GetNamedItem("Description").Value;
                        }
                    }

                    if (currentDescendant == "Parser")
                    {
                        XmlNodeList parserFieldsNodeList = xmlDocExistingParser.DocumentElement.SelectNodes("/descendant::Parser/Field");
                        if (parserFieldsNodeList != null)
                        {
                            foreach (XmlNode node in parserFieldsNodeList)
                            {
                                XmlElement newFieldElement = xmlDoc.CreateElement("Field");
                                newFieldElement.SetAttribute("ItemNumber", node.Attributes.GetNamedItem("ItemNumber").Value);
                                newFieldElement.SetAttribute("ID", node.Attributes.GetNamedItem("ID").Value);
                                newFieldElement.SetAttribute("Description", node.Attributes.GetNamedItem("Description").Value);
                                newFieldElement.SetAttribute("StartColumn", node.Attributes.GetNamedItem("StartColumn").Value);
                                newFieldElement.SetAttribute("Length", node.Attributes.GetNamedItem("Length").Value);
                                newFieldElement.SetAttribute("Match", node.Attributes.GetNamedItem("Match").Value);
                                currentlySelectedNode.AppendChild(newFieldElement);
                            }
                        }
                    }
                    else if (currentDescendant == "Database")
                    {
                        XmlNodeList dbMapFieldsNodeList = xmlDocExistingParser.DocumentElement.SelectNodes("/descendant::Database/Field");
                        if (dbMapFieldsNodeList != null)
                        {
                            // Records whether any source field has the ID "PROVIDER", so that the
                            // provider columns can be emptied afterwards when none does.
                            bool hasProvider = false;
                            foreach (XmlNode node in dbMapFieldsNodeList)
                            {
                                XmlElement newFieldElement = xmlDoc.CreateElement("Field");
                                newFieldElement.SetAttribute("ItemNumber", node.Attributes.GetNamedItem("ItemNumber").Value);
                                newFieldElement.SetAttribute("ID", node.Attributes.GetNamedItem("ID").Value);
                                newFieldElement.SetAttribute("Description", node.Attributes.GetNamedItem("Description").Value);
                                newFieldElement.SetAttribute("MapToField", node.Attributes.GetNamedItem("MapToField").Value);
                                newFieldElement.SetAttribute("StartColumn", node.Attributes.GetNamedItem("StartColumn").Value);
                                newFieldElement.SetAttribute("Length", node.Attributes.GetNamedItem("Length").Value);
                                newFieldElement.SetAttribute("IncludeStartColumn", node.Attributes.GetNamedItem("IncludeStartColumn").Value);
                                newFieldElement.SetAttribute("IncludeLength", node.Attributes.GetNamedItem("IncludeLength").Value);
                                newFieldElement.SetAttribute("IsEmpty", node.Attributes.GetNamedItem("IsEmpty").Value);
                                currentlySelectedNode.AppendChild(newFieldElement);

                                // A field with ID "COS" copies its StartColumn and Length onto
                                // DefaultMapping, but only when DefaultMapping's DatabaseMapID
                                // equals this map's ID.
                                if (node.Attributes.GetNamedItem("ID").Value == "COS")
                                {
                                    XmlNode defaultNode = xmlDoc.DocumentElement.SelectSingleNode("/descendant::Providers/DefaultMapping");
                                    // Because Append replaces attributes of the same name,
                                    // repeated saves update COSStartColumn and COSLength in place.
                                    if (defaultNode != null && defaultNode.Attributes.GetNamedItem("DatabaseMapID") != null && defaultNode.Attributes.GetNamedItem("DatabaseMapID").Value == currentlySelectedNode.Attributes.GetNamedItem("ID").Value)
                                    {
                                        attrib = xmlDoc.CreateAttribute("COSStartColumn");
                                        attrib.Value = node.Attributes.GetNamedItem("StartColumn").Value;
                                        defaultNode.Attributes.Append(attrib);

                                        attrib = xmlDoc.CreateAttribute("COSLength");
                                        attrib.Value = node.Attributes.GetNamedItem("Length").Value;
                                        defaultNode.Attributes.Append(attrib);
                                    }
                                }

                                // The same rule applies to a "PROVIDER" field, which fills
                                // ProviderStartColumn and ProviderLength.
                                if (node.Attributes.GetNamedItem("ID").Value == "PROVIDER")
                                {
                                    hasProvider = true;
                                    XmlNode defaultNode = xmlDoc.DocumentElement.SelectSingleNode("/descendant::Providers/DefaultMapping");
                                    if (defaultNode != null && defaultNode.Attributes.GetNamedItem("DatabaseMapID") != null && defaultNode.Attributes.GetNamedItem("DatabaseMapID").Value == currentlySelectedNode.Attributes.GetNamedItem("ID").Value)
                                    {
                                        attrib = xmlDoc.CreateAttribute("ProviderStartColumn");
                                        attrib.Value = node.Attributes.GetNamedItem("StartColumn").Value;
                                        defaultNode.Attributes.Append(attrib);

                                        attrib = xmlDoc.CreateAttribute("ProviderLength");
                                        attrib.Value = node.Attributes.GetNamedItem("Length").Value;
                                        defaultNode.Attributes.Append(attrib);
                                    }
                                }
                            }
                            // With no PROVIDER field, ProviderStartColumn and ProviderLength on
                            // DefaultMapping are set to empty strings when this is the default map.
                            if (!hasProvider)
                            {
                                XmlNode defaultNode = xmlDoc.DocumentElement.SelectSingleNode("/descendant::Providers/DefaultMapping");
                                if (defaultNode != null && defaultNode.Attributes.GetNamedItem("DatabaseMapID") != null && defaultNode.Attributes.GetNamedItem("DatabaseMapID").Value == currentlySelectedNode.Attributes.GetNamedItem("ID").Value)
                                {
                                    attrib = xmlDoc.CreateAttribute("ProviderStartColumn");
                                    attrib.Value = "";
                                    defaultNode.Attributes.Append(attrib);

                                    attrib = xmlDoc.CreateAttribute("ProviderLength");
                                    attrib.Value = "";
                                    defaultNode.Attributes.Append(attrib);
                                }
                            }
                        }
                        else
                        {
                            // Reached when the field list is null: the provider columns are
                            // emptied whether or not this map is the default. The repeated appends
                            // replace the same two attributes, so DefaultMapping still ends with
                            // one of each.
                            XmlNode defaultNode = xmlDoc.DocumentElement.SelectSingleNode("/descendant::Providers/DefaultMapping");
                            if (defaultNode != null)
                            {
                                attrib = xmlDoc.CreateAttribute("ProviderStartColumn");
                                attrib.Value = "";
                                defaultNode.Attributes.Append(attrib);

                                attrib = xmlDoc.CreateAttribute("ProviderLength");
                                attrib.Value = "";
                                defaultNode.Attributes.Append(attrib);

                                attrib = xmlDoc.CreateAttribute("ProviderStartColumn");
                                attrib.Value = "";
                                defaultNode.Attributes.Append(attrib);

                                attrib = xmlDoc.CreateAttribute("ProviderLength");
                                attrib.Value = "";
                                defaultNode.Attributes.Append(attrib);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Creates an element in xmlDoc under parent, with optional attributes written as
        /// "Name=value,Name=value". It places the element before or after the first match of
        /// priornode, as parent's first child, or at the end.
        /// </summary>
        private static void AddNewNode(string newnode, XmlNode parent, string attribs="", string order="", string priornode="")
        {
            if (priornode == "")
            {
                // With no prior node given, the parent's own name is used, which only finds a
                // child carrying the same name. For "prepend" and the default append this lookup
                // is not used.
                priornode = parent.Name;
            }

            // A path starting with "/" is searched from the document root, so it can return a node
            // that is not a child of parent. A plain name only finds direct children.
            XmlNode prior = parent.SelectSingleNode(priornode);
            XmlNode nodeToAdd = xmlDoc.CreateElement(newnode);

            if (attribs != "")
            {
                // Example: "Name=East,ParserID=p1" gives Name="East" and ParserID="p1". A value
                // containing a comma or equals sign is cut at that character, and a pair without
                // "=" makes keyvalpair[1] throw.
                foreach (var attribute in attribs.Split(','))
                {
                    string[] keyvalpair = attribute.Split('=');
                    XmlAttribute attrib = xmlDoc.CreateAttribute(keyvalpair[0]);
                    attrib.Value = keyvalpair[1];
                    nodeToAdd.Attributes.Append(attrib);
                }
            }

            switch (order)
            {
                case "before":
                    // InsertBefore with a null reference adds the node at the end. A non-null
                    // reference must be a child of parent, or ArgumentException is thrown.
                    parent.InsertBefore(nodeToAdd, prior);
                    break;
                case "after":
                    // InsertAfter with a null reference makes the node the first child. A non-null
                    // reference that is not a child of parent throws ArgumentException.
                    parent.InsertAfter(nodeToAdd, prior);
                    break;
                case "prepend":
                    // Always the first child, whatever priornode is.
                    parent.PrependChild(nodeToAdd);
                    break;
                default:
                    // Any order other than the three names above, including the empty default,
                    // appends the node as the last child.
                    parent.AppendChild(nodeToAdd);
                    break;
            }
        }
    }
}
