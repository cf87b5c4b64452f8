using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;
using QuaveVik.Zalvero.CadExchange.Host.Common;
using QuaveVik.Zalvero.CadExchange.Host.Common.EventArgs;
using QuaveVik.Zalvero.CadExchange.Host.Managers;
using QuaveVik.Zalvero.CadExchange.Host.Models;
using QuaveVik.Zalvero.CadExchange.Host.Presenters;
using QuaveVik.Zalvero.CadExchange.Host.Services;
using QuaveVik.Zalvero.CadExchange.Host.Views.Interfaces;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.CadExchange.Host.Views
{
  public class ExportDeliveryView : UserControl, IExportDeliveryView, IEventBoardSubscriber
  {
    #region Private Fields
    private ExportDeliveryPresenter _presenter;
    bool _suppressEvents;
    private readonly EventBoard _eventBoard = new EventBoard();
    string _exportID = string.Empty;
    bool _isDirty;
    List<XElement> _xDoc;
    string _agencyID = string.Empty;
    bool _traceOn;
    string _activeTab = string.Empty;
	/// <summary>
	/// This must equal the ActiveTab value carried by XmlUpdatedEventArgs for this view's tab, or
	/// agencies are never loaded and the XML is never modified.
	/// </summary>
	string _tabName = "tabPageExportOptions";
    List<XElement> _folderSettings;
    XElement _curFolder;
    private ConfigurationManager _configManager;
	QuasaLin _quasaLin;
    #endregion

    #region Constructors
    public ExportDeliveryView(ConfigurationManager configManager, EventBoard eventBoard, QuasaLin quasaLin)
    {
      _configManager = configManager;
	  _quasaLin = quasaLin;
      _eventBoard = eventBoard;
      _eventBoard.AddSubscriber(this);
      InitializeComponent();

      try
      {
        _xDoc = configManager.GetXDocument();
        // _exportID is still empty here, so folders are read for the empty export ID. The real ID
        // arrives later in XmlUpdatedEventArgs.
        _folderSettings = _configManager.GetFolders(_exportID);

        //Create the presenter to this view
        _presenter = new ExportDeliveryPresenter(this, new ExportDeliveryModel(), new ExportDeliveryService(_eventBoard));

        //Suppress _Changed events so that when the 
        //controls are initialized, nothing is updated
        _suppressEvents = true;

        //Initialize the controls
        _presenter.Initialize(_folderSettings.First());

        _isDirty = false;
        EnableDisableSaveButton(_isDirty);

        if (_exportID.Trim() != "")
            GetValidAgencies(_exportID);
      }
      catch (Exception ex)
      {
        _eventBoard.PostEvent(this, new TraceWriteEventArgs("ExportDeliveryView", "Constructor - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
        MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      finally { _suppressEvents = false; }

    }
    #endregion

    #region IEventBoardSubscriber Interface Events
    public void EventBoard_EventPosted(object sender, EventArgs e)
    {
      // Both checks run independently, so each argument type reaches only its own handler.
      if (e is XmlUpdatedEventArgs)
        onDisplayInformation(sender, (XmlUpdatedEventArgs)e);

      if (e is TraceOnEventArgs)
        OnTraceOn(sender, (TraceOnEventArgs)e);
    }
    #endregion

    #region EventBoard Event Handlers
    protected void OnTraceOn(object sender, TraceOnEventArgs e)
    {
      _traceOn = e.TraceOn;
    }
    #endregion

    #region IExportDeliveryView Interface Properties

    /// <summary>
    /// Gets and sets the value of the File Delivery Option File check box
    /// </summary>
    public bool File
    {
      get { return checkBoxFile.Checked; }
      set { checkBoxFile.Checked = value; }
    }

    /// <summary>
    /// Gets and sets the value of the file output path
    /// </summary>
    public string FilePath
    {
      get { return textBoxFile.Text; }
      set { textBoxFile.Text = value; }
    }

    /// <summary>
    /// Gets and sets the value of the Delete File if Call Closed check box
    /// </summary>
    public bool DeleteFile
    {
      get { return checkBoxDeleteFile.Checked; }
      set { checkBoxDeleteFile.Checked = value; }
    }

    /// <summary>
    /// Gets and sets the value of the file name prefix
    /// </summary>
    public string FileNamePrefix
    {
      get { return textBoxFileNamePrefix.Text; }
      set { textBoxFileNamePrefix.Text = value; }
    }

    /// <summary>
    /// Gets and sets the value of the Include EMS Responders check box
    /// </summary>
    public bool IncludeEMSResponders
    {
      get { return checkBoxEMS.Checked; }
      set { checkBoxEMS.Checked = value; }
    }

    /// <summary>
    /// Gets and sets the value of the Include Fire Responders check box
    /// </summary>
    public bool IncludeFIREResponders
    {
      get { return checkBoxFIRE.Checked; }
      set { checkBoxFIRE.Checked = value; }
    }

    /// <summary>
    /// Gets and sets the value of the Include Police Responders check box
    /// </summary>
    public bool IncludePOLICEResponders
    {
      get { return checkBoxPOLICE.Checked; }
      set { checkBoxPOLICE.Checked = value; }
    }

    /// <summary>
    /// Gets the value of the is Dirty flag
    /// </summary>
    public bool IsDirty
    {
      get { return _isDirty; }
    }
    #endregion

    #region IExportDeliveryView Interface Methods
    public void ShowValidationErrors(ErrorMessageCollection errorMessages)
    {
      // One message is posted per error, so an empty collection posts nothing.
      foreach (ErrorMessage msg in errorMessages)
        _eventBoard.PostEvent(this, new DisplayInformationEventArgs(String.Format("{0}:{1}  {2}:{3}", "ExportDeliveryView", "ShowValidationErrors", "Errors", msg.Message)));
    }

	#endregion

	#region Private Methods

	/// <summary>
	/// Saves the changes made to the control and its settings to the data file
	/// </summary>
	private void buttonSave_Click(object sender, EventArgs e)
    {
      try
      {
        //If event is suppressed, do not execute;
        if (_suppressEvents)
          return;

		// Save is attempted only when the environment allows saving. Short-circuiting keeps the
		// presenter from writing otherwise.
		if (_configManager.CanSaveSettings(_quasaLin) && _presenter.Save(_configManager, _curFolder, _exportID))
        {
          // Posting with this as sender means this view's own onDisplayInformation ignores the
          // update, so the fields are not reloaded after a save.
          _eventBoard.PostEvent(this, new XmlUpdatedEventArgs(_exportID, _xDoc, _activeTab));
          _isDirty = false;
          EnableDisableSaveButton(_isDirty);
          _eventBoard.PostEvent(this, new TraceWriteEventArgs("ExportDeliveryView", "buttonSave_Click", "Export options successfully saved.", System.Diagnostics.TraceLevel.Info));
          MessageBox.Show("Export options successfully saved.", "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
      }
      catch (Exception ex)
      {
        _eventBoard.PostEvent(this, new TraceWriteEventArgs("ExportDeliveryView", "buttonSave_Click - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
        MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    
    private void buttonCancel_Click(object sender, EventArgs e)
    {
	}

    /// <summary>
    /// Browse button to select output file path
    /// </summary>
    private void buttonFile_Click(object sender, EventArgs e)
    {
      if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
      {
        textBoxFile.Text = folderBrowserDialog1.SelectedPath;
        // Setting Text first raises textBoxFile_TextChanged. The explicit flag then enables Save
        // even when the chosen path equals the current text, in which case no TextChanged fires.
        _isDirty = true;
        EnableDisableSaveButton(_isDirty);
      }
    }

    /// <summary>
    /// Over rides event to flag File Delivery Options as dirty when changes made and checks to see 
    /// if Save button should be enabled / disabled
    /// </summary>
    private void checkBoxFile_CheckedChanged(object sender, EventArgs e)
    {
      //If event is suppressed, do not execute;
      if (_suppressEvents)
        return;

      // _isDirty here means "ready to save", not just "changed". Any edit leaves Save disabled
      // while the output path is blank.
      _isDirty = requiredFieldsSet();
      EnableDisableSaveButton(_isDirty);
      _presenter.OnFileChanged();
    }

    /// <summary>
    /// Over rides event to flag File Delivery Options as dirty when changes made and checks to see 
    /// if Save button should be enabled / disabled
    /// </summary>
    private void textBoxFile_TextChanged(object sender, EventArgs e)
    {
      //If event is suppressed, do not execute;
      if (_suppressEvents)
        return;

      _isDirty = requiredFieldsSet();
      EnableDisableSaveButton(_isDirty);
      _presenter.OnFileNameChanged();
    }

    /// <summary>
    /// Over rides event to flag File Delivery Options as dirty when changes made and checks to see 
    /// if Save button should be enabled / disabled
    /// </summary>
    private void checkBoxDeleteFile_CheckedChanged(object sender, EventArgs e)
    {
      //If event is suppressed, do not execute;
      if (_suppressEvents)
        return;

      _isDirty = requiredFieldsSet();
      EnableDisableSaveButton(_isDirty);
      _presenter.OnDeleteFileChanged();
    }

    /// <summary>
    /// Over rides event to flag File Delivery Options as dirty when changes made and checks to see 
    /// if Save button should be enabled / disabled
    /// </summary>
    private void textBoxFileNamePrefix_TextChanged(object sender, EventArgs e)
    {
      //If event is suppressed, do not execute;
      if (_suppressEvents)
        return;

      _isDirty = requiredFieldsSet();
      EnableDisableSaveButton(_isDirty);
      _presenter.OnFileNamePrefixChanged();
    }

    /// <summary>
    /// Over rides event to flag File Delivery Options as dirty when changes made and checks to see 
    /// if Save button should be enabled / disabled
    /// </summary>
    private void checkBoxEMS_CheckedChanged(object sender, EventArgs e)
    {
      //If event is suppressed, do not execute;
      if (_suppressEvents)
        return;

      _isDirty = requiredFieldsSet();
      EnableDisableSaveButton(_isDirty);
      _presenter.OnIncludeEMSRespondersChanged();
    }

    /// <summary>
    /// Over rides event to flag File Delivery Options as dirty when changes made and checks to see 
    /// if Save button should be enabled / disabled
    /// </summary>
    private void checkBoxFIRE_CheckedChanged(object sender, EventArgs e)
    {
      //If event is suppressed, do not execute;
      if (_suppressEvents)
        return;

      _isDirty = requiredFieldsSet();
      EnableDisableSaveButton(_isDirty);
      _presenter.OnIncludeFIRERespondersChanged();
    }

    /// <summary>
    /// Over rides event to flag File Delivery Options as dirty when changes made and checks to see 
    /// if Save button should be enabled / disabled
    /// </summary>
    private void checkBoxPOLICE_CheckedChanged(object sender, EventArgs e)
    {
      //If event is suppressed, do not execute;
      if (_suppressEvents)
        return;

      _isDirty = requiredFieldsSet();
      EnableDisableSaveButton(_isDirty);
      _presenter.OnIncludePOLICERespondersChanged();
    }

    private void onDisplayInformation(object sender, XmlUpdatedEventArgs e)
    {
      //Only act on a request if it did not originate with this view. 
      if (sender != this)
      {
        _exportID = e.NodeID;
        groupBoxExportOptions.Text = "Set Export Delivery Options for " + _exportID;
        _xDoc = e.ElementList;
        _activeTab = e.ActiveTab;
        // Agencies are reloaded only when the active tab is this view's tab. Updates for other
        // tabs only record the export ID and the element list.
        if (_activeTab == _tabName)
			GetValidAgencies(_exportID);
      }
    }

    /// <summary>
    /// Enables / Disables the save button based on value passed in
    /// </summary>
    /// <param name="enabled">Bool flag to determine enable / disable</param>
    private void EnableDisableSaveButton(bool enabled)
    {
      buttonSave.Enabled = enabled;
    }

    /// <summary>
    /// selection of item in the combo box
    /// </summary>
    private void comboBoxAgencies_SelectedIndexChanged(object sender, EventArgs e)
    {
      _agencyID = comboBoxAgencies.SelectedItem.ToString();
      GetFolderSettings(_exportID, _agencyID);
    }
    
    /// <summary>
    /// Queries the XML data file to determine the valid list of agencies 
    /// based on Export ID
    /// </summary>
    private void GetValidAgencies(string exportID)
    {
      try
      {
		comboBoxAgencies.Items.Clear();
		
        //Add each agency that has an ID to the combo box.
        foreach (XElement node in _configManager.GetAgencies(exportID))
        {
          // Agencies with an empty ID are not listed. A missing ID attribute throws here and ends
          // the whole listing through the catch.
          if (node.Attribute("ID").Value != "")
            comboBoxAgencies.Items.Add(node.Attribute("ID").Value);
        }

        if (comboBoxAgencies.Items.Count > 0)
        {
          // After Clear the index is -1, so setting 0 raises SelectedIndexChanged, and that
          // handler loads the folder settings for the first agency. With no agencies, the else
          // branch loads them directly for the empty agency ID.
          comboBoxAgencies.SelectedIndex = 0;
          _agencyID = comboBoxAgencies.SelectedItem.ToString();
        }
        else
          GetFolderSettings(_exportID, "");
      }
      catch (Exception ex)
      {
        _eventBoard.PostEvent(this, new TraceWriteEventArgs("ExportDeliveryView", "GetValidAgencies - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
        MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Queries the XML data file to determine the folder settings
    /// based on Agency
    /// </summary>
    private void GetFolderSettings(string exportID, string agencyID)
    {
      try
      {
        bool folderFound = false;

        //find the agency in the hierarchy based on the selected id
        var x = _configManager.GetAgencies(exportID).Where(cNode => cNode.Attribute("ID").Value == agencyID).FirstOrDefault();
        var eList = _configManager.GetFolders(exportID);

        //Check agency for a folder ID
        foreach (XElement fNode in eList.Descendants("Folder"))
        {
          if (x != null || fNode.Attribute("ID").Value.Trim() == exportID)
          {
            // && binds tighter than ||, so a folder matches when its ID equals the agency's
            // non-blank FolderID, or when its trimmed ID equals the export ID. For example, with
            // FolderID "F2" and export "EXP1", folders "F2" and "EXP1" both match. The loop does
            // not break, so the last match wins.
            if (x != null && fNode.Attribute("ID").Value == x.Attribute("FolderID").Value && x.Attribute("FolderID").Value.Trim() != "" || fNode.Attribute("ID").Value.Trim() == exportID)
            {
              // These assignments run without _suppressEvents, so each one raises its _Changed
              // handler. The handler recomputes _isDirty and notifies the presenter, which means
              // loading a folder with a non-blank path enables Save.
              textBoxFileNamePrefix.Text = fNode.Attribute("FileNamePrefix").Value.ToString();
              textBoxFile.Text = fNode.Attribute("FilePath").Value.ToString();
              // An empty DeleteFile attribute counts as false. Other values go to
              // Convert.ToBoolean, which accepts "True" or "False" in any case and throws
              // FormatException otherwise, reported by the catch below.
              if (string.IsNullOrEmpty(fNode.Attribute("DeleteFile").Value))
                checkBoxDeleteFile.Checked = Convert.ToBoolean("False");
              else
                checkBoxDeleteFile.Checked = Convert.ToBoolean(fNode.Attribute("DeleteFile").Value);
              _curFolder = fNode;
              folderFound = true;
            }
          }
        }

        if (!folderFound)
        {
          string curDeleteTag = "";
          textBoxFileNamePrefix.Text = "";
          textBoxFile.Text = "";
          checkBoxDeleteFile.Checked = false;
          _curFolder = null;
           // The shared XML is changed only while this view's tab is active. Otherwise the fields
           // are simply cleared and _curFolder is left empty.
           if (_activeTab == _tabName) //Modify XMlDoc only if control on screen is displayed

		   {
            // remove old Folder node
            foreach (XElement fNode in eList.Descendants("Folder"))
            {
              if (fNode.Attribute("ID").Value.Trim() == "")
              {
                // The new Folder node inherits the DeleteFile value of the first blank-ID folder,
                // which is removed so that only one such placeholder is replaced.
                curDeleteTag = fNode.Attribute("DeleteFile").Value;
                fNode.Remove();
                break;
              }
            }

            //Add a folder node for this agency			 
			var dElement = eList.SingleOrDefault();
            var fElement = new XElement("Folder",
                new XAttribute("ID", exportID),
                new XAttribute("FileNamePrefix", ""),
                new XAttribute("FilePath", ""),
                new XAttribute("DeleteFile", curDeleteTag));
			  dElement.Add(fElement);
            // Afterwards eList holds only the container with the new Folder. _curFolder points at
            // that node, so Save writes to it. Because its ID is the export ID, later lookups
            // match it through the second clause at the match test.
            eList.Clear();
            eList.Add(dElement);
            _curFolder = fElement;
          }
        }
        // The presenter receives the first element of eList, which is the container rebuilt above
        // when a folder was added.
        _presenter.Initialize(eList.First());
      }
      catch (Exception ex)
      {
        _eventBoard.PostEvent(this, new TraceWriteEventArgs("ExportDeliveryView", "GetFolderSettings - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
        MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Based on the state of the check boxes and the information entered minimum requirements for saving are met.
    /// </summary>
    /// <returns>Bool flag indicating required field set.</returns>
    private bool requiredFieldsSet()
    {
      bool returnFlag = true;

      try
      {
        //An output path is required
        if (textBoxFile.Text.Trim() == string.Empty)
          returnFlag = false;
      }
      catch (Exception ex)
      {
        returnFlag = false;
        _eventBoard.PostEvent(this, new TraceWriteEventArgs("ExportDeliveryView", "requiredFieldsSet - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
      }

      return returnFlag;
	}
	#endregion

	#region From Windows Form Designer
	#region Windows Form Designer generated code

	/// <summary> 
	/// Required method for Designer support - do not modify 
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.groupBoxExportOptions = new System.Windows.Forms.GroupBox();
		this.labelAgency = new System.Windows.Forms.Label();
		this.comboBoxAgencies = new System.Windows.Forms.ComboBox();
		this.checkBoxPOLICE = new System.Windows.Forms.CheckBox();
		this.checkBoxFIRE = new System.Windows.Forms.CheckBox();
		this.checkBoxEMS = new System.Windows.Forms.CheckBox();
		this.labelOutputPath = new System.Windows.Forms.Label();
		this.labelFileNamePrefix = new System.Windows.Forms.Label();
		this.groupBoxFile = new System.Windows.Forms.GroupBox();
		this.textBoxFile = new System.Windows.Forms.TextBox();
		this.buttonFile = new System.Windows.Forms.Button();
		this.textBoxFileNamePrefix = new System.Windows.Forms.TextBox();
		this.checkBoxDeleteFile = new System.Windows.Forms.CheckBox();
		this.buttonSave = new System.Windows.Forms.Button();
		this.checkBoxFile = new System.Windows.Forms.CheckBox();
		this.buttonCancel = new System.Windows.Forms.Button();
		this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
		this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
		this.groupBoxExportOptions.SuspendLayout();
		this.groupBoxFile.SuspendLayout();
		this.SuspendLayout();
		// 
		// groupBoxExportOptions
		// 
		this.groupBoxExportOptions.Controls.Add(this.labelAgency);
		this.groupBoxExportOptions.Controls.Add(this.comboBoxAgencies);
		this.groupBoxExportOptions.Controls.Add(this.checkBoxPOLICE);
		this.groupBoxExportOptions.Controls.Add(this.checkBoxFIRE);
		this.groupBoxExportOptions.Controls.Add(this.checkBoxEMS);
		this.groupBoxExportOptions.Controls.Add(this.labelOutputPath);
		this.groupBoxExportOptions.Controls.Add(this.labelFileNamePrefix);
		this.groupBoxExportOptions.Controls.Add(this.groupBoxFile);
		this.groupBoxExportOptions.Controls.Add(this.buttonSave);
		this.groupBoxExportOptions.Controls.Add(this.checkBoxFile);
		this.groupBoxExportOptions.Controls.Add(this.buttonCancel);
		this.groupBoxExportOptions.Dock = System.Windows.Forms.DockStyle.Fill;
		this.groupBoxExportOptions.Location = new System.Drawing.Point(0, 0);
		this.groupBoxExportOptions.Margin = new System.Windows.Forms.Padding(4);
		this.groupBoxExportOptions.Name = "groupBoxExportOptions";
		this.groupBoxExportOptions.Padding = new System.Windows.Forms.Padding(4);
		this.groupBoxExportOptions.Size = new System.Drawing.Size(676, 318);
		this.groupBoxExportOptions.TabIndex = 0;
		this.groupBoxExportOptions.TabStop = false;
		this.groupBoxExportOptions.Text = "Set Export Delivery Options";
		// 
		// labelAgency
		// 
		this.labelAgency.AutoSize = true;
		this.labelAgency.Location = new System.Drawing.Point(180, 36);
		this.labelAgency.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.labelAgency.Name = "labelAgency";
		this.labelAgency.Size = new System.Drawing.Size(55, 17);
		this.labelAgency.TabIndex = 20;
		this.labelAgency.Text = "Agency";
		this.labelAgency.Visible = false;
		// 
		// comboBoxAgencies
		// 
		this.comboBoxAgencies.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBoxAgencies.Enabled = false;
		this.comboBoxAgencies.FormattingEnabled = true;
		this.comboBoxAgencies.Location = new System.Drawing.Point(245, 31);
		this.comboBoxAgencies.Margin = new System.Windows.Forms.Padding(4);
		this.comboBoxAgencies.Name = "comboBoxAgencies";
		this.comboBoxAgencies.Size = new System.Drawing.Size(219, 24);
		this.comboBoxAgencies.TabIndex = 19;
		this.comboBoxAgencies.Visible = false;
		this.comboBoxAgencies.SelectedIndexChanged += new System.EventHandler(this.comboBoxAgencies_SelectedIndexChanged);
		// 
		// checkBoxPOLICE
		// 
		this.checkBoxPOLICE.AutoSize = true;
		this.checkBoxPOLICE.Enabled = false;
		this.checkBoxPOLICE.Location = new System.Drawing.Point(441, 31);
		this.checkBoxPOLICE.Margin = new System.Windows.Forms.Padding(4);
		this.checkBoxPOLICE.Name = "checkBoxPOLICE";
		this.checkBoxPOLICE.Size = new System.Drawing.Size(209, 21);
		this.checkBoxPOLICE.TabIndex = 18;
		this.checkBoxPOLICE.Text = "Include POLICE Responders";
		this.checkBoxPOLICE.UseVisualStyleBackColor = true;
		this.checkBoxPOLICE.Visible = false;
		this.checkBoxPOLICE.CheckedChanged += new System.EventHandler(this.checkBoxPOLICE_CheckedChanged);
		// 
		// checkBoxFIRE
		// 
		this.checkBoxFIRE.AutoSize = true;
		this.checkBoxFIRE.Enabled = false;
		this.checkBoxFIRE.Location = new System.Drawing.Point(231, 31);
		this.checkBoxFIRE.Margin = new System.Windows.Forms.Padding(4);
		this.checkBoxFIRE.Name = "checkBoxFIRE";
		this.checkBoxFIRE.Size = new System.Drawing.Size(190, 21);
		this.checkBoxFIRE.TabIndex = 17;
		this.checkBoxFIRE.Text = "Include FIRE Responders";
		this.checkBoxFIRE.UseVisualStyleBackColor = true;
		this.checkBoxFIRE.Visible = false;
		this.checkBoxFIRE.CheckedChanged += new System.EventHandler(this.checkBoxFIRE_CheckedChanged);
		// 
		// checkBoxEMS
		// 
		this.checkBoxEMS.AutoSize = true;
		this.checkBoxEMS.Enabled = false;
		this.checkBoxEMS.Location = new System.Drawing.Point(24, 31);
		this.checkBoxEMS.Margin = new System.Windows.Forms.Padding(4);
		this.checkBoxEMS.Name = "checkBoxEMS";
		this.checkBoxEMS.Size = new System.Drawing.Size(189, 21);
		this.checkBoxEMS.TabIndex = 16;
		this.checkBoxEMS.Text = "Include EMS Responders";
		this.checkBoxEMS.UseVisualStyleBackColor = true;
		this.checkBoxEMS.Visible = false;
		this.checkBoxEMS.CheckedChanged += new System.EventHandler(this.checkBoxEMS_CheckedChanged);
		// 
		// labelOutputPath
		// 
		this.labelOutputPath.AutoSize = true;
		this.labelOutputPath.Location = new System.Drawing.Point(47, 114);
		this.labelOutputPath.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.labelOutputPath.Name = "labelOutputPath";
		this.labelOutputPath.Size = new System.Drawing.Size(80, 17);
		this.labelOutputPath.TabIndex = 12;
		this.labelOutputPath.Text = "Ouput Path";
		// 
		// labelFileNamePrefix
		// 
		this.labelFileNamePrefix.AutoSize = true;
		this.labelFileNamePrefix.Location = new System.Drawing.Point(24, 146);
		this.labelFileNamePrefix.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.labelFileNamePrefix.Name = "labelFileNamePrefix";
		this.labelFileNamePrefix.Size = new System.Drawing.Size(104, 17);
		this.labelFileNamePrefix.TabIndex = 8;
		this.labelFileNamePrefix.Text = "Filename Prefix";
		// 
		// groupBoxFile
		// 
		this.groupBoxFile.Controls.Add(this.textBoxFile);
		this.groupBoxFile.Controls.Add(this.buttonFile);
		this.groupBoxFile.Controls.Add(this.textBoxFileNamePrefix);
		this.groupBoxFile.Controls.Add(this.checkBoxDeleteFile);
		this.groupBoxFile.Location = new System.Drawing.Point(136, 82);
		this.groupBoxFile.Margin = new System.Windows.Forms.Padding(4);
		this.groupBoxFile.Name = "groupBoxFile";
		this.groupBoxFile.Padding = new System.Windows.Forms.Padding(4);
		this.groupBoxFile.Size = new System.Drawing.Size(425, 129);
		this.groupBoxFile.TabIndex = 9;
		this.groupBoxFile.TabStop = false;
		this.groupBoxFile.Text = "File Options";
		// 
		// textBoxFile
		// 
		this.textBoxFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.textBoxFile.Location = new System.Drawing.Point(8, 23);
		this.textBoxFile.Margin = new System.Windows.Forms.Padding(4);
		this.textBoxFile.Name = "textBoxFile";
		this.textBoxFile.Size = new System.Drawing.Size(359, 22);
		this.textBoxFile.TabIndex = 2;
		this.textBoxFile.TextChanged += new System.EventHandler(this.textBoxFile_TextChanged);
		// 
		// buttonFile
		// 
		this.buttonFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.buttonFile.Location = new System.Drawing.Point(376, 21);
		this.buttonFile.Margin = new System.Windows.Forms.Padding(4);
		this.buttonFile.Name = "buttonFile";
		this.buttonFile.Size = new System.Drawing.Size(40, 25);
		this.buttonFile.TabIndex = 3;
		this.buttonFile.Text = "...";
		this.buttonFile.UseVisualStyleBackColor = true;
		this.buttonFile.Click += new System.EventHandler(this.buttonFile_Click);
		// 
		// textBoxFileNamePrefix
		// 
		this.textBoxFileNamePrefix.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.textBoxFileNamePrefix.Location = new System.Drawing.Point(8, 64);
		this.textBoxFileNamePrefix.Margin = new System.Windows.Forms.Padding(4);
		this.textBoxFileNamePrefix.Name = "textBoxFileNamePrefix";
		this.textBoxFileNamePrefix.Size = new System.Drawing.Size(359, 22);
		this.textBoxFileNamePrefix.TabIndex = 7;
		this.textBoxFileNamePrefix.TextChanged += new System.EventHandler(this.textBoxFileNamePrefix_TextChanged);
		// 
		// checkBoxDeleteFile
		// 
		this.checkBoxDeleteFile.AutoSize = true;
		this.checkBoxDeleteFile.Location = new System.Drawing.Point(8, 96);
		this.checkBoxDeleteFile.Margin = new System.Windows.Forms.Padding(4);
		this.checkBoxDeleteFile.Name = "checkBoxDeleteFile";
		this.checkBoxDeleteFile.Size = new System.Drawing.Size(200, 21);
		this.checkBoxDeleteFile.TabIndex = 4;
		this.checkBoxDeleteFile.Text = "Delete file when call closed";
		this.checkBoxDeleteFile.UseVisualStyleBackColor = true;
		this.checkBoxDeleteFile.CheckedChanged += new System.EventHandler(this.checkBoxDeleteFile_CheckedChanged);
		// 
		// buttonSave
		// 
		this.buttonSave.Location = new System.Drawing.Point(349, 281);
		this.buttonSave.Margin = new System.Windows.Forms.Padding(4);
		this.buttonSave.Name = "buttonSave";
		this.buttonSave.Size = new System.Drawing.Size(113, 30);
		this.buttonSave.TabIndex = 5;
		this.buttonSave.Text = "Save";
		this.buttonSave.UseVisualStyleBackColor = true;
		this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
		// 
		// checkBoxFile
		// 
		this.checkBoxFile.AutoSize = true;
		this.checkBoxFile.Enabled = false;
		this.checkBoxFile.Location = new System.Drawing.Point(80, 69);
		this.checkBoxFile.Margin = new System.Windows.Forms.Padding(4);
		this.checkBoxFile.Name = "checkBoxFile";
		this.checkBoxFile.Size = new System.Drawing.Size(52, 21);
		this.checkBoxFile.TabIndex = 1;
		this.checkBoxFile.Text = "File";
		this.checkBoxFile.UseVisualStyleBackColor = true;
		this.checkBoxFile.Visible = false;
		this.checkBoxFile.CheckedChanged += new System.EventHandler(this.checkBoxFile_CheckedChanged);
		// 
		// buttonCancel
		// 
		this.buttonCancel.Location = new System.Drawing.Point(349, 281);
		this.buttonCancel.Margin = new System.Windows.Forms.Padding(4);
		this.buttonCancel.Name = "buttonCancel";
		this.buttonCancel.Size = new System.Drawing.Size(113, 30);
		this.buttonCancel.TabIndex = 6;
		this.buttonCancel.Text = "Cancel";
		this.buttonCancel.UseVisualStyleBackColor = true;
		this.buttonCancel.Visible = false;
		this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
		// 
		// ExportDeliveryView
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.White;
		this.Controls.Add(this.groupBoxExportOptions);
		this.Margin = new System.Windows.Forms.Padding(4);
		this.Name = "ExportDeliveryView";
		this.Size = new System.Drawing.Size(676, 318);
		this.groupBoxExportOptions.ResumeLayout(false);
		this.groupBoxExportOptions.PerformLayout();
		this.groupBoxFile.ResumeLayout(false);
		this.groupBoxFile.PerformLayout();
		this.ResumeLayout(false);

	}

	#endregion
	#endregion

	#region IDisposable Methods (Pattern)
	private bool _isDisposed;

    #region IDisposable Members
    /// <summary>
    /// Code to clean up unmanaged resources
    /// </summary>
	protected override void Dispose(bool disposing)
	{
		// The flag makes repeated Dispose calls no-ops, so components and the base control are
		// disposed only once.
		if (!_isDisposed)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
			_isDisposed = true;
		}
	}
    #endregion
    #endregion

    //========================================================================
    #region Private Fields
	private System.ComponentModel.IContainer components = null;
	private System.Windows.Forms.GroupBox groupBoxExportOptions;
	private System.Windows.Forms.Button buttonFile;
	private System.Windows.Forms.TextBox textBoxFile;
	private System.Windows.Forms.CheckBox checkBoxFile;
	private System.Windows.Forms.Button buttonCancel;
	private System.Windows.Forms.Button buttonSave;
	private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
	private System.Windows.Forms.CheckBox checkBoxDeleteFile;
	private System.Windows.Forms.Label labelFileNamePrefix;
	private System.Windows.Forms.TextBox textBoxFileNamePrefix;
	private System.Windows.Forms.GroupBox groupBoxFile;
	private System.Windows.Forms.Label labelOutputPath;
	private System.Windows.Forms.OpenFileDialog openFileDialog1;
	private System.Windows.Forms.CheckBox checkBoxPOLICE;
	private System.Windows.Forms.CheckBox checkBoxFIRE;
	private System.Windows.Forms.CheckBox checkBoxEMS;
	private System.Windows.Forms.ComboBox comboBoxAgencies;
	private System.Windows.Forms.Label labelAgency;
    #endregion
    //========================================================================
  }
}
