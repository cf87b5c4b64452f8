/*
 * Shows the registered connection groups in an editable list and lets the user start, stop and set
 * auto-start on them, or add a group from a ".default" definition file. Groups live in the shared
 * ConnectionManager.connectionGroups dictionary, keyed by group ID with the parsed XmlDocument as
 * value. SetupConnectionList fills the defaults combo box and AddItemsToList builds one row per
 * group. Picking a default runs OnChange, which registers the group and rebuilds the rows. Inline
 * edits go through OnSubItemClicked and then OnSubItemEndEditing, which either rewrites the
 * group's XML file or asks ConnectionManager to start or stop it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Collections.Generic;

using RemoteConnectionManager.Connections.Manager;
using RemoteConnectionManager.CustomControls;
using RemoteConnectionManager.WeakEvents;
using RemoteConnectionManager.Helpers;
using RemoteConnectionManager.Enums;

namespace RemoteConnectionManager.Connections.Screens
{
    /// <summary>
    /// Panel that lists the connection groups and lets them be started and stopped.
    /// </summary>
    internal class StartStopConnection : Panel
    {
        #region Private MEMBERS
        /// <summary>
        /// Set by the first Dispose call so that later calls do nothing.
        /// </summary>
        bool _isDisposed = false;
        /// <summary>
        /// Trace sink for AUTOTRACE log lines; each write is made only when _autoTrace is true and
        /// this is not null.
        /// </summary>
        TraceConnection _traceConnection = null;
        bool _autoTrace = false;
        /// <summary>
        /// Passed on to ConnectionManager.StartConnectionGroup whenever this panel starts a group.
        /// </summary>
        EventBoard _eventBoard = null;
        #endregion

        #region Private VARIABLES
        /// <summary>
        /// Inline editor currently attached by OnSubItemClicked, or null when no cell has been
        /// clicked.
        /// </summary>
        Control editorControl = null;
        /// <summary>
        /// Supplies CustomDevicePath, the folder that holds both the ".default" templates and the
        /// per-group ".xml" files; the path is joined to file names by plain concatenation.
        /// </summary>
        PathManager paths;
        IContainer components = null;
        ExtendedListView extendedListView1;
        Button exitButton;
        Label defaultsLabel;
        ComboBox defaultConnections;

        /// <summary>
        /// Result of the most recent directory listing in SetupConnectionList; starts empty.
        /// </summary>
        FileInfo[] fileInfo = new FileInfo[0];
        /// <summary>
        /// Reused for every AutoStart edit: it is loaded from disk, changed and saved again each
        /// time.
        /// </summary>
        XmlDocument xmlDoc = new XmlDocument();
        /// <summary>
        /// Full path of the file last loaded into xmlDoc, which is also the path the save writes
        /// to.
        /// </summary>
        string currentlyLoadedXMLDoc = string.Empty;
        /// <summary>
        /// Guard for OnSubItemEndEditing: it is false only while an edit is being applied, and an
        /// end-edit event that arrives in that window is ignored.
        /// </summary>
        bool isReady = true;
        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// Only stores the trace and event objects; the list and combo box stay empty until
        /// SetupConnectionList and AddItemsToList are called.
        /// </summary>
        public StartStopConnection(TraceConnection traceConnection, bool autoTrace, EventBoard eventBoard)
        {
            _traceConnection = traceConnection;
            _autoTrace = autoTrace;
            _eventBoard = eventBoard;
            InitializeComponent();
        }

        protected void OnClick(object sender, System.EventArgs e)
        {
            // The Tag, not the caption, picks the action; exitButton's Tag "Exit" matches the
            // "EXIT" case once upper-cased.
            if (((Button)sender).Tag != null)
            {
                switch (((Button)sender).Tag.ToString().ToUpper())
                {
                    case "EXIT":
                        {
                            // The panel removes itself only when its parent is named
                            // MANAGERCONSOLE, compared case-insensitively; under any other parent
                            // Exit does nothing.
                            if (this.Parent.Name.ToUpper() == "MANAGERCONSOLE")
                            {
                                this.Parent.Controls.Remove(this);
                            }

                        }
                        break;
                    // The CLEAR case is an empty branch, so a button tagged Clear has no effect.
                    case "CLEAR":
                        {
                        }
                        break;
                }
            }
        }

        protected void OnChange(object sender, System.EventArgs e)
        {
            // The blank first item fails this test, so resetting the box to index 0 at the end
            // does not start another copy.
            if (((ComboBox)sender).Tag != null && ((ComboBox)sender).SelectedItem.ToString() != "")
            {
                // Copies "<name>.default" to a file with the bare name. For example, choosing X
                // copies CustomDevicePath + "X.default" to CustomDevicePath + "X", and that copy
                // is the file loaded next.
                FileManager.CopyFile(paths.CustomDevicePath + ((ComboBox)sender).SelectedItem.ToString() + ".default", paths.CustomDevicePath + ((ComboBox)sender).SelectedItem.ToString());

                XmlDocument tempDoc = new XmlDocument();
                tempDoc.Load(paths.CustomDevicePath + ((ComboBox)sender).SelectedItem.ToString());
                if (tempDoc.HasChildNodes)
                {
                    // The path is absolute, so it matches only a root element named
                    // ConnectionGroup; the ID attribute on that element becomes the dictionary
                    // key.
                    XmlNode childNode = tempDoc.DocumentElement.SelectSingleNode("/ConnectionGroup");
                    if ((childNode != null) && (childNode.Attributes.Count > 0) && (childNode.Attributes.GetNamedItem("ID").Value != string.Empty))
                    {
                        // If a group with the same ID is already registered, it is kept, and the
                        // newly loaded document is discarded without a message.
                        if (!ConnectionManager.connectionGroups.ContainsKey(childNode.Attributes.GetNamedItem("ID").Value))
                        {
                            ConnectionManager.connectionGroups.Add(childNode.Attributes.GetNamedItem("ID").Value, tempDoc);
                            if (_autoTrace && _traceConnection != null)
                            {
                                _traceConnection.WriteToLogPublic(string.Format("{0} : {1} - {2}", "\nAUTOTRACE:: Adding default configuration " + childNode.Attributes.GetNamedItem("ID").Value + " to Available Connections list", "Date/Time", DateTime.Now.ToString()));
                            }
                        }
                    }
                }

                //Need to reload list
                AddItemsToList();
                ((ComboBox)sender).SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Rebuilds every row from scratch out of connectionGroups. A group is skipped when its
        /// document is null or its root ConnectionGroup element has no attributes. Each row starts
        /// with five fixed cells: IsActive, AutoStart, ID, Description and Type. Further cells are
        /// appended in the order the child elements appear in the XML, so they line up with the
        /// headers only if the file keeps the expected order. For example, InputDevice, Providers
        /// and OutputDevices give 5 + 2 + 3 + 2 = 12 cells, one for each column.
        /// </summary>
        public void AddItemsToList()
        {
            extendedListView1.Items.Clear();
            foreach (KeyValuePair<string, XmlDocument> entry in ConnectionManager.connectionGroups)
            {
                XmlDocument tempDoc = entry.Value;

                if (tempDoc != null)
                {
                    XmlNode childNode = tempDoc.DocumentElement.SelectSingleNode("/ConnectionGroup");

                    if ((childNode != null) && (childNode.Attributes.Count > 0))
                    {
                        ListViewItem currItem = new ListViewItem();
                        // IsActive is stored as the item text, which makes it column 0; AutoStart
                        // is column 1 and ID is column 2, and the edit handlers depend on those
                        // indexes.
                        currItem.Text = childNode.Attributes.GetNamedItem("IsActive").Value;
                        currItem.SubItems.AddRange(new string[] 
                        {
                            childNode.Attributes.GetNamedItem("AutoStart").Value,
                            childNode.Attributes.GetNamedItem("ID").Value,
                            childNode.Attributes.GetNamedItem("Description").Value,
                            childNode.Attributes.GetNamedItem("Type").Value
                        });

                        if (childNode.HasChildNodes == true)
                        {
                            foreach (XmlNode grandChildNode in childNode.ChildNodes)
                            {
                                // Element names are matched case-insensitively; a child with any
                                // other name adds no cells.
                                switch (grandChildNode.Name.ToUpper())
                                {
                                    case "INPUTDEVICE":
                                        {
                                            if (grandChildNode.Attributes.Count > 0)
                                            {
                                                currItem.SubItems.AddRange(new string[] {
                                                    grandChildNode.Attributes.GetNamedItem("ID").Value,
                                                    grandChildNode.Attributes.GetNamedItem("Type").Value
                                                });
                                            }
                                        }
                                        break;

                                    case "PROVIDERS":
                                        {
                                            // Providers adds up to three cells: the default
                                            // ParserID, the Type of every Parsers entry whose ID
                                            // matches it, and the DatabaseMapID.
                                            XmlNode defaultNode = grandChildNode.SelectSingleNode("DefaultMapping");
                                            if (defaultNode.Attributes.Count > 0)
                                            {
                                                currItem.SubItems.AddRange(new string[] { 
                                                    defaultNode.Attributes.GetNamedItem("ParserID").Value
                                                });
                                                // Parsers is looked up under the group element, not
                                                // under Providers, so the parser type comes from a
                                                // sibling section of the document.
                                                XmlNode parserNode = childNode.SelectSingleNode("Parsers");
                                                if (parserNode != null)
                                                {
                                                    foreach (XmlNode parserChildNode in parserNode.ChildNodes)
                                                    {
                                                        if (parserChildNode.Attributes.GetNamedItem("ID").Value == defaultNode.Attributes.GetNamedItem("ParserID").Value)
                                                        {
                                                            currItem.SubItems.AddRange(new string[] { 
                                                                parserChildNode.Attributes.GetNamedItem("Type").Value
                                                            });
                                                        }
                                                    }
                                                }
                                                currItem.SubItems.AddRange(new string[] { 
                                                    defaultNode.Attributes.GetNamedItem("DatabaseMapID").Value
                                                });
                                            }
                                        }
                                        break;
                                    case "PARSER":
                                        {
                                            if (grandChildNode.Attributes.Count > 0)
                                            {
                                                currItem.SubItems.AddRange(new string[] { 
                                                    grandChildNode.Attributes.GetNamedItem("ID").Value,
                                                    grandChildNode.Attributes.GetNamedItem("Type").Value
                                                });
                                            }
                                        }
                                        break;
                                    case "DATABASE":
                                        {
                                            if (grandChildNode.Attributes.Count > 0)
                                            {
                                                currItem.SubItems.AddRange(new string[] { 
                                                    grandChildNode.Attributes.GetNamedItem("ID").Value
                                                });
                                            }
                                        }
                                        break;

                                    case "OUTPUTDEVICE":
                                        {
                                            if (grandChildNode.Attributes.Count > 0)
                                            {
                                                currItem.SubItems.AddRange(new string[] {
                                                    grandChildNode.Attributes.GetNamedItem("ID").Value,
                                                    grandChildNode.Attributes.GetNamedItem("Type").Value
                                                });
                                            }
                                        }
                                        break;

                                    case "OUTPUTDEVICES":
                                        {
                                            // Only the first OutputDevice under OutputDevices is
                                            // shown; any further devices are not listed.
                                            XmlNode ods = grandChildNode.SelectSingleNode("OutputDevice");
                                            if (ods != null)
                                            {
                                                currItem.SubItems.AddRange(new string[] {
                                                    ods.Attributes.GetNamedItem("ID").Value,
                                                    ods.Attributes.GetNamedItem("Type").Value
                                                });
                                            }
                                        }
                                        break;
                                }
                            }
                        }
                        extendedListView1.Items.Add(currItem);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the defaults drop-down from the files in CustomDevicePath. Only files with the
        /// exact, case-sensitive extension ".default" are listed, and they are shown without that
        /// extension, which OnChange adds back. The blank entry kept at index 0 is what the box is
        /// reset to after each pick.
        /// </summary>
        public void SetupConnectionList()
        {
            //clear out combo box
            defaultConnections.Items.Clear();
            //set up first as blank
            defaultConnections.Items.Add("");
            //pull out all the default files and add them to the combobox
            fileInfo = FileManager.GetFilenames(paths.CustomDevicePath);

            foreach (FileInfo fi in fileInfo)
            {
                if (fi.Extension.ToString() == ".default")
                {
                    defaultConnections.Items.Add(Path.GetFileNameWithoutExtension(fi.Name));
                }
            }
            //set it to blank
            defaultConnections.SelectedIndex = 0;
        }

        /// <summary>
        /// Starts connectionID unless some other active group already uses the same input port
        /// name. For each clash the user chooses: Yes stops that other group and keeps scanning,
        /// and No cancels the start and ends the scan. An empty currPortName skips the port check,
        /// so the group is always started.
        /// </summary>
        public void AutoStartConnections(string connectionID, string currPortName)
        {
            if (_autoTrace && _traceConnection != null)
            {
                _traceConnection.WriteToLogPublic(string.Format("{0} : {1} - {2}", "AUTOTRACE:: AutoStart: " + connectionID + " on port: " + currPortName, "Date/Time", DateTime.Now.ToString()));
            }
            //Do not start if another connection is open on this port
            //Check whether this port is already open
            bool bSkipStart = false;
            foreach (KeyValuePair<string, XmlDocument> entry in ConnectionManager.connectionGroups)
            {
                try
                {
                    // IsActive is read from the root element as text, and only the exact string
                    // "true" counts as active.
                    if (entry.Value.DocumentElement.Attributes.GetNamedItem("IsActive").Value == "true")
                    {
                        bSkipStart = false;
                        // The requested group itself is never treated as a clash, so restarting an
                        // already active group on its own port raises no prompt.
                        if ((entry.Key != connectionID) && (currPortName != ""))
                        {
                            // The port comes from the text of InputDevice/Properties/PortName
                            // under the root; a group without that node cannot clash.
                            XmlNode pNameNode = entry.Value.DocumentElement.SelectSingleNode("InputDevice/Properties/PortName");
                            if ((pNameNode != null) && (!string.IsNullOrEmpty(pNameNode.InnerText)) && (pNameNode.InnerText == currPortName))
                            {
                                DialogResult response = MessageBox.Show("Attempting to open connection " + connectionID + " on port " + currPortName + "\nConnection " + entry.Key + " is currently open on this port \nDo you wish to use this connection instead?", "Connection Open", MessageBoxButtons.YesNo);
                                if (_autoTrace && _traceConnection != null)
                                {
                                    _traceConnection.WriteToLogPublic(string.Format("{0} : {1} - {2}", "AUTOTRACE:: AutoStart: Attempting to open connection " + connectionID + " on port " + currPortName + " Connection " + entry.Key + " is currently open on this port", "Date/Time", DateTime.Now.ToString()));
                                }
                                if (response == DialogResult.Yes)
                                {
                                    if (_autoTrace && _traceConnection != null)
                                    {
                                        _traceConnection.WriteToLogPublic(string.Format("{0} : {1} - {2}", "AUTOTRACE:: AutoStart: . . . overridden", "Date/Time", DateTime.Now.ToString()));
                                    }
                                    // The other group is stopped before the requested one starts,
                                    // so that both are never running on the port together.
                                    ConnectionManager.StopConnectionGroup(entry.Key, _autoTrace, _traceConnection);
                                    bSkipStart = false;
                                }
                                else
                                {
                                    // Declining ends the scan at once, so any remaining groups are
                                    // not checked, and StartConnectionGroup is not called.
                                    bSkipStart = true;
                                    break;
                                }
                            }

                        }
                    }

                }
                catch (Exception e)
                {
                    // An error in one entry shows a message and moves on to the next entry; it
                    // does not by itself stop the start.
                    MessageBox.Show("Error getting list of Connections\n" + e.Message);
                }
            }
            if (!bSkipStart)
            {
                ConnectionManager.StartConnectionGroup(connectionID, _autoTrace, _traceConnection, _eventBoard);
            }
        }

        protected void OnMouseMove(object sender, MouseEventArgs e)
        {
        }
        #endregion

        #region PROTECTED MEMBERS

        /// <summary>
        /// Opens an inline editor for a clicked cell. Only column 0 (IsActive) and column 1
        /// (AutoStart) are editable; clicks on other columns return before an editor is requested.
        /// The editor is chosen by the column header text.
        /// </summary>
        protected void OnSubItemClicked(object sender, SubItemEventArgs e)
        {
            if (editorControl != null)
            {
                // Only the reference to the previous editor is dropped here; the control itself is
                // removed further down when one with the same name is added again.
                editorControl = null;
            }
            if (e.SubItem > 1)
            {
                return;
            }

            editorControl = ExtendedListViewEditor.GetEditor((ExtendedListView)sender, ((ExtendedListView)sender).Columns[e.SubItem].Text, ScreenType.None);

            if (editorControl != null)
            {
                // Any existing child control with the editor's name is removed first, so the panel
                // holds at most one instance of each editor name.
                foreach (Control ctl in this.Controls)
                {
                    if (ctl.Name == editorControl.Name)
                    {
                        this.Controls.Remove(ctl);
                    }
                }
                this.Controls.Add(editorControl);

                ((ExtendedListView)sender).StartEditing(editorControl, e.Item, e.SubItem);
            }
        }

        /// <summary>
        /// Applies a finished cell edit, choosing what to do by the column header. The row's third
        /// cell (SubItems[2]) holds the group ID, which is used both for the log line and for
        /// choosing the file or group to change.
        /// </summary>
        protected void OnSubItemEndEditing(object sender, SubItemEndEditingEventArgs e)
        {
            if (_autoTrace && _traceConnection != null)
            {
                _traceConnection.WriteToLogPublic(string.Format("{0} : {1} - {2}", "\nAUTOTRACE:: Changing " + e.Item.SubItems[2].Text + ": " + ((ExtendedListView)sender).Columns[e.SubItem].Text.ToUpper() + " to " + e.DisplayText, "Date/Time", DateTime.Now.ToString()));
            }
            switch (((ExtendedListView)sender).Columns[e.SubItem].Text.ToUpper())
            {
                case "AUTOSTART":
                    {
                        if (isReady)
                        {
                            isReady = false;
                            try
                            {
                                // The AutoStart edit is written to CustomDevicePath + "<ID>.xml"
                                // on disk; the document held in connectionGroups is not updated
                                // here.
                                xmlDoc.Load(paths.CustomDevicePath + e.Item.SubItems[2].Text + ".xml");
                                if (xmlDoc.DocumentElement != null)
                                {
                                    currentlyLoadedXMLDoc = paths.CustomDevicePath + e.Item.SubItems[2].Text + ".xml";

                                    XmlNode childNode = xmlDoc.DocumentElement.SelectSingleNode("/ConnectionGroup");
                                    if ((childNode != null) && (childNode.Attributes.Count > 0))
                                    {
                                        // The new value is stored exactly as the editor text, for
                                        // example "true" or "false", with no parsing.
                                        childNode.Attributes.GetNamedItem("AutoStart").Value = e.DisplayText;
                                    }
                                    xmlDoc.Save(currentlyLoadedXMLDoc);
                                }
                            }
                            finally
                            {
                                // Resetting isReady in finally makes sure that a failed load or
                                // save does not block later edits.
                                isReady = true;
                            }
                        }
                    }
                    break;
                case "ISACTIVE":
                    {
                        if (isReady)
                        {
                            isReady = false;
                            try
                            {
                                // Convert.ToBoolean accepts "true" or "false" in any letter case;
                                // other text throws a FormatException, which passes up after
                                // isReady has been reset.
                                if (Convert.ToBoolean(e.DisplayText))
                                {
                                    if (!ConnectionManager.StartConnectionGroup(e.Item.SubItems[2].Text, _autoTrace, _traceConnection, _eventBoard))
                                    {
                                        // When the start fails, the text returned through the
                                        // event arguments is changed to "false" instead of the
                                        // value the user picked.
                                        e.DisplayText = "false";
                                    }
                                }
                                else
                                {
                                    // Stopping does not check a return value, so the cell keeps
                                    // the "false" the user entered.
                                    ConnectionManager.StopConnectionGroup(e.Item.SubItems[2].Text, _autoTrace, _traceConnection);
                                }
                            }
                            finally
                            {
                                isReady = true;
                            }
                        }
                    }
                    break;

                default:
                    {
                    }
                    break;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The _isDisposed flag makes repeated Dispose calls no-ops; base.Dispose runs even
            // when disposing is false.
            if (!_isDisposed)
            {
                if (disposing)
                {
                    /* Perform Disposal */

                    if (components != null)
                    {
                        components.Dispose();
                    }
                }

                base.Dispose(disposing);
                _isDisposed = true;
            }
        }

        /// <summary>
        /// Builds the child controls, sets up the twelve list columns and wires up the event
        /// handlers. The column order must match the cell order produced by AddItemsToList and the
        /// indexes used by the edit handlers. The combo box's non-null Tag is required by the check
        /// in OnChange, and the Exit button's Tag is what OnClick switches on.
        /// </summary>
        private void InitializeComponent()
        {
            this.paths = new RemoteConnectionManager.Helpers.PathManager();
            this.exitButton = new System.Windows.Forms.Button();
            this.defaultConnections = new System.Windows.Forms.ComboBox();
            this.defaultsLabel = new System.Windows.Forms.Label();
            this.extendedListView1 = new CustomControls.ExtendedListView();
            // To ensure that handle is created.
            IntPtr h = this.extendedListView1.Handle;

            this.SuspendLayout();
            //
            // defaultsLabel
            // 
            this.defaultsLabel.Font = new System.Drawing.Font("Tahoma", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.defaultsLabel.Location = new System.Drawing.Point(75, 10);
            this.defaultsLabel.Name = "defaultsLabel";
            this.defaultsLabel.Size = new System.Drawing.Size(270, 28);
            this.defaultsLabel.TabIndex = (5);
            this.defaultsLabel.Tag = "DefLabel";
            this.defaultsLabel.Text = "Add Connection from Default Definitions";
            // 
            // defaultConnections
            // 
            this.defaultConnections.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.defaultConnections.Location = new System.Drawing.Point(350, 8);
            this.defaultConnections.Name = "defaultConnections";
            this.defaultConnections.Size = new System.Drawing.Size(255, 20);
            this.defaultConnections.TabIndex = (10);
            this.defaultConnections.Tag = "defaultConnections";
            this.defaultConnections.DropDownStyle = ComboBoxStyle.DropDownList;
            this.defaultConnections.IntegralHeight = false;
            this.defaultConnections.FlatStyle = FlatStyle.Standard;
            this.defaultConnections.SelectedValueChanged += new System.EventHandler(this.OnChange);
            //
            // exitButton
            //
            this.exitButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.exitButton.Location = new System.Drawing.Point(526, 384);
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new System.Drawing.Size(83, 28);
            this.exitButton.TabIndex = (20);
            this.exitButton.Tag = "Exit";
            this.exitButton.Text = "Exit";
            this.exitButton.UseVisualStyleBackColor = true;
            this.exitButton.Click += new System.EventHandler(this.OnClick);
            // 
            // extendedListView1
            // 
            this.extendedListView1.GridLines = true;
            this.extendedListView1.Font = new System.Drawing.Font("Tahoma", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.extendedListView1.DoubleClickActivation = true;
            this.extendedListView1.AutoArrange = false;
            this.extendedListView1.FullRowSelect = true;
            this.extendedListView1.LabelWrap = false;
            this.extendedListView1.MultiSelect = false;
            this.extendedListView1.View = View.Details;
            this.extendedListView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.extendedListView1.BorderStyle = BorderStyle.FixedSingle;
            this.extendedListView1.Location = new System.Drawing.Point(5, 38);
            this.extendedListView1.Name = "extendedListView1";
            this.extendedListView1.Size = new System.Drawing.Size(602, 334);
            this.extendedListView1.TabIndex = (0);
            this.extendedListView1.UseCompatibleStateImageBehavior = false;
            this.extendedListView1.Columns.Add("IsActive", 70);
            this.extendedListView1.Columns.Add("AutoStart", 70);
            this.extendedListView1.Columns.Add("ID", 130);
            this.extendedListView1.Columns.Add("Description", 260);
            this.extendedListView1.Columns.Add("Type", 144);
            this.extendedListView1.Columns.Add("Input Device ID", 134);
            this.extendedListView1.Columns.Add("Input Device Type", 144);
            this.extendedListView1.Columns.Add("Parser ID", 144);
            this.extendedListView1.Columns.Add("Parser Type", 144);
            this.extendedListView1.Columns.Add("Database Type", 144);
            this.extendedListView1.Columns.Add("Output Device ID", 134);
            this.extendedListView1.Columns.Add("Output Device Type", 144);
            this.extendedListView1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            this.extendedListView1.SubItemClicked += new RemoteConnectionManager.CustomControls.SubItemEventHandler(OnSubItemClicked);
            this.extendedListView1.SubItemEndEditing += new RemoteConnectionManager.CustomControls.SubItemEndEditingEventHandler(OnSubItemEndEditing);
            // 
            // StartStopConnection
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(612, 424);
            this.Controls.Add(this.extendedListView1);
            this.Controls.Add(this.exitButton);
            this.Controls.Add(this.defaultsLabel);
            this.Controls.Add(this.defaultConnections);
            this.Name = "StartStopConnection";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
