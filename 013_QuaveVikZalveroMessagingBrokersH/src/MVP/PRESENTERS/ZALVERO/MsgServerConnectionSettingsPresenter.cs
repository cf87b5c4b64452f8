/*
 * Edits message-server connection records through a view, a model and a service. LoadRecord and
 * LoadDefaults fill the view directly from a record the service returns, keyed by server ID or
 * built as defaults. Save and Delete first copy every view field into the held model, call the
 * service, and on success reload the server ID list into the model. Model_PropertyChanged then
 * pushes the new list, and any other listed property the model reports as changed, back into the
 * view. Incoming board events only update a trace flag, and outgoing posts report exceptions from
 * the load and sync paths as error traces.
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
    /// Presenter holding references to the view, the model and the service; the model is the only
    /// route from service results to the view outside the two load methods.
    /// </summary>
    public class MsgServerConnectionSettingsPresenter : IEventBoardSubscriber
    {
        private EventBoard _eventBoard;
        /// <summary>
        /// Set only from TraceOnEventArgs; false until one is received.
        /// </summary>
        private bool _traceOn;

        private IMsgServerConnectionSettingsView _view;
        /// <summary>
        /// Written by Save and Delete and by the list reloads; LoadRecord and LoadDefaults bypass
        /// it.
        /// </summary>
        private MsgServerConnectionSettingsModel _model;
        private IMsgServerConnectionSettingsService _service;
        private Utils _utils;

        /// <summary>
        /// No argument is checked, so a null eventBoard or model throws here, and a null service or
        /// view fails only later, when first used.
        /// </summary>
        public MsgServerConnectionSettingsPresenter(IMsgServerConnectionSettingsView view, MsgServerConnectionSettingsModel model, IMsgServerConnectionSettingsService service, Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _utils = utils;

            _view = view;
            _model = model;
            _service = service;

            // Each PropertyChanged raised by the model with one of the 21 names in
            // Model_PropertyChanged is copied into the view.
            _model.PropertyChanged += Model_PropertyChanged;
        }

        #region IEventBoardSubscriber

        #region Process Events

        /// <summary>
        /// Every event other than TraceOnEventArgs is ignored.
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
        /// Passes MsgSvrID to the service unchanged; with a null service or a null record the view
        /// is left as it was.
        /// </summary>
        public void LoadRecord(string MsgSvrID)
        {
            try
            {
                if (_service != null)
                {
                    var model = _service.LoadRecord(MsgSvrID);

                    if (model != null)
                    { 
                        // These assignments go directly to the view, so _model is not updated and
                        // raises no change events; an exception partway through leaves the earlier
                        // fields already set.
                        _view.MessageServerIDList = model.MessageServerIDList;
                        _view.MessageServerIDSelected = model.MessageServerIDSelected;
                        _view.MessageServerIDDescription = model.MessageServerIDDescription;
                        _view.SetAsHubServer = model.SetAsHubServer;
                        _view.IsHubServerVisible = model.IsHubServerVisible;
                        _view.ServerSideMobileIPAddress = model.ServerSideMobileIPAddress;
                        _view.ServerSideMobilePortNumber = model.ServerSideMobilePortNumber;
                        _view.MobileSideServerIPAddress = model.MobileSideServerIPAddress;
                        _view.MobileSideServerPortNumber = model.MobileSideServerPortNumber;
                        _view.ServerLanIPAddress = model.ServerLanIPAddress;
                        _view.ServerLanPortNumber = model.ServerLanPortNumber;
                        _view.ServerModuleIPAddress = model.ServerModuleIPAddress;
                        _view.ServerModulePortNumber = model.ServerModulePortNumber;
                        _view.AllowOtherServersToConnect = model.AllowOtherServersToConnect;
                        _view.ListenForConnectIPAddress = model.ListenForConnectIPAddress;
                        _view.ListenForConnectPortNumber = model.ListenForConnectPortNumber;
                        _view.ConnectToHubServer = model.ConnectToHubServer;
                        _view.ConnectToHubIPAddress = model.ConnectToHubIPAddress;
                        _view.ConnectToHubPortNumber = model.ConnectToHubPortNumber;
                        _view.LastModifiedDate = model.LastModifiedDate;
                        _view.LastModifiedTime = model.LastModifiedTime;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is traced at Error level and swallowed, so the caller gets no sign
                // of failure.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MsgServerConnectionSettingsPresenter", "Initialize - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Same view mapping as LoadRecord, but the record comes from LoadRecordDefaults and needs
        /// no server ID.
        /// </summary>
        public void LoadDefaults()
        {
            try
            {
                if (_service != null)
                {
                    var model = _service.LoadRecordDefaults();

                    if (model != null)
                    {
                        _view.MessageServerIDList = model.MessageServerIDList;
                        _view.MessageServerIDSelected = model.MessageServerIDSelected;
                        _view.MessageServerIDDescription = model.MessageServerIDDescription;
                        _view.SetAsHubServer = model.SetAsHubServer;
                        _view.IsHubServerVisible = model.IsHubServerVisible;
                        _view.ServerSideMobileIPAddress = model.ServerSideMobileIPAddress;
                        _view.ServerSideMobilePortNumber = model.ServerSideMobilePortNumber;
                        _view.MobileSideServerIPAddress = model.MobileSideServerIPAddress;
                        _view.MobileSideServerPortNumber = model.MobileSideServerPortNumber;
                        _view.ServerLanIPAddress = model.ServerLanIPAddress;
                        _view.ServerLanPortNumber = model.ServerLanPortNumber;
                        _view.ServerModuleIPAddress = model.ServerModuleIPAddress;
                        _view.ServerModulePortNumber = model.ServerModulePortNumber;
                        _view.AllowOtherServersToConnect = model.AllowOtherServersToConnect;
                        _view.ListenForConnectIPAddress = model.ListenForConnectIPAddress;
                        _view.ListenForConnectPortNumber = model.ListenForConnectPortNumber;
                        _view.ConnectToHubServer = model.ConnectToHubServer;
                        _view.ConnectToHubIPAddress = model.ConnectToHubIPAddress;
                        _view.ConnectToHubPortNumber = model.ConnectToHubPortNumber;
                        _view.LastModifiedDate = model.LastModifiedDate;
                        _view.LastModifiedTime = model.LastModifiedTime;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are traced and swallowed as in LoadRecord, leaving the view partly filled
                // if a setter throws midway.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MsgServerConnectionSettingsPresenter", "LoadDefaults - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Copies all 21 view fields into the model, including the list, the hub visibility flag
        /// and the last-modified values, so what the view shows is exactly what the service
        /// receives.
        /// </summary>
        public bool Save()
        {
            _model.MessageServerIDList = _view.MessageServerIDList;
            _model.MessageServerIDSelected = _view.MessageServerIDSelected;
            _model.MessageServerIDDescription = _view.MessageServerIDDescription;
            _model.SetAsHubServer = _view.SetAsHubServer;
            _model.IsHubServerVisible = _view.IsHubServerVisible;
            _model.ServerSideMobileIPAddress = _view.ServerSideMobileIPAddress;
            _model.ServerSideMobilePortNumber = _view.ServerSideMobilePortNumber;
            _model.MobileSideServerIPAddress = _view.MobileSideServerIPAddress;
            _model.MobileSideServerPortNumber = _view.MobileSideServerPortNumber;
            _model.ServerLanIPAddress = _view.ServerLanIPAddress;
            _model.ServerLanPortNumber = _view.ServerLanPortNumber;
            _model.ServerModuleIPAddress = _view.ServerModuleIPAddress;
            _model.ServerModulePortNumber = _view.ServerModulePortNumber;
            _model.AllowOtherServersToConnect = _view.AllowOtherServersToConnect;
            _model.ListenForConnectIPAddress = _view.ListenForConnectIPAddress;
            _model.ListenForConnectPortNumber = _view.ListenForConnectPortNumber;
            _model.ConnectToHubServer = _view.ConnectToHubServer;
            _model.ConnectToHubIPAddress = _view.ConnectToHubIPAddress;
            _model.ConnectToHubPortNumber = _view.ConnectToHubPortNumber;
            _model.LastModifiedDate = _view.LastModifiedDate;
            _model.LastModifiedTime = _view.LastModifiedTime;

            // On success the ID list is reloaded so the view can show a newly added ID; for
            // example, saving a new server raises the model's "MessageServerIDList" notification,
            // if the model raises one, and the handler then updates the view list.
            if (_service.SaveRecord(_model))
            {
                _model.MessageServerIDList = _service.GetMessageServerIDs();
                return true;
            }
            // Returns false when SaveRecord reports failure, so callers can detect a failed save.
            return false;
        }

        /// <summary>
        /// Always returns true; a service failure can only show up as an exception, because there
        /// is no try block.
        /// </summary>
        public bool LoadMsgSvrIDList()
        {
            _model.MessageServerIDList = _service.GetMessageServerIDs();

            return true;
        }

        /// <summary>
        /// Sends the service the full current view state, not just the selected ID, by copying the
        /// same 21 fields as Save.
        /// </summary>
        public bool Delete()
        {
            _model.MessageServerIDList = _view.MessageServerIDList;
            _model.MessageServerIDSelected = _view.MessageServerIDSelected;
            _model.MessageServerIDDescription = _view.MessageServerIDDescription;
            _model.SetAsHubServer = _view.SetAsHubServer;
            _model.IsHubServerVisible = _view.IsHubServerVisible;
            _model.ServerSideMobileIPAddress = _view.ServerSideMobileIPAddress;
            _model.ServerSideMobilePortNumber = _view.ServerSideMobilePortNumber;
            _model.MobileSideServerIPAddress = _view.MobileSideServerIPAddress;
            _model.MobileSideServerPortNumber = _view.MobileSideServerPortNumber;
            _model.ServerLanIPAddress = _view.ServerLanIPAddress;
            _model.ServerLanPortNumber = _view.ServerLanPortNumber;
            _model.ServerModuleIPAddress = _view.ServerModuleIPAddress;
            _model.ServerModulePortNumber = _view.ServerModulePortNumber;
            _model.AllowOtherServersToConnect = _view.AllowOtherServersToConnect;
            _model.ListenForConnectIPAddress = _view.ListenForConnectIPAddress;
            _model.ListenForConnectPortNumber = _view.ListenForConnectPortNumber;
            _model.ConnectToHubServer = _view.ConnectToHubServer;
            _model.ConnectToHubIPAddress = _view.ConnectToHubIPAddress;
            _model.ConnectToHubPortNumber = _view.ConnectToHubPortNumber;
            _model.LastModifiedDate = _view.LastModifiedDate;
            _model.LastModifiedTime = _view.LastModifiedTime;

            // The ID list is reloaded only when DeleteRecord reports success, so after a failed
            // delete the model keeps the list copied from the view.
            if (_service.DeleteRecord(_model))
            {
                _model.MessageServerIDList = _service.GetMessageServerIDs();
            }
            // Returns true whether or not DeleteRecord succeeded; a caller can't tell the two
            // outcomes apart from this value.
            return true;
        }

        /// <summary>
        /// Reads the current value from _model for the notified property and writes it to the view;
        /// the sender argument is not consulted.
        /// </summary>
        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // Case-sensitive exact match on each property name; any name not listed here is
                // ignored. For example, "ConnectToHubPortNumber" copies only that one field.
                switch (e.PropertyName)
                {
                    case "MessageServerIDList":
                        _view.MessageServerIDList = _model.MessageServerIDList;
                        break;

                    case "MessageServerIDSelected":
                        _view.MessageServerIDSelected = _model.MessageServerIDSelected;
                        break;

                    case "MessageServerIDDescription":
                        _view.MessageServerIDDescription = _model.MessageServerIDDescription;
                        break;

                    case "SetAsHubServer":
                        _view.SetAsHubServer = _model.SetAsHubServer;
                        break;

                    case "IsHubServerVisible":
                        _view.IsHubServerVisible = _model.IsHubServerVisible;
                        break;

                    case "ServerSideMobileIPAddress":
                        _view.ServerSideMobileIPAddress = _model.ServerSideMobileIPAddress;
                        break;

                    case "ServerSideMobilePortNumber":
                        _view.ServerSideMobilePortNumber = _model.ServerSideMobilePortNumber;
                        break;

                    case "MobileSideServerIPAddress":
                        _view.MobileSideServerIPAddress = _model.MobileSideServerIPAddress;
                        break;

                    case "MobileSideServerPortNumber":
                        _view.MobileSideServerPortNumber = _model.MobileSideServerPortNumber;
                        break;

                    case "ServerLanIPAddress":
                        _view.ServerLanIPAddress = _model.ServerLanIPAddress;
                        break;

                    case "ServerLanPortNumber":
                        _view.ServerLanPortNumber = _model.ServerLanPortNumber;
                        break;

                    case "ServerModuleIPAddress":
                        _view.ServerModuleIPAddress = _model.ServerModuleIPAddress;
                        break;

                    case "ServerModulePortNumber":
                        _view.ServerModulePortNumber = _model.ServerModulePortNumber;
                        break;

                    case "AllowOtherServersToConnect":
                        _view.AllowOtherServersToConnect = _model.AllowOtherServersToConnect;
                        break;

                    case "ListenForConnectIPAddress":
                        _view.ListenForConnectIPAddress = _model.ListenForConnectIPAddress;
                        break;

                    case "ListenForConnectPortNumber":
                        _view.ListenForConnectPortNumber = _model.ListenForConnectPortNumber;
                        break;

                    case "ConnectToHubServer":
                        _view.ConnectToHubServer = _model.ConnectToHubServer;
                        break;

                    case "ConnectToHubIPAddress":
                        _view.ConnectToHubIPAddress = _model.ConnectToHubIPAddress;
                        break;

                    case "ConnectToHubPortNumber":
                        _view.ConnectToHubPortNumber = _model.ConnectToHubPortNumber;
                        break;

                    case "LastModifiedDate":
                        _view.LastModifiedDate = _model.LastModifiedDate;
                        break;

                    case "LastModifiedTime":
                        _view.LastModifiedTime = _model.LastModifiedTime;
                        break;
                }
            }
            catch (Exception ex)
            {
                // View setter failures are traced rather than thrown back into the model setter
                // that raised the notification.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MsgServerConnectionSettingsPresenter", "Model_PropertyChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }
    }
}
