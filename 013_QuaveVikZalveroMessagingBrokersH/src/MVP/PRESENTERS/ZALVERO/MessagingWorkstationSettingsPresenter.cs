/*
 * Moves workstation settings between a view, a model and a service in both directions. The
 * constructor joins the event board and listens to the model's PropertyChanged event. Because of
 * that, the list-loading methods only assign model properties, and Model_PropertyChanged copies
 * each named property on to the view. Initialize fills the view directly from the record the
 * service returns for an empty key, leaving the held model alone. Save copies the view's edited
 * values into the held model and passes it to the service, but only when the view reports unsaved
 * changes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

using QuaveVik.Zalvero.Messaging.Brokers.Business;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.PRESENTERS.ZALVERO
{
    /// <summary>
    /// Presenter in a view/model/service triple; it keeps no data of its own beyond a trace flag
    /// and the references it is given.
    /// </summary>
    public class MessagingWorkstationSettingsPresenter : IEventBoardSubscriber
    {
        /// <summary>
        /// Shared board: it receives this presenter as a subscriber, and the presenter posts error
        /// traces on it from the catch blocks.
        /// </summary>
        private EventBoard _eventBoard;
        /// <summary>
        /// Last value carried by a TraceOnEventArgs; false until such an event arrives.
        /// </summary>
        private bool _traceOn;

        private IMessagingWorkstationSettingsView _view;
        /// <summary>
        /// Model supplied at construction: its change notifications feed the view, and Save writes
        /// into it; Initialize does not touch it.
        /// </summary>
        private MessagingWorkstationSettingsModel _model;
        private IMessagingWorkstationSettingsService _service;
        private Utils _utils;

        /// <summary>
        /// Nothing is null-checked here, so a null eventBoard or model throws a
        /// NullReferenceException at AddSubscriber or at the event hookup.
        /// </summary>
        public MessagingWorkstationSettingsPresenter(IMessagingWorkstationSettingsView view, MessagingWorkstationSettingsModel model, IMessagingWorkstationSettingsService service, Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _utils = utils;

            _view = view;
            _model = model;
            _service = service;

            // From here on, every PropertyChanged the model raises with a name listed in
            // Model_PropertyChanged is pushed into the matching view property.
            _model.PropertyChanged += Model_PropertyChanged;
        }

        #region IEventBoardSubscriber

        #region Process Events

        /// <summary>
        /// Only TraceOnEventArgs is acted on; any other event type posted to the board passes
        /// through with no effect.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is TraceOnEventArgs)
                OnTraceOn(sender, (TraceOnEventArgs)e);
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        #endregion Process Events

        #region Process Intra-Application Events

        #endregion Process Intra-Application Events

        #endregion IEventBoardSubscriber

        /// <summary>
        /// Populates the view from the stored record; a null service, a null record or a thrown
        /// exception leaves the view as it was, or partly filled if the failure happens midway.
        /// </summary>
        public void Initialize()
        {
            try
            {
                if (_service != null)
                {
                    var model = new MessagingWorkstationSettingsModel();
                    // The fresh instance from the line above is replaced at once by the service
                    // result, so only LoadRecord's return value is used, and the null check below
                    // covers a null return.
                    model = _service.LoadRecord("");

                    if (model != null)
                    {
                        // Values go straight to the view, bypassing _model, so no PropertyChanged
                        // fires and _model keeps whatever it held before.
                        _view.Workstation = model.Workstation;
                        _view.UnitID = model.UnitID;
                        _view.DeviceORI = model.DeviceORI;
                        _view.MachineID = model.MachineID;
                        _view.NetworkIP = model.NetworkIP;
                        _view.MsgServerID = model.MsgServerID;
                        _view.DeviceIP = model.DeviceIP;
                        _view.HubMsgServerID = model.HubMsgServerID;
                        _view.WorkstationSelected = model.WorkstationSelected;
                        _view.Description = model.Description;
                        _view.LanOrMobile = model.LanOrMobile;
                        _view.NetworkIPSelected = model.NetworkIPSelected;
                        _view.DeviceIPSelected = model.DeviceIPSelected;
                        _view.MsgServerIDSelected = model.MsgServerIDSelected;
                        _view.DeviceORISelected = model.DeviceORISelected;
                        _view.MachineIDSelected = model.MachineIDSelected;
                        _view.UnitIDSelected = model.UnitIDSelected;
                        _view.HubMsgServerIDSelected = model.HubMsgServerIDSelected;
                        _view.UseDynamicIP = model.UseDynamicIP;
                        _view.UseDialUp = model.UseDialUp;
                        _view.UseLanIP = model.UseLanIP;
                        _view.StartZALVEROMobile = model.StartZALVEROMobile;
                        _view.StartMsgServer = model.StartMsgServer;
                        _view.StartZALVEROLanUnit = model.StartZALVEROLanUnit;
                        _view.SeparateHubMsgServer = model.SeparateHubMsgServer;
                        _view.StartHub = model.StartHub;
                        _view.StartSuperHub = model.StartSuperHub;
                        _view.RmsMods = model.RmsMods;
                        _view.InvMods = model.InvMods;
                        _view.StateMods = model.StateMods;
                        _view.XaMods = model.XaMods;
                        _view.MpsMods = model.MpsMods;
                        _view.FmsMods = model.FmsMods;
                        _view.EmsMods = model.EmsMods;
                        _view.MailMods = model.MailMods;
                        _view.MbDevMods = model.MbDevMods;
                        _view.InvPath = model.InvPath;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is traced at Error level and not rethrown, so the caller cannot
                // tell that Initialize failed.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MessagingWorkstationSettingsPresenter", "Initialize - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Translates a model change notification into one view assignment by reading the current
        /// value back from _model rather than using the sender.
        /// </summary>
        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // C# matches string cases exactly, including case, and an unlisted name falls
                // through with no effect; for example, "DeviceIP" copies _model.DeviceIP to
                // _view.DeviceIP, while "deviceip" does nothing.
                switch (e.PropertyName)
                {
                    case "Description":
                        _view.Description = _model.Description;
                        break;

                    case "DeviceIP":
                        _view.DeviceIP = _model.DeviceIP;
                        break;

                    case "DeviceIPSelected":
                        _view.DeviceIPSelected = _model.DeviceIPSelected;
                        break;

                    case "DeviceORI":
                        _view.DeviceORI = _model.DeviceORI;
                        break;

                    case "DeviceORISelected":
                        _view.DeviceORISelected = _model.DeviceORISelected;
                        break;

                    case "HubMsgServerID":
                        _view.HubMsgServerID = _model.HubMsgServerID;
                        break;

                    case "HubMsgServerIDSelected":
                        _view.HubMsgServerIDSelected = _model.HubMsgServerIDSelected;
                        break;

                    case "LanOrMobile":
                        _view.LanOrMobile = _model.LanOrMobile;
                        break;

                    case "MachineID":
                        _view.MachineID = _model.MachineID;
                        break;

                    case "MachineIDSelected":
                        _view.MachineIDSelected = _model.MachineIDSelected;
                        break;

                    case "MsgServerID":
                        _view.MsgServerID = _model.MsgServerID;
                        break;

                    case "MsgServerIDSelected":
                        _view.MsgServerIDSelected = _model.MsgServerIDSelected;
                        break;

                    case "NetworkIP":
                        _view.NetworkIP = _model.NetworkIP;
                        break;

                    case "NetworkIPSelected":
                        _view.NetworkIPSelected = _model.NetworkIPSelected;
                        break;

                    case "SeparateHubMsgServer":
                        _view.SeparateHubMsgServer = _model.SeparateHubMsgServer;
                        break;

                    // SetupOtherWorkstations reaches the view only through this handler; neither
                    // Initialize nor Save copies it.
                    case "SetupOtherWorkstations":
                        _view.SetupOtherWorkstations = _model.SetupOtherWorkstations;
                        break;

                    case "StartHub":
                        _view.StartHub = _model.StartHub;
                        break;

                    case "StartZALVEROLanUnit":
                        _view.StartZALVEROLanUnit = _model.StartZALVEROLanUnit;
                        break;

                    case "StartZALVEROMobile":
                        _view.StartZALVEROMobile = _model.StartZALVEROMobile;
                        break;

                    case "StartMsgServer":
                        _view.StartMsgServer = _model.StartMsgServer;
                        break;

                    case "StartSuperHub":
                        _view.StartSuperHub = _model.StartSuperHub;
                        break;

                    case "UnitID":
                        _view.UnitID = _model.UnitID;
                        break;

                    case "UnitIDSelected":
                        _view.UnitIDSelected = _model.UnitIDSelected;
                        break;

                    case "UseDynamicIP":
                        _view.UseDynamicIP = _model.UseDynamicIP;
                        break;

                    case "UseDialUp":
                        _view.UseDialUp = _model.UseDialUp;
                        break;

                    case "UseLanIP":
                        _view.UseLanIP = _model.UseLanIP;
                        break;

                    case "Workstation":
                        _view.Workstation = _model.Workstation;
                        break;

                    case "WorkstationSelected":
                        _view.WorkstationSelected = _model.WorkstationSelected;
                        break;

                    case "RmsMods":
                        _view.RmsMods = _model.RmsMods;
                        break;

                    case "InvMods":
                        _view.InvMods = _model.InvMods;
                        break;

                    case "StateMods":
                        _view.StateMods = _model.StateMods;
                        break;

                    case "XaMods":
                        _view.XaMods = _model.XaMods;
                        break;

                    case "MpsMods":
                        _view.MpsMods = _model.MpsMods;
                        break;

                    case "FmsMods":
                        _view.FmsMods = _model.FmsMods;
                        break;

                    case "EmsMods":
                        _view.EmsMods = _model.EmsMods;
                        break;

                    case "MailMods":
                        _view.MailMods = _model.MailMods;
                        break;

                    case "MbDevMods":
                        _view.MbDevMods = _model.MbDevMods;
                        break;

                    case "InvPath":
                        _view.InvPath = _model.InvPath;
                        break;
                }
            }
            catch(Exception ex)
            {
                // A throwing view setter is traced here instead of propagating back into the
                // model's setter that raised the event.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MessagingWorkstationSettingsPresenter", "Model_PropertyChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Returns false without touching the model or the service when the view is clean, and
        /// returns true once SaveRecord has been called.
        /// </summary>
        public bool Save()
        {
            if (!_view.IsDirty) 
                return false;

            // Only the chosen values and flags are copied back; the list properties such as
            // Workstation, NetworkIP and DeviceIP are not, because those are filled by the
            // Load*List methods.
            _model.WorkstationSelected = _view.WorkstationSelected;
            _model.Description = _view.Description;
            _model.LanOrMobile = _view.LanOrMobile;
            _model.NetworkIPSelected = _view.NetworkIPSelected;
            _model.MsgServerIDSelected = _view.MsgServerIDSelected;
            _model.DeviceORISelected = _view.DeviceORISelected;
            _model.MachineIDSelected = _view.MachineIDSelected;
            _model.DeviceIPSelected = _view.DeviceIPSelected;
            _model.UnitIDSelected = _view.UnitIDSelected;
            _model.HubMsgServerIDSelected = _view.HubMsgServerIDSelected;
            _model.UseDynamicIP = _view.UseDynamicIP;
            _model.UseDialUp = _view.UseDialUp;
            _model.UseLanIP = _view.UseLanIP;
            _model.StartZALVEROMobile = _view.StartZALVEROMobile;
            _model.StartMsgServer = _view.StartMsgServer;
            _model.StartZALVEROLanUnit = _view.StartZALVEROLanUnit;
            _model.SeparateHubMsgServer = _view.SeparateHubMsgServer;
            _model.StartHub = _view.StartHub;
            _model.StartSuperHub = _view.StartSuperHub;
            _model.RmsMods = _view.RmsMods;
            _model.FmsMods = _view.FmsMods;
            _model.EmsMods = _view.EmsMods;
            _model.InvMods = _view.InvMods;
            _model.MpsMods = _view.MpsMods;
            _model.StateMods = _view.StateMods;
            _model.MailMods = _view.MailMods;
            _model.XaMods = _view.XaMods;
            _model.MbDevMods = _view.MbDevMods;
            _model.InvPath = _view.InvPath;

            // Unlike Initialize, this has no null check and no try block, so a null service or a
            // throwing SaveRecord goes to the caller instead of being traced.
            _service.SaveRecord(_model);

            return true;
        }

        /// <summary>
        /// Assigning the service's list to the model is enough to refresh the view, provided the
        /// model raises PropertyChanged("Workstation"), which the handler copies across.
        /// </summary>
        public bool LoadWKSNetworkNameList()
        { 
            // Returns true unconditionally; a failure surfaces only as an exception thrown by the
            // service call.
            _model.Workstation = _service.LoadWKSNetworkNameList();

            return true;
        }

        public bool LoadMsgServerIDList()
        {
            // Same pattern as above for the message-server list, which reaches the view through
            // the "MsgServerID" case.
            _model.MsgServerID = _service.LoadMsgServerIDList();

            return true;
        }
        
        public bool LoadNetworkIPList()
        {
            // Same pattern for the network IP list, routed through the "NetworkIP" case.
            _model.NetworkIP = _service.LoadNetworkIPList();

            return true;
        }

        public bool LoadDeviceIPList()
        {
            // Same pattern for the device IP list, routed through the "DeviceIP" case.
            _model.DeviceIP = _service.LoadDeviceIPList();

            return true;
        }

        public bool LoadHubServerIDList()
        {
            // Same pattern for the hub server list, routed through the "HubMsgServerID" case.
            _model.HubMsgServerID = _service.LoadHubServerIDList();

            return true;
        }

    }

}
