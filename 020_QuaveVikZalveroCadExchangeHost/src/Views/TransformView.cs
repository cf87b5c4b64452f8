/*
 * Lets the user pick a transform page template file for the current export and agency, and saves
 * that choice. The constructor loads configuration through the ConfigurationManager, builds a
 * TransformPresenter and initializes it with the first page-template element. XmlUpdatedEventArgs
 * posted on the event board by other senders switch the view to a new export ID and reload its
 * templates. When the transform tab is active, agencies are loaded into the combo box, and each
 * selection looks up the matching PageTemplate element into the text box and _curTemplate. Save
 * checks the ConfigurationManager, calls the presenter, then posts its own XmlUpdatedEventArgs so
 * other subscribers reload.
 */
namespace QuaveVik.Zalvero.CadExchange.Host.Views
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using QuaveVik.Zalvero.CadExchange.Host.Common;
    using QuaveVik.Zalvero.CadExchange.Host.Common.EventArgs;
    using QuaveVik.Zalvero.CadExchange.Host.Models;
    using QuaveVik.Zalvero.CadExchange.Host.Presenters;
    using QuaveVik.Zalvero.CadExchange.Host.Services;
    using QuaveVik.Zalvero.CadExchange.Host.Views.Interfaces;
    using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
    using QuaveVik.Zalvero.State.Generic.WeakEvents;
    using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
    using QuaveVik.Zalvero.CadExchange.Host.Managers;
    using QuaveVik.Zalvero.Common;

    /// <summary>
    /// Transform view class.
    /// </summary>
    public partial class TransformView : UserControl, ITransformView, IEventBoardSubscriber
    {
        #region Private Fields

        private TransformPresenter _presenter;
        /// <summary>
        /// While set, TextChanged and Save clicks are ignored; the constructor sets it around
        /// presenter initialization so text set during setup does not mark the view dirty.
        /// </summary>
        private bool _suppressEvents;
        /// <summary>
        /// Mirrors the Save button's Enabled state; cleared after a successful save and set when a
        /// template path is chosen or typed.
        /// </summary>
        private bool _isDirty;
        /// <summary>
        /// Starts empty, so the constructor reads templates for an empty export ID; replaced by the
        /// NodeID of each XmlUpdatedEventArgs from another sender.
        /// </summary>
        private string _exportID = string.Empty;
        private string _agencyID = string.Empty;
        private EventBoard _eventBoard;
        private bool _traceOn;
        private List<XElement> _xDoc;
        private List<XElement> _templateSettings;
        /// <summary>
        /// Compared with _tabName: agencies reload on an update, and a missing template gets a new
        /// PageTemplate element, only when the two match.
        /// </summary>
        private string _activeTab = String.Empty;

        private string _tabName = "tabPageTransformOptions";

        /// <summary>
        /// The PageTemplate element handed to the presenter's Save; null when no template matched
        /// and the transform tab was not active.
        /// </summary>
        XElement _curTemplate;
        private ConfigurationManager _configManager;
        private QuasaLin _quasaLin;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TransformView"/> class.
        /// </summary>
        /// <param name="configManager">The configuration manager.</param>
        /// <param name="eventBoard">The event board.</param>
        /// <param name="quasaLin"></param>
        public TransformView(ConfigurationManager configManager, EventBoard eventBoard, QuasaLin quasaLin)
        {
            _configManager = configManager;
            _quasaLin = quasaLin;

            _eventBoard = eventBoard;
            // Registers this view so EventBoard_EventPosted receives XmlUpdated and trace-on
            // events from the board.
            _eventBoard.AddSubscriber(this);

            InitializeComponent();

            try
            {
                _xDoc = configManager.GetXDocument();
                _templateSettings = _configManager.GetPageTemplates(_exportID);
                _presenter = new TransformPresenter(this, new TransformModel(), new TransformService(_eventBoard));

                _suppressEvents = true;
                // First throws on an empty template list; that exception is reported by the catch
                // below and _suppressEvents is still reset in finally.
                _presenter.Initialize(_templateSettings.First());

                _isDirty = false;
                EnableDisableSaveButton(_isDirty);

                // _exportID is still empty at this point, so agencies are normally loaded later
                // through onDisplayInformation.
                if (_exportID.Trim() != "")
                {
                    GetValidAgencies(_exportID);
                }


            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformView", "Constructor - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                MessageBox.Show(e.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Reset in finally so user edits and saves are handled after construction, whether
                // or not setup failed.
                _suppressEvents = false;
            }
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// The event board event posted.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // The two checks are independent, not else-if, so each event type is tested
            // separately.
            if (e is XmlUpdatedEventArgs)
            {
                onDisplayInformation(sender, (XmlUpdatedEventArgs)e);
            }

            if (e is QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceOnEventArgs)
            {
                OnTraceOn(sender, (QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceOnEventArgs)e);
            }
        }

        /// <summary>
        /// The on trace on event.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        protected void OnTraceOn(object sender, State.Generic.TraceListener.EventArgs.TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Gets or sets the page template.
        /// </summary>
        public string PageTemplate
        {
            // Reads and writes the text box directly; setting it raises TextChanged, which updates
            // the dirty flag and notifies the presenter.
            get { return this.textBoxPageTemplate.Text; }
            set { this.textBoxPageTemplate.Text = value; }
        }

        /// <summary>
        /// Gets a value indicating whether the model is dirty.
        /// </summary>
        public bool IsDirty => _isDirty;

        /// <summary>
        /// Show the validation errors.
        /// </summary>
        public void ShowValidationErrors(ErrorMessageCollection errorMessages)
        {
            foreach (ErrorMessage message in errorMessages)
            {
                // Each error becomes its own DisplayInformationEventArgs, e.g.
                // "TransformView:ShowValidationErrors  Errors:<message>".
                _eventBoard.PostEvent(this, new DisplayInformationEventArgs(String.Format("{0}:{1}  {2}:{3}", "TransformView", "ShowValidationErrors", "Errors", message.Message)));
            }
        }

        #endregion Public Methods

        #region Private Event Handlers

        /// <summary>
        /// Handle the button page template click event.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void buttonPageTemplate_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Assigning the text fires textBoxPageTemplate_TextChanged first; the next line
                // then marks the view dirty regardless of what that handler computed.
                textBoxPageTemplate.Text = openFileDialog1.FileName;
                _isDirty = true;
                EnableDisableSaveButton(_isDirty);

            }
        }

        /// <summary>
        /// Handle the save button click event.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }

            try
            {
                // When CanSaveSettings returns false, or Save returns false, nothing further
                // happens and no message is shown.
                if (_configManager.CanSaveSettings(_quasaLin))
                {
                    if (_presenter.Save(_configManager, _curTemplate, _exportID))
                    {
                        // Posted with this view as sender; onDisplayInformation ignores events
                        // from itself, so only other subscribers reload from it.
                        _eventBoard.PostEvent(this, new XmlUpdatedEventArgs(_exportID, _xDoc, _activeTab));
                        _isDirty = false;
                        EnableDisableSaveButton(_isDirty);
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformView", "buttonSave_Click", "Transform options successfully saved.", System.Diagnostics.TraceLevel.Info));
                        MessageBox.Show("Transform options successfully saved.", "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception x)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformView", "buttonSave_Click - Exception", x.ToString(), System.Diagnostics.TraceLevel.Error));
                MessageBox.Show(x.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handle the cancel button click event.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handle the text box page template changed event.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void textBoxPageTemplate_TextChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }

            // Dirty here means the trimmed path is non-empty, so clearing the box disables Save.
            _isDirty = requiredFieldsSet();
            EnableDisableSaveButton(_isDirty);
            _presenter.OnPageTemplateChanged();
        }

        /// <summary>
        /// The on display information.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void onDisplayInformation(object sender, XmlUpdatedEventArgs e)
        {
            // Skips this view's own XmlUpdated posts, such as the one from buttonSave_Click.
            if (sender != this)
            {
                _exportID = e.NodeID;
                this.groupBoxTransformOptions.Text = "Set Transform Options for " + _exportID;
                _xDoc = e.ElementList;
                _activeTab = e.ActiveTab;
                _templateSettings = _configManager.GetPageTemplates(_exportID);
                // Runs with no try block, so an empty template list makes First throw back to the
                // event board caller.
                _presenter.Initialize(_templateSettings.First());

                if (_activeTab == _tabName)
                    GetValidAgencies(_exportID);
            }
        }

        /// <summary>
        /// Enables or disables the save button.
        /// </summary>
        /// <param name="enabled">The flag value.</param>
        private void EnableDisableSaveButton(bool enabled)
        {
            this.buttonSave.Enabled = enabled;
        }

        /// <summary>
        /// Handle the agency combo box text change event.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void comboBoxAgencies_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected item is the agency ID string added by GetValidAgencies.
            _agencyID = comboBoxAgencies.SelectedItem.ToString();
            GetTransformSettings(_exportID, _agencyID);
        }

        /// <summary>
        /// Gets the Agency Nodes for the specific export.
        /// </summary>
        /// <param name="exportID">The associated export</param>
        private void GetValidAgencies(string exportID)
        {
            try
            {
                // Clearing resets SelectedIndex to -1, so setting it to 0 below raises
                // SelectedIndexChanged and loads that agency's transform settings.
                comboBoxAgencies.Items.Clear();

                foreach (XElement cNode in _configManager.GetAgencies(exportID))
                {
                    // Agencies with an empty ID attribute are left out of the list.
                    if (cNode.Attribute("ID").Value != "")
                    {
                        comboBoxAgencies.Items.Add(cNode.Attribute("ID").Value);
                    }
                }
                if (comboBoxAgencies.Items.Count > 0)
                {
                    comboBoxAgencies.SelectedIndex = 0;
                    _agencyID = comboBoxAgencies.SelectedItem.ToString();
                }
            }
            catch (Exception x)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformView", "GetValidAgencies - Exception", x.ToString(), System.Diagnostics.TraceLevel.Error));
                MessageBox.Show(x.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Gets the Transform Settings for the passed Export/Agency combination.
        /// </summary>
        /// <param name="exportID">The passed export</param>
        /// <param name="agencyID">The passed agency</param>
        private void GetTransformSettings(String exportID, String agencyID)
        {
            try
            {
                bool templatePathFound = false;
                // FirstOrDefault yields null for an unknown agency ID; the loop below then matches
                // nothing and the not-found branch runs.
                XElement cAgencyNode = _configManager.GetAgencies(exportID).Where(cNode => cNode.Attribute("ID").Value == agencyID).FirstOrDefault();
                List<XElement> configFile1 = _configManager.GetPageTemplates(exportID);


                // Searches PageTemplate descendants of every element in the list without breaking,
                // so the last matching template wins.
                foreach (var cTransformNode in configFile1.Descendants("PageTemplate"))
                {
                    if (cAgencyNode != null)
                    {
                        // Matches a template whose ID equals the agency's non-blank
                        // PageTemplateID, or whose trimmed ID equals the export ID. With
                        // PageTemplateID "T1" and export "E1", templates "T1" and "E1" both match;
                        // with a blank PageTemplateID only "E1" matches.
                        if ((cTransformNode.Attribute("ID").Value == cAgencyNode.Attribute("PageTemplateID").Value && (cAgencyNode.Attribute("PageTemplateID").Value.Trim() != "")) || (cTransformNode.Attribute("ID").Value.Trim() == exportID))
                        {
                            textBoxPageTemplate.Text = cTransformNode.Attribute("FilePath").Value;
                            _curTemplate = cTransformNode;
                            templatePathFound = true;
                        }
                    }
                }

                if (!templatePathFound)
                {
                    // Clearing the text raises TextChanged, which sets the dirty flag to false.
                    textBoxPageTemplate.Text = "";
                    _curTemplate = null;

                    if (_activeTab == _tabName)
                    {
                        //actions to be performed when transformation is the active tab
                        foreach (var cTransformNode in configFile1.Descendants("PageTemplate"))
                        {
                            // At most one blank-ID PageTemplate is removed, the first one found.
                            if (cTransformNode.Attribute("ID").Value.Trim() == "")
                            {
                                cTransformNode.Remove();
                                break;
                            }
                        }

                        // Expects the list to hold exactly one root element; with none or several,
                        // the following lines throw and the catch reports it.
                        XElement node = (from xml2 in configFile1 select xml2).SingleOrDefault();
                        // The new template's ID is the export ID, so later lookups for this export
                        // match it through the export-ID branch.
                        XElement node1 = new XElement("PageTemplate", new XAttribute("ID", exportID), new XAttribute("FilePath", ""));
                        node.Add(node1);
                        // The list is emptied and refilled with the same root, leaving one element
                        // that now holds the added template.
                        configFile1.Clear();
                        configFile1.Add(node);

                        _curTemplate = node1;
                    }
                }
                // The presenter is always re-initialized from the first list element, whether or
                // not a template was found.
                _presenter.Initialize(configFile1.First());
            }
            catch (Exception x)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformView", "GetTransformSettings - Exception", x.ToString(), System.Diagnostics.TraceLevel.Error));
                MessageBox.Show(x.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Determines whether required fields are set.
        /// </summary>
        /// <returns>true if the tab fields are set; otherwise false</returns>
        private bool requiredFieldsSet()
        {
            bool canSave = true;

            try
            {
                // A whitespace-only path counts as empty.
                if (this.textBoxPageTemplate.Text.Trim() == string.Empty)
                    canSave = false;
            }
            catch (Exception e)
            {
                canSave = false;
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformView", "requiredFieldsSet - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return canSave;
        }

        #endregion Private Event Handlers    
    }
}
