/*
 * Connects the DMPP2020 settings view, model, storage service and session manager. Initialize
 * loads the stored record, shows it in the view, pushes it into the session manager and then calls
 * the manager's Initialize. Save and the per-field OnXChanged methods copy view values into the
 * shared model and write it through the service. Every set on that model raises PropertyChanged,
 * and OnModelPropertyChanged turns that into a push of the same value to the session manager. In
 * the other direction, a correlation ID from the session manager is saved and shown, while
 * transaction detail is only shown.
 */
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;

using String = System.String;

using ComponentModel = System.ComponentModel;
using EventArgs = System.EventArgs;
using Exception = System.Exception;


//Used only for trace and error handling source
using ZalveroStatesLibraryEventArgs = QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;

using WeakEvents = QuaveVik.Zalvero.State.Generic.WeakEvents;

using ZalveroStatesLibraryManagers = QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Managers;
using ZalveroStatesLibraryModels = QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Mvp.Models;
using ZalveroStatesLibraryServices = QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Mvp.Services.Interfaces;
using ZalveroStatesLibraryViews = QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Mvp.Views.Interfaces;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Mvp.Presenters
{
    public class DMPP2020Presenter : WeakEvents.Interfaces.IEventBoardSubscriber
    {
        #region Private Fields
        private WeakEvents.EventBoard _eventBoard;
        private bool _traceOn;
        private ZalveroStatesLibraryViews.IDMPP2020View _view;
        /// <summary>
        /// This is the only model instance the presenter watches, so only writes to it reach the
        /// session manager; in the shown service, records returned by LoadRecord are separate
        /// instances.
        /// </summary>
        private ZalveroStatesLibraryModels.DMPP2020Model _model;
        private ZalveroStatesLibraryServices.IDMPP2020Service _service;
        /// <summary>
        /// Created in the constructor, and assigned to by OnModelPropertyChanged and Initialize.
        /// </summary>
        private ZalveroStatesLibraryManagers.DMPP2020SessionManager _dmpp2020SessionManager;
        private Utils _utils;
        #endregion

        #region Class Initialization
        public DMPP2020Presenter(ZalveroStatesLibraryViews.IDMPP2020View view, ZalveroStatesLibraryModels.DMPP2020Model model, ZalveroStatesLibraryServices.IDMPP2020Service service,  WeakEvents.EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _view = view;
            _model = model;
            _service = service;

            // Subscribed before SetupDMPP2020SessionManager runs, so this relies on no model
            // property being set until the constructor has finished.
            _model.PropertyChanged += OnModelPropertyChanged;

            // The same Utils instance is handed to the session manager created next.
            _utils = service.Utils;

            SetupDMPP2020SessionManager();
        }
        #endregion

        #region Private Methods
        private void SetupDMPP2020SessionManager()
        {

            _dmpp2020SessionManager = new ZalveroStatesLibraryManagers.DMPP2020SessionManager(_utils, _eventBoard);

            _dmpp2020SessionManager.NextCorrelationIDChanged += OnDMPP2020SessionManagerNextCorrelationID;
            _dmpp2020SessionManager.TransactionDetailChanged += OnDMPP2020SessionManagerTransactionDetailChanged;
        }

        /// <summary>
        /// Loads a fresh record instead of using _model, sets the new ID on it, saves it and shows
        /// it. Because the shown service builds a new model on each load, _model's PropertyChanged
        /// does not fire here, so the ID is not echoed back to the session manager, and _model
        /// keeps its older value. The view is updated whatever SaveRecord returns. Exceptions from
        /// the service or the view are not caught here and pass to whoever raised the event.
        /// </summary>
        protected void OnDMPP2020SessionManagerNextCorrelationID(ZalveroStatesLibraryManagers.NextCorrelationIDChangedEventArgs e)
        {
            ZalveroStatesLibraryModels.DMPP2020Model configurationModel = null;
            try
            {
                configurationModel = _service.LoadRecord();

                if (configurationModel != null)
                {
                    configurationModel.NextCorrelationID = e.CorrelationID;

                    _service.SaveRecord(configurationModel);

                    _view.NextCorrelationID = configurationModel.NextCorrelationID;
                } 
            }
            finally
            {
                if (configurationModel != null)
                {
                    configurationModel = null;
                }
            }
        }

        protected void OnDMPP2020SessionManagerTransactionDetailChanged(ZalveroStatesLibraryManagers.TransactionDetailChangedEventArgs e)
        {
            // Transaction detail is only displayed; it is never put in the model or saved.
            _view.TransactionDetail = e.TransactionDetail;
        }
        #endregion

        #region Event Handlers
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // Posted events of any other type are ignored.
            if (e is ZalveroStatesLibraryEventArgs.TraceOnEventArgs)
            {
                OnTraceOn(sender, (ZalveroStatesLibraryEventArgs.TraceOnEventArgs)e);
            }
        }

        protected void OnTraceOn(object sender, ZalveroStatesLibraryEventArgs.TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        private void OnModelPropertyChanged(object sender, ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                // Only nine property names are forwarded, and changes to YearsQueryStored,
                // LocalPort, DeviceID, RequestAck, ActivateQueue and ProtocolType fall through
                // untouched. Example: Save sets _model.RemotePort to "5000", the setter raises
                // "RemotePort", and this case copies "5000" to _dmpp2020SessionManager.RemotePort.
                switch (e.PropertyName)
                {
                    case "NextCorrelationID":
                        _dmpp2020SessionManager.NextCorrelationID = _model.NextCorrelationID;
                        break;
                    case "RemoteIP":
                        _dmpp2020SessionManager.RemoteIP = _model.RemoteIP;
                        break;
                    case "RemotePort":
                        _dmpp2020SessionManager.RemotePort = _model.RemotePort;
                        break;
                    case "DelayTime":
                        _dmpp2020SessionManager.DelayTime = _model.DelayTime;
                        break;
                    case "AutoDriverLookup":
                        _dmpp2020SessionManager.AutoDriverLookup = _model.AutoDriverLookup;
                        break;
                    case "TDAC":
                        _dmpp2020SessionManager.TDAC = _model.TDAC;
                        break;
                    case "AutoImageLookup":
                        _dmpp2020SessionManager.AutoImageLookup = _model.AutoImageLookup;
                        break;
                    case "RelatedSearchHit":
                        _dmpp2020SessionManager.RelatedSearchHit = _model.RelatedSearchHit;
                        break;
                    case "ExtendedDoBSearch":
                        _dmpp2020SessionManager.ExtendedDoBSearch = _model.ExtendedDoBSearch;
                        break;
                }
            }
            catch (Exception ex)
            {
                // A failure in a session-manager setter is posted as an error trace and swallowed,
                // so the model write that caused it still stands.
                _eventBoard.PostEvent(this, new ZalveroStatesLibraryEventArgs.TraceWriteEventArgs("DMPP2020Presenter", "OnModelPropertyChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }
        #endregion

        #region Public Methods
        public bool Initialize()
        {
            bool result = true;
            ZalveroStatesLibraryModels.DMPP2020Model configurationModel = null;

            try
            {
                // The loaded record, not _model, is shown and pushed, and _model is not updated
                // here.
                configurationModel = _service.LoadRecord();

                if (configurationModel != null)
                {
                    _view.NextCorrelationID = configurationModel.NextCorrelationID;
                    _view.RemoteIP = configurationModel.RemoteIP;
                    _view.RemotePort = configurationModel.RemotePort;
                    _view.DelayTime = configurationModel.DelayTime;
                    _view.AutoDriverLookup = configurationModel.AutoDriverLookup;
                    _view.TDAC = configurationModel.TDAC;
                    _view.AutoImageLookup = configurationModel.AutoImageLookup;
                    _view.RelatedSearchHit = configurationModel.RelatedSearchHit;
                    _view.ExtendedDoBSearch = configurationModel.ExtendedDoBSearch;
                    result = true;
                }

                // The values are assigned before the session manager's Initialize call, so that
                // call sees the stored settings.
                if (result && _dmpp2020SessionManager != null)
                {
                    _dmpp2020SessionManager.NextCorrelationID = configurationModel.NextCorrelationID;
                    _dmpp2020SessionManager.RemoteIP = configurationModel.RemoteIP;
                    _dmpp2020SessionManager.RemotePort = configurationModel.RemotePort;
                    _dmpp2020SessionManager.DelayTime = configurationModel.DelayTime;
                    _dmpp2020SessionManager.AutoDriverLookup = configurationModel.AutoDriverLookup;
                    _dmpp2020SessionManager.TDAC = configurationModel.TDAC;
                    _dmpp2020SessionManager.AutoImageLookup = configurationModel.AutoImageLookup;
                    _dmpp2020SessionManager.RelatedSearchHit = configurationModel.RelatedSearchHit;
                    _dmpp2020SessionManager.ExtendedDoBSearch = configurationModel.ExtendedDoBSearch;

                    // When this step runs, the method returns the session manager's own result.
                    result = _dmpp2020SessionManager.Initialize();
                }
            }
            catch (Exception ex)
            {
                // A failure while loading, in a view or session-manager setter, or in the session
                // manager's Initialize is traced and reported as false.
                _eventBoard.PostEvent(this, new ZalveroStatesLibraryEventArgs.TraceWriteEventArgs("DMPP2020Presenter", "Initialize - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                result = false;
            }
            finally
            {
                if (configurationModel != null)
                {
                    configurationModel = null;
                }
            }
            return result;
        }

        public bool Save()
        {
            // Returns false, touching neither model nor storage, when the view reports no edits. A
            // true result means a save was attempted, because SaveRecord's own result is not
            // returned.
            if (!_view.IsDirty)
            {
                return false;
            }

            // Each assignment raises PropertyChanged, so all nine values are also pushed to the
            // session manager, one at a time, before the record is written.
            _model.NextCorrelationID = _view.NextCorrelationID;
            _model.RemoteIP = _view.RemoteIP;
            _model.RemotePort = _view.RemotePort;
            _model.DelayTime = _view.DelayTime;
            _model.AutoDriverLookup = _view.AutoDriverLookup;
            _model.TDAC = _view.TDAC;
            _model.AutoImageLookup = _view.AutoImageLookup;
            _model.RelatedSearchHit = _view.RelatedSearchHit;
            _model.ExtendedDoBSearch = _view.ExtendedDoBSearch;

            // SaveRecord writes every model property, including the six not copied from the view,
            // using whatever _model already holds for them.
            _service.SaveRecord(_model);

            return true;
        }
        
        public void OnNextCorrelationIDChanged(String value)
        {
            // String.Compare treats two nulls as equal and null as less than any string, so a
            // change from null to "" still counts. Only a real change sets the model and saves it,
            // and the set also reaches the session manager through OnModelPropertyChanged.
            if (String.Compare(_model.NextCorrelationID, value) != 0)
            {
                _model.NextCorrelationID = value;
                _service.SaveRecord(_model);
            }
       }

        public void OnRemoteIPChanged(String value)
        {
            if (String.Compare(_model.RemoteIP, value) != 0)
            {
                _model.RemoteIP = value;
                _service.SaveRecord(_model);
            }
        }

        /// <summary>
        /// Same pattern as the methods around it: a changed value causes one set, one forward where
        /// the switch covers it, and a save of the whole record.
        /// </summary>
        public void OnRemotePortChanged(String value)
        {
            if (String.Compare(_model.RemotePort, value) != 0)
            {
                _model.RemotePort = value;
                _service.SaveRecord(_model);
            }
        }

        public void OnDelayTimeChanged(String value)
        {
            if (String.Compare(_model.DelayTime, value) != 0)
            {
                _model.DelayTime = value;
                _service.SaveRecord(_model);
            }
        }

        public void OnAutoDriverLookupChanged(String value)
        {
            if (String.Compare(_model.AutoDriverLookup, value) != 0)
            {
                _model.AutoDriverLookup = value;
                _service.SaveRecord(_model);
            }
        }

        public void OnTDACChanged(String value)
        {
            if (String.Compare(_model.TDAC, value) != 0)
            {
                _model.TDAC = value;
                _service.SaveRecord(_model);
            }
        }

        public void OnAutoImageLookupChanged(String value)
        {
            if (String.Compare(_model.AutoImageLookup, value) != 0)
            {
                _model.AutoImageLookup = value;
                _service.SaveRecord(_model);
            }
        }

        public void OnRelatedSearchHitChanged(String value)
        {
            if (String.Compare(_model.RelatedSearchHit, value) != 0)
            {
                _model.RelatedSearchHit = value;
                _service.SaveRecord(_model);
            }
        }

        /// <summary>
        /// Example: if ExtendedDoBSearch holds "Y", a value of "Y" compares as 0 and nothing is
        /// written, while a value of "N" is set, forwarded and saved.
        /// </summary>
        public void OnExtendedDoBSearchChanged(String value)
        {
            if (String.Compare(_model.ExtendedDoBSearch, value) != 0)
            {
                _model.ExtendedDoBSearch = value;
                _service.SaveRecord(_model);
            }
        }
        #endregion
    }
}
