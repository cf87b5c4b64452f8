/*
 * Drives one page of a multi-step configuration wizard. StartUp clears the page and, by MenuGroup
 * (new or edit) and ScreenType, lays out a toolbar, labels, combo boxes, text boxes, list views
 * and browsers, filling them from XML files in the temp, custom, default and support folders.
 * Text, selection and list-edit handlers copy user input into the tmp fields and switch the
 * continue, add and remove buttons on or off. OnButtonClicked hands those fields to XmlManager,
 * works out isMulti and isOutputDevice from the working file in the temp folder, and raises
 * ButtonClicked with the screens to jump to. Nearly every method reloads the shared xmlDoc and
 * fileInfo, replacing whatever an earlier call had loaded.
 */
using RemoteConnectionManager.Enums;
using RemoteConnectionManager.EventArgs;
using RemoteConnectionManager.CustomControls;
using RemoteConnectionManager.DatabaseManagers.Btrieve;
using RemoteConnectionManager.Helpers;
using RemoteConnectionManager.Screens.Layout;
using RemoteConnectionManager.Screens.AbstractClasses;
using RemoteConnectionManager.Screens.XML;
using RemoteConnectionManager.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using MenuItem = RemoteConnectionManager.Enums.MenuItem;

namespace RemoteConnectionManager.Screens.Screen
{
    internal class Screen : Screens.AbstractClasses.ScreenBase
    {
        #region Privates
        /// <summary>
        /// Buttons of the toolbar that LayoutToolbar picks for this ScreenType. Most handlers find
        /// the continue, add and remove buttons by running the Find*Button predicates over this
        /// array, so StartUp must have run LayoutToolbar before any fill or event method reads it.
        /// </summary>
        private Button[] toolbar;
        /// <summary>
        /// Separate add/remove button pair, created only on the ConfigureParser and ConfigureTable
        /// screens. Its clicks reach OnClick like the main toolbar's, where DoAdd and DoRemove edit
        /// the list view.
        /// </summary>
        private Button[] addremoveToolbar;
        /// <summary>
        /// Continue button cached by LayoutToolbar. Some branches enable it through this field
        /// directly, while others look the button up in toolbar again. AddItemsToComboBox and
        /// AddItemsToListView declare locals of the same name, so inside those methods the name
        /// means the local.
        /// </summary>
        private Button continueButton;
        /// <summary>
        /// Save-and-exit button of the SaveAndExit toolbar, enabled as soon as it is laid out.
        /// </summary>
        private Button saveandexitButton;
        /// <summary>
        /// Exit button of the toolbar used by the tracer, simulator, help and about screens,
        /// enabled on layout.
        /// </summary>
        private Button exitButton;

        /// <summary>
        /// Folder locations returned by GetPaths in StartUp. Temp, custom, support and HTML folders
        /// are joined to file names by plain concatenation, while the Default* folders get an
        /// explicit backslash before the file name.
        /// </summary>
        private PathManager paths;

        /// <summary>
        /// Listing of whichever folder was scanned last. Each method refreshes it with
        /// FileManager.GetFilenames before looping, so no method relies on a listing left behind by
        /// another.
        /// </summary>
        private FileInfo[] fileInfo = new FileInfo[] { };
        /// <summary>
        /// Single document reused for every load in the class, GetVersion included. Each Load
        /// discards the previous content, so a method that calls IsNewVersion or another loader in
        /// between must reload before it reads again.
        /// </summary>
        private XmlDocument xmlDoc = new XmlDocument();
        /// <summary>
        /// Full path of the temp file that AddNewItemToList or RemoveItemFromList last loaded; the
        /// edited document is saved back to it.
        /// </summary>
        private string currentlyLoadedXMLDoc = string.Empty;

        //connection group
        private string tmpConnectionId = string.Empty;
        /// <summary>
        /// Description typed on the ConnectionID screen. Continue stays off until it,
        /// tmpConnectionId, tmpConnectionType and tmpInputDeviceType are all non-empty or not None.
        /// </summary>
        private string tmpConnectionDescription = string.Empty;
        /// <summary>
        /// Connection type parsed from the text of the selected combo item; it keeps the enum
        /// default until the user picks one.
        /// </summary>
        private ConnectionType tmpConnectionType;
        private string tmpCurrentlySelectedConnection = string.Empty;
        /// <summary>
        /// Kept as the string "true" or "false" because it is copied from the AutoStart combo items
        /// and passed unchanged to XmlManager.SaveAutoStartSetting.
        /// </summary>
        private string tmpAutoStartConnection = "false";
        /// <summary>
        /// ID typed on the InputDeviceID screen; continue needs both it and the description.
        /// </summary>
        private string tmpInputDeviceId = string.Empty;
        private string tmpInputDeviceDescription = string.Empty;
        /// <summary>
        /// Starts at None so the ConnectionID screen keeps continue off until a device type is
        /// chosen. OnButtonClicked sets it back to None after the output device is saved.
        /// </summary>
        private DeviceType tmpInputDeviceType = DeviceType.None;
        private string tmpCurrentlySelectedInputDevice = string.Empty;
        //parser
        private string tmpParserID = string.Empty;
        /// <summary>
        /// Parser description from the ParserID text box; it is checked together with tmpParserID
        /// and tmpParserType before continue is enabled.
        /// </summary>
        private string tmpParserDescription = string.Empty;
        /// <summary>
        /// Parser type picked on the new-menu ParserID screen. Picking it also copies the matching
        /// default template into the temp folder as the working file.
        /// </summary>
        private ParserType tmpParserType;
        private string tmpCurrentlySelectedParser = string.Empty;

        /// <summary>
        /// Parser ID marked as default. On UseParser it comes from the SetAsDefault combo or from
        /// the file's DefaultMapping; on UseDatabase it comes from the ParserID combo. Empty means
        /// none was chosen. OnButtonClicked passes it to SaveParserNew or SaveParser and then
        /// clears it.
        /// </summary>
        private string tmpDefaultParser = string.Empty;
        /// <summary>
        /// Name of the Definition combo entry being viewed, which is provider and CoS joined by a
        /// space. It is empty while "New" is selected, and that is what decides whether Add or
        /// Remove is offered.
        /// </summary>
        private string tmpDefinition = string.Empty;
        /// <summary>
        /// Provider currently chosen on UseParser. Together with tmpCoS it forms the definition
        /// name and fills columns 1 and 2 of an InUse row.
        /// </summary>
        private string tmpProvider = string.Empty;
        private string tmpCoS = string.Empty;

        /// <summary>
        /// Latest combination row. Each add builds a new five-element array and stores that same
        /// instance in InUse, so the initial four-element array is never stored.
        /// </summary>
        private string[] Used = new string[4];
        /// <summary>
        /// Parser/database combinations shown in the Definition combo. Each entry is a string[]
        /// that the foreach loops cast back: [0] definition name "provider CoS", [1] provider, [2]
        /// CoS, [3] parser ID, [4] database map ID. LayoutToolbar clears it when UseParser is laid
        /// out, and OnButtonClicked clears it after saving.
        /// </summary>
        private List<Array> InUse = new List<Array>();
        // database map
        private string tmpDatabaseMapID = string.Empty;
        /// <summary>
        /// Database map description; together with the ID and tmpDatabaseTableType it gates
        /// continue on DatabaseMapID.
        /// </summary>
        private string tmpDatabaseMapDescription = string.Empty;
        /// <summary>
        /// Database table type picked on the new-menu DatabaseMapID screen. Picking it copies that
        /// type's default template into the temp folder.
        /// </summary>
        private DatabaseTableType tmpDatabaseTableType;
        private string tmpCurrentlySelectedDatabaseMap = string.Empty;
        // table
        private string tmpTableId = string.Empty;
        /// <summary>
        /// Table description typed on TableID; continue needs it, the ID and a table type other
        /// than None.
        /// </summary>
        private string tmpTableDescription = string.Empty;
        /// <summary>
        /// Table type parsed from the first word of the TableID combo item, so labelled items such
        /// as "APU (Autospawn Only)" still parse.
        /// </summary>
        private TableType tmpTableType;
        private string tmpCurrentlySelectedTable = string.Empty;
        // output device

        private string tmpOutputDeviceId = string.Empty;
        /// <summary>
        /// Output device ID and description from the OutputDeviceID text boxes, passed to
        /// xmlManager.SaveOutputDeviceID on continue.
        /// </summary>
        private string tmpOutputDeviceDescription = string.Empty;
        /// <summary>
        /// Device type from the OutputDeviceID combo. While it is None, continue can stay on with
        /// an empty ID and description.
        /// </summary>
        private DeviceType tmpOutputDeviceType;
        /// <summary>
        /// Set true when an APU table other than None is chosen. While it is true, continue needs
        /// both an APU table and a port.
        /// </summary>
        private bool tmpOutputDeviceAutospawn;
        private string tmpCurrentlySelectedOutputDevice = string.Empty;
        /// <summary>
        /// Port text from the Port box, or the value btrieveManager returns when that box is
        /// prefilled.
        /// </summary>
        private string tmpOutputDevicePort = string.Empty;
        /// <summary>
        /// APU and ESN table names chosen on OutputDeviceID, with "None" stored as empty.
        /// OnButtonClicked clears both once it has built the jump targets for that screen.
        /// </summary>
        private string tmpOutputAPUTable = string.Empty;
        private string tmpOutputESNTable = string.Empty;
        /// <summary>
        /// Port written into the Port box and tmpOutputDevicePort by the Defaults button.
        /// </summary>
        private string defaultPort = "7000";

        // configure parser
        private int itemFieldCount;

        // configure table
        private string tableType = string.Empty;

        /// <summary>
        /// In-place editor built for the cell currently being edited. It is added to Controls and
        /// handed to StartEditing.
        /// </summary>
        private Control editorControl;
        /// <summary>
        /// Reads the port setting for the Port text box from the data files under
        /// Settings.Default.DiskDatPath.
        /// </summary>
        private BtrieveManager btrieveManager = new BtrieveManager();
        /// <summary>
        /// Instance used only for SaveOutputDeviceID; every other save goes through static
        /// XmlManager methods.
        /// </summary>
        private XmlManager xmlManager = new XmlManager();

        /// <summary>
        /// True when the working file has a DefaultMapping whose ParserID and DatabaseMapID are
        /// both set, or when UseNew is True on UseDatabase. It decides whether UseDatabase is
        /// skipped in the jump logic and whether UseDatabase's continue needs a parser and a map.
        /// </summary>
        private bool isMulti;
        /// <summary>
        /// True when the working file has an OutputDevice whose Type is neither empty nor NONE, or
        /// when the user picks True on UseOutputDevice. It steers jumps to OutputDeviceID,
        /// UseOutputDevice or SaveAndExit.
        /// </summary>
        private bool isOutputDevice;
                
        /// <summary>
        /// Designer container created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        #region Constructor
        /// <summary>
        /// Stores the menu group, menu item and screen type in the base class and sets the page's
        /// appearance; nothing is laid out until StartUp runs.
        /// </summary>
        public Screen(MenuGroup menuGroup, MenuItem menuItem, ScreenType screenType)
            : base(menuGroup, menuItem, screenType)
        {
            this.InitializeComponent();
        }
        #endregion

