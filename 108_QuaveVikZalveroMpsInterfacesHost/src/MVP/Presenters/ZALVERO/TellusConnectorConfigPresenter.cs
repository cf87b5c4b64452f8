/*
 * Connects a Tellus connector configuration view and model to a service that loads, saves and
 * deletes one configuration record keyed by message server ID and module ID. Initialize stores
 * both IDs in fields and shows the loaded configuration in the view. Save, Delete and LoadRecord
 * later copy the view's configuration and those stored IDs into the model before calling the
 * service, so Initialize must run first or the keys are empty strings. Save and Delete act only
 * when the view is dirty and LoadRecord only when it is not, so a reload never overwrites unsaved
 * edits. Only Initialize catches exceptions; the other three let them reach the caller.
 */
using System;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Views.ZALVERO.Interfaces;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Models.ZALVERO;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Services.ZALVERO.Interfaces;
using System.ComponentModel;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using COMMON = QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using TWB = QuaveVik.Zalvero.Mps.Interfaces.Host;
using TLA = QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using System.Diagnostics;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Presenters.ZALVERO
{
    public class TellusConnectorConfigPresenter : IEventBoardSubscriber
    {

        #region - Fields -

        private EventBoard _eventBoard;
        private bool _traceOn;

        private ITellusConnectorConfigView _view;
        private TellusConnectorConfigModel _model;
        private ITellusConnectorConfigService _service;
        private COMMON.Utils _utils;

        /// <summary>
        /// Record keys captured by Initialize; they stay empty strings until it runs and are reused
        /// by every later Save, Delete and LoadRecord.
        /// </summary>
        private string _messageServerID = string.Empty;
        private string _moduleID = string.Empty;

        #endregion - /Fields -

        #region - Constructor -

        public TellusConnectorConfigPresenter (ITellusConnectorConfigView view, TellusConnectorConfigModel model, ITellusConnectorConfigService service, COMMON.Utils utils,
            EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _utils = utils;

            _view = view;
            _model = model;
            _service = service;

            // The model must not be null here, because this handler is attached to it in the
            // constructor.
            _model.PropertyChanged += new PropertyChangedEventHandler(this.Model_PropertyChanged);
        }

        #endregion - /Constructor -

        #region - Event Board Events -

        /// <summary>
        /// Only TraceOnEventArgs are handled; any other event posted on the board is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is TLA.TraceOnEventArgs)
                this.OnTraceOn(sender, (TLA.TraceOnEventArgs)e);
        }    

        protected void OnTraceOn(object sender, TLA.TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        #endregion - /Event Board Events -


        #region - Load Record -
        public void Initialize (string messageServerID, string moduleID)
        {
            try
            {
                // The IDs are stored before the load, so they are kept even if the load below
                // throws.
                _messageServerID = messageServerID;
                _moduleID = moduleID;

                TellusConnectorConfigModel localModel = null;
                localModel = _service.LoadRecord(messageServerID, moduleID);

                // A null result leaves whatever configuration the view already shows.
                if (localModel != null)
                {
                    _view.TellusConnectorConfig = localModel.TellusConnectorConfig;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TLA.TraceWriteEventArgs("TellusConnectorConfigPresenter", "Initialize - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        #endregion - /Load Record -

        #region - Model Events -

        private void Model_PropertyChanged(object Sender, PropertyChangedEventArgs e)
        {
            try
            {
                string propertyName = e.PropertyName;

                switch (propertyName)
                {
                    case "ConsoleThemeList":
                        break;
                    case "AgencyList":
                        break;
                    case "UsePoliceConfig":
                        break;
                    case "UseFireConfig":
                        break;
                    case "UseEMSConfig":
                        break;
                    case "FieldOpsConfig":
                        break;
                    case "MessageServerID":
                        break;
                    case "ModuleID":
                        break;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TLA.TraceWriteEventArgs("TellusConnectorConfigPresenter", "Model_PropertyChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }
        #endregion - /Model Events -

        #region - Save -
        /// <summary>
        /// Returns false without calling the service when the view has no unsaved changes;
        /// otherwise it returns the service's own result.
        /// </summary>
        public bool Save()
        {
            if (!_view.IsDirty)
                return false;

            // The view's configuration and the IDs stored by Initialize are copied in, because the
            // service builds the setting key from the model.
            _model.TellusConnectorConfig = _view.TellusConnectorConfig;
            _model.ModuleID = _moduleID;
            _model.MessageServerID = _messageServerID;
            return _service.SaveRecord(_model);
        }
        #endregion - /Save -

        #region - Delete -
        /// <summary>
        /// Like Save, this does nothing and returns false unless the view is dirty; the result is
        /// the service's delete result.
        /// </summary>
        public bool Delete()
        {
            bool deleted = false;
            if (!_view.IsDirty)
                return deleted;

            _model.TellusConnectorConfig = _view.TellusConnectorConfig;
            _model.ModuleID = _moduleID;
            _model.MessageServerID = _messageServerID;
            deleted = _service.DeleteRecord(_model);
            return deleted;
        }
        #endregion - /Delete -

        #region - LoadRecord -
        /// <summary>
        /// Refuses to reload while the view is dirty, so unsaved edits are not replaced by stored
        /// values.
        /// </summary>
        public bool LoadRecord()
        {
            bool loadRecordOk = false;
            if (_view.IsDirty)
                return false;

            // The service reads the module and server IDs from the model to find the record.
            _model.TellusConnectorConfig = _view.TellusConnectorConfig;
            _model.ModuleID = _moduleID;
            _model.MessageServerID = _messageServerID;

            TellusConnectorConfigModel modelCopy = null;
            modelCopy = _service.LoadRecord(_model);
            if (modelCopy != null)
            {
                // On success the presenter's model becomes the returned instance and the view
                // shows its configuration; a null result leaves both unchanged and returns false.
                _model = modelCopy;
                _view.TellusConnectorConfig = modelCopy.TellusConnectorConfig;
                loadRecordOk = true;
            }

            return loadRecordOk;
        }

        #endregion - /LoadRecord -


        #region - OnDeviceIDDescChanged
        public void OnDeviceIDDescChanged (string deviceIDDesc)
        {
        }
        #endregion - /OnDeviceIDDescChanged -
    }
}
