using System;
using System.Collections.Generic;
using System.Windows.Forms;

using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Interfaces;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Models.ZALVERO;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Presenters.ZALVERO;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Views.ZALVERO.Interfaces;
using QuaveVik.Zalvero.Mps.Interfaces.Host.Managers.ZALVERO;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Services.ZALVERO;
using QuaveVik.Zalvero.Mps.Interfaces.Business.Interface.Definition;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers;

using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Events;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Tellus.Adaptor.Tellus;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Views.ZALVERO
{
    /// <summary>
    /// ZALVERO Host Module - SwitchConnectionView component
    /// Responibilities:
    ///  Implements the user control user interface for the Host Module View component 
    /// </summary>
    public partial class SwitchConnectionView : UserControl, ISwitchConnectionView, IEventBoardSubscriber       
    {
        #region " Variables "

        //-----------
        //MVP objects
        //-----------
        private SwitchConnectionPresenter _presenter;

        //---------
        //Along for the ride
        //---------
        private EventBoard _eventBoard;
        private Utils _utils;
        private bool _traceOn;

        bool _isDirty;

        private IInterfaceDefinition _interfaceDefinition;
        private ZalveroInterfaceSettings _zalveroInterfaceSettings;
        public ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;
        
        /// <summary>
        /// When this is null, DoStartup and DoShutdown both return false.
        /// </summary>
        public ZalveroSwitchManager _zalveroSwitchManager;
        public TellusManager _adaptorConnectionManager;

        //used for add a message to list. 
        private ListViewItem messageToAdd;

        List<string> msgServerID = new List<string>();
        #endregion

        #region " Constructors / Destructors "

        /// <summary>
        /// Constructor(s)
        /// </summary>
        public SwitchConnectionView(Utils utils, EventBoard eventBoard, IInterfaceDefinition interfaceDefinition)
        {
            InitializeComponent();

            _eventBoard = eventBoard;
            // The view subscribes before setup, so events posted while the presenter and switch
            // manager are built already reach this view.
            _eventBoard.AddSubscriber(this);

            _utils = utils;

            _interfaceDefinition = interfaceDefinition;

            // Each setup step has already traced its own failure, and the first two have also
            // shown a message box. This throw only stops construction.
            if (!InitializeView())
            {
                throw new Exception("Unable to initialize the SwitchConnectionView");
            }
        }


        /// <summary>
        /// Used to receive assemblywide messages from the MPS Static EventBoard.
        /// Posted events are routed from here to the appropriate event handler procedures
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // Events of any other type are ignored.
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
            else if (e is HostInterfaceStartedEventArgs)
            {
                OnHostInterfaceStarted(sender, (HostInterfaceStartedEventArgs)e);
            }
            else if (e is HostInterfaceStoppedEventArgs)
            {
                OnHostInterfaceStopped(sender, (HostInterfaceStoppedEventArgs)e);
            }

        }
               
        private void OnHostInterfaceStopped(object sender, HostInterfaceStoppedEventArgs e)
        { 
            // A false flag leaves the status text as it is.
            if (e.HostStopped)
            {
                this.ExecuteSecure(() => { this.textBoxInterfaceStatus.Text = "Stopped"; });
            }
        }

        private void OnHostInterfaceStarted(object sender, HostInterfaceStartedEventArgs e)
        {
            // A false flag leaves the status text as it is; the box starts as "Stopped" from the
            // designer.
            if (e.HostStarted)
            {
                this.ExecuteSecure(() => { this.textBoxInterfaceStatus.Text = "Started"; });
            }
        }

        /// <summary>
        ///  Handles the onTraceOn event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        ///  Initializes the view and all its components
        /// </summary>
        /// <returns></returns>
        private bool InitializeView()
        {
            // The presenter must exist first, because the switch manager is given _presenter when
            // it is created.
            if (!SetupSwitchConnectionPresenter())
            {
                return false;
            }

            if (!SetupZalveroSwitchManager())
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Sets up the SwitchConnectionPresenter object
        /// </summary>
        /// <returns></returns>
        private bool SetupSwitchConnectionPresenter()
        {
            // On any exception the error is traced, shown in a message box, and false is returned
            // instead of rethrown.
            bool workSuccess = true;
            
            try
            {
                //-------------
                //Create the presenter
                //-------------
                _presenter = new SwitchConnectionPresenter(this, new SwitchConnectionModel(), new SwitchConnectionService(_utils, _eventBoard), _utils, _eventBoard);

                //-------------
                //Initialize the presenter
                //-------------
                _presenter.Initialize();

            }
            catch (Exception e)
            {
                if (_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("SwitchConnectionView", "SetupSwitchConnectionPresenter - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                }

                workSuccess = false;

                MessageBox.Show("An error occured while trying to SetUpSwitchConnectionPresenter-" + e.ToString(), "ZALVERO " + _interfaceDefinition.InterfaceName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
            return workSuccess;
        }
       
        /// <summary>
        /// Sets up the ZALVERO Switch Manager object
        /// </summary>
        /// <returns></returns>
        private bool SetupZalveroSwitchManager()
        {
            // Any exception while reading settings or building the switch manager is traced,
            // shown, and turned into false. The adaptor step is then skipped.
            bool workSuccess = true;

            try
            {
                //-------------
                //get the message server id for this switch instance
                //-------------
                _zalveroInterfaceSettings = new ZalveroInterfaceSettings(_utils.QuasaLin, _eventBoard);

                if (_zalveroInterfaceSettings != null)
                {
                    _zalveroInterfaceSettingsStruct = _zalveroInterfaceSettings.GetInterfaceSettings(WorkStationType.Switch, false);

                    // "NONE FOUND" in MsgEndDelim marks a station with no switch settings. This is
                    // only traced: the switch manager is still built with that struct, and setup
                    // does not fail for it.
                    if (_zalveroInterfaceSettingsStruct.MsgEndDelim == "NONE FOUND")
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("SwitchConnectionView", "SetupZalveroSwitchManager - ", "No Zalvero Interface Settings were found for this workstation", System.Diagnostics.TraceLevel.Error));
                    }
                }

                //-------------
                //Create the ZALVERO switch manager object
                //-------------
                _zalveroSwitchManager = new ZalveroSwitchManager(_utils, _presenter, _eventBoard, _zalveroInterfaceSettingsStruct, _interfaceDefinition);
            }            
            catch (Exception e)
            {
                if (_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("SwitchConnectionView", "SetupZalveroSwitchManager - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                }

                workSuccess = false;

                MessageBox.Show("An error occured while trying to SetUpZalveroSwitchManager-" + e.ToString(), "ZALVERO " + _interfaceDefinition.InterfaceName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The adaptor manager is created only after the switch manager succeeds. Its failure
            // is traced but shows no message box; it still makes setup return false, so the
            // constructor throws.
            if (workSuccess)
            {
                //-------------
                //Create the adaptor connection manager object
                //This section is wrapped in a try because it is the main component responsible for communication. 
                //The users should see that communication errors are occuring in the view and the sysmon component
                //-------------
                try
                {
                    _adaptorConnectionManager = new TellusManager(_utils.QuasaLin, _eventBoard, _interfaceDefinition);
                }
                catch (Exception e)
                {
                    if (_eventBoard != null)
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("SwitchConnectionView", "SetUpZalveroSwitchManager - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                    }
                    workSuccess = false;
                    
                }
            }
            return workSuccess;
        }
        #endregion

        #region" Methods"
        
        /// <summary>
        /// Executes operations that involve 2way binding and therefore require thread safe invocation
        /// </summary>
        /// <param name="a"></param> Action to be completed
        private void ExecuteSecure(Action a)
        {
            //Boolean value that indicates whether the calling thread must marshal the call to an execution of the thread the handle was created on 
            if (this.InvokeRequired == true)
            {
                // BeginInvoke queues the action on the UI thread and returns at once, so the
                // caller goes on before the control changes. Actions from one thread still apply
                // in the order they were posted. When no window handle exists yet, InvokeRequired
                // is false and the action runs on the calling thread.
                this.BeginInvoke(a);
                return;
            }

            a.Invoke();
        }
        #endregion

        #region " View Interface Implementation "

        /// <summary>
        /// Gets or sets the list of item to display in the MessageServerIDComboBox
        /// </summary>
        public List<string> MsgServerID
        {
            get
            {
                // The getter returns a new list, so changing it does not change the combo box.
                List<string> msg_serverid_temp = new List<string>();
                foreach (string boxItem in this.comboBoxMsgServerID.Items)
                {
                    msg_serverid_temp.Add(boxItem);
                }
                return msg_serverid_temp;
            }
            set 
            {
                // Items are appended and never cleared, so setting the same list twice adds
                // duplicates. An empty list leaves the box unchanged. Otherwise the box ends
                // showing the last item of value.
                foreach (string item in value)
                {
                    this.ExecuteSecure(() => { this.comboBoxMsgServerID.Items.Add(item); this.comboBoxMsgServerID.Text = item; });
                }
            }
        }

        /// <summary>
        /// Gets or sets the item selected from MessageServerIDComboBox
        /// </summary>
        public string MsgServerIDSelected
        {
            get 
            {
                return this.comboBoxMsgServerID.Text; 
            }
            set 
            {
                this.ExecuteSecure(() => { this.comboBoxMsgServerID.Text = value; });
            }
        }

        /// <summary>
        /// Gets or sets the item displayed/selected from MessageServerIPAddress
        /// </summary>
        public string MsgServerIP
        {
            get 
            {
                return this.textBoxMsgServerIPAddress.Text; 
            }
            set 
            {
                this.ExecuteSecure(() => { this.textBoxMsgServerIPAddress.Text = value; });
            }
        }

        /// <summary>
        /// Gets or sets the item displayed/selected from Message Server Port
        /// </summary>
        public int MsgServerPort
        {
            get 
            {
                // Convert.ToInt32 throws FormatException when the box is empty or not a number,
                // for example before a port has been set.
                return Convert.ToInt32(this.textBoxMsgServerPort.Text); 
            }
            
            set 
            {
                this.ExecuteSecure(() => { this.textBoxMsgServerPort.Text = Convert.ToString(value); });
            }
        }

        /// <summary>
        /// Gets or sets the value of the Switch Status text box
        /// </summary>
        public string SwitchStatus
        {
            get 
            {
                return this.textBoxSwitchStatus.Text; 
            }
            set 
            {
                this.ExecuteSecure(() => { this.textBoxSwitchStatus.Text = value; });
            }
        }

        /// <summary>
        /// Gets or sets the value of the Message Status text box
        /// </summary>
        public string MessageStatus
        {
            get 
            {
                return this.textBoxMsgStatus.Text; 
            }
            set 
            {
                this.ExecuteSecure(() => { this.textBoxMsgStatus.Text = value; });
            }
        }

        /// <summary>
        /// Gets or sets the value of the Messages Processed text box
        /// </summary>
        public int MessagesProcessed
        {
            get 
            {
                // This throws FormatException while the box is still empty, before any count has
                // been set.
                return Convert.ToInt32(this.textBoxMsgProcessed.Text); 
            }
            set 
            {
                this.ExecuteSecure(() => { this.textBoxMsgProcessed.Text = Convert.ToString(value); });
            }
        }

        /// <summary>
        ///ListViewItem to add to listBoxProcessedMessage. 
        /// </summary>
        public ListViewItem MessageToAdd
        {
            get
            {
                return this.messageToAdd;
            }
            // The item goes into listViewInfo before it is stored. A ListViewItem can belong to
            // only one ListView, so setting an item that is already listed throws
            // ArgumentException.
            set
            {
                //in case of cross threading
                this.ExecuteSecure(() => { this.listViewInfo.Items.Add(value); });

                //set message
                this.messageToAdd = value;
            }
        }

        /// <summary>
        /// Gets if this object is dirty or not
        /// </summary>
        public bool IsDirty
        {
            get { return _isDirty; }
        }

        /// <summary>
        /// Called from the main Host container to configure and start the interface services
        /// </summary>
        /// <returns></returns>
        public bool DoStartup()
        {
            bool workSuccess = true;
            
            //ZALVERO Switch manager not initialized, this is a failure
            if (_zalveroSwitchManager != null)
            {
                //Let the Switch Manager do its own startup specific operations
                workSuccess = _zalveroSwitchManager.DoStartup();
                
                //Trigger the adaptor connection manager
                if (workSuccess && _adaptorConnectionManager != null)
                {
                    // The adaptor starts only when the switch manager started. Its own result is
                    // not checked, so the value returned reflects only the switch manager.
                    _adaptorConnectionManager.StartTellusInterface(_interfaceDefinition.InterfaceConnectorSettingID, 
                                                                    _zalveroInterfaceSettingsStruct.ModuleID.ToString(), 
                                                                    _zalveroInterfaceSettingsStruct.MsgIntWKSServerID);
                }
            }
            else
            {
                workSuccess = false;
            }

            return workSuccess;
        }

        /// <summary>
        /// Called from the main Host container to stop and clean up the interface services
        /// </summary>
        /// <returns></returns>
        public bool DoShutdown()
        {
            bool workSuccess = true;

            //First stop the adaptor connection manager
            if (_adaptorConnectionManager != null)
            {
                // The adaptor is stopped first and whether or not a switch manager exists. As in
                // startup, the result depends only on the switch manager, and it is false when
                // there is none.
                _adaptorConnectionManager.StopTellusInterface();
            }

            //Then stop the ZALVERO Switch Manager
            if (_zalveroSwitchManager != null)
            {
                //Let the Switch Manager do its own shutdown specific operations
                workSuccess = _zalveroSwitchManager.DoShutdown();   
            }
            else
            {
                workSuccess = false;
            }

            return workSuccess;
        }
        #endregion
    }
}