        #region Privates
        /// <summary>
        /// Renumbers the ItemNumber attribute of every Field element in document order, in memory
        /// only, so callers that want the numbers kept must save afterwards. Fields without an
        /// ItemNumber attribute take no number. Example: with three Field elements the attributes
        /// become "1", "2" and "3" whatever they held before, so inserts and deletes leave no gaps
        /// or repeats.
        /// </summary>
        private void NumberItemsInXMLDoc(XmlDocument xmlDoc)
        {
            int i = 0;
            // The path starts at the document root, so Field elements at any depth are found, not
            // only the direct children of DocumentElement.
            XmlNodeList xmlNodeList = xmlDoc.DocumentElement.SelectNodes(@"/descendant::Field");

            if (xmlNodeList != null)
            {
                foreach (XmlElement xmlElement in xmlNodeList)
                {
                    if (xmlElement != null || xmlElement.Attributes.Count > 0)
                    {
                        foreach (XmlAttribute attribute in xmlElement.Attributes)
                        {
                            if (attribute.Name == "ItemNumber")
                            {
                                // The counter is incremented before it is converted, so numbering
                                // starts at 1. That matches the 1-based row text that
                                // OnSubItemClicked turns back into a list index.
                                attribute.Value = Convert.ToString(i = i + 1);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the list view from whatever xmlDoc holds now. Each Field with attributes
        /// becomes one row: the row text is its ItemNumber, and the other attributes become
        /// sub-items in document order, each named after its attribute. Column order therefore
        /// follows the attribute order written by AddNewItemToList. Every such Field must carry an
        /// ItemNumber attribute.
        /// </summary>
        private void RefreshItemsInListView(ExtendedListView extendedListView)
        {
            extendedListView.Items.Clear();

            XmlNodeList xmlNodeList = xmlDoc.DocumentElement.SelectNodes(@"/descendant::Field");

            if (xmlNodeList != null)
            {
                foreach (XmlNode xmlNode in xmlNodeList)
                {
                    if (xmlNode.Attributes.Count != 0)
                    {
                        // The row text is the item number, so the first column shows the position
                        // set by NumberItemsInXMLDoc.
                        ListViewItem listViewItem = new ListViewItem(xmlNode.Attributes.GetNamedItem("ItemNumber").Value);

                        foreach (XmlAttribute attribute in xmlNode.Attributes)
                        {
                            if (attribute.Name.ToString() != "ItemNumber")
                            {
                                ListViewItem.ListViewSubItem listViewSubItem = new ListViewItem.ListViewSubItem();
                                // Naming the sub-item after its attribute lets it be found by
                                // attribute name as well as by position.
                                listViewSubItem.Name = attribute.Name.ToString();
                                listViewSubItem.Text = attribute.Value.ToString();
                                listViewItem.SubItems.Add(listViewSubItem);
                            }
                        }
                        extendedListView.Items.Add(listViewItem);
                    }
                }
            }
        }

        /// <summary>
        /// Adds an empty Field row on the ConfigureParser, ConfigureDatabaseMap and ConfigureTable
        /// screens. For each file in the temp folder it loads the file, inserts the new element
        /// after the selected row or at the end, renumbers, saves the file, rebuilds the list view
        /// and enables continue. The ID screens' selection handlers empty the temp folder and copy
        /// in a single working file, so normally one file is edited. Other screen types do nothing
        /// here.
        /// </summary>
        private void AddNewItemToList(ExtendedListView extendedListView)
        {
            switch (ScreenType)
            {
                case ScreenType.ConfigureParser:
                    // Each case rescans the temp folder so that it edits the current working copy,
                    // not a listing kept from layout.
                    fileInfo = FileManager.GetFilenames(paths.TempPath);

                    foreach (FileInfo info in fileInfo)
                    {
                        xmlDoc.Load(paths.TempPath + info.Name);


                        if (xmlDoc.DocumentElement != null)
                        {
                            currentlyLoadedXMLDoc = paths.TempPath + info.Name;


                            //create and add new data element
                            XmlElement xmlElement = xmlDoc.CreateElement("Field");
                            // All attributes are created empty, in the order the parser list
                            // view's columns expect, because RefreshItemsInListView shows them in
                            // attribute order.
                            xmlElement.SetAttribute("ItemNumber", string.Empty);
                            xmlElement.SetAttribute("ID", string.Empty);
                            xmlElement.SetAttribute("Description", string.Empty);
                            xmlElement.SetAttribute("StartColumn", string.Empty);
                            xmlElement.SetAttribute("Length", string.Empty);
                            xmlElement.SetAttribute("Match", string.Empty);

                            if (extendedListView.SelectedIndices.Count > 0)
                            {
                                int index = extendedListView.SelectedIndices[0];
                                // The selected list index is used as a child index of the root
                                // element. This matches only when the root's children are exactly
                                // the Field rows in list order. Example: with row 2 selected
                                // (index 1), the new Field goes after the second child and becomes
                                // item 3 after renumbering.
                                xmlDoc.DocumentElement.InsertAfter(xmlElement, xmlDoc.DocumentElement.ChildNodes.Item(index));
                            }
                            else
                            {
                                // With nothing selected the new row is placed last, so its number
                                // is the new row count.
                                xmlDoc.DocumentElement.AppendChild(xmlElement);
                            }

                            // Renumbering before the save keeps both the file and the rebuilt list
                            // free of gaps or repeated numbers.
                            NumberItemsInXMLDoc(xmlDoc);

                            // Saving straight back to the temp copy makes the new row visible to
                            // later screens and to XmlManager without a separate save step.
                            xmlDoc.Save(currentlyLoadedXMLDoc);

                            RefreshItemsInListView(extendedListView);

                            // The count is taken from the rebuilt list, so it matches the number
                            // of Field rows the file now holds.
                            itemFieldCount = extendedListView.Items.Count;

                            // Any added row counts as a change, so continue is enabled even if
                            // earlier validation had switched it off.
                            Button button = Array.Find(toolbar, FindContinueButton);

                            if (button != null)
                            {
                                button.Enabled = true;
                            }
                        }
                    }
                    break;
                // Same steps as the parser case, but a database map row also carries MapToField
                // and the include and empty flags.
                case ScreenType.ConfigureDatabaseMap:
                    fileInfo = FileManager.GetFilenames(paths.TempPath);

                    foreach (FileInfo info in fileInfo)
                    {
                        xmlDoc.Load(paths.TempPath + info.Name);

                        if (xmlDoc.DocumentElement != null)
                        {
                            currentlyLoadedXMLDoc = paths.TempPath + info.Name;
                            //create and add new data element
                            XmlElement xmlElement = xmlDoc.CreateElement("Field");
                            xmlElement.SetAttribute("ItemNumber", string.Empty);
                            xmlElement.SetAttribute("ID", string.Empty);
                            xmlElement.SetAttribute("Description", string.Empty);
                            // Attribute order here fixes the column order of the database map list
                            // view. OnSubItemClicked refuses to edit its first four columns: the
                            // item number, ID, Description and MapToField.
                            xmlElement.SetAttribute("MapToField", string.Empty);
                            xmlElement.SetAttribute("StartColumn", string.Empty);
                            xmlElement.SetAttribute("Length", string.Empty);
                            xmlElement.SetAttribute("IncludeStartColumn", string.Empty);
                            xmlElement.SetAttribute("IncludeLength", string.Empty);
                            xmlElement.SetAttribute("IsEmpty", string.Empty);

                            if (extendedListView.SelectedIndices.Count > 0)
                            {
                                int index = extendedListView.SelectedIndices[0];
                                xmlDoc.DocumentElement.InsertAfter(xmlElement, xmlDoc.DocumentElement.ChildNodes.Item(index));
                            }
                            else
                            {
                                xmlDoc.DocumentElement.AppendChild(xmlElement);
                            }

                            NumberItemsInXMLDoc(xmlDoc);

                            xmlDoc.Save(currentlyLoadedXMLDoc);

                            RefreshItemsInListView(extendedListView);

                            itemFieldCount = extendedListView.Items.Count;

                            Button button = Array.Find(toolbar, FindContinueButton);

                            if (button != null)
                            {
                                button.Enabled = true;
                            }
                        }
                    }
                    break;
                case ScreenType.ConfigureTable:
                    // The count is raised so the new row gets a provisional number.
                    // NumberItemsInXMLDoc then rewrites every number by position, so the
                    // provisional value lasts only until that call.
                    itemFieldCount = itemFieldCount + 1;
                    fileInfo = FileManager.GetFilenames(paths.TempPath);

                    foreach (FileInfo info in fileInfo)
                    {
                        xmlDoc.Load(paths.TempPath + info.Name);

                        if (xmlDoc.DocumentElement != null)
                        {
                            currentlyLoadedXMLDoc = paths.TempPath + info.Name;
                            //create and add new data element
                            XmlElement xmlElement = xmlDoc.CreateElement("Field");
                            xmlElement.SetAttribute("ItemNumber", Convert.ToString(itemFieldCount));
                            // The second attribute is named after the table type held in tableType
                            // ("APU" or "ESN"). This matches the column that
                            // LayoutExtendedListViews relabels for ESN tables.
                            xmlElement.SetAttribute(tableType, string.Empty);
                            // The last three attributes become sub-items 2 to 4.
                            // AddItemsToListView enables continue only when one of them holds
                            // text, and OnSubItemClicked seeds column 3's editor with column 2's
                            // value.
                            xmlElement.SetAttribute("ComputerName", string.Empty);
                            xmlElement.SetAttribute("AvailableIP", string.Empty);
                            xmlElement.SetAttribute("Port", string.Empty);

                            if (extendedListView.SelectedIndices.Count > 0)
                            {
                                int index = extendedListView.SelectedIndices[0];
                                xmlDoc.DocumentElement.InsertAfter(xmlElement, xmlDoc.DocumentElement.ChildNodes.Item(index));
                            }
                            else
                            {
                                xmlDoc.DocumentElement.AppendChild(xmlElement);
                            }

                            NumberItemsInXMLDoc(xmlDoc);

                            xmlDoc.Save(currentlyLoadedXMLDoc);

                            RefreshItemsInListView(extendedListView);

                            itemFieldCount = extendedListView.Items.Count;

                            Button button = Array.Find(toolbar, FindContinueButton);

                            if (button != null)
                            {
                                button.Enabled = true;
                            }
                        }
                    }
                    break;
                // The ID screens have no editable row list, so add does nothing for them.
                case ScreenType.TableID:
                    break;
                case ScreenType.DatabaseMapID:
                    break;
            }
        }

        /// <summary>
        /// Removes a Field row on the three Configure screens: the selected row, or the last row
        /// when nothing is selected, from both the document and the list view. It then renumbers,
        /// saves the temp copy, rebuilds the list and enables continue. When nothing is selected
        /// the list must hold at least one row, because the last index is taken from Items.Count.
        /// </summary>
        private void RemoveItemFromList(ExtendedListView extendedListView)
        {
            switch (ScreenType)
            {
                case ScreenType.ConfigureParser:
                    fileInfo = FileManager.GetFilenames(paths.TempPath);

                    foreach (FileInfo info in fileInfo)
                    {
                        xmlDoc.Load(paths.TempPath + info.Name);

                        if (xmlDoc.DocumentElement != null)
                        {
                            currentlyLoadedXMLDoc = paths.TempPath + info.Name;

                            if (extendedListView.SelectedIndices.Count > 0)
                            {
                                int index = extendedListView.SelectedIndices[0];

                                // The list index again serves as the root's child index, so both
                                // removals hit the same row only while the root holds nothing but
                                // the Field rows in list order.
                                xmlDoc.DocumentElement.RemoveChild(xmlDoc.DocumentElement.ChildNodes.Item(index));
                                // The row is removed from the list here as well, although the
                                // refresh below rebuilds the whole list from the saved document.
                                extendedListView.Items.RemoveAt(index);
                            }
                            else
                            {
                                // Without a selection the root's last child is dropped, mirroring
                                // how add appends when nothing is selected.
                                xmlDoc.DocumentElement.RemoveChild(xmlDoc.DocumentElement.LastChild);
                                extendedListView.Items.RemoveAt(extendedListView.Items.Count - 1);
                            }

                            // The remaining rows are renumbered after a deletion. Example:
                            // removing item 2 of 4 turns items 3 and 4 into 2 and 3 in both the
                            // file and the list.
                            NumberItemsInXMLDoc(xmlDoc);

                            xmlDoc.Save(currentlyLoadedXMLDoc);

                            RefreshItemsInListView(extendedListView);

                            itemFieldCount = extendedListView.Items.Count;

                            Button button = Array.Find(toolbar, FindContinueButton);

                            if (button != null)
                            {
                                button.Enabled = true;
                            }
                        }
                    }
                    break;
                // Database map rows are removed in the same way, and their numbering is rewritten
                // here even though the map list view is not renumbered when it is first shown.
                case ScreenType.ConfigureDatabaseMap:
                    fileInfo = FileManager.GetFilenames(paths.TempPath);

                    foreach (FileInfo info in fileInfo)
                    {
                        xmlDoc.Load(paths.TempPath + info.Name);

                        if (xmlDoc.DocumentElement != null)
                        {
                            currentlyLoadedXMLDoc = paths.TempPath + info.Name;

                            if (extendedListView.SelectedIndices.Count > 0)
                            {
                                int index = extendedListView.SelectedIndices[0];

                                xmlDoc.DocumentElement.RemoveChild(xmlDoc.DocumentElement.ChildNodes.Item(index));
                                extendedListView.Items.RemoveAt(index);
                            }
                            else
                            {
                                xmlDoc.DocumentElement.RemoveChild(xmlDoc.DocumentElement.LastChild);
                                extendedListView.Items.RemoveAt(extendedListView.Items.Count - 1);
                            }

                            NumberItemsInXMLDoc(xmlDoc);

                            xmlDoc.Save(currentlyLoadedXMLDoc);

                            RefreshItemsInListView(extendedListView);

                            itemFieldCount = extendedListView.Items.Count;

                            Button button = Array.Find(toolbar, FindContinueButton);

                            if (button != null)
                            {
                                button.Enabled = true;
                            }
                        }
                    }
                    break;
                // Table rows follow the same removal steps, which leaves itemFieldCount equal to
                // the number of rows left.
                case ScreenType.ConfigureTable:
                    fileInfo = FileManager.GetFilenames(paths.TempPath);

                    foreach (FileInfo info in fileInfo)
                    {
                        xmlDoc.Load(paths.TempPath + info.Name);

                        if (xmlDoc.DocumentElement != null)
                        {
                            currentlyLoadedXMLDoc = paths.TempPath + info.Name;

                            if (extendedListView.SelectedIndices.Count > 0)
                            {
                                int index = extendedListView.SelectedIndices[0];

                                xmlDoc.DocumentElement.RemoveChild(xmlDoc.DocumentElement.ChildNodes.Item(index));
                                extendedListView.Items.RemoveAt(index);
                            }
                            else
                            {
                                xmlDoc.DocumentElement.RemoveChild(xmlDoc.DocumentElement.LastChild);
                                extendedListView.Items.RemoveAt(extendedListView.Items.Count - 1);
                            }

                            NumberItemsInXMLDoc(xmlDoc);

                            xmlDoc.Save(currentlyLoadedXMLDoc);

                            RefreshItemsInListView(extendedListView);

                            itemFieldCount = extendedListView.Items.Count;

                            Button button = Array.Find(toolbar, FindContinueButton);

                            if (button != null)
                            {
                                button.Enabled = true;
                            }
                        }
                    }
                    break;
                case ScreenType.TableID:
                    break;
                case ScreenType.DatabaseMapID:
                    break;
            }
        }

        /// <summary>
        /// Prefills a text box from the working file in the temp folder, chosen by the box's Tag.
        /// ID and Description come from the matching attributes of the screen's root node
        /// (ConnectionGroup, InputDevice, Parser, Database or Table); Port comes from a stored
        /// setting. LayoutTextBoxes attaches OnTextChanged first, so each prefilled value also
        /// reaches its tmp field. Every text box passed here must have a Tag, because the Port test
        /// reads it unguarded.
        /// </summary>
        protected void AddItemsToTextBox(TextBox textBox)
        {
            fileInfo = FileManager.GetFilenames(paths.TempPath);

            foreach (FileInfo info in fileInfo)
            {
                // The scan stops at the first file whose extension is not .xml, so files listed
                // after it are not read.
                if (info.Extension.ToString() != ".xml")
                {
                    break;
                }

                xmlDoc.Load(paths.TempPath + info.Name);

                if (xmlDoc.DocumentElement != null)
                {
                    // The Configure screens pick no node, so for them only the Port branch can
                    // fill the box.
                    XmlNode xmlNode = null;


                    switch (ScreenType)
                    {
                        case ScreenType.ConnectionID:
                            // InputDevice is searched at any depth, while the other roots match
                            // only as the document element.
                            xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/ConnectionGroup");
                            break;
                        case ScreenType.InputDeviceID:
                            xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/descendant::InputDevice");
                            break;
                        case ScreenType.ParserID:
                            xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/Parser");
                            break;
                        case ScreenType.DatabaseMapID:
                            xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/Database");
                            break;
                        case ScreenType.TableID:
                            xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/Table");
                            break;
                        case ScreenType.ConfigureParser:
                            break;
                        case ScreenType.ConfigureTable:
                            break;
                    }

                    // The node must have attributes and the box a Tag before the ID and
                    // Description lookups run. The named attribute must exist on that node.
                    if (xmlNode != null && xmlNode.Attributes.Count > 0 && textBox.Tag != null)
                    {
                        if (textBox.Tag.Equals("ID"))
                        {
                            textBox.Text = xmlNode.Attributes.GetNamedItem("ID").Value;
                        }

                        if (textBox.Tag.Equals("Description"))
                        {
                            textBox.Text = xmlNode.Attributes.GetNamedItem("Description").Value;
                        }
                    }
                    if (textBox.Tag.Equals("Port"))
                    {
                        // The data path is set before every read, so the setting always comes from
                        // the configured disk location.
                        btrieveManager.SetDataPaths(Settings.Default.DiskDatPath);
                        string newDefaultPort = btrieveManager.GetSetting("E911Port");
                        // A setting of "0" leaves the box's laid-out text. tmpOutputDevicePort
                        // still takes the returned string, so it can hold "0".
                        if (newDefaultPort != "0")
                        {
                            textBox.Text = newDefaultPort;
                        }
                        tmpOutputDevicePort = newDefaultPort;
                    }
                }
            }
        }

        /// <summary>
        /// Fills a combo box according to MenuGroup, ScreenType and the box's Tag. Where the
        /// working file already holds a value, it also selects that value and copies it into the
        /// matching tmp field. A Tag is either a Type (enum choice lists) or a string naming the
        /// field. LayoutComboBoxes attaches OnSelectedValueChanged first, so every selection made
        /// here also runs that handler. FilterComboBoxValues and the UseParser add path call this
        /// method again, so existing items are cleared first.
        /// </summary>
        protected void AddItemsToComboBox(ComboBox comboBox)
        {
            if (comboBox.Items.Count > 0)
            {
                comboBox.Items.Clear();
            }

            switch (MenuGroup)
            {
                case MenuGroup.NewMenu:
                    switch (ScreenType)
                    {
                        case ScreenType.ConnectionID:
                            if (comboBox.Tag != null)
                            {
                                // A Type tag marks an enum list; Equals compares the Type object
                                // itself, not its name.
                                if (comboBox.Tag.Equals(typeof(ConnectionType)))
                                {
                                    foreach (string value in Enum.GetNames(typeof(ConnectionType)))
                                    {
                                        // None is left out so the user has to choose a real value;
                                        // continue stays off while the connection type is None.
                                        if (value != ConnectionType.None.ToString())
                                        {
                                            comboBox.Items.Add(value);
                                        }
                                    }
                                }

                                if (comboBox.Tag.Equals(typeof(DeviceType)))
                                {
                                    foreach (string value in Enum.GetNames(typeof(DeviceType)))
                                    {
                                        // None and Empty are both hidden from the input device
                                        // list. The single & evaluates both comparisons and gives
                                        // the same result as &&.
                                        if (value != DeviceType.None.ToString() & value != DeviceType.Empty.ToString())
                                        {
                                            comboBox.Items.Add(value);
                                        }
                                    }
                                }
                            }
                            break;
                        case ScreenType.ConnectionAutoStart:
                            // The items are lowercase so that they can equal the AutoStart
                            // attribute text used for the selection below.
                            comboBox.Items.Add("true");
                            comboBox.Items.Add("false");

                            fileInfo = FileManager.GetFilenames(paths.TempPath);

                            foreach (FileInfo info in fileInfo)
                            {
                                xmlDoc.Load(paths.TempPath + info.Name);

                                if (xmlDoc.DocumentElement != null)
                                {
                                    XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/ConnectionGroup");

                                    if (xmlNode != null && xmlNode.Attributes.Count > 0)
                                    {
                                        comboBox.SelectedItem = xmlNode.Attributes.GetNamedItem("AutoStart").Value;
                                    }
                                }
                            }
                            break;
                        case ScreenType.UseParser:
                            // These locals hide the continueButton field for the rest of this
                            // switch. The toolbar must already hold continue, add and remove
                            // buttons, since all three are used directly.
                            Button continueButton = Array.Find(toolbar, FindContinueButton);
                            Button addButton = Array.Find(toolbar, FindAddButton);
                            Button removeButton = Array.Find(toolbar, FindRemoveButton);

                            // The Definition list is rebuilt from the Providers section of the
                            // working file. Each provider element (with a Name) holds groups whose
                            // children carry Name (the CoS), ParserID and DatabaseMapID. Each
                            // child with non-empty names becomes one InUse row and one item.
                            // Example: provider "A" with a child Name "B", ParserID "P1" and
                            // DatabaseMapID "D1" gives the row {"A B", "A", "B", "P1", "D1"} and
                            // the item "A B".
                            if (Convert.ToString(comboBox.Tag) == "Definition")
                            {
                                comboBox.Items.Add("New");
                                comboBox.SelectedItem = "New";

                                fileInfo = FileManager.GetFilenames(paths.TempPath);

                                foreach (FileInfo info in fileInfo)
                                {
                                    xmlDoc.Load(paths.TempPath + info.Name);

                                    if (xmlDoc.DocumentElement != null)
                                    {
                                        XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/descendant::Providers");

                                        if (xmlNode != null)
                                        {
                                            foreach (XmlNode childNode in xmlNode)
                                            {
                                                XmlNode providerName = childNode.Attributes.GetNamedItem("Name");
                                                if (providerName != null && providerName.Value != "")
                                                {
                                                    foreach (XmlNode childNode2 in childNode)
                                                    {
                                                        foreach (XmlNode childNode3 in childNode2)
                                                        {
                                                            if (childNode3 != null)
                                                            {
                                                                XmlNode name = childNode3.Attributes.GetNamedItem("Name");
                                                                if (name != null && name.Value != "")
                                                                {
                                                                    string repoName = childNode.Attributes.GetNamedItem("Name").Value + " " + name.Value;
                                                                    // NotUsed on column 0 stops a definition being added
                                                                    // twice when this box is refilled while InUse still
                                                                    // holds rows, as happens after an add on this
                                                                    // screen.
                                                                    if (NotUsed(repoName, 0))
                                                                    {
                                                                        Used = new string[] {
                                                                            repoName,
                                                                            childNode.Attributes.GetNamedItem("Name").Value, //provider
                                                                            name.Value,                                      //cos
                                                                            childNode3.Attributes.GetNamedItem("ParserID").Value,
                                                                            childNode3.Attributes.GetNamedItem("DatabaseMapID").Value
                                                                        };
                                                                        InUse.Add(Used);
                                                                        comboBox.Items.Add(repoName);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // Only items were added after "New" was selected, so a fresh list
                                // turns Add on and Remove off.
                                if (comboBox.SelectedItem.ToString() == "New")
                                {
                                    addButton.Enabled = true;
                                    removeButton.Enabled = false;
                                }
                                else
                                {
                                    removeButton.Enabled = true;
                                }
                                // Continue needs at least one stored definition besides "New"; two
                                // items means one definition.
                                if (comboBox.Items.Count < 2)
                                {
                                    continueButton.Enabled = false;
                                }
                                else
                                {
                                    continueButton.Enabled = true;
                                }
                            }
                            // Provider names come from Providers.xml in the support folder, one
                            // for each child of the Providers element that has a Name attribute.
                            // "None" is added first and selected.
                            if (Convert.ToString(comboBox.Tag) == "Provider")
                            {
                                comboBox.Items.Add("None");
                                comboBox.SelectedItem = "None";
                                //add names from provider file to items
                                xmlDoc.Load(paths.SupportPath + "Providers.xml");

                                if (xmlDoc.DocumentElement != null)
                                {
                                    XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/descendant::Providers");

                                    if (xmlNode != null)
                                    {
                                        foreach (XmlNode childNode in xmlNode)
                                        {
                                            XmlNode name = childNode.Attributes.GetNamedItem("Name");
                                            if (name != null)
                                            {
                                                comboBox.Items.Add(name.Value);
                                            }
                                        }
                                    }
                                }
                            }
                            // CoS names come from ClassOfService.xml, taken from the children of
                            // the Costypes element, with "None" first and selected.
                            if (Convert.ToString(comboBox.Tag) == "CoS")
                            {
                                comboBox.Items.Add("None");
                                comboBox.SelectedItem = "None";
                                //add names from cos file to items
                                xmlDoc.Load(paths.SupportPath + "ClassOfService.xml");

                                if (xmlDoc.DocumentElement != null)
                                {
                                    XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/descendant::Costypes");

                                    if (xmlNode != null)
                                    {
                                        foreach (XmlNode childNode in xmlNode)
                                        {
                                            XmlNode name = childNode.Attributes.GetNamedItem("Name");
                                            if (name != null)
                                            {
                                                comboBox.Items.Add(name.Value);
                                            }
                                        }
                                    }
                                }
                            }
                            // Lists parser files from the custom parser folder: every .xml by its
                            // full file name, then every .default by its name without ".default"
                            // unless that name is already listed. Example: A.xml, A.xml.default
                            // and B.xml.default give "A.xml" and "B.xml". The second loop runs
                            // after the first so that the duplicate check sees every .xml name.
                            if (Convert.ToString(comboBox.Tag) == "ParserID")
                            {
                                comboBox.Items.Add("None");
                                comboBox.SelectedItem = "None";
                                fileInfo = FileManager.GetFilenames(paths.CustomParserPath);

                                foreach (FileInfo info in fileInfo)
                                {
                                    if (info.Extension.ToString() == ".xml")
                                    {
                                        comboBox.Items.Add(info.Name);
                                    }
                                }
                                foreach (FileInfo info in fileInfo)
                                {
                                    if (info.Extension.ToString() == ".default" && (comboBox.Items.IndexOf(Path.GetFileNameWithoutExtension(info.Name)) == -1))
                                    {
                                        comboBox.Items.Add(Path.GetFileNameWithoutExtension(info.Name));
                                    }
                                }
                                fileInfo = FileManager.GetFilenames(paths.TempPath);
                                foreach (FileInfo info in fileInfo)
                                {
                                    xmlDoc.Load(paths.TempPath + info.Name);

                                    if (xmlDoc.DocumentElement != null)
                                    {
                                        // When the working file's Parser element has a non-empty
                                        // ID, that ID is selected and kept in tmpParserID. The
                                        // element must have an ID attribute.
                                        XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/descendant::Parser");

                                        if (xmlNode != null && xmlNode.Attributes.GetNamedItem("ID").Value != "")
                                        {
                                            comboBox.SelectedItem = xmlNode.Attributes.GetNamedItem("ID").Value;
                                            tmpParserID = xmlNode.Attributes.GetNamedItem("ID").Value;
                                        }
                                    }
                                }
                            }
                            // Database maps are listed like parsers, from the custom database
                            // folder, and the working file's Database ID is selected and kept in
                            // tmpDatabaseMapID.
                            if (Convert.ToString(comboBox.Tag) == "DatabaseID")
                            {
                                comboBox.Items.Add("None");
                                comboBox.SelectedItem = "None";
                                fileInfo = FileManager.GetFilenames(paths.CustomDatabasePath);

                                foreach (FileInfo info in fileInfo)
                                {
                                    if (info.Extension.ToString() == ".xml")
                                    {
                                        comboBox.Items.Add(info.Name);
                                    }
                                }
                                foreach (FileInfo info in fileInfo)
                                {
                                    if (info.Extension.ToString() == ".default" && (comboBox.Items.IndexOf(Path.GetFileNameWithoutExtension(info.Name)) == -1))
                                    {
                                        comboBox.Items.Add(Path.GetFileNameWithoutExtension(info.Name));
                                    }
                                }
                                fileInfo = FileManager.GetFilenames(paths.TempPath);
                                foreach (FileInfo info in fileInfo)
                                {
                                    xmlDoc.Load(paths.TempPath + info.Name);

                                    if (xmlDoc.DocumentElement != null)
                                    {
                                        XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/descendant::Database");

                                        if (xmlNode != null && xmlNode.Attributes.GetNamedItem("ID").Value != "")
                                        {
                                            comboBox.SelectedItem = xmlNode.Attributes.GetNamedItem("ID").Value;
                                            tmpDatabaseMapID = xmlNode.Attributes.GetNamedItem("ID").Value;
                                        }
                                    }
                                }
                            }
                            // The default choices are the parser IDs of the rows just read into
                            // InUse, so this box must be filled after the Definition box. Two rows
                            // that share a parser list it twice.
                            if (Convert.ToString(comboBox.Tag) == "SetAsDefault")
                            {
                                comboBox.Items.Add("None");
                                comboBox.SelectedItem = "None";
                                foreach (string[] combinations in InUse)
                                {
                                    comboBox.Items.Add(combinations[3]); //parser id
                                }

                                fileInfo = FileManager.GetFilenames(paths.TempPath);

                                foreach (FileInfo info in fileInfo)
                                {
                                    xmlDoc.Load(paths.TempPath + info.Name);

                                    if (xmlDoc.DocumentElement != null)
                                    {
                                        //if existing default mapping, select it
                                        XmlNode xmlDefaultMapping = xmlDoc.DocumentElement.SelectSingleNode(@"/descendant::Providers/DefaultMapping");
                                        // A DefaultMapping under Providers selects its ParserID
                                        // and copies it into tmpDefaultParser; otherwise "None"
                                        // stays selected. The mapping must carry a ParserID
                                        // attribute.
                                        if (xmlDefaultMapping != null)
                                        {
                                            comboBox.SelectedItem = xmlDefaultMapping.Attributes.GetNamedItem("ParserID").Value;
                                            tmpDefaultParser = xmlDefaultMapping.Attributes.GetNamedItem("ParserID").Value;
                                        }
                                        else
                                        {
                                            comboBox.SelectedItem = "None";
                                        }
                                    }
                                }
                            }
                            break;
                        // UseNew starts at "False" and switches to "True" when any entry under
                        // Providers has a non-empty ParserID; the selection handler then sets
                        // isMulti from it.
                        case ScreenType.UseDatabase:
                            if (Convert.ToString(comboBox.Tag) == "UseNew")
                            {
                                comboBox.Items.Add("True");
                                comboBox.Items.Add("False");
                                comboBox.SelectedItem = "False";

                                fileInfo = FileManager.GetFilenames(paths.TempPath);

                                foreach (FileInfo info in fileInfo)
                                {
                                    xmlDoc.Load(paths.TempPath + info.Name);

                                    if (xmlDoc.DocumentElement != null)
                                    {
                                        XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/descendant::Providers");

                                        if (xmlNode != null)
                                        {
                                            foreach (XmlNode childNode in xmlNode)
                                            {
                                                foreach (XmlNode childNode2 in childNode)
                                                {
                                                    foreach (XmlNode childNode3 in childNode2)
                                                    {
                                                        XmlNode parserID = childNode3.Attributes.GetNamedItem("ParserID");
                                                        if (parserID != null && parserID.Value != "")
                                                        {
                                                            comboBox.SelectedItem = "True";
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // On UseDatabase the working file's Parser ID goes into
                            // tmpDefaultParser rather than tmpParserID, because this screen saves
                            // through SaveParser with that field.
                            if (Convert.ToString(comboBox.Tag) == "ParserID")
                            {
                                comboBox.Items.Add("None");
                                comboBox.SelectedItem = "None";
                                fileInfo = FileManager.GetFilenames(paths.CustomParserPath);

                                foreach (FileInfo info in fileInfo)
                                {
                                    if (info.Extension.ToString() == ".xml")
                                    {
                                        comboBox.Items.Add(info.Name);
                                    }
                                }
                                foreach (FileInfo info in fileInfo)
                                {
                                    if (info.Extension.ToString() == ".default" && (comboBox.Items.IndexOf(Path.GetFileNameWithoutExtension(info.Name)) == -1))
                                    {
                                        comboBox.Items.Add(Path.GetFileNameWithoutExtension(info.Name));
                                    }
                                }

                                fileInfo = FileManager.GetFilenames(paths.TempPath);

                                foreach (FileInfo info in fileInfo)
                                {
                                    xmlDoc.Load(paths.TempPath + info.Name);

                                    if (xmlDoc.DocumentElement != null)
                                    {
                                        XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/descendant::Parser");

                                        if (xmlNode != null && xmlNode.Attributes.GetNamedItem("ID").Value != "")
                                        {
                                            comboBox.SelectedItem = xmlNode.Attributes.GetNamedItem("ID").Value;
                                            tmpDefaultParser = xmlNode.Attributes.GetNamedItem("ID").Value;
                                        }
                                    }
                                }
                            }
                            if (Convert.ToString(comboBox.Tag) == "DatabaseID")
                            {
                                comboBox.Items.Add("None");
                                comboBox.SelectedItem = "None";
                                fileInfo = FileManager.GetFilenames(paths.CustomDatabasePath);

                                foreach (FileInfo info in fileInfo)
                                {
                                    if (info.Extension.ToString() == ".xml")
                                    {
                                        comboBox.Items.Add(info.Name);
                                    }
                                }
                                foreach (FileInfo info in fileInfo)
                                {
                                    if (info.Extension.ToString() == ".default" && (comboBox.Items.IndexOf(Path.GetFileNameWithoutExtension(info.Name)) == -1))
                                    {
                                        comboBox.Items.Add(Path.GetFileNameWithoutExtension(info.Name));
                                    }
                                }

                                fileInfo = FileManager.GetFilenames(paths.TempPath);

                                foreach (FileInfo info in fileInfo)
                                {
                                    xmlDoc.Load(paths.TempPath + info.Name);

                                    if (xmlDoc.DocumentElement != null)
                                    {
                                        XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/descendant::Database");

                                        if (xmlNode != null && xmlNode.Attributes.GetNamedItem("ID").Value != "")
                                        {
                                            comboBox.SelectedItem = xmlNode.Attributes.GetNamedItem("ID").Value;
                                            tmpDatabaseMapID = xmlNode.Attributes.GetNamedItem("ID").Value;
                                        }
                                    }
                                }
                            }
                            break;
                        // UseOutputDevice starts at "False"; choosing "True" sets isOutputDevice
                        // in the selection handler.
                        case ScreenType.UseOutputDevice:
                            if (Convert.ToString(comboBox.Tag) == "UseOutputDevice")
                            {
                                comboBox.Items.Add("True");
                                comboBox.Items.Add("False");
                                comboBox.SelectedItem = "False";
                            }
                            break;
                        case ScreenType.OutputDeviceID:
                            if (comboBox.Tag != null)
                            {
                                // The APU list shows only table files whose root Table has a Type
                                // of APU in any case. Every .xml in the custom table folder must
                                // have a root Table element. For a .default entry the .default
                                // file itself is loaded to read its type, and the entry is listed
                                // without ".default".
                                if (Convert.ToString(comboBox.Tag) == "APU")
                                {
                                    comboBox.Items.Add("None");
                                    fileInfo = FileManager.GetFilenames(paths.CustomTablePath);
                                    foreach (FileInfo info in fileInfo)
                                    {
                                        if (info.Extension.ToString() == ".xml")
                                        {
                                            xmlDoc.Load(paths.CustomTablePath + info.Name);
                                            if (xmlDoc.DocumentElement != null)
                                            {
                                                XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/Table").Attributes["Type"];
                                                if (xmlNode != null && xmlNode.Value.ToUpper() == "APU")
                                                {
                                                    comboBox.Items.Add(info.Name);
                                                }
                                            }
                                        }
                                    }
                                    foreach (FileInfo info in fileInfo)
                                    {
                                        if (info.Extension.ToString() == ".default" && (comboBox.Items.IndexOf(Path.GetFileNameWithoutExtension(info.Name)) == -1))
                                        {
                                            xmlDoc.Load(paths.CustomTablePath + info.Name);
                                            if (xmlDoc.DocumentElement != null)
                                            {
                                                XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/Table").Attributes["Type"];
                                                if (xmlNode != null && xmlNode.Value.ToUpper() == "APU")
                                                {
                                                    comboBox.Items.Add(Path.GetFileNameWithoutExtension(info.Name));
                                                }
                                            }
                                        }
                                    }
                                    // After "None" is selected, the working file decides the
                                    // table. It uses the APU-typed child of OutputDevice/Tables
                                    // when an OutputDevices section exists, and otherwise a Table
                                    // element anywhere in the file. The item selected is its ID
                                    // plus ".xml", so it matches only list entries named after
                                    // that ID.
                                    comboBox.SelectedItem = "None";
                                    fileInfo = FileManager.GetFilenames(paths.TempPath);

                                    foreach (FileInfo info in fileInfo)
                                    {
                                        xmlDoc.Load(paths.TempPath + info.Name);

                                        if (xmlDoc.DocumentElement != null)
                                        {
                                            XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/descendant::OutputDevices");
                                            if (xmlNode != null)
                                            {
                                                // Once an OutputDevices section exists, it must
                                                // contain OutputDevice/Tables, which this loop
                                                // walks.
                                                foreach (XmlNode childNode in xmlNode.SelectSingleNode(@"OutputDevice/Tables"))
                                                {
                                                    XmlNode xmlChildNode = childNode.Attributes.GetNamedItem("Type");
                                                    if (xmlChildNode != null && xmlChildNode.Value.ToUpper() == "APU")
                                                    {
                                                        comboBox.SelectedItem = childNode.Attributes.GetNamedItem("ID").Value + ".xml";
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                XmlNode xmlNode2 = xmlDoc.DocumentElement.SelectSingleNode(@"/descendant::Table");
                                                if (xmlNode2 != null)
                                                {
                                                    XmlNode xmlChildNode2 = xmlNode2.Attributes.GetNamedItem("Type");
                                                    if (xmlChildNode2 != null && xmlChildNode2.Value.ToUpper() == "APU")
                                                    {
                                                        comboBox.SelectedItem = xmlNode2.Attributes.GetNamedItem("ID").Value + ".xml";
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // The ESN box is filled exactly like the APU box, with the type
                                // test switched to ESN.
                                if (Convert.ToString(comboBox.Tag) == "ESN")
                                {
                                    comboBox.Items.Add("None");
                                    fileInfo = FileManager.GetFilenames(paths.CustomTablePath);
                                    foreach (FileInfo info in fileInfo)
                                    {
                                        if (info.Extension.ToString() == ".xml")
                                        {
                                            xmlDoc.Load(paths.CustomTablePath + info.Name);
                                            if (xmlDoc.DocumentElement != null)
                                            {
                                                XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/Table").Attributes["Type"];
                                                if (xmlNode != null && xmlNode.Value.ToUpper() == "ESN")
                                                {
                                                    comboBox.Items.Add(info.Name);
                                                }
                                            }
                                        }
                                    }
                                    foreach (FileInfo info in fileInfo)
                                    {
                                        if (info.Extension.ToString() == ".default" && (comboBox.Items.IndexOf(Path.GetFileNameWithoutExtension(info.Name)) == -1))
                                        {
                                            xmlDoc.Load(paths.CustomTablePath + info.Name);
                                            if (xmlDoc.DocumentElement != null)
                                            {
                                                XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/Table").Attributes["Type"];
                                                if (xmlNode != null && xmlNode.Value.ToUpper() == "ESN")
                                                {
                                                    comboBox.Items.Add(Path.GetFileNameWithoutExtension(info.Name));
                                                }
                                            }
                                        }
                                    }
                                    comboBox.SelectedItem = "None";
                                    fileInfo = FileManager.GetFilenames(paths.TempPath);

                                    foreach (FileInfo info in fileInfo)
                                    {
                                        xmlDoc.Load(paths.TempPath + info.Name);

                                        if (xmlDoc.DocumentElement != null)
                                        {
                                            XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/descendant::OutputDevices");
                                            if (xmlNode != null)
                                            {
                                                foreach (XmlNode childNode in xmlNode.SelectSingleNode(@"OutputDevice/Tables"))
                                                {
                                                    XmlNode xmlChildNode = childNode.Attributes.GetNamedItem("Type");
                                                    if (xmlChildNode != null && xmlChildNode.Value.ToUpper() == "ESN")
                                                    {
                                                        comboBox.SelectedItem = childNode.Attributes.GetNamedItem("ID").Value + ".xml";
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                XmlNode xmlNode2 = xmlDoc.DocumentElement.SelectSingleNode(@"/descendant::Table");
                                                if (xmlNode2 != null)
                                                {
                                                    XmlNode xmlChildNode2 = xmlNode2.Attributes.GetNamedItem("Type");
                                                    if (xmlChildNode2 != null && xmlChildNode2.Value.ToUpper() == "ESN")
                                                    {
                                                        comboBox.SelectedItem = xmlNode2.Attributes.GetNamedItem("ID").Value + ".xml";
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        case ScreenType.ParserID:
                            if (comboBox.Tag != null)
                            {
                                // Parser types are listed by enum name, minus None; the selection
                                // handler turns the name back into the enum with Enum.Parse.
                                if (comboBox.Tag.Equals(typeof(ParserType)))
                                {
                                    foreach (string value in Enum.GetNames(typeof(ParserType)))
                                    {
                                        if (value != ParserType.None.ToString())
                                        {
                                            comboBox.Items.Add(value);
                                        }
                                    }
                                }
                            }
                            break;
                        case ScreenType.DatabaseMapID:
                            if (comboBox.Tag != null)
                            {
                                if (comboBox.Tag.Equals(typeof(DatabaseTableType)))
                                {
                                    foreach (string value in Enum.GetNames(typeof(DatabaseTableType)))
                                    {
                                        if (value != DatabaseTableType.None.ToString())
                                        {
                                            // None and SQL are both left out of the database map
                                            // type list.
                                            if (value != DatabaseTableType.SQL.ToString())
                                            {
                                                comboBox.Items.Add(value);
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        case ScreenType.TableID:
                            if (comboBox.Tag != null)
                            {
                                if (comboBox.Tag.Equals(typeof(TableType)))
                                {
                                    foreach (string value in Enum.GetNames(typeof(TableType)))
                                    {
                                        if (value != "None")
                                        {
                                            // APU and ESN entries carry a label. The TableID
                                            // handler splits on spaces and parses the first word,
                                            // so "APU (Autospawn Only)" becomes APU.
                                            if (value == "APU")
                                            {
                                                comboBox.Items.Add(value + " (Autospawn Only)");
                                            }
                                            else if (value == "ESN")
                                            {
                                                comboBox.Items.Add(value + " (Not for Autospawn)");
                                            }
                                            else
                                            {
                                                comboBox.Items.Add(value);
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        case ScreenType.InputDeviceID:
                            break;
                        case ScreenType.ConfigureInputDevice:
                            break;
                        case ScreenType.ConfigureOutputDevice:
                            break;
                        case ScreenType.SaveAndExit:
                            break;
                        case ScreenType.ConfigureParser:
                            break;
                        case ScreenType.ConfigureTable:
                            break;
                        case ScreenType.ConfigureDatabaseMap:
                            break;
                    }
                    break;
                case MenuGroup.EditMenu:
                    switch (ScreenType)
                    {
                        //static list
                        case ScreenType.ConnectionID:
                            // The edit menu lists existing files instead of enum values, and
                            // picking one copies it into the temp folder in the selection handler.
                            fileInfo = FileManager.GetFilenames(paths.CustomDevicePath);
                            foreach (FileInfo info in fileInfo)
                            {
                                // Saved connections are listed unless XmlManager reports them
                                // active: .xml files by full name and .default files without
                                // ".default", with duplicates skipped.
                                if (info.Extension.ToString() == ".xml" && comboBox.Items.IndexOf(info.Name) == -1)
                                {
                                    if (XmlManager.IsConnectionActive(paths.CustomDevicePath + info.Name) == false)
                                    {
                                        comboBox.Items.Add(info.Name);
                                    }
                                }
                                else if (info.Extension.ToString() == ".default" && (comboBox.Items.IndexOf(Path.GetFileNameWithoutExtension(info.Name)) == -1))
                                {
                                    // For a .default file the activity check is made on the
                                    // .default path itself.
                                    if (XmlManager.IsConnectionActive(paths.CustomDevicePath + info.Name) == false) 
                                    {
                                        comboBox.Items.Add(Path.GetFileNameWithoutExtension(info.Name));
                                    }
                                }
                            }

                            break;
                        // The edit menu fills AutoStart the same way, selecting the value from the
                        // working file that the ConnectionID selection copied in.
                        case ScreenType.ConnectionAutoStart:
                            comboBox.Items.Add("true");
                            comboBox.Items.Add("false");

                            fileInfo = FileManager.GetFilenames(paths.TempPath);

                            foreach (FileInfo info in fileInfo)
                            {
                                xmlDoc.Load(paths.TempPath + info.Name);

                                if (xmlDoc.DocumentElement != null)
                                {
                                    XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/ConnectionGroup");

                                    if (xmlNode != null && xmlNode.Attributes.Count > 0)
                                    {
                                        comboBox.SelectedItem = xmlNode.Attributes.GetNamedItem("AutoStart").Value;
                                    }
                                }
                            }
                            break;
                        case ScreenType.UseParser:
                            Button continueButton = Array.Find(toolbar, FindContinueButton);
                            Button addButton = Array.Find(toolbar, FindAddButton);
                            Button removeButton = Array.Find(toolbar, FindRemoveButton);

                            // Same as the new-menu Definition list, except that the provider
                            // element's Name is read without a presence check, so each provider
                            // element under Providers must have one.
                            if (Convert.ToString(comboBox.Tag) == "Definition")
                            {
                                comboBox.Items.Add("New");
                                comboBox.SelectedItem = "New";

                                fileInfo = FileManager.GetFilenames(paths.TempPath);

                                foreach (FileInfo info in fileInfo)
                                {
                                    xmlDoc.Load(paths.TempPath + info.Name);

                                    if (xmlDoc.DocumentElement != null)
                                    {
                                        XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/descendant::Providers");

                                        if (xmlNode != null)
                                        {
                                            foreach (XmlNode childNode in xmlNode)
                                            {
                                                foreach (XmlNode childNode2 in childNode)
                                                {
                                                    foreach (XmlNode childNode3 in childNode2)
                                                    {
                                                        if (childNode3 != null)
                                                        {
                                                            XmlNode name = childNode3.Attributes.GetNamedItem("Name");
                                                            if (name != null)
                                                            {
                                                                if (name.Value != "")
                                                                {
                                                                    string repoName = childNode.Attributes.GetNamedItem("Name").Value + " " + name.Value;
                                                                    if (NotUsed(repoName, 0))
                                                                    {
                                                                        Used = new string[] {
                                                                            repoName,
                                                                            childNode.Attributes.GetNamedItem("Name").Value, //provider
                                                                            name.Value,                                      //cos
                                                                            childNode3.Attributes.GetNamedItem("ParserID").Value,
                                                                            childNode3.Attributes.GetNamedItem("DatabaseMapID").Value
                                                                        };
                                                                        InUse.Add(Used);
                                                                        comboBox.Items.Add(repoName);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                if (comboBox.SelectedItem.ToString() == "New")
                                {
                                    addButton.Enabled = true;
                                    removeButton.Enabled = false;
                                }
                                else
                                {
                                    removeButton.Enabled = true;
                                }
                                if (comboBox.Items.Count < 2)
                                {
                                    continueButton.Enabled = false;
                                }
                                else
                                {
                                    continueButton.Enabled = true;
                                }
                            }
                             // Provider, CoS, ParserID and DatabaseID boxes in the edit menu are
                             // filled as in the new menu, from the support files and the custom
                             // folders, and the working file's IDs are preselected.
                             if (Convert.ToString(comboBox.Tag) == "Provider")
                            {
                                comboBox.Items.Add("None");
                                comboBox.SelectedItem = "None";
                                //add names from provider file to items
                                xmlDoc.Load(paths.SupportPath + "Providers.xml");

                                if (xmlDoc.DocumentElement != null)
                                {
                                    XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/descendant::Providers");

                                    if (xmlNode != null)
                                    {
                                        foreach (XmlNode childNode in xmlNode)
                                        {
                                            XmlNode name = childNode.Attributes.GetNamedItem("Name");
                                            if (name != null)
                                            {
                                                comboBox.Items.Add(name.Value);
                                            }
                                        }
                                    }
                                }
                            }
                            if (Convert.ToString(comboBox.Tag) == "CoS")
                            {
                                comboBox.Items.Add("None");
                                comboBox.SelectedItem = "None";
                                //add names from cos file to items
                                xmlDoc.Load(paths.SupportPath + "ClassOfService.xml");

                                if (xmlDoc.DocumentElement != null)
                                {
                                    XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/descendant::Costypes");

                                    if (xmlNode != null)
                                    {
                                        foreach (XmlNode childNode in xmlNode)
                                        {
                                            XmlNode name = childNode.Attributes.GetNamedItem("Name");
                                            if (name != null)
                                            {
                                                comboBox.Items.Add(name.Value);
                                            }
                                        }
                                    }
                                }
                            }
                            if (Convert.ToString(comboBox.Tag) == "ParserID")
                            {
                                comboBox.Items.Add("None");
                                comboBox.SelectedItem = "None";
                                fileInfo = FileManager.GetFilenames(paths.CustomParserPath);

                                foreach (FileInfo info in fileInfo)
                                {

                                    if (info.Extension.ToString() == ".xml")
                                    {
                                        comboBox.Items.Add(info.Name);
                                    }
                                }
                                foreach (FileInfo info in fileInfo)
                                {

                                    if (info.Extension.ToString() == ".default" && (comboBox.Items.IndexOf(Path.GetFileNameWithoutExtension(info.Name)) == -1))
                                    {
                                        comboBox.Items.Add(Path.GetFileNameWithoutExtension(info.Name));
                                    }
                                }
                                fileInfo = FileManager.GetFilenames(paths.TempPath);
                                foreach (FileInfo info in fileInfo)
                                {
                                    xmlDoc.Load(paths.TempPath + info.Name);

                                    if (xmlDoc.DocumentElement != null)
                                    {
                                        XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/descendant::Parser");

                                        if (xmlNode != null)
                                        {
                                            if (xmlNode.Attributes.GetNamedItem("ID").Value != "")
                                            {
                                                comboBox.SelectedItem = xmlNode.Attributes.GetNamedItem("ID").Value;
                                                tmpParserID = xmlNode.Attributes.GetNamedItem("ID").Value;
                                            }
                                        }
                                    }
                                }
                            }
                            if (Convert.ToString(comboBox.Tag) == "DatabaseID")
                            {
                                comboBox.Items.Add("None");
                                comboBox.SelectedItem = "None";
                                fileInfo = FileManager.GetFilenames(paths.CustomDatabasePath);
                                 
                                foreach (FileInfo info in fileInfo)
                                {
                                    
                                    if (info.Extension.ToString() == ".xml")
                                    {
                                        comboBox.Items.Add(info.Name);
                                    }
                                }
                                foreach (FileInfo info in fileInfo)
                                {

                                    if (info.Extension.ToString() == ".default" && (comboBox.Items.IndexOf(Path.GetFileNameWithoutExtension(info.Name)) == -1))
                                    {
                                        comboBox.Items.Add(Path.GetFileNameWithoutExtension(info.Name));
                                    }
                                }
                                fileInfo = FileManager.GetFilenames(paths.TempPath);
                                foreach (FileInfo info in fileInfo)
                                {
                                    xmlDoc.Load(paths.TempPath + info.Name);

                                    if (xmlDoc.DocumentElement != null)
                                    {
                                        XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/descendant::Database");

                                        if (xmlNode != null)
                                        {
                                            if (xmlNode.Attributes.GetNamedItem("ID").Value != "")
                                            {
                                                comboBox.SelectedItem = xmlNode.Attributes.GetNamedItem("ID").Value;
                                                tmpDatabaseMapID = xmlNode.Attributes.GetNamedItem("ID").Value;
                                            }
                                        }
                                    }
                                }
                            }
                            // In the edit menu a default is selected only when some row's ParserID
                            // equals the DefaultMapping's ParserID; if none matches, "None" stays
                            // selected.
                            if (Convert.ToString(comboBox.Tag) == "SetAsDefault")
                            {
                                comboBox.Items.Add("None");
                                comboBox.SelectedItem = "None";
                                foreach (string[] combinations in InUse)
                                {
                                    comboBox.Items.Add(combinations[3]); //parser id
                                }

                                fileInfo = FileManager.GetFilenames(paths.TempPath);

                                foreach (FileInfo info in fileInfo)
                                {
                                    xmlDoc.Load(paths.TempPath + info.Name);

                                    if (xmlDoc.DocumentElement != null)
                                    {
                                        //if existing provider entry, select it
                                        XmlNode xmlDefaultMapping = xmlDoc.DocumentElement.SelectSingleNode(@"/descendant::Providers/DefaultMapping");
                                        if (xmlDefaultMapping != null)
                                        {
                                            XmlNode xmlRepository = xmlDoc.DocumentElement.SelectSingleNode(@"/descendant::Providers");
                                            if (xmlRepository != null)
                                            {
                                                foreach (XmlNode childNode in xmlRepository)
                                                {
                                                    foreach (XmlNode childNode2 in childNode)
                                                    {
                                                        foreach (XmlNode childNode3 in childNode2)
                                                        {
                                                            if (childNode3 != null)
                                                            {
                                                                XmlNode parserID = childNode3.Attributes.GetNamedItem("ParserID");
                                                                if (parserID != null)
                                                                {
                                                                    if (parserID.Value == xmlDefaultMapping.Attributes.GetNamedItem("ParserID").Value)
                                                                    {
                                                                        comboBox.SelectedItem = childNode3.Attributes.GetNamedItem("ParserID").Value;
                                                                        tmpDefaultParser = childNode3.Attributes.GetNamedItem("ParserID").Value;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        case ScreenType.UseDatabase:
                            // Edit UseDatabase boxes follow the new menu: UseNew switches to True
                            // when any Providers entry has a ParserID, and the working file's
                            // Parser and Database IDs are selected.
                            if (Convert.ToString(comboBox.Tag) == "UseNew")
                            {
                                comboBox.Items.Add("True");
                                comboBox.Items.Add("False");
                                comboBox.SelectedItem = "False";

                                fileInfo = FileManager.GetFilenames(paths.TempPath);

                                foreach (FileInfo info in fileInfo)
                                {
                                    xmlDoc.Load(paths.TempPath + info.Name);

                                    if (xmlDoc.DocumentElement != null)
                                    {
                                        XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/descendant::Providers");

                                        if (xmlNode != null)
                                        {
                                            foreach (XmlNode childNode in xmlNode)
                                            {
                                                foreach (XmlNode childNode2 in childNode)
                                                {
                                                    foreach (XmlNode childNode3 in childNode2)
                                                    {
                                                        XmlNode parserID = childNode3.Attributes.GetNamedItem("ParserID");
                                                        if (parserID != null && parserID.Value != "")
                                                        {
                                                            comboBox.SelectedItem = "True";
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            if (Convert.ToString(comboBox.Tag) == "ParserID")
                            {
                                comboBox.Items.Add("None");
                                comboBox.SelectedItem = "None";
                                fileInfo = FileManager.GetFilenames(paths.CustomParserPath);

                                foreach (FileInfo info in fileInfo)
                                {

                                    if (info.Extension.ToString() == ".xml")
                                    {
                                        comboBox.Items.Add(info.Name);
                                    }
                                }
                                foreach (FileInfo info in fileInfo)
                                {

                                    if (info.Extension.ToString() == ".default" && (comboBox.Items.IndexOf(Path.GetFileNameWithoutExtension(info.Name)) == -1))
                                    {
                                        comboBox.Items.Add(Path.GetFileNameWithoutExtension(info.Name));
                                    }
                                }

                                fileInfo = FileManager.GetFilenames(paths.TempPath);

                                foreach (FileInfo info in fileInfo)
                                {
                                    xmlDoc.Load(paths.TempPath + info.Name);

                                    if (xmlDoc.DocumentElement != null)
                                    {
                                        XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/descendant::Parser");

                                        if (xmlNode != null)
                                        {
                                            if (xmlNode.Attributes.GetNamedItem("ID").Value != "")
                                            {
                                                comboBox.SelectedItem = xmlNode.Attributes.GetNamedItem("ID").Value;
                                                tmpDefaultParser = xmlNode.Attributes.GetNamedItem("ID").Value;
                                            }
                                        }
                                    }
                                }
                            }
                            if (Convert.ToString(comboBox.Tag) == "DatabaseID")
                            {
                                comboBox.Items.Add("None");
                                comboBox.SelectedItem = "None";
                                fileInfo = FileManager.GetFilenames(paths.CustomDatabasePath);

                                foreach (FileInfo info in fileInfo)
                                {

                                    if (info.Extension.ToString() == ".xml")
                                    {
                                        comboBox.Items.Add(info.Name);
                                    }
                                }
                                foreach (FileInfo info in fileInfo)
                                {

                                    if (info.Extension.ToString() == ".default" && (comboBox.Items.IndexOf(Path.GetFileNameWithoutExtension(info.Name)) == -1))
                                    {
                                        comboBox.Items.Add(Path.GetFileNameWithoutExtension(info.Name));
                                    }
                                }

                                fileInfo = FileManager.GetFilenames(paths.TempPath);

                                foreach (FileInfo info in fileInfo)
                                {
                                    xmlDoc.Load(paths.TempPath + info.Name);

                                    if (xmlDoc.DocumentElement != null)
                                    {
                                        XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/descendant::Database");

                                        if (xmlNode != null)
                                        {
                                            if (xmlNode.Attributes.GetNamedItem("ID").Value != "")
                                            {
                                                comboBox.SelectedItem = xmlNode.Attributes.GetNamedItem("ID").Value;
                                                tmpDatabaseMapID = xmlNode.Attributes.GetNamedItem("ID").Value;

                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        case ScreenType.UseOutputDevice:
                            if (Convert.ToString(comboBox.Tag) == "UseOutputDevice")
                            {
                                comboBox.Items.Add("True");
                                comboBox.Items.Add("False");
                                comboBox.SelectedItem = "False";
                            }
                            break;

                        // The edit-menu table lists match the new-menu ones, with the null test
                        // and the APU/ESN test nested instead of combined.
                        case ScreenType.OutputDeviceID:
                            if (comboBox.Tag != null)
                            {
                                if (Convert.ToString(comboBox.Tag) == "APU")
                                {
                                    comboBox.Items.Add("None");
                                    fileInfo = FileManager.GetFilenames(paths.CustomTablePath);
                                    foreach (FileInfo info in fileInfo)
                                    {
                                        if (info.Extension.ToString() == ".xml")
                                        {
                                            xmlDoc.Load(paths.CustomTablePath + info.Name);
                                            if (xmlDoc.DocumentElement != null)
                                            {
                                                XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/Table").Attributes["Type"];
                                                if (xmlNode != null)
                                                {
                                                    if (xmlNode.Value.ToUpper() == "APU")
                                                    {
                                                        comboBox.Items.Add(info.Name);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    foreach (FileInfo info in fileInfo)
                                    {
                                        if (info.Extension.ToString() == ".default" && (comboBox.Items.IndexOf(Path.GetFileNameWithoutExtension(info.Name)) == -1))
                                        {
                                            xmlDoc.Load(paths.CustomTablePath + info.Name);
                                            if (xmlDoc.DocumentElement != null)
                                            {
                                                XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/Table").Attributes["Type"];
                                                if (xmlNode != null)
                                                {
                                                    if (xmlNode.Value.ToUpper() == "APU")
                                                    {
                                                        comboBox.Items.Add(Path.GetFileNameWithoutExtension(info.Name));
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    comboBox.SelectedItem = "None";
                                    fileInfo = FileManager.GetFilenames(paths.TempPath);

                                    foreach (FileInfo info in fileInfo)
                                    {
                                        xmlDoc.Load(paths.TempPath + info.Name);

                                        if (xmlDoc.DocumentElement != null)
                                        {
                                            XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/descendant::OutputDevices");
                                            if (xmlNode != null)
                                            {
                                                foreach (XmlNode childNode in xmlNode.SelectSingleNode(@"OutputDevice/Tables"))
                                                {
                                                    XmlNode xmlChildNode = childNode.Attributes.GetNamedItem("Type");
                                                    if (xmlChildNode != null)
                                                    {
                                                        if (xmlChildNode.Value.ToUpper() == "APU")
                                                        {
                                                            comboBox.SelectedItem = childNode.Attributes.GetNamedItem("ID").Value + ".xml";
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                XmlNode xmlNode2 = xmlDoc.DocumentElement.SelectSingleNode(@"/descendant::Table");
                                                if (xmlNode2 != null)
                                                {
                                                    XmlNode xmlChildNode2 = xmlNode2.Attributes.GetNamedItem("Type");
                                                    if (xmlChildNode2 != null)
                                                    {
                                                        if (xmlChildNode2.Value.ToUpper() == "APU")
                                                        {
                                                            comboBox.SelectedItem = xmlNode2.Attributes.GetNamedItem("ID").Value + ".xml";
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                if (Convert.ToString(comboBox.Tag) == "ESN")
                                {
                                    comboBox.Items.Add("None");
                                    fileInfo = FileManager.GetFilenames(paths.CustomTablePath);
                                    foreach (FileInfo info in fileInfo)
                                    {
                                        if (info.Extension.ToString() == ".xml")
                                        {
                                            xmlDoc.Load(paths.CustomTablePath + info.Name);
                                            if (xmlDoc.DocumentElement != null)
                                            {
                                                XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/Table").Attributes["Type"];
                                                if (xmlNode != null)
                                                {
                                                    if (xmlNode.Value.ToUpper() == "ESN")
                                                    {
                                                        comboBox.Items.Add(info.Name);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    foreach (FileInfo info in fileInfo)
                                    {
                                        if (info.Extension.ToString() == ".default" && (comboBox.Items.IndexOf(Path.GetFileNameWithoutExtension(info.Name)) == -1))
                                        {
                                            xmlDoc.Load(paths.CustomTablePath + info.Name);
                                            if (xmlDoc.DocumentElement != null)
                                            {
                                                XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/Table").Attributes["Type"];
                                                if (xmlNode != null)
                                                {
                                                    if (xmlNode.Value.ToUpper() == "ESN")
                                                    {
                                                        comboBox.Items.Add(Path.GetFileNameWithoutExtension(info.Name));
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    comboBox.SelectedItem = "None";
                                    fileInfo = FileManager.GetFilenames(paths.TempPath);

                                    foreach (FileInfo info in fileInfo)
                                    {
                                        xmlDoc.Load(paths.TempPath + info.Name);

                                        if (xmlDoc.DocumentElement != null)
                                        {
                                            XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/descendant::OutputDevices");
                                            if (xmlNode != null)
                                            {
                                                foreach (XmlNode childNode in xmlNode.SelectSingleNode(@"OutputDevice/Tables"))
                                                {
                                                    XmlNode xmlChildNode = childNode.Attributes.GetNamedItem("Type");
                                                    if (xmlChildNode != null)
                                                    {
                                                        if (xmlChildNode.Value.ToUpper() == "ESN")
                                                        {
                                                            comboBox.SelectedItem = childNode.Attributes.GetNamedItem("ID").Value + ".xml";
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                XmlNode xmlNode2 = xmlDoc.DocumentElement.SelectSingleNode(@"/descendant::Table");
                                                if (xmlNode2 != null)
                                                {
                                                    XmlNode xmlChildNode2 = xmlNode2.Attributes.GetNamedItem("Type");
                                                    if (xmlChildNode2 != null)
                                                    {
                                                        if (xmlChildNode2.Value.ToUpper() == "ESN")
                                                        {
                                                            comboBox.SelectedItem = xmlNode2.Attributes.GetNamedItem("ID").Value + ".xml";
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        case ScreenType.ParserID:
                            // Existing parser files are offered for editing: .xml names as they
                            // are and .default names without ".default", each only once.
                            fileInfo = FileManager.GetFilenames(paths.CustomParserPath);

                            foreach (FileInfo info in fileInfo)
                            {
                                if (info.Extension.ToString() == ".xml" && comboBox.Items.IndexOf(info.Name) == -1)
                                {
                                    comboBox.Items.Add(info.Name);
                                }
                                if (info.Extension.ToString() == ".default" && (comboBox.Items.IndexOf(Path.GetFileNameWithoutExtension(info.Name)) == -1))
                                {
                                    comboBox.Items.Add(Path.GetFileNameWithoutExtension(info.Name));
                                }
                            }
                            break;
                        case ScreenType.DatabaseMapID:
                            fileInfo = FileManager.GetFilenames(paths.CustomDatabasePath);

                            foreach (FileInfo info in fileInfo)
                            {
                                // SQL.xml is kept out of the edit list. For a .default file the
                                // name without ".default" is compared, so SQL.xml.default is kept
                                // out as well.
                                if (info.Extension.ToString() == ".xml" && comboBox.Items.IndexOf(info.Name) == -1 && info.Name != "SQL.xml")
                                {
                                    comboBox.Items.Add(info.Name);
                                }
                                if (info.Extension.ToString() == ".default" && (comboBox.Items.IndexOf(Path.GetFileNameWithoutExtension(info.Name)) == -1) && Path.GetFileNameWithoutExtension(info.Name) != "SQL.xml")
                                {
                                    comboBox.Items.Add(Path.GetFileNameWithoutExtension(info.Name));
                                }
                            }
                            break;
                        case ScreenType.TableID:
                            // Existing table files are labelled by their Table Type: " (Autospawn
                            // Only)" for APU, " (Not for Autospawn)" for ESN, and no label
                            // otherwise. A .default entry is skipped when its base name already
                            // appears in any of the three forms. The TableID handler strips the
                            // label by splitting on spaces, so table file names must not contain
                            // spaces.
                            fileInfo = FileManager.GetFilenames(paths.CustomTablePath);

                            foreach (FileInfo info in fileInfo)
                            {
                                if (info.Extension.ToString() == ".xml" && comboBox.Items.IndexOf(info.Name) == -1)
                                {
                                    xmlDoc.Load(paths.CustomTablePath + info.Name);
                                    if (xmlDoc.DocumentElement != null)
                                    {
                                        XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/descendant::Table");
                                        if (xmlNode != null)
                                        {
                                            XmlNode xmlType = xmlNode.Attributes.GetNamedItem("Type");
                                            if (xmlType != null)
                                            {
                                                if (xmlType.Value.ToUpper() == "APU")
                                                {
                                                    comboBox.Items.Add(info.Name + " (Autospawn Only)");
                                                }
                                                else if (xmlType.Value.ToUpper() == "ESN")
                                                {
                                                    comboBox.Items.Add(info.Name + " (Not for Autospawn)");
                                                }
                                                else
                                                {
                                                    comboBox.Items.Add(info.Name);
                                                }
                                            }
                                            else
                                            {
                                                comboBox.Items.Add(info.Name);
                                            }
                                        }
                                    }
                                }
                                if (info.Extension.ToString() == ".default" && comboBox.Items.IndexOf(Path.GetFileNameWithoutExtension(info.Name)) == -1 && comboBox.Items.IndexOf(Path.GetFileNameWithoutExtension(info.Name) + " (Autospawn Only)") == -1 && comboBox.Items.IndexOf(Path.GetFileNameWithoutExtension(info.Name) + " (Not for Autospawn)") == -1)
                                {
                                    xmlDoc.Load(paths.CustomTablePath + info.Name);
                                    if (xmlDoc.DocumentElement != null)
                                    {
                                        XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/descendant::Table");
                                        if (xmlNode != null)
                                        {
                                            XmlNode xmlType = xmlNode.Attributes.GetNamedItem("Type");
                                            if (xmlType != null)
                                            {
                                                if (xmlType.Value.ToUpper() == "APU")
                                                {
                                                    comboBox.Items.Add(Path.GetFileNameWithoutExtension(info.Name) + " (Autospawn Only)");
                                                }
                                                else if (xmlType.Value.ToUpper() == "ESN")
                                                {
                                                    comboBox.Items.Add(Path.GetFileNameWithoutExtension(info.Name) + " (Not for Autospawn)");
                                                }
                                                else
                                                {
                                                    comboBox.Items.Add(Path.GetFileNameWithoutExtension(info.Name));
                                                }
                                            }
                                            else
                                            {
                                                comboBox.Items.Add(Path.GetFileNameWithoutExtension(info.Name));
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Fills a list view for the Configure screens from the working file in the temp folder.
        /// Input and output devices show one row per Properties child, with the element name and
        /// its inner text. Parser, database map and table screens show one row per Field through
        /// RefreshItemsInListView. Existing rows are cleared first.
        /// </summary>
        protected void AddItemsToListView(ExtendedListView extendedListView)
        {
            // The continue button is looked up once here, and each branch looks it up again before
            // enabling it.
            Button continueButton = Array.Find(toolbar, FindContinueButton);

            if (extendedListView.Items.Count > 0)
            {
                extendedListView.Items.Clear();
            }

            switch (ScreenType)
            {
                case ScreenType.ConfigureInputDevice:
                    fileInfo = FileManager.GetFilenames(paths.TempPath);

                    foreach (var info in fileInfo)
                    {
                        xmlDoc.Load(paths.TempPath + info.Name);

                        if (xmlDoc.DocumentElement != null)
                        {
                            // Children of InputDevice/Properties become name/value rows;
                            // OnSubItemClicked builds an editor keyed on the name in the row text.
                            XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/descendant::InputDevice/Properties");

                            if (xmlNode != null && xmlNode.HasChildNodes)
                            {
                                foreach (XmlNode childNode in xmlNode.ChildNodes)
                                {
                                    ListViewItem item = new ListViewItem(childNode.Name);
                                    string subItem = childNode.InnerText;
                                    item.SubItems.AddRange(new string[] { subItem });
                                    extendedListView.Items.Add(item);
                                }
                            }
                        }
                    }
                    
                    // Either menu group enables continue once the list is shown, so the page can
                    // be left without editing any property.
                    switch (MenuGroup)
                    {
                        case MenuGroup.NewMenu:
                            continueButton = Array.Find(toolbar, FindContinueButton);
                            if (continueButton != null)
                            {
                                continueButton.Enabled = true;
                            }
                            break;
                        case MenuGroup.EditMenu:
                            continueButton = Array.Find(toolbar, FindContinueButton);
                            if (continueButton != null)
                            {
                                continueButton.Enabled = true;
                            }
                            break;
                    }
                    break;
                case ScreenType.ConfigureOutputDevice:
                    fileInfo = FileManager.GetFilenames(paths.TempPath);

                    foreach (var info in fileInfo)
                    {
                        xmlDoc.Load(paths.TempPath + info.Name);

                        if (xmlDoc.DocumentElement != null)
                        {
                            XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/descendant::OutputDevice/Properties");

                            if (xmlNode != null && xmlNode.HasChildNodes)
                            {
                                foreach (XmlNode childNode in xmlNode.ChildNodes)
                                {
                                    // ComputerName, ConnectToIPAddress and ConnectToPort are not
                                    // listed, so they cannot be edited on this screen.
                                    if (childNode.Name != "ComputerName" && childNode.Name != "ConnectToIPAddress" && childNode.Name != "ConnectToPort")
                                    {
                                        ListViewItem item = new ListViewItem(childNode.Name);
                                        string subItem = childNode.InnerText;
                                        item.SubItems.AddRange(new string[] { subItem });
                                        extendedListView.Items.Add(item);
                                    }
                                }
                            }
                        }
                    }
                
                    switch (MenuGroup)
                    {
                        case MenuGroup.NewMenu:
                            continueButton = Array.Find(toolbar, FindContinueButton);
                            if (continueButton != null)
                            {
                                continueButton.Enabled = true;
                            }
                            break;
                        case MenuGroup.EditMenu:
                            continueButton = Array.Find(toolbar, FindContinueButton);
                            if (continueButton != null)
                            {
                                continueButton.Enabled = true;
                            }
                            break;
                    }
                    break;
                case ScreenType.ConfigureParser:
                    fileInfo = FileManager.GetFilenames(paths.TempPath);

                    foreach (var info in fileInfo)
                    {
                        xmlDoc.Load(paths.TempPath + info.Name);

                        if (xmlDoc.DocumentElement != null)
                        {
                            // The parser file is renumbered in memory before display but not
                            // saved, so the file on disk keeps its old numbers until an add or
                            // remove saves it.
                            NumberItemsInXMLDoc(xmlDoc);
                            RefreshItemsInListView(extendedListView);
                            itemFieldCount = extendedListView.Items.Count;
                        }
                    }
                    break;
                case ScreenType.ConfigureDatabaseMap:
                    fileInfo = FileManager.GetFilenames(paths.TempPath);

                    foreach (var info in fileInfo)
                    {
                        xmlDoc.Load(paths.TempPath + info.Name);

                        if (xmlDoc.DocumentElement != null)
                        {
                            // Database map rows are shown with the numbers stored in the file,
                            // without renumbering.
                            RefreshItemsInListView(extendedListView);
                            itemFieldCount = extendedListView.Items.Count;
                        }
                    }
                    break;
                case ScreenType.ConfigureTable:
                    fileInfo = FileManager.GetFilenames(paths.TempPath);

                    foreach (var info in fileInfo)
                    {
                        xmlDoc.Load(paths.TempPath + info.Name);

                        if (xmlDoc.DocumentElement != null)
                        {
                            NumberItemsInXMLDoc(xmlDoc);
                            RefreshItemsInListView(extendedListView);
                            itemFieldCount = extendedListView.Items.Count;
                        }
                    }

                    // Continue is enabled when any row has text in sub-item 2 or later, which in
                    // the layout AddNewItemToList writes means ComputerName, AvailableIP or Port.
                    // Sub-item 0 is the item number and 1 the APU/ESN value, so rows holding only
                    // that value leave continue off.
                    if (extendedListView.Items.Count > 0)
                    {
                        foreach (ListViewItem item in extendedListView.Items)
                        {
                            for (int i = 0; i < item.SubItems.Count; i++)
                            {
                                if (i > 1 && item.SubItems[i].Text != "")
                                {
                                    continueButton = Array.Find(toolbar, FindContinueButton);
                                    if (continueButton != null)
                                    {
                                        continueButton.Enabled = true;
                                    }
                                }
                            }
                        }
                    }
                    break;
                case ScreenType.TableID:
                    break;
                case ScreenType.DatabaseMapID:
                    break;
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Routes toolbar clicks. The button's Tag must be a ButtonType. The screen decides which
        /// ToolbarType is reported, following the grouping in LayoutToolbar. On the back/continue
        /// screens, DoAdd and DoRemove first edit every ExtendedListView on the page through
        /// AddNewItemToList or RemoveItemFromList and then report AddRemoveToolbar; other buttons
        /// report BackContinueToolbar.
        /// </summary>
        protected void OnClick(object sender, System.EventArgs e)
        {
            if (((Button)sender).Tag != null)
            {
                if (((Button)sender).Tag is ButtonType)
                {
                    ButtonType buttonType = (ButtonType)((Button)sender).Tag;
                    
                    // The ID screens report the continue-only toolbar and the view screens the
                    // exit toolbar.
                    if (ScreenType == ScreenType.ConnectionID || ScreenType == ScreenType.ParserID || ScreenType == ScreenType.DatabaseMapID || ScreenType == ScreenType.TableID)
                    {
                        OnButtonClicked(ToolbarType.ContinueToolbar, buttonType, ScreenType);
                    }
                    else if (ScreenType == ScreenType.ViewTracer || ScreenType == ScreenType.ViewSimulator || ScreenType == ScreenType.ViewHelp || ScreenType == ScreenType.ViewAbout)
                    {
                        OnButtonClicked(ToolbarType.ExitToolbar, buttonType, ScreenType);
                    }
                    else if (ScreenType == ScreenType.InputDeviceID || ScreenType == ScreenType.ConnectionAutoStart || ScreenType == ScreenType.ConfigureInputDevice || ScreenType == ScreenType.OutputDeviceID || ScreenType == ScreenType.UseOutputDevice || ScreenType == ScreenType.ConfigureOutputDevice || ScreenType == ScreenType.UseParser || ScreenType == ScreenType.UseDatabase || ScreenType == ScreenType.ConfigureParser || ScreenType == ScreenType.ConfigureDatabaseMap || ScreenType == ScreenType.ConfigureTable)
                    {
                        // UseParser belongs to this group. Its add and remove take effect in
                        // OnButtonClicked, because AddNewItemToList and RemoveItemFromList do
                        // nothing for it.
                        if (buttonType == ButtonType.DoAdd)
                        {
                            foreach (Control control in this.Controls)
                            {
                                // The exact-type test ignores classes derived from
                                // ExtendedListView.
                                if (control.GetType().Equals(typeof(ExtendedListView)))
                                {
                                    AddNewItemToList((ExtendedListView)control);
                                }
                            }

                            OnButtonClicked(ToolbarType.AddRemoveToolbar, buttonType, ScreenType);
                        }
                        else if (buttonType == ButtonType.DoRemove)
                        {
                            foreach (Control control in this.Controls)
                            {
                                if (control.GetType().Equals(typeof(ExtendedListView)))
                                {
                                    RemoveItemFromList((ExtendedListView)control);
                                }
                            }

                            OnButtonClicked(ToolbarType.AddRemoveToolbar, buttonType, ScreenType);
                        }
                        else
                        {
                            OnButtonClicked(ToolbarType.BackContinueToolbar, buttonType, ScreenType);
                        }
                    }
                    else if (ScreenType == ScreenType.SaveAndExit)
                    {
                        OnButtonClicked(ToolbarType.SaveExitToolbar, buttonType, ScreenType);
                    }
                }
            }
        }

        /// <summary>
        /// Copies text box input into the tmp fields and works out again whether continue is
        /// enabled. Each sender must be a TextBox with a Tag. The Tag is compared in upper case, so
        /// "ID", "Description" and "Port" match in any case. The handlers are attached before
        /// prefilling, so this also runs while LayoutTextBoxes fills the boxes from the working
        /// file.
        /// </summary>
        protected void OnTextChanged(object sender, System.EventArgs e)
        {
            switch (MenuGroup)
            {
                case MenuGroup.NewMenu:
                    switch (ScreenType)
                    {
                        case ScreenType.ConnectionID:
                            switch (((TextBox)sender).Tag.ToString().ToUpper())
                            {
                                case "ID":
                                    tmpConnectionId = ((TextBox)sender).Text;
                                    break;
                                case "DESCRIPTION":
                                    tmpConnectionDescription = ((TextBox)sender).Text;
                                    break;
                            }
                            // ConnectionID needs the ID, description, connection type and input
                            // device type. The same test runs in OnSelectedValueChanged, so typing
                            // and picking both keep the button in step.
                            if (tmpConnectionId == string.Empty || tmpConnectionDescription == string.Empty || tmpConnectionType == ConnectionType.None || tmpInputDeviceType == DeviceType.None)
                            {
                                Button button = Array.Find(toolbar, FindContinueButton);

                                if (button != null)
                                {
                                    button.Enabled = false;
                                }
                            }
                            else
                            {
                                Button button = Array.Find(toolbar, FindContinueButton);

                                if (button != null)
                                {
                                    button.Enabled = true;
                                }
                            }
                            break;

                        case ScreenType.InputDeviceID:
                            switch (((TextBox)sender).Tag.ToString().ToUpper())
                            {
                                case "ID":
                                    tmpInputDeviceId = ((TextBox)sender).Text;
                                    break;
                                case "DESCRIPTION":
                                    tmpInputDeviceDescription = ((TextBox)sender).Text;
                                    break;
                            }
                            // InputDeviceID needs only the ID and the description.
                            if (tmpInputDeviceId == string.Empty || tmpInputDeviceDescription == string.Empty)
                            {
                                Button button = Array.Find(toolbar, FindContinueButton);

                                if (button != null)
                                {
                                    button.Enabled = false;
                                }
                            }
                            else
                            {
                                Button button = Array.Find(toolbar, FindContinueButton);

                                if (button != null)
                                {
                                    button.Enabled = true;
                                }
                            }
                            break;

                        case ScreenType.UseOutputDevice:
                            if (((TextBox)sender).Tag.ToString().ToUpper() == "PORT")
                            {
                                tmpOutputDevicePort = ((TextBox)sender).Text;
                            }

                            // With autospawn on, continue is turned off while the APU table is
                            // "None" or the port is empty. With autospawn off, or with both values
                            // present, the cached continueButton field is enabled.
                            if (tmpOutputDeviceAutospawn == true)
                            {
                                if (tmpOutputAPUTable.ToUpper() == "NONE" || tmpOutputDevicePort == string.Empty)
                                {
                                    Button button = Array.Find(toolbar, FindContinueButton);

                                    if (button != null)
                                    {
                                        button.Enabled = false;
                                    }
                                    else
                                    {
                                        button.Enabled = true;
                                    }
                                }
                                else
                                {
                                    //make continue always available
                                    continueButton.Enabled = true;
                                }
                            }
                            else
                            {
                                //make continue always available
                                continueButton.Enabled = true;
                            }
                            break;
                        
                        case ScreenType.OutputDeviceID:
                            switch (((TextBox)sender).Tag.ToString().ToUpper())
                            {
                                case "ID":
                                    tmpOutputDeviceId = ((TextBox)sender).Text;
                                    break;
                                case "DESCRIPTION":
                                    tmpOutputDeviceDescription = ((TextBox)sender).Text;
                                    break;
                                case "PORT":
                                    tmpOutputDevicePort = ((TextBox)sender).Text;
                                    break;
                            }

                            // With autospawn on and the APU table or port missing, continue is
                            // turned off and the handler returns before the ID checks.
                            if (tmpOutputDeviceAutospawn == true)
                            {
                                if (tmpOutputAPUTable.ToUpper() == "NONE" || tmpOutputDevicePort == string.Empty)
                                {
                                    Button button2 = Array.Find(toolbar, FindContinueButton);

                                    if (button2 != null)
                                    {
                                        button2.Enabled = false;
                                        return;
                                    }
                                    else
                                    {
                                        button2.Enabled = true;
                                    }
                                }
                            }

                            // With the ID or description empty, continue stays on only while no
                            // output device type is chosen, so the page can be passed without
                            // configuring an output device. Once a type is chosen, both texts are
                            // needed.
                            if (tmpOutputDeviceId == string.Empty || tmpOutputDeviceDescription == string.Empty)
                            {
                                if (tmpOutputDeviceType == DeviceType.None)
                                {
                                    Button button = Array.Find(toolbar, FindContinueButton);

                                    if (button != null)
                                    {
                                        button.Enabled = true;
                                    }
                                }
                                else
                                {
                                    Button button = Array.Find(toolbar, FindContinueButton);

                                    if (button != null)
                                    {
                                        button.Enabled = false;
                                    }
                                }

                            }
                            else
                            {
                                if (tmpOutputDeviceType != DeviceType.ExtSerialPort || tmpOutputDeviceType != DeviceType.ExtClientSocket || tmpOutputDeviceType != DeviceType.ExtServerSocket)
                                {
                                    Button button = Array.Find(toolbar, FindContinueButton);

                                    if (button != null)
                                    {
                                        button.Enabled = true;
                                    }
                                }
                                else
                                {
                                    Button button = Array.Find(toolbar, FindContinueButton);

                                    if (button != null)
                                    {
                                        //force save through reconfigure screen 
                                        button.Enabled = false;
                                    }
                                }
                            }
                            break;

                        case ScreenType.ParserID:
                            // ParserID, DatabaseMapID and TableID each need an ID, a description
                            // and a type other than None before continue is enabled; the type
                            // comes from the combo handler.
                            switch (((TextBox)sender).Tag.ToString().ToUpper())
                            {
                                case "ID":
                                    tmpParserID = ((TextBox)sender).Text;
                                    break;
                                case "DESCRIPTION":
                                    tmpParserDescription = ((TextBox)sender).Text;
                                    break;
                            }

                            if (tmpParserID == string.Empty || tmpParserDescription == string.Empty || tmpParserType == ParserType.None)
                            {
                                Button button = Array.Find(toolbar, FindContinueButton);

                                if (button != null)
                                {
                                    button.Enabled = false;
                                }
                            }
                            else
                            {
                                Button button = Array.Find(toolbar, FindContinueButton);

                                if (button != null)
                                {
                                    button.Enabled = true;
                                }
                            }
                            break;

                        case ScreenType.DatabaseMapID:
                            switch (((TextBox)sender).Tag.ToString().ToUpper())
                            {
                                case "ID":
                                    tmpDatabaseMapID = ((TextBox)sender).Text;
                                    break;
                                case "DESCRIPTION":
                                    tmpDatabaseMapDescription = ((TextBox)sender).Text;
                                    break;
                            }

                            if (tmpDatabaseMapID == string.Empty || tmpDatabaseMapDescription == string.Empty || tmpDatabaseTableType == DatabaseTableType.None)
                            {
                                Button button = Array.Find(toolbar, FindContinueButton);

                                if (button != null)
                                {
                                    button.Enabled = false;
                                }
                            }
                            else
                            {
                                Button button = Array.Find(toolbar, FindContinueButton);

                                if (button != null)
                                {
                                    button.Enabled = true;
                                }
                            }
                            break;

                        case ScreenType.TableID:
                            switch (((TextBox)sender).Tag.ToString().ToUpper())
                            {
                                case "ID":
                                    tmpTableId = ((TextBox)sender).Text;
                                    break;
                                case "DESCRIPTION":
                                    tmpTableDescription = ((TextBox)sender).Text;
                                    break;
                            }
                            if (tmpTableId == string.Empty || tmpTableDescription == string.Empty || tmpTableType == TableType.None)
                            {
                                Button button = Array.Find(toolbar, FindContinueButton);

                                if (button != null)
                                {
                                    button.Enabled = false;
                                }
                            }
                            else
                            {
                                Button button = Array.Find(toolbar, FindContinueButton);

                                if (button != null)
                                {
                                    button.Enabled = true;
                                }
                            }
                            break;

                        //below are not used, keep removed from if statement
                        case ScreenType.ConfigureInputDevice:
                            break;
                        case ScreenType.UseParser:
                            break;
                        case ScreenType.UseDatabase:
                            break;
                        case ScreenType.ConfigureParser:
                            break;
                        case ScreenType.ConfigureTable:
                            break;
                    }
                    break;
                case MenuGroup.EditMenu:

                    // In the edit menu only the input device, output device and UseOutputDevice
                    // text boxes are tracked; the ID screens there pick an existing file instead.
                    switch (ScreenType)
                    {
                        case ScreenType.InputDeviceID:
                            switch (((TextBox)sender).Tag.ToString().ToUpper())
                            {
                                case "ID":
                                    tmpInputDeviceId = ((TextBox)sender).Text;
                                    break;
                                case "DESCRIPTION":
                                    tmpInputDeviceDescription = ((TextBox)sender).Text;
                                    break;
                            }
                            if (tmpInputDeviceId == string.Empty || tmpInputDeviceDescription == string.Empty)
                            {
                                Button button = Array.Find(toolbar, FindContinueButton);

                                if (button != null)
                                {
                                    button.Enabled = false;
                                }
                            }
                            else
                            {
                                Button button = Array.Find(toolbar, FindContinueButton);

                                if (button != null)
                                {
                                    button.Enabled = true;
                                }
                            }
                            break;

                        case ScreenType.UseOutputDevice:
                            if (((TextBox)sender).Tag.ToString().ToUpper() == "PORT")
                            {
                                tmpOutputDevicePort = ((TextBox)sender).Text;
                            }

                            if (tmpOutputDeviceAutospawn == true)
                            {
                                if (tmpOutputAPUTable.ToUpper() == "NONE" || tmpOutputDevicePort == string.Empty)
                                {
                                    Button button = Array.Find(toolbar, FindContinueButton);

                                    if (button != null)
                                    {
                                        button.Enabled = false;
                                    }
                                    else
                                    {
                                        button.Enabled = true;
                                    }
                                }
                                else
                                {
                                    //make continue always available
                                    continueButton.Enabled = true;
                                }
                            }
                            else
                            {
                                //make continue always available
                                continueButton.Enabled = true;
                            }
                            break;
                        
                        case ScreenType.OutputDeviceID:
                            switch (((TextBox)sender).Tag.ToString().ToUpper())
                            {
                                case "ID":
                                    tmpOutputDeviceId = ((TextBox)sender).Text;
                                    break;
                                case "DESCRIPTION":
                                    tmpOutputDeviceDescription = ((TextBox)sender).Text;
                                    break;
                                case "PORT":
                                    tmpOutputDevicePort = ((TextBox)sender).Text;
                                    break;
                            }

                            if (tmpOutputDeviceAutospawn == true)
                            {
                                if (tmpOutputAPUTable.ToUpper() == "NONE" || tmpOutputDevicePort == string.Empty)
                                {
                                    Button button2 = Array.Find(toolbar, FindContinueButton);

                                    if (button2 != null)
                                    {
                                        button2.Enabled = false;
                                        return;
                                    }
                                    else
                                    {
                                        button2.Enabled = true;
                                    }
                                }
                            }

                            if (tmpOutputDeviceId == string.Empty || tmpOutputDeviceDescription == string.Empty)
                            {
                                if (tmpOutputDeviceType == DeviceType.None)
                                {
                                    Button button = Array.Find(toolbar, FindContinueButton);

                                    if (button != null)
                                    {
                                        button.Enabled = true;
                                    }
                                }
                                else
                                {
                                    Button button = Array.Find(toolbar, FindContinueButton);

                                    if (button != null)
                                    {
                                        button.Enabled = false;
                                    }
                                }

                            }
                            else
                            {
                                if (tmpOutputDeviceType != DeviceType.ExtSerialPort || tmpOutputDeviceType != DeviceType.ExtClientSocket || tmpOutputDeviceType != DeviceType.ExtServerSocket)
                                {
                                    Button button = Array.Find(toolbar, FindContinueButton);

                                    if (button != null)
                                    {
                                        button.Enabled = true;
                                    }
                                }
                                else
                                {
                                    Button button = Array.Find(toolbar, FindContinueButton);

                                    if (button != null)
                                    {
                                        //force save through reconfigure screen 
                                        button.Enabled = false;
                                    }
                                }
                            }
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Reacts to combo box selections by MenuGroup and ScreenType. It records the choice in tmp
        /// fields, and on the type and ID screens it empties the temp folder and copies in a fresh
        /// working file: a default template in the new menu, or an existing or .default file in the
        /// edit menu. It then works out the continue, add and remove buttons again. It also runs
        /// during layout for each selection AddItemsToComboBox makes, and again whenever code here
        /// sets SelectedItem on another combo box.
        /// </summary>
        protected void OnSelectedValueChanged(object sender, System.EventArgs e)
        {
            switch (MenuGroup)
            {
                case MenuGroup.NewMenu:
                    switch (ScreenType)
                    {
                        case ScreenType.ConnectionID:
                            if (((ComboBox)sender).Tag != null)
                            {
                                if (((ComboBox)sender).Tag.Equals(typeof(ConnectionType)))
                                {
                                    if (((ComboBox)sender).SelectedItem != null)
                                    {
                                        tmpConnectionType = (ConnectionType)Enum.Parse(typeof(ConnectionType), ((ComboBox)sender).SelectedItem.ToString());
                                    }
                                }
                                else if (((ComboBox)sender).Tag.Equals(typeof(DeviceType)))
                                {
                                    if (((ComboBox)sender).SelectedItem != null)
                                    {
                                        // The temp folder is emptied first, so it ends up holding
                                        // only the new working copy that later screens load.
                                        FileInfo[] destinationFile = FileManager.GetFilenames(paths.TempPath);


                                        foreach (FileInfo fileInformation in destinationFile)
                                        {
                                            fileInformation.Delete();
                                        }

                                        // The selected text is parsed back into the enum, so the
                                        // items must be exact DeviceType names.
                                        tmpInputDeviceType = (DeviceType)Enum.Parse(typeof(DeviceType), ((ComboBox)sender).SelectedItem.ToString());
                                        if (tmpInputDeviceType != DeviceType.None)
                                        {
                                            // Before the copy, every .xml file in the default
                                            // device folder is deleted, leaving the .default
                                            // templates there.
                                            FileInfo[] sourceFile = FileManager.GetFilenames(paths.DefaultDevicePath);

                                            foreach (var fileInformation in sourceFile)
                                            {
                                                if (fileInformation.Extension.ToString() == ".xml")
                                                {
                                                    fileInformation.Delete();
                                                }
                                            }

                                            // The template named by the type's enum description is
                                            // copied into temp without ".default". Example: a type
                                            // whose description is "X" copies
                                            // DefaultDevicePath\X.xml.default to TempPath +
                                            // "X.xml", the file that every later screen reads and
                                            // saves.
                                            FileManager.CopyFile(paths.DefaultDevicePath + "\\" + EnumManager.GetEnumItemDescription(tmpInputDeviceType) + ".xml.default", paths.TempPath + EnumManager.GetEnumItemDescription(tmpInputDeviceType) + ".xml");
                                        }
                                    }
                                }
                            }

                            if (tmpConnectionId == string.Empty || tmpConnectionDescription == string.Empty || tmpConnectionType == ConnectionType.None || tmpInputDeviceType == DeviceType.None)
                            {
                                Button button = Array.Find(toolbar, FindContinueButton);

                                if (button != null)
                                {
                                    button.Enabled = false;
                                }
                            }
                            else
                            {
                                Button button = Array.Find(toolbar, FindContinueButton);

                                if (button != null)
                                {
                                    button.Enabled = true;
                                }
                            }
                            break;

                        case ScreenType.ConnectionAutoStart:
                            // Any selection enables continue, and a cleared selection turns it
                            // off.
                            if (((ComboBox)sender).SelectedItem != null)
                            {
                                tmpAutoStartConnection = ((ComboBox)sender).SelectedItem.ToString();
                                Button button = Array.Find(toolbar, FindContinueButton);

                                if (button != null)
                                {
                                    button.Enabled = true;
                                }
                                else
                                {
                                    button.Enabled = false;
                                }
                            }
                            else
                            {
                                Button button = Array.Find(toolbar, FindContinueButton);

                                if (button != null)
                                {
                                    button.Enabled = false;
                                }
                            }
                            break;

                        // Handles the UseParser boxes. Picking a stored definition loads its row
                        // into the Provider, CoS, ParserID and DatabaseID boxes, and picking "New"
                        // resets them. The other boxes record their choice. ParserID and
                        // DatabaseID first offer to replace the file with a newer .default
                        // version.
                        case ScreenType.UseParser:
                            Button addButton = Array.Find(toolbar, FindAddButton);
                            Button removeButton = Array.Find(toolbar, FindRemoveButton);

                            if (sender is ComboBox)
                            {
                                if (((ComboBox)sender).Tag.ToString() == "Definition")
                                {
                                    if (((ComboBox)sender).SelectedItem.ToString() != "New")
                                    {
                                        tmpDefinition = ((ComboBox)sender).SelectedItem.ToString();

                                        foreach (string[] combinations in InUse)
                                        {
                                            if (((ComboBox)sender).SelectedItem.ToString() == combinations[0])
                                            {
                                                ComboBox cbox = null;
                                                //select declared provider and cos
                                                cbox = (ComboBox)GetControl("Provider");
                                                if (cbox != null)
                                                {
                                                    tmpProvider = combinations[1];
                                                    cbox.SelectedItem = combinations[1];
                                                }
                                                cbox = (ComboBox)GetControl("CoS");
                                                if (cbox != null)
                                                {
                                                    tmpCoS = combinations[2];
                                                    cbox.SelectedItem = combinations[2];
                                                }
                                                cbox = (ComboBox)GetControl("ParserID");
                                                if (cbox != null)
                                                {
                                                    tmpParserID = combinations[3];
                                                    // The row's parser and database IDs are added as
                                                    // items before they are selected, so they can be
                                                    // shown even if the lists do not already contain
                                                    // them.
                                                    cbox.Items.Add(combinations[3]);
                                                    cbox.SelectedItem = combinations[3];
                                                }
                                                cbox = (ComboBox)GetControl("DatabaseID");
                                                if (cbox != null)
                                                {
                                                    tmpDatabaseMapID = combinations[4];
                                                    cbox.Items.Add(combinations[4]);
                                                    cbox.SelectedItem = combinations[4];
                                                }
                                            }
                                        }
                                        //replace values in InUse
                                        foreach (string[] combinations in InUse)
                                        {
                                            // The current tmp values are written back into the
                                            // selected row, so edits made through the other boxes
                                            // stay in InUse; an empty value leaves the row's entry
                                            // unchanged.
                                            if (tmpDefinition == combinations[0])
                                            {
                                                if (tmpProvider != "")
                                                {
                                                    combinations[1] = tmpProvider;
                                                }
                                                if (tmpCoS != "")
                                                {
                                                    combinations[2] = tmpCoS;
                                                }
                                                if (tmpParserID != "")
                                                {
                                                    combinations[3] = tmpParserID;
                                                }
                                                if (tmpDatabaseMapID != "")
                                                {
                                                    combinations[4] = tmpDatabaseMapID;
                                                }
                                            }
                                        }
                                    }
                                    else //reset values
                                    {
                                        // Going back to "New" puts every box back to "None" and
                                        // clears the tmp fields. The new menu clears provider and
                                        // CoS to empty strings, where the edit menu uses "None".
                                        ComboBox cbox = null;
                                        cbox = (ComboBox)GetControl("Provider");
                                        if (cbox != null)
                                        {
                                            cbox.SelectedItem = "None";
                                        }
                                        cbox = (ComboBox)GetControl("CoS");
                                        if (cbox != null)
                                        {
                                            cbox.SelectedItem = "None";
                                        }
                                        cbox = (ComboBox)GetControl("ParserID");
                                        if (cbox != null)
                                        {
                                            cbox.SelectedItem = "None";
                                        }
                                        cbox = (ComboBox)GetControl("DatabaseID");
                                        if (cbox != null)
                                        {
                                            cbox.SelectedItem = "None";
                                        }
                                        tmpDefinition = "";
                                        tmpProvider = "";
                                        tmpCoS = "";
                                        tmpParserID = "";
                                        tmpDatabaseMapID = "";
                                    }
                                }
                                if (((ComboBox)sender).Tag.ToString() == "Provider")
                                {
                                    tmpProvider = ((ComboBox)sender).SelectedItem.ToString();
                                }
                                if (((ComboBox)sender).Tag.ToString() == "CoS")
                                {
                                    tmpCoS = ((ComboBox)sender).SelectedItem.ToString();
                                }
                                if (((ComboBox)sender).Tag.ToString() == "ParserID")
                                {
                                    if (((ComboBox)sender).SelectedItem.ToString() != "None")
                                    {
                                        // IsNewVersion returns the .default path when the user
                                        // accepts a newer version or when only the .default
                                        // exists. ReplaceConfigFile then archives the current file
                                        // and copies the .default over it before the ID is
                                        // recorded.
                                        string temp = IsNewVersion(paths.CustomParserPath, ((ComboBox)sender).SelectedItem.ToString(), "//descendant::Parser");
                                        if (temp.IndexOf(".default") != -1)
                                        {
                                            ReplaceConfigFile(paths.CustomParserPath, temp);
                                        }
                                        tmpParserID = ((ComboBox)sender).SelectedItem.ToString();
                                    }
                                    else
                                    {
                                        tmpParserID = "";
                                    }
                                }
                                if (((ComboBox)sender).Tag.ToString() == "DatabaseID")
                                {
                                    if (((ComboBox)sender).SelectedItem.ToString() != "None")
                                    {
                                        string temp = IsNewVersion(paths.CustomDatabasePath, ((ComboBox)sender).SelectedItem.ToString(), "//descendant::Database");
                                        if (temp.IndexOf(".default") != -1)
                                        {
                                            ReplaceConfigFile(paths.CustomDatabasePath, temp);
                                        }
                                        tmpDatabaseMapID = ((ComboBox)sender).SelectedItem.ToString();
                                    }
                                    else
                                    {
                                        tmpDatabaseMapID = "";
                                    }
                                }

                                if (((ComboBox)sender).Tag.ToString() == "SetAsDefault")
                                {
                                    if (((ComboBox)sender).SelectedItem.ToString() != "None")
                                    {
                                        tmpDefaultParser = ((ComboBox)sender).SelectedItem.ToString();
                                    }
                                    else
                                    {
                                        tmpDefaultParser = "";
                                    }
                                }
                            }

                            // With a stored definition shown, Add is off and Remove on, and
                            // continue needs at least one row and a default parser.
                            if (tmpDefinition != "")
                            {
                                addButton.Enabled = false;
                                removeButton.Enabled = true;
                                //if something is in the list of proper combos and a default parser is chosen, enable next
                                if (InUse.Count > 0 && tmpDefaultParser != "")
                                {
                                    continueButton.Enabled = true;
                                }
                                else
                                {
                                    continueButton.Enabled = false;
                                }
                            }
                            else
                            {
                                // For "New", Add is offered once provider or CoS is not "NONE" and
                                // both a parser and a database are chosen, and continue is turned
                                // off while such a combination is pending. An empty provider or
                                // CoS string also passes the "NONE" test.
                                if ((tmpProvider.ToUpper() != "NONE" || tmpCoS.ToUpper() != "NONE") && tmpParserID != "" && tmpDatabaseMapID != "")
                                {
                                    addButton.Enabled = true;
                                    removeButton.Enabled = false;
                                    continueButton.Enabled = false;
                                }
                                else
                                {
                                    addButton.Enabled = false;
                                    removeButton.Enabled = false;
                                    //if something is in the list of proper combos and a default parser is chosen, enable next
                                    if (InUse.Count > 0 && tmpDefaultParser != "")
                                    {
                                        continueButton.Enabled = true;
                                    }
                                    else
                                    {
                                        continueButton.Enabled = false;
                                    }
                                }
                            }
                            break;

                        case ScreenType.UseDatabase:
                            if (sender is ComboBox)
                            {
                                // UseNew sets isMulti, which on its own lets continue through;
                                // otherwise both a parser and a database map must be chosen.
                                if (((ComboBox)sender).Tag.ToString() == "UseNew")
                                {
                                    if (((ComboBox)sender).SelectedItem.ToString() == "True")
                                    {
                                        isMulti = true;
                                    }
                                    else
                                    {
                                        isMulti = false;
                                    }
                                }
                                if (((ComboBox)sender).Tag.ToString() == "ParserID")
                                {
                                    if (((ComboBox)sender).SelectedItem.ToString() != "None")
                                    {
                                        string temp = IsNewVersion(paths.CustomParserPath, ((ComboBox)sender).SelectedItem.ToString(), "//descendant::Parser");
                                        if (temp.IndexOf(".default") != -1)
                                        {
                                            ReplaceConfigFile(paths.CustomParserPath, temp);
                                        }
                                        tmpDefaultParser = ((ComboBox)sender).SelectedItem.ToString();
                                    }
                                    else
                                    {
                                        tmpDefaultParser = "";
                                    }
                                }
                                if (((ComboBox)sender).Tag.ToString() == "DatabaseID")
                                {
                                    if (((ComboBox)sender).SelectedItem.ToString() != "None")
                                    {
                                        string temp = IsNewVersion(paths.CustomDatabasePath, ((ComboBox)sender).SelectedItem.ToString(), "//descendant::Database");
                                        if (temp.IndexOf(".default") != -1)
                                        {
                                            ReplaceConfigFile(paths.CustomDatabasePath, temp);
                                        }
                                        tmpDatabaseMapID = ((ComboBox)sender).SelectedItem.ToString();
                                    }
                                    else
                                    {
                                        tmpDatabaseMapID = "";
                                    }
                                }
                            }
                            //if multi is selected, enable continue
                            //if not, multi is false and
                            //if either parser/database is None, disable continue
                            if (isMulti)
                            {
                                continueButton.Enabled = true;
                            }
                            else
                            {
                                if (tmpDefaultParser != "" && tmpDatabaseMapID != "")
                                {
                                    continueButton.Enabled = true;
                                }
                                else
                                {
                                    continueButton.Enabled = false;
                                }
                            }
                            break;

                        case ScreenType.UseOutputDevice:
                            // Any selection on UseOutputDevice enables continue, whatever was
                            // chosen.
                            if (sender is ComboBox)
                            {
                                if (((ComboBox)sender).Tag.ToString() == "UseOutputDevice")
                                {
                                    if (((ComboBox)sender).SelectedItem.ToString() == "True")
                                    {
                                        isOutputDevice = true;
                                    }
                                    else
                                    {
                                        isOutputDevice = false;
                                    }
                                }
                                continueButton.Enabled = true;
                            }
                            break;

                        case ScreenType.OutputDeviceID:
                            if (((ComboBox)sender).Tag != null)
                            {
                                // The device type box is tagged with typeof(DeviceType).
                                // GetControl matches it through the tag's ToString, which gives
                                // the full type name used below.
                                if (((ComboBox)sender).Tag.Equals(typeof(DeviceType)))
                                {
                                    if (((ComboBox)sender).SelectedItem != null)
                                    {
                                        tmpOutputDeviceType = (DeviceType)Enum.Parse(typeof(DeviceType), ((ComboBox)sender).SelectedItem.ToString());
                                    }
                                }
                                else if (Convert.ToString(((ComboBox)sender).Tag).ToUpper() == "APU")
                                {
                                    // Choosing an APU table turns autospawn on, forces the device
                                    // type box to ExtClientSocket and locks it. Choosing None
                                    // turns autospawn off and unlocks the box after setting it
                                    // back to None.
                                    if (Convert.ToString(((ComboBox)sender).SelectedItem).ToUpper() != "NONE")
                                    {
                                        tmpOutputAPUTable = Convert.ToString(((ComboBox)sender).SelectedItem);
                                        tmpOutputDeviceAutospawn = true;

                                        ComboBox cbox = null;
                                        cbox = (ComboBox)GetControl("RemoteConnectionManager.Enums.DeviceType");
                                        if (cbox != null)
                                        {
                                            cbox.SelectedItem = DeviceType.ExtClientSocket.ToString();
                                            cbox.Enabled = false;
                                        }
                                    }
                                    else
                                    {
                                        tmpOutputAPUTable = string.Empty;
                                        tmpOutputDeviceAutospawn = false;

                                        ComboBox cbox = null;
                                        cbox = (ComboBox)GetControl("RemoteConnectionManager.Enums.DeviceType");
                                        if (cbox != null)
                                        {
                                            cbox.SelectedItem = DeviceType.None.ToString();
                                            cbox.Enabled = true;
                                        }
                                    }
                                }
                                else if (Convert.ToString(((ComboBox)sender).Tag).ToUpper() == "ESN")
                                {
                                    if (Convert.ToString(((ComboBox)sender).SelectedItem).ToUpper() != "NONE")
                                    {
                                        tmpOutputESNTable = Convert.ToString(((ComboBox)sender).SelectedItem);
                                    }
                                    else
                                    {
                                        tmpOutputESNTable = string.Empty;
                                    }
                                }
                            }

                            if (tmpOutputDeviceAutospawn == true)
                            {
                                // With autospawn on, continue needs a real APU table. Comparing an
                                // upper-cased value with string.Empty is the same as an emptiness
                                // test.
                                if (tmpOutputAPUTable.ToUpper() != "NONE" && tmpOutputAPUTable.ToUpper() != string.Empty)
                                {
                                    Button button = Array.Find(toolbar, FindContinueButton);

                                    if (button != null)
                                    {
                                        button.Enabled = true;
                                    }
                                }
                                else
                                {
                                    continueButton.Enabled = false;
                                }
                            }
                            else
                            {
                                // Without autospawn, && binds tighter than ||, so the test reads
                                // "APU table set" or "ESN table set". Example: an ESN table with
                                // no device type turns continue off, while neither table set turns
                                // it on.
                                if (tmpOutputAPUTable.ToUpper() != "NONE" && tmpOutputAPUTable.ToUpper() != string.Empty || tmpOutputESNTable.ToUpper() != "NONE" && tmpOutputESNTable.ToUpper() != string.Empty)
                                {
                                    if (tmpOutputDeviceType != DeviceType.None)
                                    {
                                        continueButton.Enabled = true;
                                    }
                                    else
                                    {
                                        continueButton.Enabled = false;
                                    }
                                }
                                else
                                {
                                    //make continue always available
                                    continueButton.Enabled = true;
                                }
                            }
                            break;

                        case ScreenType.ParserID:
                            // A parser type choice empties temp and copies that type's default
                            // template there, as for input devices.
                            if (((ComboBox)sender).Tag != null && ((ComboBox)sender).Tag.Equals(typeof(ParserType)) && ((ComboBox)sender).SelectedItem != null)
                            {
                                FileInfo[] destinationFile = FileManager.GetFilenames(paths.TempPath);

                                foreach (FileInfo fileInformation in destinationFile)
                                {
                                    fileInformation.Delete();
                                }

                                tmpParserType = (ParserType)Enum.Parse(typeof(ParserType), ((ComboBox)sender).SelectedItem.ToString());
                                if (tmpParserType != ParserType.None)
                                {
                                    FileInfo[] sourceFile = FileManager.GetFilenames(paths.DefaultParserPath);

                                    foreach (FileInfo fileInformation in sourceFile)
                                    {
                                        if (fileInformation.Extension.ToString() == ".xml")
                                        {
                                            fileInformation.Delete();
                                        }
                                    }
                                    FileManager.CopyFile(paths.DefaultParserPath + "\\" + EnumManager.GetEnumItemDescription(tmpParserType) + ".xml.default", paths.TempPath + EnumManager.GetEnumItemDescription(tmpParserType) + ".xml");
                                }
                            }

                            if (tmpParserID == string.Empty || tmpParserDescription == string.Empty || tmpParserType == ParserType.None)
                            {
                                Button button = Array.Find(toolbar, FindContinueButton);

                                if (button != null)
                                {
                                    button.Enabled = false;
                                }
                            }
                            else
                            {
                                Button button = Array.Find(toolbar, FindContinueButton);

                                if (button != null)
                                {
                                    button.Enabled = true;
                                }
                            }
                            break;

                        case ScreenType.DatabaseMapID:
                            // A database table type choice replaces the temp copy with that type's
                            // default template in the same way.
                            if (((ComboBox)sender).Tag != null && ((ComboBox)sender).Tag.Equals(typeof(DatabaseTableType)) && ((ComboBox)sender).SelectedItem != null)
                            {
                                FileInfo[] destinationFile = FileManager.GetFilenames(paths.TempPath);

                                foreach (FileInfo fileInformation in destinationFile)
                                {
                                    fileInformation.Delete();
                                }

                                tmpDatabaseTableType = (DatabaseTableType)Enum.Parse(typeof(DatabaseTableType), ((ComboBox)sender).SelectedItem.ToString());
                                if (tmpDatabaseTableType != DatabaseTableType.None)
                                {
                                    FileInfo[] sourceFile = FileManager.GetFilenames(paths.DefaultDatabasePath);

                                    foreach (FileInfo fileInformation in sourceFile)
                                    {
                                        if (fileInformation.Extension.ToString() == ".xml")
                                        {
                                            fileInformation.Delete();
                                        }
                                    }
                                    FileManager.CopyFile(paths.DefaultDatabasePath + "\\" + EnumManager.GetEnumItemDescription(tmpDatabaseTableType) + ".xml.default", paths.TempPath + EnumManager.GetEnumItemDescription(tmpDatabaseTableType) + ".xml");
                                }
                            }

                            if (tmpDatabaseMapID == string.Empty || tmpDatabaseMapDescription == string.Empty || tmpDatabaseTableType == DatabaseTableType.None)
                            {
                                Button button = Array.Find(toolbar, FindContinueButton);

                                if (button != null)
                                {
                                    button.Enabled = false;
                                }
                            }
                            else
                            {
                                Button button = Array.Find(toolbar, FindContinueButton);

                                if (button != null)
                                {
                                    button.Enabled = true;
                                }
                            }
                            break;

                        case ScreenType.TableID:
                            if (((ComboBox)sender).Tag != null && ((ComboBox)sender).Tag.Equals(typeof(TableType)) && ((ComboBox)sender).SelectedItem != null)
                            {
                                FileInfo[] destinationFile = FileManager.GetFilenames(paths.TempPath);

                                foreach (FileInfo fileInformation in destinationFile)
                                {
                                    fileInformation.Delete();
                                }

                                // Splitting on spaces and parsing the first word drops labels such
                                // as " (Autospawn Only)" before the enum lookup.
                                string[] temptype = ((ComboBox)sender).SelectedItem.ToString().Split(' ');
                                tmpTableType = (TableType)Enum.Parse(typeof(TableType), temptype[0]);
                                if (tmpTableType != TableType.None)
                                {
                                    FileInfo[] sourceFile = FileManager.GetFilenames(paths.DefaultTablePath);

                                    foreach (FileInfo fileInformation in sourceFile)
                                    {
                                        if (fileInformation.Extension.ToString() == ".xml")
                                        {
                                            fileInformation.Delete();
                                        }
                                    }
                                    FileManager.CopyFile(paths.DefaultTablePath + "\\" + EnumManager.GetEnumItemDescription(tmpTableType) + ".xml.default", paths.TempPath + EnumManager.GetEnumItemDescription(tmpTableType) + ".xml");
                                }
                            }

                            if (tmpTableId == string.Empty || tmpTableDescription == string.Empty || tmpTableType == TableType.None)
                            {
                                Button button = Array.Find(toolbar, FindContinueButton);

                                if (button != null)
                                {
                                    button.Enabled = false;
                                }
                            }
                            else
                            {
                                Button button = Array.Find(toolbar, FindContinueButton);

                                if (button != null)
                                {
                                    button.Enabled = true;
                                }
                            }
                            break;

                        case ScreenType.InputDeviceID:
                            break;
                        case ScreenType.ConfigureInputDevice:
                            break;
                        case ScreenType.ConfigureOutputDevice:
                            break;
                        case ScreenType.SaveAndExit:
                            break;
                        case ScreenType.ConfigureParser:
                            break;
                        case ScreenType.ConfigureTable:
                            break;
                        case ScreenType.ConfigureDatabaseMap:
                            break;
                    }
                    break;
                case MenuGroup.EditMenu:
                    switch (ScreenType)
                    {
                        case ScreenType.ConnectionID:
                            // Picking an existing connection empties temp and copies the chosen
                            // file, or its .default when IsNewVersion returns that, into temp
                            // under the selected name.
                            if (((ComboBox)sender).SelectedItem != null)
                            {
                                fileInfo = FileManager.GetFilenames(paths.TempPath);

                                foreach (FileInfo info in fileInfo)
                                {
                                    info.Delete();
                                }

                                // Example: picking "X.xml" when only X.xml.default exists copies
                                // the .default to TempPath + "X.xml", so later screens find the
                                // working file under the plain name.
                                FileManager.CopyFile(IsNewVersion(paths.CustomDevicePath, ((ComboBox)sender).SelectedItem.ToString(), "/ConnectionGroup"), paths.TempPath + ((ComboBox)sender).SelectedItem.ToString());
                                continueButton = Array.Find(toolbar, FindContinueButton);
                                if (continueButton != null)
                                {
                                    continueButton.Enabled = true;
                                }
                            }
                            else
                            {
                                continueButton = Array.Find(toolbar, FindContinueButton);

                                if (continueButton != null)
                                {
                                    continueButton.Enabled = false;
                                }
                            }
                            break;
                            
                        // The edit AutoStart handler matches the new-menu one.
                        case ScreenType.ConnectionAutoStart:
                            if (((ComboBox)sender).SelectedItem != null)
                            {
                                tmpAutoStartConnection = ((ComboBox)sender).SelectedItem.ToString();
                                Button button = Array.Find(toolbar, FindContinueButton);

                                if (button != null)
                                {
                                    button.Enabled = true;
                                }
                                else
                                {
                                    button.Enabled = false;
                                }
                            }
                            else
                            {
                                Button button = Array.Find(toolbar, FindContinueButton);

                                if (button != null)
                                {
                                    button.Enabled = false;
                                }
                            }
                            break;

                        // In the edit menu, a provider or CoS change also filters the ParserID and
                        // DatabaseID lists, so combinations already stored for that pair cannot be
                        // picked again.
                        case ScreenType.UseParser:
                            Button addButton = Array.Find(toolbar, FindAddButton);
                            Button removeButton = Array.Find(toolbar, FindRemoveButton);

                            if (sender is ComboBox)
                            {
                                if (((ComboBox)sender).Tag.ToString() == "Definition")
                                {
                                    if (((ComboBox)sender).SelectedItem.ToString() != "New")
                                    {
                                        tmpDefinition = ((ComboBox)sender).SelectedItem.ToString();

                                        foreach (string[] combinations in InUse)
                                        {
                                            if (((ComboBox)sender).SelectedItem.ToString() == combinations[0])
                                            {
                                                ComboBox cbox = null;
                                                //select declared provider and cos
                                                cbox = (ComboBox)GetControl("Provider");
                                                if (cbox != null) 
                                                {
                                                    tmpProvider = combinations[1];
                                                    cbox.SelectedItem = combinations[1];
                                                }
                                                cbox = (ComboBox)GetControl("CoS");
                                                if (cbox != null ) 
                                                { 
                                                    tmpCoS = combinations[2];
                                                    cbox.SelectedItem = combinations[2];
                                                }
                                                cbox = (ComboBox)GetControl("ParserID");
                                                if (cbox != null)
                                                {
                                                    tmpParserID = combinations[3];
                                                    cbox.Items.Add(combinations[3]);
                                                    cbox.SelectedItem = combinations[3];
                                                }
                                                cbox = (ComboBox)GetControl("DatabaseID");
                                                if (cbox != null)
                                                {
                                                    tmpDatabaseMapID = combinations[4];
                                                    cbox.Items.Add(combinations[4]);
                                                    cbox.SelectedItem = combinations[4];
                                                }
                                            }
                                        }
                                        //replace values in InUse
                                        foreach (string[] combinations in InUse)
                                        {
                                            if (tmpDefinition == combinations[0])
                                            {
                                                if (tmpProvider != "")
                                                {
                                                    combinations[1] = tmpProvider;
                                                }
                                                if (tmpCoS != "")
                                                {
                                                    combinations[2] = tmpCoS;
                                                }
                                                if (tmpParserID != "")
                                                {
                                                    combinations[3] = tmpParserID;
                                                }
                                                if (tmpDatabaseMapID != "")
                                                {
                                                    combinations[4] = tmpDatabaseMapID;
                                                }
                                            }
                                        }

                                    }                                
                                    else //reset values
                                    {
                                        ComboBox cbox = null;
                                        cbox = (ComboBox)GetControl("Provider");
                                        if (cbox != null) { 
                                            cbox.SelectedItem = "None";
                                        }
                                        cbox = (ComboBox)GetControl("CoS");
                                        if (cbox != null ) { 
                                            cbox.SelectedItem = "None";
                                        }
                                        cbox = (ComboBox)GetControl("ParserID");
                                        if (cbox != null) { 
                                            cbox.SelectedItem = "None";
                                        }
                                        cbox = (ComboBox)GetControl("DatabaseID");
                                        if (cbox != null) { 
                                            cbox.SelectedItem = "None";
                                        }
                                        tmpDefinition = "";
                                        // Edit-menu resets set provider and CoS to "None", unlike
                                        // the new menu's empty strings.
                                        tmpProvider = "None";
                                        tmpCoS = "None";
                                        tmpParserID = "";
                                        tmpDatabaseMapID = "";
                                    }
                                }
                                if (((ComboBox)sender).Tag.ToString() == "Provider")
                                {
                                    tmpProvider = ((ComboBox)sender).SelectedItem.ToString();
                                    FilterComboBoxValues();
                                }
                                if (((ComboBox)sender).Tag.ToString() == "CoS")
                                {
                                    tmpCoS = ((ComboBox)sender).SelectedItem.ToString();
                                    FilterComboBoxValues();
                                }
                                if (((ComboBox)sender).Tag.ToString() == "ParserID")
                                {
                                    if (((ComboBox)sender).SelectedItem.ToString() != "None")
                                    {
                                        string temp = IsNewVersion(paths.CustomParserPath, ((ComboBox)sender).SelectedItem.ToString(), "//descendant::Parser");
                                        if (temp.IndexOf(".default") != -1)
                                        {
                                            ReplaceConfigFile(paths.CustomParserPath, temp);
                                        }
                                        tmpParserID = ((ComboBox)sender).SelectedItem.ToString();
                                    }
                                    else
                                    {
                                        tmpParserID = "";
                                    }
                                }
                                if (((ComboBox)sender).Tag.ToString() == "DatabaseID")
                                {
                                    if (((ComboBox)sender).SelectedItem.ToString() != "None")
                                    {
                                        string temp = IsNewVersion(paths.CustomDatabasePath, ((ComboBox)sender).SelectedItem.ToString(), "//descendant::Database");
                                        if (temp.IndexOf(".default") != -1)
                                        {
                                            ReplaceConfigFile(paths.CustomDatabasePath, temp);
                                        }
                                        tmpDatabaseMapID = ((ComboBox)sender).SelectedItem.ToString();
                                    }
                                    else
                                    {
                                        tmpDatabaseMapID = "";
                                    }
                                }

                                if (((ComboBox)sender).Tag.ToString() == "SetAsDefault")
                                {
                                    if (((ComboBox)sender).SelectedItem.ToString() != "None")
                                    {
                                        tmpDefaultParser = ((ComboBox)sender).SelectedItem.ToString();
                                    }
                                    else
                                    {
                                        tmpDefaultParser = "";
                                    }
                                }
                                //if both pulldowns are new, enable Add
                                //if either pulldown is new, enable Remove
                                //if neither disable both
                            }

                            if (tmpDefinition != "")
                            {
                                addButton.Enabled = false;
                                removeButton.Enabled = true;
                                //if something is in the list of proper combos and a default parser is chosen, enable next
                                if (InUse.Count > 0 && tmpDefaultParser != "")
                                {
                                    continueButton.Enabled = true;
                                }
                                else
                                {
                                    continueButton.Enabled = false;
                                }
                            }
                            else
                            {
                                if ((tmpProvider.ToUpper() != "NONE" || tmpCoS.ToUpper() != "NONE") && tmpParserID != "" && tmpDatabaseMapID != "")
                                {
                                    addButton.Enabled = true;
                                    removeButton.Enabled = false;
                                    continueButton.Enabled = false;
                                }
                                else
                                {
                                    addButton.Enabled = false;
                                    removeButton.Enabled = false;
                                    //if something is in the list of proper combos and a default parser is chosen, enable next
                                    if (InUse.Count > 0 && tmpDefaultParser != "")
                                    {
                                        continueButton.Enabled = true;
                                    }
                                    else
                                    {
                                        continueButton.Enabled = false;
                                    }
                                }
                            }
                            


                            break;
                        // Edit UseDatabase handling matches the new menu: UseNew sets isMulti and
                        // the parser choice goes into tmpDefaultParser.
                        case ScreenType.UseDatabase:

                            if (sender is ComboBox)
                            {
                                if (((ComboBox)sender).Tag.ToString() == "UseNew")
                                {
                                    if (((ComboBox)sender).SelectedItem.ToString() == "True")
                                    {
                                        isMulti = true;
                                    }
                                    else
                                    {
                                        isMulti = false;
                                    }
                                }
                                if (((ComboBox)sender).Tag.ToString() == "ParserID")
                                {
                                    if (((ComboBox)sender).SelectedItem.ToString() != "None")
                                    {
                                        string temp = IsNewVersion(paths.CustomParserPath, ((ComboBox)sender).SelectedItem.ToString(), "//descendant::Parser");
                                        if (temp.IndexOf(".default") != -1)
                                        {
                                            ReplaceConfigFile(paths.CustomParserPath, temp);
                                        }
                                        tmpDefaultParser = ((ComboBox)sender).SelectedItem.ToString();
                                    }
                                    else
                                    {
                                        tmpDefaultParser = "";
                                    }
                                }
                                if (((ComboBox)sender).Tag.ToString() == "DatabaseID")
                                {
                                    if (((ComboBox)sender).SelectedItem.ToString() != "None")
                                    {
                                        string temp = IsNewVersion(paths.CustomDatabasePath, ((ComboBox)sender).SelectedItem.ToString(), "//descendant::Database");
                                        if (temp.IndexOf(".default") != -1)
                                        {
                                            ReplaceConfigFile(paths.CustomDatabasePath, temp);
                                        }
                                        tmpDatabaseMapID = ((ComboBox)sender).SelectedItem.ToString();
                                    }
                                    else
                                    {
                                        tmpDatabaseMapID = "";
                                    }
                                }
                            }
                            //if multi is selected, enable continue
                            //if not, multi is false and
                            //if either parser/database is None, disable continue
                            if (isMulti)
                            {
                                continueButton.Enabled = true;
                            }
                            else
                            {
                                if (tmpDefaultParser != "" && tmpDatabaseMapID != "")
                                {
                                    continueButton.Enabled = true;
                                }
                                else
                                {
                                    continueButton.Enabled = false;
                                }
                            }
                            break;
                        // Any selection on UseOutputDevice enables continue.
                        case ScreenType.UseOutputDevice:
                            if (sender is ComboBox)
                            {
                                if (((ComboBox)sender).Tag.ToString() == "UseOutputDevice")
                                {
                                    if (((ComboBox)sender).SelectedItem.ToString() == "True")
                                    {
                                        isOutputDevice = true;
                                    }
                                    else
                                    {
                                        isOutputDevice = false;
                                    }
                                }
                                continueButton.Enabled = true;
                            }
                            break;

                        case ScreenType.OutputDeviceID:
                            // In the edit menu, choosing None for APU only clears the table and
                            // autospawn; the device type box keeps its value and its lock.
                            if (((ComboBox)sender).Tag != null)
                            {
                                if (((ComboBox)sender).Tag.Equals(typeof(DeviceType)))
                                {
                                    if (((ComboBox)sender).SelectedItem != null)
                                    {
                                        tmpOutputDeviceType = (DeviceType)Enum.Parse(typeof(DeviceType), ((ComboBox)sender).SelectedItem.ToString());
                                    }
                                }
                                else if (Convert.ToString(((ComboBox)sender).Tag).ToUpper() == "APU")
                                {
                                    if (Convert.ToString(((ComboBox)sender).SelectedItem).ToUpper() != "NONE")
                                    {
                                        tmpOutputAPUTable = Convert.ToString(((ComboBox)sender).SelectedItem);
                                        tmpOutputDeviceAutospawn = true;

                                        ComboBox cbox = null;
                                        cbox = (ComboBox)GetControl("RemoteConnectionManager.Enums.DeviceType");
                                        if (cbox != null)
                                        {
                                            cbox.SelectedItem = DeviceType.ExtClientSocket.ToString();
                                            cbox.Enabled = false;
                                        }
                                    }
                                    else
                                    {
                                        tmpOutputAPUTable = string.Empty;
                                        tmpOutputDeviceAutospawn = false;
                                    }
                                }
                                else if (Convert.ToString(((ComboBox)sender).Tag).ToUpper() == "ESN")
                                {
                                    if (Convert.ToString(((ComboBox)sender).SelectedItem).ToUpper() != "NONE")
                                    {
                                        tmpOutputESNTable = Convert.ToString(((ComboBox)sender).SelectedItem);
                                    }
                                    else
                                    {
                                        tmpOutputESNTable = string.Empty;
                                    }
                                }
                            }

                            if (tmpOutputDeviceAutospawn == true)
                            {
                                if (tmpOutputAPUTable.ToUpper() != "NONE" && tmpOutputAPUTable.ToUpper() != string.Empty)
                                {
                                    Button button = Array.Find(toolbar, FindContinueButton);

                                    if (button != null)
                                    {
                                        button.Enabled = true;
                                    }
                                }
                                else
                                {
                                    continueButton.Enabled = false;
                                }
                            }
                            else
                            {
                                if (tmpOutputAPUTable.ToUpper() != "NONE" && tmpOutputAPUTable.ToUpper() != string.Empty || tmpOutputESNTable.ToUpper() != "NONE" && tmpOutputESNTable.ToUpper() != string.Empty)
                                {
                                    if (tmpOutputDeviceType != DeviceType.None)
                                    {
                                        continueButton.Enabled = true;
                                    }
                                    else
                                    {
                                        continueButton.Enabled = false;
                                    }
                                }
                                else
                                {
                                    //make continue always available
                                    continueButton.Enabled = true;
                                }
                            }
                            break;
                        
                        case ScreenType.ParserID:

                            // Picking an existing parser copies it, or its accepted .default, into
                            // temp under the selected name and enables continue.
                            if (((ComboBox)sender).SelectedItem != null)
                            {
                                FileInfo[] destinationFile = FileManager.GetFilenames(paths.TempPath);


                                foreach (FileInfo fileInformation in destinationFile)
                                {
                                    fileInformation.Delete();
                                }
                                FileManager.CopyFile(IsNewVersion(paths.CustomParserPath, ((ComboBox)sender).SelectedItem.ToString(), "//descendant::Parser"), paths.TempPath + ((ComboBox)sender).SelectedItem.ToString());

                                continueButton = Array.Find(toolbar, FindContinueButton);

                                if (continueButton != null)
                                {
                                    continueButton.Enabled = true;
                                }
                            }
                            else
                            {
                                continueButton = Array.Find(toolbar, FindContinueButton);

                                if (continueButton != null)
                                {
                                    continueButton.Enabled = false;
                                }
                            }
                            break;

                        case ScreenType.DatabaseMapID:

                            // Picking an existing database map copies it, or its accepted
                            // .default, into temp under the selected name.
                            if (((ComboBox)sender).SelectedItem != null)
                            {
                                FileInfo[] destinationFile = FileManager.GetFilenames(paths.TempPath);


                                foreach (FileInfo fileInformation in destinationFile)
                                {
                                    fileInformation.Delete();
                                }
                                FileManager.CopyFile(IsNewVersion(paths.CustomDatabasePath, ((ComboBox)sender).SelectedItem.ToString(), "//descendant::Database"), paths.TempPath + ((ComboBox)sender).SelectedItem.ToString());

                                continueButton = Array.Find(toolbar, FindContinueButton);

                                if (continueButton != null)
                                {
                                    continueButton.Enabled = true;
                                }
                            }
                            else
                            {
                                continueButton = Array.Find(toolbar, FindContinueButton);

                                if (continueButton != null)
                                {
                                    continueButton.Enabled = false;
                                }
                            }
                            break;

                        case ScreenType.TableID:
                            if (((ComboBox)sender).SelectedItem != null)
                            {
                                FileInfo[] destinationFile = FileManager.GetFilenames(paths.TempPath);


                                foreach (FileInfo fileInformation in destinationFile)
                                {
                                    fileInformation.Delete();
                                }
                                // The label is stripped by the split, so the table file is looked
                                // up and copied into temp under its plain name.
                                string[] temptype = ((ComboBox)sender).SelectedItem.ToString().Split(' ');
                                FileManager.CopyFile(IsNewVersion(paths.CustomTablePath, temptype[0], "//descendant::Table"), paths.TempPath + temptype[0]);

                                continueButton = Array.Find(toolbar, FindContinueButton);

                                if (continueButton != null)
                                {
                                    continueButton.Enabled = true;
                                }
                            }
                            else
                            {
                                continueButton = Array.Find(toolbar, FindContinueButton);

                                if (continueButton != null)
                                {
                                    continueButton.Enabled = false;
                                }
                            }
                            break;

                        //below are not used, keep removed from if statement
                        case ScreenType.ConfigureInputDevice:
                            break;
                        case ScreenType.ConfigureOutputDevice:
                            break;
                        case ScreenType.ConfigureParser:
                            break;
                        case ScreenType.ConfigureTable:
                            break;
                    }
                    break;
            }
        }
        #endregion

        #region Mouse Events
        /// <summary>
        /// Attached to every list view in LayoutExtendedListViews; it does nothing.
        /// </summary>
        protected void OnMouseMove(object sender, MouseEventArgs e)
        {
            
        }
        #endregion

        #region ExtendedListView Events
        /// <summary>
        /// Opens an in-place editor for a clicked cell. Column 0, the item number or property name,
        /// is never editable. ExtendedListViewEditor supplies the editor from the row text or the
        /// column header. Any earlier control with the same name is dropped before the new one is
        /// added and editing starts.
        /// </summary>
        protected void OnSubItemClicked(object sender, SubItemEventArgs e)
        {
            //make sure the controls are set to null every time you go into Subitem Clicked
            if (editorControl != null)
            {
                editorControl = null;
            }
            
            //editing the first four columns of a database map is not allowed
            if (ScreenType == ScreenType.ConfigureDatabaseMap)
            {
                if (e.SubItem == 0 || e.SubItem == 1 || e.SubItem == 2 || e.SubItem == 3)
                {
                    return;
                }
            }

            if (e.SubItem == 0)
                return;
            
            switch (ScreenType)
            {
                case ScreenType.ConfigureInputDevice: //modify configure input device menu
                    // Device and parser editors are chosen from the row text, that is the property
                    // name or the item number.
                    editorControl = ExtendedListViewEditor.GetEditor((ExtendedListView)sender, e.Item.Text);
                    break;
                case ScreenType.ConfigureOutputDevice: //modify configure output device menu
                    editorControl = ExtendedListViewEditor.GetEditor((ExtendedListView)sender, e.Item.Text);
                    break;
                case ScreenType.ConfigureParser: //modify configure parser menu
                    editorControl = ExtendedListViewEditor.GetEditor((ExtendedListView)sender, e.Item.Text);
                    break;
                case ScreenType.ConfigureDatabaseMap: //modify configure database menu
                    // Database map editors are chosen by the header of the clicked column.
                    editorControl = ExtendedListViewEditor.GetEditor((ExtendedListView)sender, ((ExtendedListView)sender).Columns[e.SubItem].Text, Enums.ScreenType.ConfigureDatabaseMap);
                    break;
                case ScreenType.ConfigureTable: //modify configure table menu
                    switch (e.SubItem)
                    {
                        case 1:
                            editorControl = ExtendedListViewEditor.GetEditor((ExtendedListView)sender, e.Item.Text);
                            break;
                        case 2:
                            editorControl = ExtendedListViewEditor.GetEditor((ExtendedListView)sender, ((ExtendedListView)sender).Columns[e.SubItem].Text, Enums.ScreenType.ConfigureTable);
                            break;
                        case 3://ip address
                            // The IP column's editor is seeded with the ComputerName (sub-item 2)
                            // of the clicked row. The row is found from its 1-based item number,
                            // so row "3" gives index 2. This relies on item numbers matching
                            // positions, which the renumbering keeps.
                            int selectedIndex = Convert.ToInt16(e.Item.Text) - 1;
                            editorControl = ExtendedListViewEditor.GetEditor((ExtendedListView)sender, ((ExtendedListView)sender).Items[selectedIndex].SubItems[2].Text, ((ExtendedListView)sender).Columns[e.SubItem].Text, Enums.ScreenType.ConfigureTable);
                            break;
                        case 4://port
                            editorControl = ExtendedListViewEditor.GetEditor((ExtendedListView)sender, e.Item.Text);
                            break;
                    }
                    break;
                case ScreenType.TableID:
                    break;
                case ScreenType.DatabaseMapID:
                    break;
            }

            if (editorControl != null)
            {
                foreach (Control control in this.Controls)
                {
                    if (control.Name == editorControl.Name)
                        this.Controls.Remove(control);
                }
 
                // The editor is hosted on this page and then handed to the list view together with
                // the row and column to edit.
                this.Controls.Add(editorControl);
                ((RemoteConnectionManager.CustomControls.ExtendedListView)sender).StartEditing(editorControl, e.Item, e.SubItem);
            }
        }

        /// <summary>
        /// Saves a finished cell edit through XmlManager with the screen type and the current port,
        /// then enables continue, since any edit counts as a change.
        /// </summary>
        protected void OnSubItemEndEditing(object sender, SubItemEndEditingEventArgs e)
        {
            XmlManager.SaveConfiguration(e, ScreenType, tmpOutputDevicePort);
            
            Button button = Array.Find(toolbar, FindContinueButton);

            if (button != null)
            {
                button.Enabled = true;
            }
        }
        #endregion

        #region Protected
        /// <summary>
        /// Create and Invoke ButtonClicked event
        /// </summary>
        public override event ButtonClickedEventHandler ButtonClicked;
        /// <summary>
        /// Does the screen's save work for a toolbar button and raises ButtonClicked with jump
        /// targets; with no subscriber it does nothing. DoContinue saves the screen's tmp fields,
        /// DoBack on UseParser saves the rows, DoSaveExit commits by menu item, DoDefaults fills
        /// output device defaults, and DoAdd and DoRemove edit the UseParser rows. Then isMulti and
        /// isOutputDevice are rebuilt from the working file and decide which screens the receiver
        /// is told to jump back or ahead to.
        /// </summary>
        protected void OnButtonClicked(ToolbarType toolbarType, ButtonType buttonType, ScreenType screenType)
        {
            if (ButtonClicked != null)
            {
                if (buttonType == ButtonType.DoContinue)
                {
                    switch (ScreenType)
                    {
                        case ScreenType.ConnectionID:
                            // Editing a connection group starts from an existing file, so its ID
                            // is not saved again here.
                            if (MenuItem != MenuItem.EditConnectionGroup)
                            {
                                XmlManager.SaveConnectionID(tmpConnectionId, tmpConnectionDescription, tmpConnectionType, tmpInputDeviceType);
                            }
                            break;
                        case ScreenType.ConnectionAutoStart:
                            XmlManager.SaveAutoStartSetting(tmpAutoStartConnection);
                            break;
                        case ScreenType.InputDeviceID:
                            XmlManager.SaveInputDeviceID(tmpInputDeviceId, tmpInputDeviceDescription);
                            break;
                        case ScreenType.UseParser:
                            foreach (string[] combinations in InUse)
                            {
                                // Rows are joined as a comma-prefixed list of colon-separated
                                // fields. Example: the rows {"A B","A","B","P1","D1"} and {"C
                                // D","C","D","P2","D2"} give ",A B:A:B:P1:D1,C D:C:D:P2:D2". No
                                // value may contain ',' or ':'.
                                tmpCurrentlySelectedParser = tmpCurrentlySelectedParser + "," + combinations[0] + ":" + combinations[1] + ":" + combinations[2] + ":" + combinations[3] + ":" + combinations[4];
                            }
                            XmlManager.SaveParserNew(tmpCurrentlySelectedParser, tmpDefaultParser);
                            // The string and the default are cleared and InUse is emptied, so a
                            // later visit rebuilds the rows from the saved file.
                            tmpCurrentlySelectedParser = "";
                            tmpDefaultParser = "";
                            InUse.Clear();
                            break;
                        case ScreenType.UseDatabase:
                            // UseDatabase saves the single parser with the isMulti flag and the
                            // database map, then clears both fields.
                            XmlManager.SaveParser(tmpDefaultParser, isMulti);
                            XmlManager.SaveDatabase(tmpDatabaseMapID);
                            tmpDatabaseMapID = "";
                            tmpDefaultParser = "";
                            break;
                        case ScreenType.OutputDeviceID:
                            xmlManager.SaveOutputDeviceID(tmpOutputDeviceId, tmpOutputDeviceDescription, tmpOutputDeviceType, tmpOutputDeviceAutospawn, tmpOutputDevicePort, tmpOutputAPUTable, tmpOutputESNTable);
                            // After the output device is saved, the input device type is reset to
                            // None.
                            tmpInputDeviceType = DeviceType.None;
                            break;
                        case ScreenType.ParserID:
                            // In the edit menu the parser, database map and table IDs came from
                            // existing files, so no ID is saved.
                            if (MenuGroup != MenuGroup.EditMenu)
                            { XmlManager.SaveParserID(tmpParserID, tmpParserDescription, tmpParserType);}
                            break;
                        case ScreenType.DatabaseMapID:
                            if (MenuGroup != MenuGroup.EditMenu)
                            { XmlManager.SaveDatabaseMapID(tmpDatabaseMapID, tmpDatabaseMapDescription, tmpDatabaseTableType);}
                            break;
                        case ScreenType.TableID:
                            if (MenuGroup != MenuGroup.EditMenu)
                            { XmlManager.SaveTableID(tmpTableId, tmpTableDescription, tmpTableType);}
                            break;
                    }
                }

                if (buttonType == ButtonType.DoBack)
                {
                    // Going back from UseParser saves the rows as continue does, so the
                    // combinations survive the back step.
                    if (ScreenType == ScreenType.UseParser)
                    {
                        foreach (string[] combinations in InUse)
                        {
                            tmpCurrentlySelectedParser = tmpCurrentlySelectedParser + "," + combinations[0] + ":" + combinations[1] + ":" + combinations[2] + ":" + combinations[3] + ":" + combinations[4];
                        }
                        XmlManager.SaveParserNew(tmpCurrentlySelectedParser, tmpDefaultParser);
                        tmpCurrentlySelectedParser = "";
                        tmpDefaultParser = "";
                        InUse.Clear();
                    }
                }
                else if (buttonType == ButtonType.DoSaveExit)
                {
                    // The new and edit variants of each menu item share one XmlManager
                    // save-and-exit call.
                    switch (MenuItem)
                    {
                        case MenuItem.NewConnectionGroup:
                            XmlManager.SaveExitConnection();
                            break;
                        case MenuItem.NewParser:
                            XmlManager.SaveExitParser();
                            break;
                        case MenuItem.NewDatabaseMap:
                            XmlManager.SaveExitDatabaseMap();
                            break;
                        case MenuItem.NewTable:
                            XmlManager.SaveExitTable();
                            break;
                        case MenuItem.EditConnectionGroup:
                            XmlManager.SaveExitConnection();
                            break;
                        case MenuItem.EditParser:
                            XmlManager.SaveExitParser();
                            break;
                        case MenuItem.EditDatabaseMap:
                            XmlManager.SaveExitDatabaseMap();
                            break;
                        case MenuItem.EditTable:
                            XmlManager.SaveExitTable();
                            break;
                    }

                }
                else if (buttonType == ButtonType.DoDefaults)
                {
                    // For connection group items the Autospawn, Port and APU controls are set by
                    // tag. For every menu item the tmp fields become autospawn on, port
                    // defaultPort and APU "None", and continue is turned off.
                    switch (MenuItem)
                    {
                        case MenuItem.NewConnectionGroup:
                            this.setControl("Autospawn", "true");
                            this.setControl("Port", defaultPort);
                            this.setControl("APU", "None");
                            break;
                        case MenuItem.EditConnectionGroup:
                            this.setControl("Autospawn", "true");
                            this.setControl("Port", defaultPort);
                            this.setControl("APU", "None");
                            break;
                    }

                    tmpOutputDeviceAutospawn = true;
                    tmpOutputDevicePort = defaultPort;
                    tmpOutputAPUTable = "None";

                    Button button2 = Array.Find(toolbar, FindContinueButton);

                    if (button2 != null)
                    {
                        button2.Enabled = false;
                    }
                }
                else if (buttonType == ButtonType.DoAdd)
                {
                    if (ScreenType == ScreenType.UseParser)
                    {
                        //non-spawning device will not populate these values from the screen before this executes
                        if (tmpCoS != "" && tmpProvider != "" && tmpCoS != "" && tmpParserID != "" && tmpDatabaseMapID != "" && NotUsed(tmpProvider + " " + tmpCoS, 0))
                        {
                            Used = new string[] { 
                                tmpProvider + " " + tmpCoS, 
                                tmpProvider,   //provider
                                tmpCoS,      //cos
                                tmpParserID,
                                tmpDatabaseMapID
                            };
                            InUse.Add(Used);
                            //reset boxes
                            ComboBox cbox = null;
                            // The new name goes into the Definition list while "New" stays
                            // selected, and every other box is reset to "None"; each reset can run
                            // the selection handler.
                            cbox = (ComboBox)GetControl("Definition");
                            if (cbox != null) 
                            { 
                                cbox.Items.Add(tmpProvider + " " + tmpCoS);
                                cbox.SelectedItem = "New";
                            }
                            cbox = (ComboBox)GetControl("Provider");
                            if (cbox != null) {
                                cbox.SelectedItem = "None";
                            }
                            cbox = (ComboBox)GetControl("CoS");
                            if (cbox != null ) { 
                                cbox.SelectedItem = "None";
                            }
                            cbox = (ComboBox)GetControl("ParserID");
                            if (cbox != null) { 
                                cbox.SelectedItem = "None";
                            }
                            cbox = (ComboBox)GetControl("DatabaseID");
                            if (cbox != null) { 
                                cbox.SelectedItem = "None";
                            }
                            // SetAsDefault is rebuilt from the parser IDs in InUse, keeping the
                            // chosen default when there is one.
                            cbox = (ComboBox)GetControl("SetAsDefault");
                            if (cbox != null)
                            {
                                cbox.Items.Clear(); //all
                                cbox.Items.Add("None");
                                foreach (string[] combinations in InUse)
                                {
                                    cbox.Items.Add(combinations[3]);
                                }
                                if (tmpDefaultParser != "")
                                {
                                    cbox.SelectedItem = tmpDefaultParser;
                                }
                                else
                                {
                                    cbox.SelectedItem = "None";
                                }
                            }
                            tmpDefinition = "";
                            tmpCoS = "";
                            tmpProvider = "";
                            tmpParserID = "";
                            tmpDatabaseMapID = "";
                        }
                        // LayoutComboBoxes runs after every add on UseParser, whether or not a row
                        // was stored.
                        LayoutComboBoxes(); //reload combobox choices

                    }
                }
                else if (buttonType == ButtonType.DoRemove)
                {
                    if (ScreenType == ScreenType.UseParser)
                    {
                        //find definition in InUse count and remove from list
                        int index = 0;
                        // The row whose name equals tmpDefinition is removed. When none matches,
                        // index stays 0 and the first row goes, so InUse must not be empty here.
                        foreach (string[] combinations in InUse)
                        {
                            if (combinations[0] == tmpDefinition)
                            {
                                index = InUse.IndexOf(combinations);
                                //break out of for loop
                                break;
                            }
                        }
                        InUse.RemoveAt(index);
                        //remove definition from drop down box
                        //select secondary drop down
                        ComboBox cbox = null;
                        cbox = (ComboBox)GetControl("Definition");
                        if (cbox != null)
                        {
                            cbox.Items.Remove(tmpDefinition);
                            // After the removal the first stored definition is selected, or "New"
                            // when none remain. Example: {"New","A B","C D"} minus "A B" leaves
                            // two items, so index 1 selects "C D".
                            if (cbox.Items.Count > 1) { cbox.SelectedIndex = 1; } else { cbox.SelectedIndex = 0; }
                        }
                    }
                }

                // On every screen except UseDatabase, isMulti is worked out from the working file:
                // it is true only when Providers/DefaultMapping has non-empty ParserID and
                // DatabaseMapID, and both attributes must exist. UseDatabase keeps the value set
                // by its UseNew box.
                if (ScreenType != ScreenType.UseDatabase)
                {
                    isMulti = false;
                    //check whether the providers section has a default mapping
                    fileInfo = FileManager.GetFilenames(paths.TempPath);

                    foreach (FileInfo info in fileInfo)
                    {
                        xmlDoc.Load(paths.TempPath + info.Name);

                        if (xmlDoc.DocumentElement != null)
                        {
                            XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/descendant::Providers");
                            if (xmlNode != null)
                            {
                                XmlNode xmlDefault = xmlNode.SelectSingleNode(@"DefaultMapping");
                                if (xmlDefault != null)
                                {
                                    if (xmlDefault.Attributes.GetNamedItem("ParserID").Value != "" && xmlDefault.Attributes.GetNamedItem("DatabaseMapID").Value != "")
                                    {
                                        isMulti = true;
                                    }
                                }
                                
                            }
                        }
                    }
                }

                // On these screens isOutputDevice is worked out from the first OutputDevice in the
                // working file, taken inside OutputDevices or anywhere in the file. It is true
                // when that device's Type is neither empty nor NONE.
                if (ScreenType == ScreenType.UseDatabase || ScreenType == ScreenType.UseParser || ScreenType == ScreenType.OutputDeviceID || ScreenType == ScreenType.SaveAndExit)
                {
                    isOutputDevice = false;
                    //check whether an output device is configured
                    fileInfo = FileManager.GetFilenames(paths.TempPath);

                    foreach (FileInfo info in fileInfo)
                    {
                        xmlDoc.Load(paths.TempPath + info.Name);

                        if (xmlDoc.DocumentElement != null)
                        {
                            XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/descendant::OutputDevices");
                            if (xmlNode != null)
                            {
                                XmlNode xmlNode2 = xmlNode.SelectSingleNode(@"OutputDevice");
                                if (xmlNode2 != null)
                                {
                                    XmlNode xmlType = xmlNode2.Attributes.GetNamedItem("Type");
                                    if (xmlType != null)
                                    {
                                        if (xmlType.Value.ToUpper() != "" && xmlType.Value.ToUpper() != "NONE")
                                        {
                                            isOutputDevice = true;
                                        }
                                    }
                                }

                            }
                            else
                            {
                                XmlNode xmlNode2 = xmlDoc.DocumentElement.SelectSingleNode(@"/descendant::OutputDevice");
                                if (xmlNode2 != null)
                                {
                                    XmlNode xmlType = xmlNode2.Attributes.GetNamedItem("Type");
                                    if (xmlType != null)
                                    {
                                        if (xmlType.Value.ToUpper() != "" && xmlType.Value.ToUpper() != "NONE")
                                        {
                                            isOutputDevice = true;
                                        }
                                    }
                                }

                            }
                        }
                    }
                }

                // The event always carries the toolbar, button and screen passed in; only the jump
                // fields depend on the state below. A jump field set to None sets no target for
                // that direction.
                EventArgs.ButtonClickedEventArgs eventArgs = new EventArgs.ButtonClickedEventArgs();
                eventArgs.ToolbarType = toolbarType;
                eventArgs.ButtonType = buttonType;
                eventArgs.ScreenType = screenType;
                
                //skip screens here to manage menu flow
                if (ScreenType == ScreenType.ConfigureInputDevice && isMulti == true)
                {
                    eventArgs.JumpBackToScreen = ScreenType.None;
                    eventArgs.JumpAheadToScreen = ScreenType.UseParser;
                }
                else if (ScreenType == ScreenType.UseDatabase && isMulti == false)
                {
                    // From UseDatabase without multi, the flow jumps ahead to OutputDeviceID when
                    // an output device exists, and to UseOutputDevice otherwise.
                    eventArgs.JumpBackToScreen = ScreenType.None;
                    if (isOutputDevice) 
                    {
                        eventArgs.JumpAheadToScreen = ScreenType.OutputDeviceID;
                    }
                    else 
                    { 
                        eventArgs.JumpAheadToScreen = ScreenType.UseOutputDevice;
                    }
                }
                else if (ScreenType == ScreenType.UseParser)
                {
                    //skip {db} if isMulti
                    eventArgs.JumpBackToScreen = ScreenType.None;
                    // From UseParser, an existing output device sends the flow to OutputDeviceID;
                    // otherwise no target is set.
                    if (isOutputDevice) 
                    {
                        eventArgs.JumpAheadToScreen = ScreenType.OutputDeviceID;
                    }
                    else 
                    { 
                        eventArgs.JumpAheadToScreen = ScreenType.None;
                    }
                
                }
                else if (ScreenType == ScreenType.UseOutputDevice)
                {
                    //skip APU if autospawn too
                    if (isMulti == false)
                    {
                        // UseOutputDevice jumps back to UseDatabase when isMulti is false, and
                        // jumps ahead to SaveAndExit when no output device is configured.
                        eventArgs.JumpBackToScreen = ScreenType.UseDatabase;
                    }
                    else
                    {
                        eventArgs.JumpBackToScreen = ScreenType.None;
                    }
                    if (isOutputDevice == false) 
                    { 
                        eventArgs.JumpAheadToScreen = ScreenType.SaveAndExit;
                    }
                    else
                    {
                        eventArgs.JumpAheadToScreen = ScreenType.None;
                    }
                }
                else if (ScreenType == ScreenType.OutputDeviceID)
                {
                    // OutputDeviceID with an output device jumps back to UseParser or UseDatabase
                    // according to isMulti.
                    if (isOutputDevice)
                    {
                        if (isMulti)
                        {
                            eventArgs.JumpBackToScreen = ScreenType.UseParser;
                        }
                        else
                        {
                            eventArgs.JumpBackToScreen = ScreenType.UseDatabase; 
                        }

                        // An empty ESN table sends the flow ahead to SaveAndExit; when an ESN
                        // table is set, no forward target is given.
                        if (tmpOutputESNTable == "" || tmpOutputESNTable == string.Empty)
                        {
                            eventArgs.JumpAheadToScreen = ScreenType.SaveAndExit; //skip saving here
                        }
                        else
                        {
                            eventArgs.JumpAheadToScreen = ScreenType.None;
                        }
                    }//if jump back to useoutputdevice && autospawn value is false && there is no output device, skip this screen
                    else if(tmpOutputDeviceType == DeviceType.None && tmpOutputDeviceAutospawn == false)
                    {
                        eventArgs.JumpBackToScreen = ScreenType.UseOutputDevice;
                        eventArgs.JumpAheadToScreen = ScreenType.SaveAndExit; //skip saving here
                    }
                    //if ESN table is in use skip saving 
                    else if (tmpOutputDeviceType != DeviceType.None && tmpOutputDeviceAutospawn == true)
                    {                    
                        // With a device type and autospawn on, the flow goes back to
                        // UseOutputDevice and ahead to SaveAndExit unless an ESN table is set.
                        eventArgs.JumpBackToScreen = ScreenType.UseOutputDevice;

                        if (tmpOutputESNTable == "" || tmpOutputESNTable == string.Empty)
                        {
                            eventArgs.JumpAheadToScreen = ScreenType.SaveAndExit; //skip saving here too
                        }
                        else
                        {
                            eventArgs.JumpAheadToScreen = ScreenType.None;
                        }
                    }
                    // Both table choices are cleared once the jump targets are set; the combo
                    // fills on the next layout of OutputDeviceID can set them again.
                    tmpOutputAPUTable = "";
                    tmpOutputESNTable = "";
                }
                else if (ScreenType == ScreenType.SaveAndExit)
                {
                    // SaveAndExit jumps back to OutputDeviceID when an output device exists,
                    // otherwise to UseOutputDevice for connection group items, and sets no forward
                    // target.
                    if (isOutputDevice == true)
                    {
                        eventArgs.JumpBackToScreen = ScreenType.OutputDeviceID;
                    }
                    else if (MenuItem == MenuItem.EditConnectionGroup || MenuItem == MenuItem.EditConnectionGroup || MenuItem == MenuItem.NewConnectionGroup || MenuItem == MenuItem.NewConnectionGroup)
                    {
                        eventArgs.JumpBackToScreen = ScreenType.UseOutputDevice; //if no os and isConn or isDev
                    }
                    else
                    {
                        eventArgs.JumpBackToScreen = ScreenType.None;
                    }

                    eventArgs.JumpAheadToScreen = ScreenType.None;
                }
                else
                {
                    eventArgs.JumpBackToScreen = ScreenType.None;
                    eventArgs.JumpAheadToScreen = ScreenType.None;
                }
                // The event is raised only after all the saves above, so the receiver finds the
                // files already written.
                ButtonClicked(this, eventArgs);
            }
        }



            #endregion

        #region Public
        /// <summary>
        /// Sets the Text of every control whose tag text equals controlTag, not just the first. The
        /// Defaults button uses it to fill the Autospawn, Port and APU controls.
        /// </summary>
        public void setControl(string controlTag, string controlValue)
        {
            foreach (Control control in this.Controls)
            {
                if (control.Tag != null)
                {
                    if (control.Tag.ToString() == controlTag)
                    {
                        control.Text = controlValue;
                    }
                }
            }
        }
        #endregion

        #region Protected
        /// <summary>
        /// Builds the page. Controls are cleared and paths fetched. The toolbar is laid out first
        /// because the combo, text and list fills look up its buttons. Combo boxes come before text
        /// boxes and list views, and browsers come last. Each Layout method attaches its handlers
        /// before filling, so the fills already run those handlers.
        /// </summary>
        public override void StartUp()
        {
            if (Controls.Count > 0)
            {
                Controls.Clear();
            }

            paths = GetPaths();
            LayoutToolbar();
            LayoutLabels();
            LayoutComboBoxes();
            LayoutTextBoxes();
            LayoutExtendedListViews();
            LayoutBrowsers();
        }

        /// <summary>
        /// The Find*Button predicates parse a button's Tag text into ButtonType, so every toolbar
        /// button must carry a Tag whose text is a ButtonType name. Array.Find over toolbar then
        /// returns the first button of the wanted kind, or null.
        /// </summary>
        protected override bool FindBackButton(Button button)
        {
            if ((ButtonType)Enum.Parse(typeof(ButtonType), button.Tag.ToString()) == ButtonType.DoBack)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Nearly every handler uses this predicate to reach the continue button.
        /// </summary>
        protected override bool FindContinueButton(Button button)
        {
            if ((ButtonType)Enum.Parse(typeof(ButtonType), button.Tag.ToString()) == ButtonType.DoContinue)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        protected override bool FindDefaultsButton(Button button)
        {
            if ((ButtonType)Enum.Parse(typeof(ButtonType), button.Tag.ToString()) == ButtonType.DoDefaults)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        protected override bool FindSaveExitButton(Button button)
        {
            if ((ButtonType)Enum.Parse(typeof(ButtonType), button.Tag.ToString()) == ButtonType.DoSaveExit)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        protected override bool FindExitButton(Button button)
        {
            if ((ButtonType)Enum.Parse(typeof(ButtonType), button.Tag.ToString()) == ButtonType.DoExit)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Finds the add button that UseParser switches on and off while definitions are edited.
        /// </summary>
        protected override bool FindAddButton(Button button)
        {
            if ((ButtonType)Enum.Parse(typeof(ButtonType), button.Tag.ToString()) == ButtonType.DoAdd)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        protected override bool FindRemoveButton(Button button)
        {
            if ((ButtonType)Enum.Parse(typeof(ButtonType), button.Tag.ToString()) == ButtonType.DoRemove)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Picks the toolbar by screen, wires each button to OnClick and adds it to the page.
        /// Continue starts disabled on the ID screens, the back/continue screens and UseParser,
        /// except on UseOutputDevice, where it starts enabled. ConfigureParser and ConfigureTable
        /// also get an add/remove toolbar.
        /// </summary>
        protected override void LayoutToolbar()
        {
            if (ScreenType == ScreenType.ConnectionID || ScreenType == ScreenType.ParserID || ScreenType == ScreenType.DatabaseMapID || ScreenType == ScreenType.TableID)
            {
                toolbar = ToolbarManager.GetButtons(ToolbarType.ContinueToolbar);

                if (toolbar != null)
                {
                    Array.ForEach(toolbar, button => { button.Click += new EventHandler(OnClick); });

                    continueButton = Array.Find(toolbar, FindContinueButton);

                    if (continueButton != null)
                    {
                        continueButton.Enabled = false;
                    }

                    Controls.AddRange(toolbar);
                }
            }
            else if (ScreenType == ScreenType.ViewTracer || ScreenType == ScreenType.ViewSimulator || ScreenType == ScreenType.ViewHelp || ScreenType == ScreenType.ViewAbout)
            {
                toolbar = ToolbarManager.GetButtons(ToolbarType.ExitToolbar);

                if (toolbar != null)
                {
                    Array.ForEach(toolbar, button => { button.Click += new EventHandler(OnClick); });

                    exitButton = Array.Find(toolbar, FindExitButton);

                    if (exitButton != null)
                    {
                        exitButton.Enabled = true;
                    }

                    Controls.AddRange(toolbar);
                }
            }
            else if (ScreenType == ScreenType.InputDeviceID || ScreenType == ScreenType.ConnectionAutoStart || ScreenType == ScreenType.ConfigureInputDevice || ScreenType == ScreenType.UseDatabase || ScreenType == ScreenType.OutputDeviceID || ScreenType == ScreenType.UseOutputDevice || ScreenType == ScreenType.ConfigureOutputDevice || ScreenType == ScreenType.ConfigureParser || ScreenType == ScreenType.ConfigureDatabaseMap || ScreenType == ScreenType.ConfigureTable)
            {

                toolbar = ToolbarManager.GetButtons(ToolbarType.BackContinueToolbar);

                if (toolbar != null)
                {
                    Array.ForEach(toolbar, button => { button.Click += new EventHandler(OnClick); });

                    continueButton = Array.Find(toolbar, FindContinueButton);
                    if (continueButton != null && ScreenType != ScreenType.UseOutputDevice) //USEOUTPUTDEVICE
                    {//changed to handle ESN table
                        continueButton.Enabled = false;
                    }
                    this.Controls.AddRange(toolbar);
                }
            }
            else if (ScreenType == ScreenType.UseParser)
            {
                toolbar = ToolbarManager.GetButtons(ToolbarType.BackAddRemoveContinueToolbar);

                if (toolbar != null)
                {
                    Array.ForEach(toolbar, button => { button.Click += new EventHandler(OnClick); });

                    continueButton = Array.Find(toolbar, FindContinueButton);

                    if (continueButton != null)
                    {
                        continueButton.Enabled = false;
                    }

                    this.Controls.AddRange(toolbar);
                }
                // Laying out UseParser empties InUse, so the Definition fill reads its rows from
                // the working file without duplicates.
                InUse.Clear();
            }
            else if (ScreenType == ScreenType.SaveAndExit)
            {
                toolbar = ToolbarManager.GetButtons(ToolbarType.SaveExitToolbar);

                if (toolbar != null)
                {
                    Array.ForEach(toolbar, button => { button.Click += new EventHandler(OnClick); });

                    saveandexitButton = Array.Find(toolbar, FindSaveExitButton);

                    if (saveandexitButton != null)
                    {
                        saveandexitButton.Enabled = true;
                    }

                    this.Controls.AddRange(toolbar);
                }
            }

            if (ScreenType == ScreenType.ConfigureParser || ScreenType == ScreenType.ConfigureTable)
            {
                addremoveToolbar = ToolbarManager.GetButtons(ToolbarType.AddRemoveToolbar);

                if (addremoveToolbar != null)
                {
                    Array.ForEach(addremoveToolbar, button => { button.Click += new EventHandler(OnClick); });
                    Controls.AddRange(addremoveToolbar);
                }
            }
        }

        /// <summary>
        /// Labels come from LabelManager for this menu item and screen and are added without
        /// handlers.
        /// </summary>
        protected override void LayoutLabels()
        {
            Label[] labels = LabelManager.GetLabels(MenuItem, ScreenType);

            if (labels != null)
            {
                this.Controls.AddRange(labels);
            }
        }

        /// <summary>
        /// Text boxes get OnTextChanged before they are prefilled, so each prefilled value is
        /// recorded in its tmp field. They are added to the page only after filling.
        /// </summary>
        protected override void LayoutTextBoxes()
        {
            TextBox[] textBoxes = TextBoxManager.GetTextBoxes(MenuItem, ScreenType);

            if (textBoxes != null)
            {
                Array.ForEach(textBoxes, textBoxes1 => { textBoxes1.TextChanged += new EventHandler(OnTextChanged); });

                Array.ForEach(textBoxes, textBox => { AddItemsToTextBox(textBox); });

                Controls.AddRange(textBoxes);
            }
        }

        /// <summary>
        /// Combo boxes get OnSelectedValueChanged and are filled before they are added to Controls.
        /// On the first layout, GetControl therefore cannot find them during the fill, and handler
        /// branches that look up sibling boxes skip them.
        /// </summary>
        protected override void LayoutComboBoxes()
        {
            ComboBox[] comboBoxes = RemoteConnectionManager.Screens.Layout.ComboBoxManager.GetComboBoxes(MenuItem, ScreenType);

            if (comboBoxes != null)
            {
                Array.ForEach(comboBoxes, combobox => { combobox.SelectedValueChanged += new EventHandler(OnSelectedValueChanged); });

                Array.ForEach(comboBoxes, combobox => { AddItemsToComboBox(combobox); });

                Controls.AddRange(comboBoxes);

                // After layout the first stored definition is selected when rows exist, which
                // loads its values into the other boxes through the handler.
                if (ScreenType == ScreenType.UseParser && InUse.Count > 0)
                {
                    //select first element of the list
                    ComboBox cbox = null;
                    cbox = (ComboBox)GetControl("Definition"); 
                    if (cbox != null) { 
                        foreach (string[] combinations in InUse)
                        {
                            cbox.SelectedItem = combinations[0];
                            break;
                        }
                    }
                }

                // On OutputDeviceID a chosen APU table forces the device type box to
                // ExtClientSocket and locks it; with "None" the box is unlocked. The APU box must
                // have a selection at this point.
                if (ScreenType == ScreenType.OutputDeviceID)
                {
                    ComboBox cbox = null;
                    cbox = (ComboBox)GetControl("APU");
                    if (cbox != null)
                    {
                        if (cbox.SelectedItem.ToString().ToUpper() != "NONE")
                        {
                            cbox = (ComboBox)GetControl("RemoteConnectionManager.Enums.DeviceType");
                            if (cbox != null)
                            {
                                cbox.SelectedItem = DeviceType.ExtClientSocket.ToString();
                                cbox.Enabled = false;
                            }
                        }
                        else
                        {
                            cbox = (ComboBox)GetControl("RemoteConnectionManager.Enums.DeviceType");
                            if (cbox != null)
                            {
                                cbox.Enabled = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// List views get the mouse-move, sub-item click and end-edit handlers and are filled. On
        /// ConfigureTable the working file's table type then sets tableType, and for ESN the second
        /// column header, before the views are added.
        /// </summary>
        protected override void LayoutExtendedListViews()
        {
            ExtendedListView[] extendedListViews = RemoteConnectionManager.Screens.Layout.ExtendedListViewManager.GetListViews(MenuItem, ScreenType);

            if (extendedListViews != null)
            {
                Array.ForEach(extendedListViews, extendedlistview => { extendedlistview.MouseMove += new System.Windows.Forms.MouseEventHandler(OnMouseMove); });

                Array.ForEach(extendedListViews, extendedlistview => { extendedlistview.SubItemClicked += new SubItemEventHandler(OnSubItemClicked); });

                Array.ForEach(extendedListViews, extendedlistview => { extendedlistview.SubItemEndEditing += new SubItemEndEditingEventHandler(OnSubItemEndEditing); });

                Array.ForEach(extendedListViews, extendedlistview => { AddItemsToListView(extendedlistview); });

                if (ScreenType == ScreenType.ConfigureTable)
                {
                    //get Table Type, default to APU
                    tableType = "APU";
                    fileInfo = FileManager.GetFilenames(paths.TempPath);

                    foreach (FileInfo info in fileInfo)
                    {
                        xmlDoc.Load(paths.TempPath + info.Name);

                        if (xmlDoc.DocumentElement != null)
                        {
                            XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(@"/descendant::Table");
                            // The table type defaults to APU, and an ESN Table renames the first
                            // list's second column to "ESN Number". The Table element must carry a
                            // Type attribute.
                            if (xmlNode != null && xmlNode.Attributes.GetNamedItem("Type").Value == "ESN")
                            {
                                extendedListViews[0].Columns[1].Text = "ESN Number";
                                tableType = "ESN";
                            }
                        }
                    }
                }

                this.Controls.AddRange(extendedListViews);
            }
        }

        /// <summary>
        /// Browsers are hosted in a bordered panel. The help, about and simulator pages load fixed
        /// HTML files from the HTML folder, and the tracer loads nothing here.
        /// </summary>
        protected override void LayoutBrowsers()
        {
            WebBrowser[] webBrowsers = RemoteConnectionManager.Screens.Layout.BrowserManager.GetBrowsers(MenuItem, ScreenType);

            if (webBrowsers != null)
            {
                Panel panel = new Panel();
                panel.BorderStyle = BorderStyle.FixedSingle;
                // The panel's location and size are fixed in pixels and no docking is set, so the
                // browser area does not follow the page size.
                panel.Location = new System.Drawing.Point(4, 30);
                panel.Size = new System.Drawing.Size(604, 357);
                panel.Controls.AddRange(webBrowsers);
                this.Controls.Add(panel);

                switch (ScreenType)
                {
                    case ScreenType.ViewHelp:
                        webBrowsers[0].Navigate(paths.HTMLPath + "Remote Connection Manager.htm");
                        break;
                    case ScreenType.ViewAbout:
                        webBrowsers[0].Navigate(paths.HTMLPath + "About.htm");
                        break;
                    case ScreenType.ViewSimulator:
                        webBrowsers[0].Navigate(paths.HTMLPath + "Simulator.htm");
                        break;
                    case ScreenType.ViewTracer:
                        break;
                }
            }
        }
        #endregion

        #region Form Designer
        /// <summary>
        /// Sets the page to fill its parent, with no border and a Snow background.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            // 
            // Screen
            // 
            this.BackColor = System.Drawing.Color.Snow;
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Dock = System.Windows.Forms.DockStyle.Fill;

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Guards Dispose so that a second call does nothing.
        /// </summary>
        private bool _isDisposed;
        protected override void Dispose(bool disposing)
        {
            if (!this._isDisposed)
            {
                if (disposing)
                {
                    if (components != null)
                    { 
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
                this._isDisposed = true;
            }
        }
        #endregion

        #region
        /// <summary>
        /// Returns the path to copy or load for vName under vPath, choosing between the plain file
        /// and vName + ".default". With no plain file but a .default present, the .default is
        /// returned without asking. With both present and different Version values, where a missing
        /// version counts as empty, the user is asked and Yes returns the .default. Otherwise the
        /// plain path is returned, even when no file exists. Example: X.xml at Version "1" and
        /// X.xml.default at "2" prompt the user.
        /// </summary>
        private string IsNewVersion(string vPath, string vName, string vType)
        {
            bool vHasNewVersion = false;
            //does vName exist, versioncheck= vPath+vName, else = new
            string vCFile = string.Empty;
            if (!File.Exists(vPath + vName))
            {
                vCFile = "new";
            }
            else
            {
                // GetVersion loads into the shared xmlDoc, so callers must reload after this call.
                vCFile = GetVersion(vPath + vName, vType);
            }
            //if .default exist, verCheckDefault = vPath+vName+.default
            if (File.Exists(vPath + vName + ".default"))
            {
                //if vConFile == new
                    //return default file name
                if (vCFile == "new")
                {
                    return vPath + vName + ".default";
                } 

                //if ver numbers not equal , ask if they want new file
                string vDFile = GetVersion(vPath + vName + ".default", vType);
                //if existing file does not have version, and newfile has version,true
                if (vCFile == string.Empty && vDFile != string.Empty)
                {
                    vHasNewVersion = true;
                } 

                //if .default has a different verion number than just plain file name
                if (vCFile != vDFile)
                {
                    vHasNewVersion = true;
                }
            }
            if (vHasNewVersion)
            {
                // The question is modal, so a selection handler that calls this waits for the
                // answer before recording the choice.
                DialogResult vResult = MessageBox.Show("There is a newer version of this file available\r\n\r\nDo you wish to replace your existing setup with this one?", "Version Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (vResult == DialogResult.Yes)
                {
                    //set name as default
                    return vPath + vName + ".default";
                }
                return vPath + vName;
            }
            return vPath + vName;
        }
        #endregion
        #region
        /// <summary>
        /// Returns the non-empty Version attribute of the first node matching vType, or an empty
        /// string when the file has none. vType may be absolute ("/ConnectionGroup") or search at
        /// any depth ("//descendant::Parser"). The file is loaded into the shared xmlDoc.
        /// </summary>
        private string GetVersion(string vPath, string vType)
        {
            xmlDoc.Load(vPath);

            if (xmlDoc.DocumentElement != null)
            {
                XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(vType);

                if (xmlNode != null && ((XmlElement)xmlNode).HasAttribute("Version") && xmlNode.Attributes.GetNamedItem("Version").Value != string.Empty)
                {
                    return xmlNode.Attributes.GetNamedItem("Version").Value;
                }
            }
            return string.Empty;
        }
        #endregion
        #region
        /// <summary>
        /// Replaces a configuration file with its .default copy and keeps the old file as .archive.
        /// configName is the .default path; GetFileNameWithoutExtension drops the folder and
        /// ".default". Example: &lt;folder&gt;X.xml.default gives vFile "X.xml"; any X.xml.archive
        /// is deleted, X.xml is renamed to X.xml.archive, and X.xml.default is copied to X.xml.
        /// </summary>
        private void ReplaceConfigFile(string configPath, string configName)
        {
            string vFile = Path.GetFileNameWithoutExtension(configName);
            //if "vFile.archive" exists delete it
            if(File.Exists(configPath + vFile + ".archive"))
            {
                // The old archive is deleted first because File.Move does not overwrite an
                // existing destination file.
                File.Delete(configPath + vFile + ".archive");
            }
            //Move file to archive file name
            if(File.Exists(configPath + vFile))
            {
                File.Move(configPath + vFile, configPath + vFile + ".archive");
            }
            //copy .default file to config file name
            FileManager.CopyFile(configPath + vFile + ".default", configPath + vFile);
        }
        #endregion
        #region
        /// <summary>
        /// Returns false when any InUse row holds inID in column inType, and true otherwise,
        /// including when the list is empty. UseParser passes column 0, the definition name.
        /// </summary>
        public bool NotUsed(string inID, int inType)
        { //inType is the column, inID is the value being entered
            foreach ( string[] uses in InUse)
            {
                if (uses[inType] == inID) //parser 3 and database 4
                {
                    return false;
                }
            }
            return true;
            
        }
        #endregion
        #region
        /// <summary>
        /// Refills the ParserID and DatabaseID boxes, then removes from them the parser and
        /// database IDs of every row whose provider and CoS equal the current selections. The
        /// Provider and CoS boxes must both have a selection.
        /// </summary>
        private void FilterComboBoxValues()
        { //looks for matching provider/cos and blocks that parser/database combo from being selected again by removing value from the box
            String providerSelection = String.Empty;
            String cosSelection = String.Empty;
            ComboBox cbParser = null;
            cbParser = (ComboBox)GetControl("ParserID");
            if (cbParser != null) 
            {
                // The refill runs AddItemsToComboBox, which also reselects the working file's IDs
                // and updates tmpParserID and tmpDatabaseMapID.
                AddItemsToComboBox(cbParser);
            }
            cbParser = (ComboBox)GetControl("DatabaseID");
            if (cbParser != null)
            {
                AddItemsToComboBox(cbParser);
            }
            cbParser = (ComboBox)GetControl("Provider");
            if (cbParser != null)
            {
                providerSelection = cbParser.SelectedItem.ToString();
            }
            cbParser = (ComboBox)GetControl("CoS");
            if (cbParser != null)
            {
                cosSelection = cbParser.SelectedItem.ToString();
            }
            foreach (string[] s in InUse)
            {
                if (s[1] == providerSelection && s[2] == cosSelection)
                {
                    cbParser = (ComboBox)GetControl("ParserID");
                    if (cbParser != null)
                    {
                        cbParser.Items.Remove(s[3]);
                    }
                    cbParser = (ComboBox)GetControl("DatabaseID");
                    if (cbParser != null)
                    {
                        cbParser.Items.Remove(s[4]);
                    }
                }
            }
        }
        #endregion
        #region
        /// <summary>
        /// Returns the first control on the page whose tag text equals controlTag, or null. A Type
        /// tag matches through its ToString, for example
        /// "RemoteConnectionManager.Enums.DeviceType".
        /// </summary>
        private Control GetControl(string controlTag)//pass tag name
        { 
            foreach (Control control in this.Controls)
            {
                if (control.Tag != null)
                {
                    if (control.Tag.ToString() == controlTag)
                    {
                        return control;
                    }
                }
            }
            return null;
        }
        #endregion
    }
}
