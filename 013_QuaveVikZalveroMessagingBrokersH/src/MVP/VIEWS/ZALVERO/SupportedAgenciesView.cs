/*
 * A user control that shows the agencies for one message server as a checkbox list and lets the
 * user save or discard checkbox changes. The constructor builds a SupportedAgenciesPresenter with
 * a fresh model and service and calls Initialize, which fills the view through the
 * ISupportedAgenciesView properties. Save copies cloned rows from the on-screen list into the
 * Agencies list before asking the presenter to save, then reloads. Cancel only reloads. UI updates
 * from any thread go through ExecuteSecure, and trace switching arrives through the shared
 * EventBoard.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.PRESENTERS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO
{
    public partial class SupportedAgenciesView : UserControl, ISupportedAgenciesView, IEventBoardSubscriber
    {
        #region Variables
        private SupportedAgenciesPresenter _presenter;

        private EventBoard _eventBoard;
        private Utils _utils;
        private bool _traceOn;
        private bool _isDirty;
        /// <summary>
        /// True while the constructor runs. It stays true if presenter setup fails, so every
        /// control handler then returns without doing anything.
        /// </summary>
        private bool _suppressEvents;

        private ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;

        private ListViewItem _selectedItem;
        /// <summary>
        /// Mirrors whether the three footer buttons are enabled, so a handler can flip their state
        /// without reading each button.
        /// </summary>
        private bool _isEnabled;
        #endregion //Variables

        #region Constructor
        public SupportedAgenciesView(Utils utils, EventBoard eventBoard, ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct)
        {
            InitializeComponent();

            // Set before the presenter fills the list, so SelectedIndexChanged events raised
            // during loading do not enable the buttons.
            _suppressEvents = true;

            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _utils = utils;

            _zalveroInterfaceSettingsStruct = zalveroInterfaceSettingsStruct;

            if (!InitializeView())
                return;

            _suppressEvents = false;

            // Buttons start disabled and become enabled by the first selection in the list.
            ToggleButtons(false);
        }
        #endregion //Constructor

        #region Event handlers
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // Only trace on/off events are handled; any other event type on the board is ignored.
            if (e is TraceOnEventArgs)
                OnTraceOn(sender, (TraceOnEventArgs)e);
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        #endregion //Event handlers

        #region Private functions
        private bool InitializeView()
        {
            if (!SetupSupportedAgenciesPresenter())
                return false;

            return true;
        }

        private bool SetupSupportedAgenciesPresenter()
        {
            var rtnFlag = true;

            try
            {
                // The service shares the same Utils and EventBoard as the view, so its trace
                // output goes to the same board.
                _presenter = new SupportedAgenciesPresenter(this,
                                                            new SupportedAgenciesModel(),
                                                            new SupportedAgenciesService(_utils, _eventBoard),
                                                            _utils,
                                                            _eventBoard);

                _presenter.Initialize(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID,
                                      Convert.ToString(_zalveroInterfaceSettingsStruct.ModuleID));
            }
            catch (Exception ex)
            {
                // Failures are reported as Error-level trace events rather than rethrown, and the
                // constructor then stops before clearing _suppressEvents.
                if (_eventBoard != null)
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("SupportedAgenciesView",
                                                                        "SetupSupportedAgenciesPresenter - Exception", ex.ToString(),
                                                                        TraceLevel.Error));
                rtnFlag = false;
            }

            return rtnFlag;
        }
        #endregion //Private functions

        #region ISupportedAgenciesView members
        public ListView Agencies
        {
            get { return agencies; }

            set
            {
                // The assigned ListView is kept as the backing list that SaveRecord writes into.
                // The on-screen list gets clones, so checking boxes on screen does not touch it
                // until Save.
                agencies = value;
                ExecuteSecure(() => listViewDetails.Items.Clear());
                foreach (ListViewItem lvi in agencies.Items)
                {
                    object lviClone = lvi.Clone();
                    ExecuteSecure(() => listViewDetails.Items.Add((ListViewItem)lviClone));
                }
            }
        }

        public string MessageServerID
        {
            set
            {
                // A null value is ignored and leaves the current header text as it is. Other
                // values are trimmed, so " 42 " shows as "42".
                if (value != null)
                {
                    ExecuteSecure(() => labelHeaderText.Text = value.Trim());
                }
            }

            get
            {
                return labelHeaderText.Text;
            }
        }

        public string ModuleID
        {
            set
            {
                if (value != null)
                {
                    ExecuteSecure(() => moduleID = value.Trim());
                }
            }

            get { return moduleID; }
        }

        public string UseSystem
        {
            set
            {
                if (value != null)
                {
                    ExecuteSecure(() => useSystem = value.Trim());
                }
            }

            get { return useSystem; }
        }

        public bool IsDirty
        {
            get { return _isDirty; }
        }

        #endregion //ISupportedAgenciesView members

        #region Private functions
        private void ExecuteSecure(Action a)
        {
            if (InvokeRequired)
            {
                // Off the UI thread the action is queued with BeginInvoke and this method returns
                // before it runs. A getter read right after such a set can still see the old
                // value.
                BeginInvoke(a);
                return;
            }

            a();
        }

        private void ToggleButtons(bool enabled)
        {
            buttonFooterSave.Enabled = enabled;
            buttonFooterDelete.Enabled = enabled;
            buttonFooterCancel.Enabled = enabled;
        }

        private void SaveRecord()
        {
            // Relies on Agencies having been assigned, normally by the presenter during
            // Initialize. Rows are cloned so the saved list and the on-screen list do not share
            // item instances.
            Agencies.Items.Clear();
            foreach (ListViewItem item in listViewDetails.Items)
            {
                object i = item.Clone();
                Agencies.Items.Add((ListViewItem)i);
            }
        }
        #endregion //Private functions

        #region Control events
        private void listViewDetails_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
                return;

            var s = listViewDetails.SelectedItems;
            // With several rows selected, the loop leaves _selectedItem holding the last one.
            // Buttons are enabled only on the first selection after they were turned off.
            if (s != null)
                foreach (ListViewItem item in s)
                {
                    _selectedItem = item;
                    
                    if (!_isEnabled)
                    {
                        _isEnabled = true;
                        ToggleButtons(_isEnabled);
                    }
                }
        }

        private void buttonFooterSave_Click(object sender, EventArgs e)
        {
            if (_suppressEvents)
                return;

            // Stays true if the presenter's Save returns false, so IsDirty reports that the saved
            // list and the stored data differ.
            _isDirty = true;

            // Acts as a toggle. The button can only be clicked while _isEnabled is true, so in
            // practice this branch disables all three buttons until the next selection.
            if (!_isEnabled)
            {
                _isEnabled = true;
                ToggleButtons(_isEnabled);
            }
            else
                if (_isEnabled)
                {
                    _isEnabled = false;
                    ToggleButtons(_isEnabled);
                }

            SaveRecord();

            // On success the presenter is re-initialized so the list shows the data as stored, not
            // the edited clones.
            if (_presenter.Save())
            {
                _isDirty = false;

                //Reload the list
                _presenter.Initialize(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID,
                                      Convert.ToString(_zalveroInterfaceSettingsStruct.ModuleID));
            }
        }

        private void buttonFooterCancel_Click(object sender, EventArgs e)
        {
            if (_suppressEvents)
                return;

            // Same toggle as Save: clicking Cancel disables the buttons. The reload below then
            // discards any unsaved checkbox changes.
            if (!_isEnabled)
            {
                _isEnabled = true;
                ToggleButtons(_isEnabled);
            }
            else
                if (_isEnabled)
                {
                    _isEnabled = false;
                    ToggleButtons(_isEnabled);
                }

            //Reload the list
            _presenter.Initialize(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID,
                                  Convert.ToString(_zalveroInterfaceSettingsStruct.ModuleID));
        }
        #endregion //Control events
    }
}
