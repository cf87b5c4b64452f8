/*
 * Shows a dialog where a user picks one delivery method for an export plugin (SMTP, file share,
 * web service, FTP or SFTP), edits that method's settings object and the plugin's common export
 * rules, and saves them. Each constructor takes one settings object and runs SetupForm, which
 * stacks the panels, enables the tabs for the allowed methods and loads the stored plugin XML from
 * the database. It then checks the matching Use box and copies the settings into the fields. The
 * Use check boxes act as a radio group. Save copies the current method's fields back into its
 * settings object and writes the common rules (plus, for the GENRMS plugin, the license grid) as
 * one XML setting. The caller reads SaveForm and Settings afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.SendMail;
using QuaveVik.Zalvero.Xslt;

namespace QuaveVik.Zalvero.Export.Service
{
  public partial class PluginConfiguration : Form
  {
    #region Constants

    /// <summary>
    /// Starting and minimum size of the dialog. SetupForm applies these, overriding the much larger
    /// design-time client size, so only the stacked panel area shows.
    /// </summary>
    private const int    _formWidth  = 462;
    private const int    _formHeight = 525;
    /// <summary>
    /// Common top-left corner for every delivery panel. SetupForm moves all the panels here so they
    /// overlap, and SelectTab decides which one is visible.
    /// </summary>
    private const int    _panelLeft  = 11;
    private const int    _panelTop   = 37;

    #endregion

    /// <summary>
    /// Set as the last step of SetupForm. The grid row handlers check it so they only recount
    /// allowed licenses once setup has finished.
    /// </summary>
    private bool                   _formIsLoaded;
    /// <summary>
    /// Shared error flag. The Set*Settings methods set it when a field fails to parse, and
    /// btnSave_Click passes this same field as the out argument of ReadFormData, so both write to
    /// one variable.
    /// </summary>
    private bool                   _validationError;
    /// <summary>
    /// Becomes true only after a successful save, just before the dialog closes. Cancel leaves it
    /// false.
    /// </summary>
    private bool                   _saveForm;
    private DBHelper               _dbHelper;
    private FileSettings           _fileSettings;
    private EmailSettings          _emailSettings;
    private WebServiceSettings     _webSettings;
    private FtpSettings            _ftpSettings;
    private SftpSettings           _sftpSettings;
    /// <summary>
    /// Supplies PluginId, which picks the GENRMS-specific paths and serves as the key for the
    /// stored settings.
    /// </summary>
    private IExport                _plugin;
    /// <summary>
    /// Chosen delivery method. SelectTab, the Use check box handlers and the property setter all
    /// write it. Save and GetSettingsObject act on it.
    /// </summary>
    private ExportDeliveryType     _deliveryType;

    /// <summary>
    /// Number of licensed folders the grid may hold, read from the license manager in
    /// SetupGenericExportSettingsPanel.
    /// </summary>
    private int _licenseCount;

    /// <summary>
    /// Lets the caller tell whether the dialog closed through a successful Save or through Cancel.
    /// </summary>
    public bool SaveForm
    {
      get
      {
        return _saveForm;
      }
    }

    public ExportDeliveryType DeliveryType
    {
      get
      {
        return _deliveryType;
      }
      set
      {
        _deliveryType = value;
      }
    }

    /// <summary>
    /// Reading returns the settings object for the current delivery type. Writing stores the value
    /// in whichever settings field matches its runtime type.
    /// </summary>
    public object Settings
    {
      get
      {
        return GetSettingsObject();
      }
      set
      {
        SetSettingsObject(value);
      }
    }

    /// <summary>
    /// Opens the dialog on the SMTP tab with the given email settings. This is the only constructor
    /// that shows the Test button.
    /// </summary>
    public PluginConfiguration(IExport plugin, DBHelper dbHelper, EmailSettings settings, List<ExportDeliveryMethod> availableDeliveryMethods)
    {
      InitializeComponent();

      _plugin = plugin;

      if (_plugin != null)
      {
        Text = _plugin.PluginId + " " + Text;
      }

      _dbHelper = dbHelper;

      // Runs before the settings are assigned. SetupForm selects the first enabled tab and loads
      // the stored plugin XML, and the steps below then override the tab choice.
      SetupForm(availableDeliveryMethods);

      _emailSettings = settings;

      // Checking the box fires chkUseSmtp_CheckedChanged, which enables the SMTP fields and clears
      // the other Use boxes. Because _emailSettings is already assigned, the handler keeps the
      // passed object and creates a new one only when null was passed.
      chkUseSmtp.Checked = true;
      // With only one allowed method, the box is locked so the user cannot switch it off.
      chkUseSmtp.Enabled = !(availableDeliveryMethods.Count == 1);
      btnTest.Visible    = true;

      // Copies every non-null settings object into its fields. After the step above, normally only
      // the SMTP object exists.
      WriteFormData();

      SelectTab("TabLabelSMTP");
    }
    
    /// <summary>
    /// Same sequence as the SMTP constructor, but for file-share delivery.
    /// </summary>
    public PluginConfiguration(IExport plugin, DBHelper dbHelper, FileSettings settings, List<ExportDeliveryMethod> availableDeliveryMethods)
    {
      InitializeComponent();

      _plugin = plugin;

      if (_plugin != null)
      {
        Text = _plugin.PluginId + " " + Text;
      }

      _dbHelper = dbHelper;

      SetupForm(availableDeliveryMethods);

      _fileSettings = settings;

      chkUseFile.Checked = true;
      chkUseFile.Enabled = !(availableDeliveryMethods.Count == 1);

      WriteFormData();

      SelectTab("TabLabelFile");
    }


    /// <summary>
    /// Same sequence as the SMTP constructor, but for web service delivery.
    /// </summary>
    public PluginConfiguration(IExport plugin, DBHelper dbHelper, WebServiceSettings settings, List<ExportDeliveryMethod> availableDeliveryMethods)
    {
      InitializeComponent();

      _plugin = plugin;

      if (_plugin != null)
      {
        Text = _plugin.PluginId + " " + Text;
      }

      _dbHelper = dbHelper;

      SetupForm(availableDeliveryMethods);

      _webSettings = settings;

      chkUseWeb.Checked = true;

      chkUseWeb.Enabled = !(availableDeliveryMethods.Count == 1);

      WriteFormData();

      SelectTab("TabLabelWeb");
    }

    /// <summary>
    /// Same sequence as the SMTP constructor, but for FTP delivery.
    /// </summary>
    public PluginConfiguration(IExport plugin, DBHelper dbHelper, FtpSettings settings, List<ExportDeliveryMethod> availableDeliveryMethods)
    {
      InitializeComponent();

      _plugin = plugin;

      if (_plugin != null)
      {
        Text = _plugin.PluginId + " " + Text;
      }

      _dbHelper = dbHelper;

      SetupForm(availableDeliveryMethods);

      _ftpSettings = settings;

      chkUseFtp.Checked = true;

      chkUseFtp.Enabled = !(availableDeliveryMethods.Count == 1);

      WriteFormData();

      // SelectTab upper-cases its argument, so "TabLabelFTP" matches the FTP case even though the
      // control is named TabLabelFtp.
      SelectTab("TabLabelFTP");
    }

    /// <summary>
    /// Same sequence as the SMTP constructor, but for SFTP delivery.
    /// </summary>
    public PluginConfiguration(IExport plugin, DBHelper dbHelper, SftpSettings settings, List<ExportDeliveryMethod> availableDeliveryMethods)
    {
      InitializeComponent();

      _plugin = plugin;

      if (_plugin != null)
      {
        Text = _plugin.PluginId + " " + Text;
      }

      _dbHelper = dbHelper;

      SetupForm(availableDeliveryMethods);

      _sftpSettings = settings;

      chkUseSftp.Checked = true;

      chkUseSftp.Enabled = !(availableDeliveryMethods.Count == 1);

      WriteFormData();

      SelectTab("TabLabelSFTP");
    }

    #region Tab Control Methods and Functions

    /// <summary>
    /// Shared click handler for the five tab labels. It uses the clicked label's control name as
    /// the tab key.
    /// </summary>
    private void TabLabel_Click(object sender, EventArgs e)
    {
      var lbl = (Label)sender;
      SelectTab(lbl.Name);
    }

    /// <summary>
    /// Emulates a tab strip with plain labels. The chosen label is bolded and its panel shown, the
    /// other four are set to regular and hidden, and _deliveryType is set to match. Selecting a tab
    /// therefore changes the type that Save reads, whichever Use box is checked. A name matching no
    /// case changes nothing.
    /// </summary>
    private void SelectTab(string tabLabelName)
    {
      // Matching is case-insensitive, so callers may pass either "TabLabelFtp" or "TabLabelFTP".
      switch (tabLabelName.ToUpper())
      {
        case "TABLABELSMTP":
          TabLabelSMTP.Font = GetBoldFont(TabLabelSMTP.Font);
          TabLabelFile.Font = GetNormalFont(TabLabelFile.Font);
          TabLabelWeb.Font  = GetNormalFont(TabLabelWeb.Font);
          TabLabelFtp.Font  = GetNormalFont(TabLabelFtp.Font);
          TabLabelSftp.Font = GetNormalFont(TabLabelSftp.Font);

          PanelSMTP.Visible = true;
          PanelFile.Visible = false;
          PanelWeb.Visible  = false;
          PanelFTP.Visible  = false;
          PanelSFTP.Visible = false;

          _deliveryType = ExportDeliveryType.Smtp;
          break;

        case "TABLABELFILE":
          TabLabelSMTP.Font = GetNormalFont(TabLabelSMTP.Font);
          TabLabelFile.Font = GetBoldFont(TabLabelFile.Font);
          TabLabelWeb.Font  = GetNormalFont(TabLabelWeb.Font);
          TabLabelFtp.Font  = GetNormalFont(TabLabelFtp.Font);
          TabLabelSftp.Font = GetNormalFont(TabLabelSftp.Font);

          PanelSMTP.Visible = false;
          PanelFile.Visible = true;
          PanelWeb.Visible  = false;
          PanelFTP.Visible  = false;
          PanelSFTP.Visible = false;

          _deliveryType = ExportDeliveryType.File;
          break;

        case "TABLABELWEB":
          TabLabelSMTP.Font = GetNormalFont(TabLabelSMTP.Font);
          TabLabelFile.Font = GetNormalFont(TabLabelFile.Font);
          TabLabelWeb.Font  = GetBoldFont(TabLabelWeb.Font);
          TabLabelFtp.Font  = GetNormalFont(TabLabelFtp.Font);
          TabLabelSftp.Font = GetNormalFont(TabLabelSftp.Font);

          PanelSMTP.Visible = false;
          PanelFile.Visible = false;
          PanelFTP.Visible  = false;
          PanelWeb.Visible  = true;
          PanelSFTP.Visible = false;

          _deliveryType = ExportDeliveryType.WebPost;
          break;

        case "TABLABELFTP":
          TabLabelSMTP.Font = GetNormalFont(TabLabelSMTP.Font);
          TabLabelFile.Font = GetNormalFont(TabLabelFile.Font);
          TabLabelWeb.Font  = GetNormalFont(TabLabelWeb.Font);
          TabLabelFtp.Font  = GetBoldFont(TabLabelFtp.Font);
          TabLabelSftp.Font = GetNormalFont(TabLabelSftp.Font);

          PanelSMTP.Visible = false;
          PanelFile.Visible = false;
          PanelWeb.Visible  = false;
          PanelFTP.Visible  = true;
          PanelSFTP.Visible = false;
          
          _deliveryType = ExportDeliveryType.Ftp;
          break;

        case "TABLABELSFTP":
          TabLabelSMTP.Font = GetNormalFont(TabLabelSMTP.Font);
          TabLabelFile.Font = GetNormalFont(TabLabelFile.Font);
          TabLabelWeb.Font  = GetNormalFont(TabLabelWeb.Font);
          TabLabelFtp.Font  = GetNormalFont(TabLabelFtp.Font);
          TabLabelSftp.Font = GetBoldFont(TabLabelSftp.Font);

          PanelSMTP.Visible = false;
          PanelFile.Visible = false;
          PanelWeb.Visible  = false;
          PanelFTP.Visible  = false;
          PanelSFTP.Visible = true;
          
          _deliveryType = ExportDeliveryType.Sftp;
          break;
      }
    }

    /// <summary>
    /// Returns the same font when it is already bold or null. Otherwise it builds a bold copy from
    /// the same family and size.
    /// </summary>
    private Font GetBoldFont(Font font)
    {
      if (font != null && (font.Style & FontStyle.Bold) == 0)
      {
        font = new Font(font, FontStyle.Bold);
      }

      return font;
    }

    private Font GetNormalFont(Font font)
    {
      if (font != null && (font.Style & FontStyle.Regular) == 0)
      {
        font = new Font(font, FontStyle.Regular);
      }

      return font;
    }

    #endregion

    #region Control Behaviour Methods and Functions

    /// <summary>
    /// Turns every SMTP input on or off together. The Use SMTP box handler calls it when the box
    /// changes.
    /// </summary>
    private void smtpTabEnable(bool enabled)
    {
      txtToAddress.Enabled             = enabled;
      txtFromAddress.Enabled           = enabled;
      txtServer.Enabled                = enabled;
      txtPassword.Enabled              = enabled;
      txtUsername.Enabled              = enabled;
      txtDisplayName.Enabled           = enabled;
      txtServer.Enabled                = enabled;
      txtPort.Enabled                  = enabled;
      txtConnectionTimeout.Enabled     = enabled;
      cboAuthentication.Enabled        = enabled;
      txtPassword.Enabled              = enabled;
      txtUsername.Enabled              = enabled;
      chkSSL.Enabled                   = enabled;
    }

    /// <summary>
    /// Turns the file-share inputs on or off. For the GENRMS plugin the license grid follows the
    /// flag while the three file text boxes get the opposite state, so that plugin edits folders in
    /// the grid. For other plugins the grid gets the opposite of the flag.
    /// </summary>
    private void fileTabEnable(bool enabled)
    {
      txtFileFolder.Enabled   = enabled;
      txtFilePassword.Enabled = enabled;
      txtFileUser.Enabled     = enabled;

      switch (_plugin.PluginId)
      {
        case "GENRMS":
          GENRMSSettingsDataGridView.Enabled = enabled;

          // Anchoring top, left and right lets the panel and grid widen with the form. SetupForm
          // allows the width to grow up to 1000.
          PanelGENRMS.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

          GENRMSSettingsDataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

          txtFileFolder.Enabled   = !enabled;
          txtFilePassword.Enabled = !enabled;
          txtFileUser.Enabled     = !enabled;
          break;

        default:
          GENRMSSettingsDataGridView.Enabled = !enabled;
          break;
      }
    }

    /// <summary>
    /// Turns the web service inputs on or off together.
    /// </summary>
    private void webTabEnable(bool enabled)
    {
      txtWebServiceUrl.Enabled = enabled;
      txtVerificationUrl.Enabled = enabled;
      txtSecurityKey.Enabled   = enabled;
    }

    /// <summary>
    /// Turns the FTP inputs on or off together.
    /// </summary>
    private void ftpTabEnable(bool enabled)
    {
      txtFtpServerIP.Enabled = enabled;
      txtFtpPassword.Enabled = enabled;
      txtFtpUser.Enabled     = enabled;
    }

    /// <summary>
    /// Turns the SFTP inputs on or off together.
    /// </summary>
    private void sftpTabEnable(bool enabled)
    {
      txtSftpHostname.Enabled = enabled;
      txtSftpPort.Enabled = enabled;
      txtSftpUsername.Enabled = enabled;
      txtSftpPassword.Enabled = enabled;
    }

    /// <summary>
    /// Configures the panel related to the plugin's specific settings
    /// as a GENRMS specific form.
    /// Function builds the license data grid.
    /// </summary>
    /// <param name="pluginSpecificSettings"></param>
    private void SetupGenericExportSettingsPanel(string pluginSpecificSettings)
    {
      // Places the grid panel inside the file panel area, below its Use check box. For example,
      // the top is 37 + 5 + 23 = 65 and the left is 11 + 6 = 17.
      PanelGENRMS.Left = _panelLeft + 6;
      PanelGENRMS.Top  = _panelTop  + chkUseFile.Top + 23;
      PanelGENRMS.BringToFront();

      // Setup License file structure
      var licenseFolder = new DataGridViewTextBoxColumn
      {
        Name     = "License Folder",
        HeaderText = "License Folder"
      };
      var caseIncident = new DataGridViewCheckBoxColumn
      {
        Name     = "Incident",
        HeaderText = "Incident"
      };
      var caseArrest = new DataGridViewCheckBoxColumn
      {
        Name     = "Arrest",
        HeaderText = "Arrest"
      };
      var caseWarrant = new DataGridViewCheckBoxColumn
      {
        Name     = "Warrant",
        HeaderText = "Warrant"
      };
      var caseFI = new DataGridViewCheckBoxColumn
      {
        Name     = "Field Interview",
        HeaderText = "Field Interview"
      };
      var caseOrder = new DataGridViewCheckBoxColumn
      {
        Name     = "Order",
        HeaderText = "Order"
      };
      var caseCitation = new DataGridViewCheckBoxColumn
      {
        Name     = "Citation",
        HeaderText = "Citation"
      };
      var caseAccident = new DataGridViewCheckBoxColumn
      {
        Name     = "Accident",
        HeaderText = "Accident"
      };
      var caseReqSupApp = new DataGridViewCheckBoxColumn
      {
        Name     = "Require Approval",
        HeaderText = "Require Approval"
      };
      var filterExcludeDrugs = new DataGridViewCheckBoxColumn
      {
        Name     = "Exclude Drugs",
        HeaderText = "Exclude Drugs"
      };
      var filterExcludeJuv = new DataGridViewCheckBoxColumn
      {
        Name     = "Exclude Juveniles",
        HeaderText = "Exclude Juveniles"
      };
      var filterExcludeSex = new DataGridViewCheckBoxColumn
      {
        Name     = "Exclude Sex Crimes",
        HeaderText = "Exclude Sex Crimes"
      };

      // Column order is fixed: folder, eight case types, three exclusion filters. Cell indexes 0
      // to 11 in the parse loop below and in GetGENRMSLicenseData depend on this order.
      GENRMSSettingsDataGridView.Columns.AddRange(licenseFolder,
                                                  caseIncident, caseArrest, caseWarrant, caseFI, caseOrder, caseCitation,
                                                  caseAccident, caseReqSupApp,
                                                  filterExcludeDrugs, filterExcludeJuv, filterExcludeSex);
      var licenseData = new List<string>();

      var error = string.Empty;

      using (var objectSerializer = new ObjectSerializer())
      {
        // The stored plugin-specific XML is expected to be a serialized list of strings, one per
        // license folder.
        licenseData = objectSerializer.DeserializeXMLToObject<List<string>>(pluginSpecificSettings, out error);
      }

      if (licenseData != null && string.IsNullOrWhiteSpace(error))
      {
        foreach (var licenseDatum in licenseData)
        {
          // Eleven flag characters, one per check box column. This is the default when an entry
          // has no flags.
          var pluginSettings = "00000000000";

          // Each entry has the form folder|flags, for example "C:\Lic|10100000001".
          var cols = licenseDatum.Split('|');

          // Entries with a blank folder are skipped and produce no row.
          if (!string.IsNullOrWhiteSpace(cols[0]))
          {
            var caseInc = false;
            var caseArr = false;
            var caseWar = false;
            var caseFLD = false;
            var caseOrd = false;
            var caseCit = false;
            var caseAcc = false;
            var caseReq = false;
            var filterDrug = false;
            var filterJuv = false;
            var filterSex = false;

            if (!string.IsNullOrWhiteSpace(cols[1]))
            {
              // Short flag strings are padded with zeros, so "101" becomes "10100000000": Incident
              // and Warrant are checked and the rest are not.
              pluginSettings = cols[1].PadRight(11, '0');
            }

            // Each position is checked only for "1"; any other character leaves that box
            // unchecked.
            if (pluginSettings.Substring(0, 1) == "1")
            {
              caseInc = true;
            }

            if (pluginSettings.Substring(1, 1) == "1")
            {
              caseArr = true;
            }

            if (pluginSettings.Substring(2, 1) == "1")
            {
              caseWar = true;
            }

            if (pluginSettings.Substring(3, 1) == "1")
            {
              caseFLD = true;
            }

            if (pluginSettings.Substring(4, 1) == "1")
            {
              caseOrd = true;
            }

            if (pluginSettings.Substring(5, 1) == "1")
            {
              caseCit = true;
            }

            if (pluginSettings.Substring(6, 1) == "1")
            {
              caseAcc = true;
            }

            if (pluginSettings.Substring(7, 1) == "1")
            {
              caseReq = true;
            }

            if (pluginSettings.Substring(8, 1) == "1")
            {
              filterDrug = true;
            }

            if (pluginSettings.Substring(9, 1) == "1")
            {
              filterJuv = true;
            }

            if (pluginSettings.Substring(10, 1) == "1")
            {
              filterSex = true;
            }

            // Check box cells receive the strings "True" or "False", which the grid converts to
            // checked states.
            GENRMSSettingsDataGridView.Rows.Add(cols[0],
                                                caseInc.ToString(), caseArr.ToString(), caseWar.ToString(),
                                                caseFLD.ToString(), caseOrd.ToString(), caseCit.ToString(),
                                                caseAcc.ToString(), caseReq.ToString(),
                                                filterDrug.ToString(), filterJuv.ToString(), filterSex.ToString());
          }
        }
      }

      // Asks the license manager how many external supervisory licenses this system and serial
      // number allow. That count caps how many folder rows the grid can hold.
      using (var licMgr = new LicenseManager(_dbHelper.QuasaLin))
      {
        licMgr.SystemCode                                             = EnumExtensions.GetAttribute<ZalveroSystem>(PerformEnumerationAttributeField.Value, _dbHelper.QuasaLin.CurrentSystem);
        using (var zalveroReg = new ZALVERORegistration(_dbHelper.QuasaLin.Depart.ZALVERORegString))
        {
          licMgr.SerialNumber                                         = zalveroReg.RegistrationNumber;
        }

        // A license check failure is thrown as a plain Exception carrying the manager's message.
        // It propagates out of SetupForm and therefore out of the constructor.
        if (!licMgr.ProcessLicenseAndUserCount(LicenseType.ExternalSupervisory, _dbHelper.QuasaLin.Disk(10)))
        {
          throw new Exception(licMgr.ErrorMsg);
        }

        _licenseCount                                         = licMgr.UserCount(LicenseType.ExternalSupervisory);
      }
    }

    /// <summary>
    /// Retrieves the plugin's specific settings from the database
    /// as a list of license entries.
    /// </summary>
    /// <returns></returns>
    private List<string> GetGENRMSPluginSettings()
    {
      // Reads the whole stored setting and deserializes it as a list of strings. An empty list is
      // returned when nothing is stored. The serializer's message goes into pluginSettingsXml and
      // is not used.
      var licenseData = new List<string>();

      var pluginSettingsXml = string.Empty;

      var settings = _dbHelper.GetSetting(_plugin.PluginId, "CMN", "#AGENCY", "#CURRENT AGENCY#");

      if (!string.IsNullOrWhiteSpace(settings))
      {
        using (var objectSerializer = new ObjectSerializer())
        {
          licenseData = objectSerializer.DeserializeXMLToObject<List<string>>(settings, out pluginSettingsXml);
        }
      }

      return licenseData;
    }

    /// <summary>
    /// Turns the folder|flags list back into the XML list form that SetupGenericExportSettingsPanel
    /// parses when the dialog is next opened.
    /// </summary>
    private string GetGENRMSPluginSettingsXml(List<string> licenseData)
    {
      string settingsXml;
      using (var objectSerializer = new ObjectSerializer())
      { 
        settingsXml = objectSerializer.SerializeObjectToXML(licenseData, true, true);
      }

      return settingsXml;
    }

    /// <summary>
    /// Retrieves the contents of the GENRMS license data grid.
    /// </summary>
    /// <param name="error"></param>
    /// <returns></returns>
    private List<string> GetGENRMSLicenseData(out bool error)
    {
      // Builds one "folder|flags" string per grid row with a non-null folder cell, the reverse of
      // the parse in SetupGenericExportSettingsPanel. A row whose folder is not a rooted path
      // stops the loop and sets error to true, and the partial list is returned. Rows whose folder
      // cell is null, such as the blank new row, are skipped.
      error       = false;

      var licenseData = new List<string>();

      var numOfRows = GENRMSSettingsDataGridView.Rows.Count;

      for (var index = 0; index < numOfRows; index++)
      {
        var caseInc     = 0;
        var caseArr     = 0;
        var caseWar     = 0;
        var caseFld     = 0;
        var caseOrd     = 0;
        var caseCit     = 0;
        var caseAcc     = 0;
        var caseReq     = 0;
        var filterDrug  = 0;
        var filterJuv   = 0;
        var filterSex   = 0;

        if (GENRMSSettingsDataGridView.Rows[index].Cells[0].Value != null)
        {
          // Rooted means absolute, for example "C:\Lic" or "\\server\share". Each accepted folder
          // is created on disk if missing, before its flags are read.
          if (Path.IsPathRooted(GENRMSSettingsDataGridView.Rows[index].Cells[0].Value.ToString()))
          {
            using (var fileHelper = new FileHelper())
            {
              fileHelper.EnsureFolderExists(GENRMSSettingsDataGridView.Rows[index].Cells[0].Value.ToString());
            }

            // Convert.ToBoolean accepts both the bool from a user click and the "True"/"False"
            // strings from loading. A null cell converts to false.
            if (Convert.ToBoolean(GENRMSSettingsDataGridView.Rows[index].Cells[1].Value))
            {
              caseInc = 1;
            }

            if (Convert.ToBoolean(GENRMSSettingsDataGridView.Rows[index].Cells[2].Value))
            {
              caseArr = 1;
            }

            if (Convert.ToBoolean(GENRMSSettingsDataGridView.Rows[index].Cells[3].Value))
            {
              caseWar = 1;
            }

            if (Convert.ToBoolean(GENRMSSettingsDataGridView.Rows[index].Cells[4].Value))
            {
              caseFld = 1;
            }

            if (Convert.ToBoolean(GENRMSSettingsDataGridView.Rows[index].Cells[5].Value))
            {
              caseOrd = 1;
            }

            if (Convert.ToBoolean(GENRMSSettingsDataGridView.Rows[index].Cells[6].Value))
            {
              caseCit = 1;
            }

            if (Convert.ToBoolean(GENRMSSettingsDataGridView.Rows[index].Cells[7].Value))
            {
              caseAcc = 1;
            }

            if (Convert.ToBoolean(GENRMSSettingsDataGridView.Rows[index].Cells[8].Value))
            {
              caseReq = 1;
            }

            if (Convert.ToBoolean(GENRMSSettingsDataGridView.Rows[index].Cells[9].Value))
            {
              filterDrug = 1;
            }

            if (Convert.ToBoolean(GENRMSSettingsDataGridView.Rows[index].Cells[10].Value))
            {
              filterJuv = 1;
            }

            if (Convert.ToBoolean(GENRMSSettingsDataGridView.Rows[index].Cells[11].Value))
            {
              filterSex = 1;
            }

            // Example: folder "C:\Lic" with Incident and Exclude Sex Crimes checked gives
            // "C:\Lic|10000000001".
            var license = new StringBuilder();

            license.Append(GENRMSSettingsDataGridView.Rows[index].Cells[0].Value);
            license.Append("|");
            license.Append(caseInc);
            license.Append(caseArr);
            license.Append(caseWar);
            license.Append(caseFld);
            license.Append(caseOrd);
            license.Append(caseCit);
            license.Append(caseAcc);
            license.Append(caseReq);
            license.Append(filterDrug);
            license.Append(filterJuv);
            license.Append(filterSex);

            licenseData.Add(license.ToString());
          }
          else
          {
            error = true;

            break;
          }
        }
      }

      return licenseData;
    }

    /// <summary>
    /// Checks only the License Folder column. A blank value passes. A non-blank relative path such
    /// as "lic\a" sets the row error and cancels, keeping the user in the cell until it is fixed.
    /// </summary>
    private void GENRMSSettingsDataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
    {
      if (e.ColumnIndex == 0)
      {
        if (!string.IsNullOrWhiteSpace(e.FormattedValue.ToString()) &&
            !Path.IsPathRooted(e.FormattedValue.ToString()))
        {
          GENRMSSettingsDataGridView.Rows[e.RowIndex].ErrorText = "License Folder path is invalid.";
          e.Cancel = true;
        }
        else
        {
          GENRMSSettingsDataGridView.Rows[e.RowIndex].ErrorText = string.Empty;
        }
      }
    }

    /// <summary>
    /// Lets the user add rows only while the folder rows are fewer than the license count. The
    /// minus one discounts the grid's blank new row. For example, with 3 licenses and Rows.Count 3
    /// (two folders plus the new row), 2 &lt; 3, so adding stays on.
    /// </summary>
    private void SetGENRMSLicenseAdditions()
    {
      if (GENRMSSettingsDataGridView.Rows.Count - 1 < _licenseCount)
      {
        GENRMSSettingsDataGridView.AllowUserToAddRows = true;
      }
      else
      {
        GENRMSSettingsDataGridView.AllowUserToAddRows = false;
      }
    }

    /// <summary>
    /// Re-checks the license cap after each user-added row. The _formIsLoaded flag keeps this out
    /// of setup.
    /// </summary>
    private void GENRMSSettingsDataGridView_UserAddedRow(object sender, DataGridViewRowEventArgs e)
    {
      if (_plugin.PluginId == "GENRMS" && _formIsLoaded)
      {
        SetGENRMSLicenseAdditions();
      }
    }

    /// <summary>
    /// Besides re-checking the cap, deleting a row removes that row's folder and everything in it
    /// from disk when the folder exists.
    /// </summary>
    private void GENRMSSettingsDataGridView_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
    {
      if (_plugin.PluginId == "GENRMS")
      {
        if (_formIsLoaded)
        {
          SetGENRMSLicenseAdditions();
        }

        if (e.Row.Cells[0].Value != null && 
            !string.IsNullOrWhiteSpace(e.Row.Cells[0].Value.ToString()) && 
            Directory.Exists(e.Row.Cells[0].Value.ToString()))
        {
          Directory.Delete(e.Row.Cells[0].Value.ToString(), true);
        }
      }
    }

    #endregion

    #region Load and Save Methods and Functions

    /// <summary>
    /// Copies the file settings into the file panel fields.
    /// </summary>
    private void GetFileSettings()
    {
      txtFileFolder.Text   = _fileSettings.ServerFolder;
      txtFilePassword.Text = _fileSettings.Password;
      txtFileUser.Text     = _fileSettings.User;
    }

    /// <summary>
    /// The folder text goes through FileHelper.GetUNCPath before it is stored. DeliverMethod is
    /// always set to 0.
    /// </summary>
    private void SetFileSettings()
    {
      using (var fileHelper = new FileHelper())
      {
        _fileSettings.ServerFolder = fileHelper.GetUNCPath(txtFileFolder.Text);
      }

      _fileSettings.DeliverMethod = 0;
      _fileSettings.Password      = txtFilePassword.Text;
      _fileSettings.User          = txtFileUser.Text;
    }

    /// <summary>
    /// Copies the FTP settings into the FTP panel fields.
    /// </summary>
    private void GetFtpSettings()
    {
      txtFtpServerIP.Text = _ftpSettings.ServerIP;
      txtFtpPassword.Text = _ftpSettings.Password;
      txtFtpUser.Text     = _ftpSettings.User;
    }

    /// <summary>
    /// The server text is passed through FileHelper.GetUNCPath, the same as the file folder.
    /// </summary>
    private void SetFtpSettings()
    {
      using (var fileHelper = new FileHelper())
      {
        _ftpSettings.ServerIP = fileHelper.GetUNCPath(txtFtpServerIP.Text);
      }

      _ftpSettings.DeliverMethod = 0;
      _ftpSettings.Password      = txtFtpPassword.Text;
      _ftpSettings.User          = txtFtpUser.Text;
    }

    /// <summary>
    /// The authentication number is written as plain text, for example "1". SetSmtpSettings reads
    /// back only its first character, so the value round-trips.
    /// </summary>
    private void GetSmtpSettings()
    {
      txtToAddress.Text        = _emailSettings.ToAddress;
      txtFromAddress.Text      = _emailSettings.FromAddress;
      txtDisplayName.Text      = _emailSettings.Display;
      txtServer.Text           = _emailSettings.SmtpServer;
      txtPort.Text             = _emailSettings.SmtpPort.ToString();
      txtConnectionTimeout.Text = _emailSettings.SmtpTimeout.ToString();
      cboAuthentication.Text   = _emailSettings.Authenticate.ToString();
      txtPassword.Text         = _emailSettings.SmtpPassword;
      txtUsername.Text         = _emailSettings.SmtpUser;
      chkSSL.Checked           = _emailSettings.UseSsl;
    }

    /// <summary>
    /// Copies the SMTP fields into _emailSettings. A field that fails to parse shows a message and
    /// sets _validationError, but keeps its previous value, and the remaining fields are still
    /// copied.
    /// </summary>
    private void SetSmtpSettings()
    {
      int                        tmp;

      _emailSettings.ToAddress   = txtToAddress.Text;
      _emailSettings.FromAddress = txtFromAddress.Text;
      _emailSettings.SmtpServer  = txtServer.Text;

      if (int.TryParse(txtPort.Text, out tmp))
      {
        _emailSettings.SmtpPort = tmp;
      }
      else
      {
        _validationError = true;
        MessageBox.Show("Port must be a valid number.");
      }

      if (int.TryParse(txtConnectionTimeout.Text, out tmp))
      {
        _emailSettings.SmtpTimeout = tmp;
      }
      else
      {
        _validationError = true;
        MessageBox.Show("Connection Timeout must be a valid number.");
      }

      if (cboAuthentication.Text != string.Empty)
      {
        // Takes only the leading digit of the combo text. For example, "2 - Use NTLM" gives 2, and
        // "1 - Use Basic Authentication (Default)" gives 1.
        if (int.TryParse(cboAuthentication.Text.Substring(0, 1), out tmp))
        {
          _emailSettings.Authenticate = tmp;
        }
        else
        {
          _validationError = true;
          MessageBox.Show("Please select a valid Authentication method.");
        }
      }
      else
      {
        // An empty combo falls back to 1, the entry the list marks as the default.
        _emailSettings.Authenticate = 1;
      }

      _emailSettings.DeliverMethod = 0;
      // Marks the settings for direct SMTP sending rather than through the mail client.
      _emailSettings.SelectSMTP  = true;
      _emailSettings.SmtpPassword          = txtPassword.Text;
      _emailSettings.SmtpUser              = txtUsername.Text;
      _emailSettings.UseSsl                = chkSSL.Checked;
      _emailSettings.Display               = txtDisplayName.Text;
      _emailSettings.UseOutlook            = false;
    }

    /// <summary>
    /// Copies the web service settings into the web panel fields.
    /// </summary>
    private void GetWebSettings()
    {
      txtWebServiceUrl.Text   = _webSettings.WebServiceURL;
      txtVerificationUrl.Text = _webSettings.VerificationURL;
      txtSecurityKey.Text     = _webSettings.SecurityKey;
    }

    private void SetWebSettings()
    {
      var tmp = txtWebServiceUrl.Text;

      if (Uri.IsWellFormedUriString(tmp, UriKind.Absolute))
      {
        _webSettings.WebServiceURL   = tmp;
      }
      else
      {
        _validationError = true;
        MessageBox.Show("Web Service URL entered is not a valid web address.");
      }

      tmp = txtVerificationUrl.Text;

      if (!string.IsNullOrWhiteSpace(tmp))
      {
        if (Uri.IsWellFormedUriString(tmp, UriKind.Absolute))
        {
          _webSettings.VerificationURL   = tmp;
        }
        else
        {
          _validationError = true;
          MessageBox.Show("Verification URL entered is not a valid web address.");
        }
      }
      else
      {
        _webSettings.VerificationURL   = string.Empty;
      }

      _webSettings.SecurityKey     = txtSecurityKey.Text;
      _webSettings.DeliverMethod   = 0;
    }

    /// <summary>
    /// Copies the SFTP settings into the SFTP panel fields, including the port number as text.
    /// </summary>
    private void GetSftpSettings()
    {
      txtSftpHostname.Text = _sftpSettings.HostName;
      txtSftpPort.Text = _sftpSettings.PortNumber.ToString();
      txtSftpUsername.Text = _sftpSettings.User;
      txtSftpPassword.Text = _sftpSettings.Password;
    }

    /// <summary>
    /// Copies the SFTP fields into _sftpSettings. The hostname goes through FileHelper.GetUNCPath.
    /// </summary>
    private void SetSftpSettings()
    {
      var port = 0;

      using (var fileHelper = new FileHelper())
      {
        _sftpSettings.HostName = fileHelper.GetUNCPath(txtSftpHostname.Text);
      }

      _sftpSettings.DeliverMethod = 0;

      // A non-numeric port leaves port at 0 and raises no validation error.
      int.TryParse(txtSftpPort.Text, out port);

      _sftpSettings.PortNumber = port;
      _sftpSettings.User = txtSftpUsername.Text;
      _sftpSettings.Password = txtSftpPassword.Text;
    }

    /// <summary>
    /// Reads every non-null settings object from the form, which can show parse messages for any of
    /// them, then sends a test message with the email settings and reports the outcome.
    /// </summary>
    private void btnTest_Click(object sender, EventArgs e)
    {
      ReadFormData();
      var sender2 = new SendMail.SendMail(_emailSettings);
      if (sender2.SendMessage("Test QuaveVik email setup", "This is a test of the QuaveVik email sending utility"))
      {
        MessageBox.Show("Message sent!");
      }
      else
      {
        MessageBox.Show("Message could not be sent: " + sender2.ErrorMessage + ".  Please check your SMTP settings and try again.");
      }

      sender2 = null;
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
      // Only the current delivery type's fields are read. Because the out argument is the
      // _validationError field itself, the reset inside ReadFormData and any parse failure in the
      // Set method both land in this flag.
      ReadFormData(DeliveryType, out _validationError);

      // On a parse error the dialog stays open; the specific message has already been shown.
      if (!_validationError)
      {
        string licenseDataXml = string.Empty;

        switch (_plugin.PluginId)
        {
          case "GENRMS":
            // For GENRMS, a grid row with a non-rooted folder stops the save without closing the
            // dialog.
            var licenseData = GetGENRMSLicenseData(out _validationError);

            if (!_validationError)
            {
              licenseDataXml = GetGENRMSPluginSettingsXml(licenseData);
            }
            else
            {
              return;
            }
            break;
        }

        // The common export rules are saved for every plugin, and the license XML only for GENRMS.
        using (var settings = new ExportPluginCommonSettings())
        {
          settings.RequireTimeDelayInsert = TimeDelayInsertCheckBox.Checked;

          int timeDelayInsert;

          // A blank or non-numeric box parses to 0. The Validating handler blocks non-numeric
          // input before this runs.
          int.TryParse(TimeDelayInsertTextBox.Text, out timeDelayInsert);

          settings.TimeDelayInsertValue = timeDelayInsert;

          timeDelayInsert = 0;

          settings.RequireTimeDelayUpdate = TimeDelayUpdateCheckBox.Checked;

          int.TryParse(TimeDelayUpdateTextBox.Text, out timeDelayInsert);

          settings.TimeDelayUpdateValue = timeDelayInsert;
          
          SavePluginSettings(settings, licenseDataXml);
        }

        // Set just before closing, so the caller sees true only when the settings reached the
        // database.
        _saveForm = true;

        Close();
      }
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      Close();
    }

    /// <summary>
    /// Reads the stored plugin XML, shaped as PluginSettings with a Common child and an optional
    /// PluginSpecific child. The common rules go straight into the time delay controls. The first
    /// node inside PluginSpecific is returned as a string for SetupGenericExportSettingsPanel. When
    /// nothing is stored, the controls keep their designer state and the output stays empty.
    /// </summary>
    private void LoadPluginSettings(out string pluginSpecificSettings)
    {
      pluginSpecificSettings = string.Empty;

      var errorMessage = string.Empty;
      var xmlSettings  = _dbHelper.GetSetting(_plugin.PluginId, "CMN", "#AGENCY", "#CURRENT AGENCY#");

      if (!string.IsNullOrWhiteSpace(xmlSettings))
      {
        var xDoc = XDocument.Parse(xmlSettings);

        var pluginSettings = xDoc.Element("PluginSettings");

        if (pluginSettings != null)
        {
          // Load common settings.
          var commonXml = pluginSettings.Element("Common").ToString();

          if (!string.IsNullOrWhiteSpace(commonXml))
          {
            ExportPluginCommonSettings commonSettings = null;
            using (var objectSerializer = new ObjectSerializer())
            {
              commonSettings = objectSerializer.DeserializeXMLToObject<ExportPluginCommonSettings>(commonXml, out errorMessage);
            }

            if (commonSettings != null && string.IsNullOrWhiteSpace(errorMessage))
            {
              TimeDelayInsertCheckBox.Checked = commonSettings.RequireTimeDelayInsert;

              // Each delay box is enabled and filled only when its rule is on. Otherwise it is
              // cleared, matching the check box handlers.
              if (TimeDelayInsertCheckBox.Checked)
              {
                TimeDelayInsertTextBox.Text = commonSettings.TimeDelayInsertValue.ToString();
                TimeDelayInsertTextBox.Enabled = true;
              }
              else
              {
                TimeDelayInsertTextBox.Text = string.Empty;
                TimeDelayInsertTextBox.Enabled = false;
              }

              TimeDelayUpdateCheckBox.Checked = commonSettings.RequireTimeDelayUpdate;

              if (TimeDelayUpdateCheckBox.Checked)
              {
                TimeDelayUpdateTextBox.Text = commonSettings.TimeDelayUpdateValue.ToString();
                TimeDelayUpdateTextBox.Enabled = true;
              }
              else
              {
                TimeDelayUpdateTextBox.Text = string.Empty;
                TimeDelayUpdateTextBox.Enabled = false;
              }

              commonSettings.Dispose();
              commonSettings = null;
            }
          }

          // Load plugin specific settings.
          if (pluginSettings.Element("PluginSpecific") != null && pluginSettings.Element("PluginSpecific").FirstNode != null)
          {
            pluginSpecificSettings = pluginSettings.Element("PluginSpecific").FirstNode.ToString();
          }
        }
      }
    }

    /// <summary>
    /// Returns a new default object when nothing is stored. Otherwise it returns the result of
    /// deserializing the Common element's text. The serializer's error message is discarded.
    /// </summary>
    private ExportPluginCommonSettings GetCommonPluginSetting()
    {
      var tmpErrorMsg = string.Empty;

      var commonSettings = new ExportPluginCommonSettings();

      var xmlSettings = _dbHelper.GetSetting(_plugin.PluginId, "CMN", "#AGENCY", "#CURRENT AGENCY#");

      if (!string.IsNullOrWhiteSpace(xmlSettings))
      {
        var commonXml = XDocument.Parse(xmlSettings).Element("Common");

        using (var objectSerializer = new ObjectSerializer())
        {
          commonSettings = objectSerializer.DeserializeXMLToObject<ExportPluginCommonSettings>(commonXml.Value, out tmpErrorMsg);
        }
      }

      return commonSettings;
    }

    /// <summary>
    /// Writes the full settings document under the same keys LoadPluginSettings reads. The document
    /// holds an XML declaration, a PluginSettings root, the serialized common settings, and a
    /// PluginSpecific wrapper only when there is plugin-specific XML. Non-GENRMS plugins therefore
    /// store no PluginSpecific element.
    /// </summary>
    private void SavePluginSettings(ExportPluginCommonSettings commonSettings, string pluginSpecificSettings)
    {
      var errorMessage = string.Empty;

      var temporarilyUnusedCommonXml = string.Empty;

      // LoadPluginSettings expects this serialized part under an element named Common.
      var dataDocumentXml = commonSettings;

      using (var objectSerializer = new ObjectSerializer())
      {
        temporarilyUnusedCommonXml = objectSerializer.SerializeObjectToXML(dataDocumentXml, true, true);
      }

      var pluginSettings = new StringBuilder();

      pluginSettings.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
      pluginSettings.AppendLine("<PluginSettings>");
      pluginSettings.AppendLine(temporarilyUnusedCommonXml);

      if (!string.IsNullOrWhiteSpace(pluginSpecificSettings))
      {
        pluginSettings.AppendLine("<PluginSpecific>");
        pluginSettings.AppendLine(pluginSpecificSettings);
        pluginSettings.AppendLine("</PluginSpecific>");
      }

      pluginSettings.AppendLine("</PluginSettings>");

      _dbHelper.SaveSetting(_plugin.PluginId, pluginSettings.ToString(), "CMN", "#AGENCY", "#CURRENT AGENCY#", true);
    }

    #endregion

    #region Radio Button Changed Event Methods and Functions

    /// <summary>
    /// Checking this box enables the file fields, makes File the delivery type and unchecks the
    /// other four boxes. Their handlers then disable their own fields. A settings object is created
    /// on first use so Save has one to fill. Unchecking only disables the fields.
    /// </summary>
    private void chkUseFile_CheckedChanged(object sender, EventArgs e)
    {
      if (chkUseFile.Checked)
      {
        fileTabEnable(true);
        _deliveryType = ExportDeliveryType.File;

        chkUseSmtp.Checked = false;
        chkUseWeb.Checked  = false;
        chkUseFtp.Checked  = false;
        chkUseSftp.Checked = false;

        if (_fileSettings == null)
        {
          _fileSettings = new FileSettings();
        }
      }
      else
      {
        fileTabEnable(false);
      }
    }

    /// <summary>
    /// Same radio-group behavior as the file box, for FTP.
    /// </summary>
    private void chkUseFtp_CheckedChanged(object sender, EventArgs e)
    {
      if (chkUseFtp.Checked)
      {
        ftpTabEnable(true);
        _deliveryType = ExportDeliveryType.Ftp;

        chkUseSmtp.Checked = false;
        chkUseWeb.Checked  = false;
        chkUseFile.Checked = false;
        chkUseSftp.Checked = false;

        if (_ftpSettings == null)
        {
          _ftpSettings = new FtpSettings();
        }
      }
      else
      {
        ftpTabEnable(false);
      }
    }

    /// <summary>
    /// Same radio-group behavior as the file box, for SMTP.
    /// </summary>
    private void chkUseSmtp_CheckedChanged(object sender, EventArgs e)
    {
      if (chkUseSmtp.Checked)
      {
        smtpTabEnable(true);
        _deliveryType = ExportDeliveryType.Smtp;

        chkUseFile.Checked = false;
        chkUseWeb.Checked  = false;
        chkUseFtp.Checked  = false;
        chkUseSftp.Checked = false;

        if (_emailSettings == null)
        {
          _emailSettings = new EmailSettings();
        }
      }
      else
      {
        smtpTabEnable(false);
      }
    }

    /// <summary>
    /// Same radio-group behavior as the file box, for web service delivery.
    /// </summary>
    private void chkUseWeb_CheckedChanged(object sender, EventArgs e)
    {
      if (chkUseWeb.Checked)
      {
        webTabEnable(true);
        _deliveryType = ExportDeliveryType.WebPost;

        chkUseFile.Checked = false;
        chkUseSmtp.Checked = false;
        chkUseFtp.Checked  = false;
        chkUseSftp.Checked = false;

        if (_webSettings == null)
        {
          _webSettings = new WebServiceSettings();
        }
      }
      else
      {
        webTabEnable(false);
      }
    }

    /// <summary>
    /// Same radio-group behavior as the file box, for SFTP.
    /// </summary>
    private void chkUseSftp_CheckedChanged(object sender, EventArgs e)
    {
      if (chkUseSftp.Checked)
      {
        sftpTabEnable(true);
        _deliveryType = ExportDeliveryType.Sftp;

        chkUseSmtp.Checked = false;
        chkUseWeb.Checked = false;
        chkUseFile.Checked = false;
        chkUseFtp.Checked = false;

        if (_sftpSettings == null)
        {
          _sftpSettings = new SftpSettings();
        }
      }
      else
      {
        sftpTabEnable(false);
      }
    }

    #endregion
    
    /// <summary>
    /// Returns the settings object for the current delivery type. This is null if that type's
    /// object was never created, that is, its box was never checked and no object was passed in.
    /// </summary>
    private object GetSettingsObject()
    {
      object data = null;

      switch (_deliveryType)
      {
        case ExportDeliveryType.Smtp:
          data = _emailSettings;
          break;

        case ExportDeliveryType.File:
          data = _fileSettings;
          break;

        case ExportDeliveryType.Ftp:
          data = _ftpSettings;
          break;

        case ExportDeliveryType.WebPost:
          data = _webSettings;
          break;

        case ExportDeliveryType.Sftp:
          data = _sftpSettings;
          break;
      }

      return data;
    }

    /// <summary>
    /// Picks the field by the value's runtime type. A value of any other type, or null, changes
    /// nothing.
    /// </summary>
    private void SetSettingsObject(object value)
    {
      if (value is EmailSettings)
      {
        _emailSettings = (EmailSettings)value;
      }

      if (value is FileSettings)
      {
        _fileSettings = (FileSettings)value;
      }

      if (value is WebServiceSettings)
      {
        _webSettings = (WebServiceSettings)value;
      }

      if (value is FtpSettings)
      {
        _ftpSettings = (FtpSettings)value;
      }

      if (value is SftpSettings)
      {
        _sftpSettings = (SftpSettings)value;
      }
    }

    /// <summary>
    /// Copies the form into every settings object that exists, whatever the delivery type. Only the
    /// Test button uses this overload.
    /// </summary>
    private void ReadFormData()
    {
      if (_emailSettings != null)
      {
        SetSmtpSettings();
      }

      if (_fileSettings != null)
      {
        SetFileSettings();
      }

      if (_webSettings != null)
      {
        SetWebSettings();
      }

      if (_ftpSettings != null)
      {
        SetFtpSettings();
      }

      if (_sftpSettings != null)
      {
        SetSftpSettings();
      }
    }

    /// <summary>
    /// Copies only the fields for the given delivery type. A type whose settings object is null is
    /// skipped.
    /// </summary>
    private void ReadFormData(ExportDeliveryType deliveryType, out bool _error)
    {
      _error = false;

      switch (deliveryType)
      {
        case ExportDeliveryType.Smtp:
          if (_emailSettings != null)
          {
            SetSmtpSettings();
          }
          break;

        case ExportDeliveryType.File:
          if (_fileSettings != null)
          {
            SetFileSettings();
          }
          break;

        case ExportDeliveryType.WebPost:
          if (_webSettings != null)
          {
            SetWebSettings();
          }
          break;

        case ExportDeliveryType.Ftp:
          if (_ftpSettings != null)
          {
            SetFtpSettings();
          }
          break;

        case ExportDeliveryType.Sftp:
          if (_sftpSettings != null)
          {
            SetSftpSettings();
          }
          break;
      }
    }

    /// <summary>
    /// Fills the fields from every settings object that exists. The constructors call it after the
    /// chosen object is assigned.
    /// </summary>
    private void WriteFormData()
    {
      if (_emailSettings != null)
      {
        GetSmtpSettings();
      }

      if (_fileSettings != null)
      {
        GetFileSettings();
      }

      if (_webSettings != null)
      {
        GetWebSettings();
      }

      if (_ftpSettings != null)
      {
        GetFtpSettings();
      }

      if (_sftpSettings != null)
      {
        GetSftpSettings();
      }
    }

    /// <summary>
    /// Shows the control's Tag text as its tooltip. Every control wired to this handler has a Tag
    /// set in the designer.
    /// </summary>
    private void SetTooltip(object sender, EventArgs e)
    {
      var control = (Control)sender;

      if (!string.IsNullOrWhiteSpace(control.Tag.ToString()))
      {
        toolTip.SetToolTip(control, control.Tag.ToString());
      }
    }

    /// <summary>
    /// Both delay boxes share this check. Blank is allowed and non-numeric text cancels leaving the
    /// box. With MaxLength 6, any digit string fits in an int, so "999999" passes and "5m" fails.
    /// </summary>
    private void TimeDelayTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      var control = (Control)sender;

      if (!string.IsNullOrWhiteSpace(control.Text))
      {
        int value;

        var validated = int.TryParse(control.Text, out value);

        if (!validated)
        {
          errorProvider.SetError(control, "Time delay must be numeric.");
          e.Cancel = true;
        }
        else
        {
          errorProvider.SetError(control, "");
        }
      }
      else
      {
        errorProvider.SetError(control, "");
      }
    }

    /// <summary>
    /// Sizes the form and stacks all delivery panels at one position. It enables a tab label for
    /// each allowed delivery method and selects the first enabled tab, in the order SMTP, File,
    /// Web, FTP, SFTP. It then loads the stored plugin settings and shows the license grid and
    /// export rules only for GENRMS.
    /// </summary>
    private void SetupForm(List<ExportDeliveryMethod> availableDeliveryMethods)
    {

      Width       = _formWidth;
      Height      = _formHeight;
      MinimumSize = new Size(_formWidth, _formHeight);
      // The width may grow to 1000 so the anchored license grid can widen, while the height stays
      // fixed at 525.
      MaximumSize = new Size(1000, _formHeight);

      PanelSMTP.Left = _panelLeft;
      PanelSMTP.Top  = _panelTop;

      PanelFile.Left = _panelLeft;
      PanelFile.Top  = _panelTop;

      PanelWeb.Left = _panelLeft;
      PanelWeb.Top  = _panelTop;

      PanelFTP.Top = _panelTop;
      PanelFTP.Left = _panelLeft;

      PanelSFTP.Top = _panelTop;
      PanelSFTP.Left = _panelLeft;

      var smtpAvailable  = false;
      var fileAvailable  = false;
      var webAvailable   = false;
      var ftpAvailable   = false;
      var sftpAvailable  = false;

      // Duplicate methods in the list just set the same flag again. Types without a case are
      // ignored.
      foreach (ExportDeliveryMethod availableDeliveryMethod in availableDeliveryMethods)
      {
        switch (availableDeliveryMethod.Type)
        {
          case ExportDeliveryType.Smtp:
            smtpAvailable = true;
            break;

          case ExportDeliveryType.File:
            fileAvailable = true;
            break;

          case ExportDeliveryType.WebPost:
            webAvailable = true;
            break;

          case ExportDeliveryType.Ftp:
            ftpAvailable = true;
            break;

          case ExportDeliveryType.Sftp:
            sftpAvailable = true;
            break;
        }
      }

      TabLabelSMTP.Enabled = smtpAvailable;
      TabLabelFile.Enabled = fileAvailable;
      TabLabelWeb.Enabled  = webAvailable;
      TabLabelFtp.Enabled  = ftpAvailable;
      TabLabelSftp.Enabled  = sftpAvailable;

      if (TabLabelSMTP.Enabled)
      {
        SelectTab("TabLabelSMTP");
      }
      else if (TabLabelFile.Enabled)
      {
        SelectTab("TabLabelFile");
      }
      else if (TabLabelWeb.Enabled)
      {
        SelectTab("TabLabelWeb");
      }
      else if (TabLabelFtp.Enabled)
      {
        SelectTab("TabLabelFTP");
      }
      else if (TabLabelSftp.Enabled)
      {
        SelectTab("TabLabelSFTP");
      }

      // Load plugin settings
      var pluginSpecificSettings = string.Empty;
      LoadPluginSettings(out pluginSpecificSettings);

      switch (_plugin.PluginId)
      {
        case "GENRMS":
          SetupGenericExportSettingsPanel(pluginSpecificSettings);
          SetGENRMSLicenseAdditions();
          ExportRulesGroupBox.Visible = true;
          break;

        default:
          ExportRulesGroupBox.Visible = false;
          break;
      }

      // Set last, so the grid's row handlers only recount once the grid and license count are in
      // place.
      _formIsLoaded = true;
    }

    /// <summary>
    /// Unchecking clears the box, so a save with the rule off stores a delay of 0.
    /// </summary>
    private void TimeDelayInsertCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      if (TimeDelayInsertCheckBox.Checked)
      {
        TimeDelayInsertTextBox.Enabled = true;
      }
      else
      {
        TimeDelayInsertTextBox.Text = String.Empty;
        TimeDelayInsertTextBox.Enabled = false;
      }
    }

    /// <summary>
    /// Same as the insert rule: unchecking clears and disables the minutes box.
    /// </summary>
    private void TimeDelayUpdateCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      if (TimeDelayUpdateCheckBox.Checked)
      {
        TimeDelayUpdateTextBox.Enabled = true;
      }
      else
      {
        TimeDelayUpdateTextBox.Text = String.Empty;
        TimeDelayUpdateTextBox.Enabled = false;
      }
    }
  }
}
