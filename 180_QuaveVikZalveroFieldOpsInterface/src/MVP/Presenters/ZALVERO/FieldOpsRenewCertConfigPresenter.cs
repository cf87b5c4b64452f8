/*
 * Connects a certificate-renewal configuration view, its model and a service, and also runs
 * certificate renewal and connection tests. Initialize saves the message server and module IDs and
 * puts the loaded config text into the view. Save, Delete, LoadRecord, GetCertificateInfo,
 * RenewCertificate and TestSettings all use those saved IDs, so Initialize has to run first.
 * RenewCertificate and TestSettings each build a new CertificateRenewal from the utils object, the
 * event board and the current trace flag. Save and Delete require unsaved edits in the view, and
 * LoadRecord requires that there are none.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Services.ZALVERO.Interfaces;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Views.ZALVERO.Interfaces;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.TraceListener.Interfaces;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.FieldOps.Melvato.Helpers;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Presenters.ZALVERO
{
    /// <summary>
    /// Presenter subscribed to the shared event board; the trace flag it receives is passed on to
    /// each CertificateRenewal it creates.
    /// </summary>
    public class FieldOpsRenewCertConfigPresenter : IEventBoardSubscriber
    {
        #region Variable Declarations

        private EventBoard _eventBoard;
        private IFieldOpsRenewCertConfigView _view;
        private FieldOpsRenewCertConfigModel _model;
        private IFieldOpsRenewCertConfigService _service;
        private Utils _utils;
        private bool _traceOn = false;
        /// <summary>
        /// Set by Initialize; until then the service and renewal calls get empty strings.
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
        public FieldOpsRenewCertConfigPresenter(IFieldOpsRenewCertConfigView view,
                                                FieldOpsRenewCertConfigModel model,
                                                IFieldOpsRenewCertConfigService service,
                                                Utils utils,
                                                EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            // Subscribed from construction onward, so a trace toggle posted before Initialize
            // still updates _traceOn.
            _eventBoard.AddSubscriber(this);
            _utils = utils;
            _view = view;
            _model = model;
            _service = service;
            // Attached to the constructor's model instance only.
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
            // Any event type other than TraceOnEventArgs is ignored.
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
            // Read at the moment RenewCertificate or TestSettings runs, so later toggles don't
            // affect a renewal that has already started.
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

                FieldOpsRenewCertConfigModel fieldOpsModel = null;

                // A null result leaves the view as it was.
                fieldOpsModel = _service.LoadRecord(messageServerID, moduleID);
                if (fieldOpsModel != null)
                {
                    _view.FieldOpsRenewCertConfig = fieldOpsModel.FieldOpsRenewCertConfig;
                }
            }
            catch (Exception exc)
            {
                // Logged and swallowed; the stored IDs stay set even when the load fails.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("FieldOpsConfigPresenter", "Initialize - Exception", exc.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Get current certificate information
        /// </summary>
        /// <returns>Tuple with subject name, issuer, not before, not after</returns>
        internal (string subject, string issuer, DateTimeOffset? notBefore, DateTimeOffset? notAfter) GetCertificateInfo()
        {
            // Passes the stored IDs to the service; both dates are nullable, so callers have to
            // handle missing validity bounds.
            var (subject, issuer, notBefore, notAfter) = _service.GetCertificateInfo(_messageServerID, _moduleID);
            return (subject, issuer, notBefore, notAfter);
        }

        private void Model_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                switch (e.PropertyName)
                {
                    case nameof(FieldOpsRenewCertConfigModel.MessageServerID):
                        break;

                    case nameof(FieldOpsRenewCertConfigModel.ModuleID):
                        break;

                    case nameof(FieldOpsRenewCertConfigModel.FieldOpsRenewCertConfig):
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
            // False means either no edits or a failed save.
            if (!_view.IsDirty)
            {
                // when nothing has changed there is nothing to be done
                return false;
            }

            _model.FieldOpsRenewCertConfig = _view.FieldOpsRenewCertConfig;
            _model.ModuleID = _moduleID;
            _model.MessageServerID = _messageServerID;

            // Exceptions from the service propagate to the caller.
            return _service.SaveRecord(_model);
        }

        /// <summary>
        /// Delete an Field Ops connector record 
        /// </summary>
        /// <returns></returns>
        public bool Delete()
        {
            bool recReturned = false;
            if (!_view.IsDirty)
            {
                // when nothing has changed there is nothing to be done
                return recReturned;
            }

            // The view's config text and the stored IDs identify the record to delete.
            _model.FieldOpsRenewCertConfig = _view.FieldOpsRenewCertConfig;
            _model.ModuleID = _moduleID;
            _model.MessageServerID = _messageServerID;

            recReturned = _service.DeleteRecord(_model);

            return recReturned;
        }

        public bool LoadRecord()
        {
            bool recReturned = false;
            // Refuses to reload while the view holds unsaved edits.
            if (_view.IsDirty)
            {
                return false;
            }

            _model.FieldOpsRenewCertConfig = _view.FieldOpsRenewCertConfig;
            _model.ModuleID = _moduleID;
            _model.MessageServerID = _messageServerID;

            FieldOpsRenewCertConfigModel modelReturned = null;

            // The model carrying the current config and IDs is the lookup argument; null means not
            // found and gives a false return.
            modelReturned = _service.LoadRecord(_model);
            if (modelReturned != null)
            {
                // Replaces the model reference; the constructor's PropertyChanged handler remains
                // on the earlier instance.
                _model = modelReturned;
                _view.FieldOpsRenewCertConfig = modelReturned.FieldOpsRenewCertConfig;
                recReturned = true;
            }

            return recReturned;
        }

        /// <summary>
        /// Renew the certificate for Melvato
        /// </summary>
        /// <returns>True if renewal was successful</returns>
        public async Task<bool> RenewCertificate()
        {
            // The module ID is passed before the message server ID, the reverse of the service
            // calls above. ConfigureAwait(false) only affects the continuation inside this method;
            // a caller's own await still resumes on the caller's context.
            return await new CertificateRenewal(_utils.QuasaLin, _eventBoard, _traceOn)
                            .ProcessRenewalAsync(_moduleID, _messageServerID, true).ConfigureAwait(false);
        }

        /// <summary>
        /// Test connection to Melvato server
        /// </summary>
        /// <returns>True if connection successful</returns>
        public async Task<bool> TestSettings()
        {
            // A new instance per test picks up the current trace flag; it is disposed after the
            // result comes back.
            var certRenewal = new CertificateRenewal(_utils.QuasaLin, _eventBoard, _traceOn);
            bool isValid = await certRenewal.TestConnectionString(_moduleID, _messageServerID).ConfigureAwait(false);
            certRenewal.Dispose();
            return isValid;
        }

        #endregion Public Methods
        public void OnDeviceIDDescChanged(string deviceIDDesc)
        {

        }
    }
}
