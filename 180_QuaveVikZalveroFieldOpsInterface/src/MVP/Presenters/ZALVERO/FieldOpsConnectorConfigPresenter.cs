/*
 * Connects a connector-configuration view, its model and a storage service. Initialize saves the
 * message server and module IDs in fields and fills the view with the loaded config text and the
 * police, fire and EMS flags. Save, Delete and LoadRecord reuse those saved IDs, so Initialize has
 * to run first; before that the IDs are empty strings. Save and Delete go ahead only when the view
 * reports unsaved edits, and LoadRecord only when it reports none. Failures in Initialize and in
 * the model-change handler are posted to the event board as error trace events and are not
 * rethrown.
 */
using System;
using System.Diagnostics;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Services.ZALVERO.Interfaces;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Views.ZALVERO.Interfaces;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.TraceListener.Interfaces;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Presenters.ZALVERO
{
    /// <summary>
    /// Presenter that is subscribed to the shared event board for trace toggles and also posts
    /// error traces to it.
    /// </summary>
    public class FieldOpsConnectorConfigPresenter : IEventBoardSubscriber
    {
        #region Variable Declarations

        /// <summary>
        /// The same board instance is used to receive trace on/off events and to post exception
        /// traces.
        /// </summary>
        private EventBoard _eventBoard;
        private IFieldOpsConnectorConfigView _view;
        private FieldOpsConnectorConfigModel _model;
        private IFieldOpsConnectorConfigService _service;
        private Utils _utils;
        private bool _traceOn = false;
        /// <summary>
        /// Set only by Initialize and read by Save, Delete and LoadRecord as the record key.
        /// </summary>
        private string _messageServerID = string.Empty;
        private string _moduleID = string.Empty;

        #endregion Variable Declarations

        #region Constructor

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="view"></param>
        /// <param name="model"></param>
        /// <param name="service"></param>
        /// <param name="utils"></param>
        /// <param name="eventBoard"></param>
        public FieldOpsConnectorConfigPresenter(IFieldOpsConnectorConfigView view,
                                                FieldOpsConnectorConfigModel model,
                                                IFieldOpsConnectorConfigService service,
                                                Utils utils,
                                                EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            // Registering in the constructor means posted events can reach this presenter before
            // Initialize has run.
            _eventBoard.AddSubscriber(this);
            _utils = utils;
            _view = view;
            _model = model;
            _service = service;
            // The handler is attached to the model instance passed in here, and only to that
            // instance.
            _model.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Model_PropertyChanged);

        }
        #endregion Constructor

        #region EventBoard

        /// <summary>
        /// Event board handling.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // Only TraceOnEventArgs is acted on; any other posted event type is ignored.
            if (e is TraceOnEventArgs traceOnEventArgs)
            {
                OnTraceOn(sender, traceOnEventArgs);
            }
        }

        /// <summary>
        /// Handles trace option changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        #endregion EventBoard

        #region Public Methods

        /// <summary>
        /// Get field ops config data
        /// </summary>
        /// <param name="messageServerID"></param>
        /// <param name="moduleID"></param>
        public void Initialize(string messageServerID, string moduleID)
        {
            try
            {
                _messageServerID = messageServerID;
                _moduleID = moduleID;

                FieldOpsConnectorConfigModel fieldOpsModel = null;

                // The two-string overload of LoadRecord; a null result means there is no record,
                // and the view then keeps its current values.
                fieldOpsModel = _service.LoadRecord(messageServerID, moduleID);
                if (fieldOpsModel != null)
                {
                    // The view setters are called in order, so if one throws, the fields before it
                    // are already filled and the exception is caught below.
                    _view.FieldOpsConnectorConfig = fieldOpsModel.FieldOpsConnectorConfig;
                    _view.UsePoliceConfig = fieldOpsModel.UsePoliceConfig;
                    _view.UseFireConfig = fieldOpsModel.UseFireConfig;
                    _view.UseEMSConfig = fieldOpsModel.UseEMSConfig;
                }
            }
            catch (Exception exc)
            {
                // The exception is logged and swallowed, so Initialize returns normally and the
                // IDs stored above stay set.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("FieldOpsConfigPresenter", "Initialize - Exception", exc.ToString(), TraceLevel.Error));
            }
        }

        private void Model_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                // nameof gives only the member name, so view-interface names match model
                // properties that have the same name.
                switch (e.PropertyName)
                {
                    case nameof(FieldOpsConnectorConfigModel.MessageServerID):
                        break;

                    case nameof(FieldOpsConnectorConfigModel.ModuleID):
                        break;

                    case nameof(FieldOpsConnectorConfigModel.FieldOpsConnectorConfig):
                        break;

                    case nameof(IFieldOpsConnectorConfigView.UsePoliceConfig):
                        break;

                    case nameof(IFieldOpsConnectorConfigView.UseFireConfig):
                        break;

                    case nameof(IFieldOpsConnectorConfigView.UseEMSConfig):
                        break;
                }

            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("FieldOpsConfigPresenter", "Model_PropertyChanged - Exception", exc.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// save a single Field Ops connector record 
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            // False is returned both when there is nothing to save and when the service reports
            // failure, so callers can't tell the two cases apart.
            if (!_view.IsDirty)
            {
                // when nothing has changed there is nothing to be done
                return false;
            }

            // Field values come from the view, but the IDs come from the fields set by Initialize
            // and not from the view.
            _model.FieldOpsConnectorConfig = _view.FieldOpsConnectorConfig;
            _model.ModuleID = _moduleID;
            _model.MessageServerID = _messageServerID;
            _model.UsePoliceConfig = _view.UsePoliceConfig;
            _model.UseFireConfig = _view.UseFireConfig;
            _model.UseEMSConfig = _view.UseEMSConfig;

            // Exceptions from the service are not caught here and propagate to the caller.
            return _service.SaveRecord(_model);
        }

        /// <summary>
        /// Delete an Field Ops connector record 
        /// </summary>
        /// <returns></returns>
        public bool Delete()
        {
            bool recReturned = false;
            // Like Save, this returns false unless the view reports unsaved edits.
            if (!_view.IsDirty)
            {
                // when nothing has changed there is nothing to be done
                return recReturned;
            }

            // Only the config text and the IDs are copied; the three flags keep whatever the model
            // already held.
            _model.FieldOpsConnectorConfig = _view.FieldOpsConnectorConfig;
            _model.ModuleID = _moduleID;
            _model.MessageServerID = _messageServerID;

            recReturned = _service.DeleteRecord(_model);

            return recReturned;
        }

        public bool LoadRecord()
        {
            bool recReturned = false;
            // A reload is refused while the view holds unsaved edits, so they are not overwritten.
            if (_view.IsDirty)
            {
                return false;
            }

            _model.FieldOpsConnectorConfig = _view.FieldOpsConnectorConfig;
            _model.ModuleID = _moduleID;
            _model.MessageServerID = _messageServerID;

            FieldOpsConnectorConfigModel modelReturned = null;

            // The model overload of LoadRecord is given the current config text and the IDs as the
            // lookup values.
            modelReturned = _service.LoadRecord(_model);
            if (modelReturned != null)
            {
                // _model now points at the returned instance; the PropertyChanged handler from the
                // constructor stays attached to the earlier one.
                _model = modelReturned;
                _view.FieldOpsConnectorConfig = modelReturned.FieldOpsConnectorConfig;
                _view.UsePoliceConfig = modelReturned.UsePoliceConfig;
                _view.UseFireConfig = modelReturned.UseFireConfig;
                _view.UseEMSConfig = modelReturned.UseEMSConfig;
                recReturned = true;
            }

            return recReturned;
        }

        #endregion Public Methods
        public void OnDeviceIDDescChanged(string deviceIDDesc)
        {

        }
    }
}
