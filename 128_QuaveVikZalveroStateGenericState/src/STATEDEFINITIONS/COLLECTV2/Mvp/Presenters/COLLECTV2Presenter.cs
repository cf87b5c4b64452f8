/*
 * Connects a COLLECTV2 view, its model, a load/save service and a session manager that the
 * presenter creates itself. Settings flow both ways. Initialize loads the stored record into the
 * view and the session manager. Save and the On...Changed methods copy view values into the model,
 * whose PropertyChanged notifications are forwarded to the session manager, and then persist the
 * model. In the other direction, a new correlation ID from the session manager is written into a
 * freshly loaded record, saved and shown, and transaction details go straight to the view.
 * Trace-on state comes from the shared event board, and errors are posted back to it as trace
 * events.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Managers;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Mvp.Services.Interfaces;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Mvp.Views.Interfaces;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Mvp.Models;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Mvp.Presenters
{
    // Maintains the contracts between the three actors of the pattern
    // This is where the business logic resides:
    // between the view, model, and services
    public class COLLECTV2Presenter : IEventBoardSubscriber
    {
        #region VARIABLES
        /// <summary>
        /// Shared board: the presenter subscribes to it for trace-on events and posts its error
        /// traces to it.
        /// </summary>
        private EventBoard _eventBoard;
        /// <summary>
        /// The last trace-on flag seen on the board; it stays false until a TraceOnEventArgs
        /// arrives.
        /// </summary>
        private bool _traceOn;
        private ICOLLECTV2View _view;
        private COLLECTV2Model _model;
        private ICOLLECTV2Service _service;
        /// <summary>
        /// Created in the constructor; it receives every forwarded setting and raises the
        /// correlation-ID and transaction-detail events.
        /// </summary>
        private COLLECTV2SessionManager _collectV2SessionManager;
        /// <summary>
        /// Inputs for SendTestResponse; they start empty and change only through
        /// ResponseFolderPath, ResponseType and QueryType.
        /// </summary>
        private string _responseFolderPath = string.Empty;
        private string _responseDataType = string.Empty;
        private string _queryType = string.Empty;
        #endregion   // VARIABLES

        // CONSTRUCTORS
        #region CONSTRUCTORS
        public COLLECTV2Presenter(ICOLLECTV2View view,
                                          COLLECTV2Model model,
                                          ICOLLECTV2Service service,
                                          EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            // Registering here means EventBoard_EventPosted can receive posts from this point on,
            // even before the other fields are assigned.
            _eventBoard.AddSubscriber(this);

            _view = view;
            _model = model;
            _service = service;
            // The session manager must exist before any model change is forwarded, because
            // OnModelPropertyChanged dereferences it. A change raised before
            // SetupCOLLECTV2SessionManager would only end up as a trace error in that handler's
            // catch.
            _model.PropertyChanged += OnModelPropertyChanged;

            SetupCOLLECTV2SessionManager();
        }



        private void SetupCOLLECTV2SessionManager()
        {
            // The manager shares the presenter's event board rather than getting one of its own.
            _collectV2SessionManager = new COLLECTV2SessionManager(_eventBoard);
            _collectV2SessionManager.NextCorrelationIDChanged += OnCollectV2SessionManagerNextCorrelationIDChanged;
            _collectV2SessionManager.TransactionDetailChanged += OnCollectV2SessionManagerTransactionDetailChanged;
        }


        protected void OnCollectV2SessionManagerNextCorrelationIDChanged(NextCorrelationIDChangedEventArgs e)
        {
            COLLECTV2Model model = null;
            try
            {
                // Works on a record loaded fresh from the service, not on _model. With the shown
                // service this is a new object that nobody listens to, so setting its ID doesn't
                // send the value back into the session manager through OnModelPropertyChanged.
                model = _service.LoadRecord();
                // If the record is null, both the save and the view update are skipped, so the
                // reported ID is not kept.
                if (model != null)
                {
                    model.NextCorrelationID = e.CorrelationID;
                    _service.SaveRecord(model);

                    // The view is updated after the save. An exception in SaveRecord is not caught
                    // here, so it leaves the view showing the old ID and propagates out of this
                    // handler.
                    _view.NextCorrelationID = e.CorrelationID;
                }
            }
            finally
            {
                if (model != null)
                {
                    model = null;
                }
            }
        }

        protected void OnCollectV2SessionManagerTransactionDetailChanged(TransactionDetailChangedEventArgs e)
        {
            // Passed straight through; unlike the correlation ID, the transaction detail is never
            // stored.
            _view.TransactionDetail = e.TransactionDetail;
        }
        #endregion  // C O N S T R U C T O R S

        // E V E N T   H A N D L E R S
        #region EVENT HANDLERS
        // These handlers capture events from sources of INotifyPropertyChanged, 
        // the event board itself, or any other objects we subscribe to

        // the only time the event resides outside of building the event
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // early filtering of eventboard events to only handle the events we care about
            if (e is TraceOnEventArgs)
                OnTraceOn(sender, (TraceOnEventArgs)e);
        }


        // this event is transient so its type is not reliable
        // Still the TraceOn status of the SYSTRACE is important to keep true
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            // Each new TraceOnEventArgs overwrites the flag, so only the latest state is kept.
            _traceOn = e.TraceOn;
        }

        // As soon as changes are made to our model
        // this event will fire as a result of our model implementing INotifyPropertyChanged
        // The Presenter can then make decisions
        private void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // Dispatches on the name that the model passes to OnPropertyChanged; names without
                // a case here are ignored.
                switch (e.PropertyName)
                {
                    case "PersonVehicleBoatQueryServiceURL":
                        // Reads the current value from the model, because the event args carry
                        // only the property name.
                        _collectV2SessionManager.PersonVehicleBoatQueryServiceURL = _model.PersonVehicleBoatQueryServiceURL;
                        break;
                    case "CorrelatedMessageServiceURL":
                        _collectV2SessionManager.CorrelatedMessageServiceURL = _model.CorrelatedMessageServiceURL;
                        break;
                    case "CaseFileQueryServiceURL":
                        _collectV2SessionManager.CaseFileQueryServiceURL = _model.CaseFileQueryServiceURL;
                        break;
                    case "NetworkCredentialName":
                        _collectV2SessionManager.NetworkCredentialName = _model.NetworkCredentialName;
                        break;
                    case "NetworkCredentialPassword":
                        _collectV2SessionManager.NetworkCredentialPassword = _model.NetworkCredentialPassword;
                        break;
                    case "ServiceHeaderSourceORI":
                        _collectV2SessionManager.ServiceHeaderSourceORI = _model.ServiceHeaderSourceORI;
                        break;
                    case "ServiceHeaderUserID":
                        _collectV2SessionManager.ServiceHeaderUserID = _model.ServiceHeaderUserID;
                        break;
                    case "NextCorrelationID":
                        _collectV2SessionManager.NextCorrelationID = _model.NextCorrelationID;
                        break;
                    case "DelayTime":
                        _collectV2SessionManager.DelayTime = _model.DelayTime;
                        break;
                    // The two lookup flags have empty cases, so they stay in the model and in the
                    // persisted record but never reach the session manager.
                    case "AutoDriverLookup":
                        break;
                    case "AutoImageLookup":
                        break;
                }
            }
            catch (Exception ex)
            {
                // A failing session-manager setter is reported as an error trace instead of
                // propagating to whoever set the model property.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2Presenter", "OnModelPropertyChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }
        #endregion  // EVENT HANDLERS

        // M E T H O D S
        #region methods
        public bool Initialize()
        {
            // result starts true and the load branch keeps it true, so the session-manager block
            // runs whenever a manager exists. The final value is whatever the manager's Initialize
            // returns.
            bool result = true;
            COLLECTV2Model configurationModel = null;

            try
            {
                // Fills the view and the session manager from the stored record. _model is not
                // filled here; it gets values only through Save and the On...Changed methods.
                configurationModel = _service.LoadRecord();
                if (configurationModel != null)
                {
                    _view.PersonVehicleBoatQueryServiceURL = configurationModel.PersonVehicleBoatQueryServiceURL;
                    _view.CorrelatedMessageServiceURL = configurationModel.CorrelatedMessageServiceURL;
                    _view.CaseFileQueryServiceURL = configurationModel.CaseFileQueryServiceURL;
                    _view.NetworkCredentialName = configurationModel.NetworkCredentialName;
                    _view.NetworkCredentialPassword = configurationModel.NetworkCredentialPassword;
                    _view.ServiceHeaderSourceORI = configurationModel.ServiceHeaderSourceORI;
                    _view.ServiceHeaderUserID = configurationModel.ServiceHeaderUserID;
                    _view.NextCorrelationID = configurationModel.NextCorrelationID;
                    // AutoDriverLookup and AutoImageLookup are not copied to the view or the
                    // session manager.
                    _view.DelayTime = configurationModel.DelayTime;

                    result = true;
                }

                if ((result == true) && (_collectV2SessionManager != null))
                {
                    // Push the configuration model settings off to the session manager
                    _collectV2SessionManager.PersonVehicleBoatQueryServiceURL = configurationModel.PersonVehicleBoatQueryServiceURL;
                    _collectV2SessionManager.CorrelatedMessageServiceURL = configurationModel.CorrelatedMessageServiceURL;
                    _collectV2SessionManager.CaseFileQueryServiceURL = configurationModel.CaseFileQueryServiceURL;
                    _collectV2SessionManager.NetworkCredentialName = configurationModel.NetworkCredentialName;
                    _collectV2SessionManager.NetworkCredentialPassword = configurationModel.NetworkCredentialPassword;
                    _collectV2SessionManager.ServiceHeaderSourceORI = configurationModel.ServiceHeaderSourceORI;
                    _collectV2SessionManager.ServiceHeaderUserID = configurationModel.ServiceHeaderUserID;
                    _collectV2SessionManager.NextCorrelationID = configurationModel.NextCorrelationID;
                    _collectV2SessionManager.DelayTime = configurationModel.DelayTime;

                    // The presenter reports success only if the manager's own Initialize does.
                    result = _collectV2SessionManager.Initialize();
                }
            }
            catch (Exception ex)
            {
                // Any exception, whether from loading, a view setter or the manager, is traced and
                // makes the result false.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2Presenter", "Initialize - Exception", ex.ToString(), TraceLevel.Error));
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

        //   Save
        public bool Save()
        {
            // When the view reports no edits, returns false without touching the model or the
            // store.
            if (_view.IsDirty == false)
            {
                return false;
            }

            // Each non-empty value raises PropertyChanged and is forwarded to the session manager
            // before the record is saved. Empty view values are dropped by the model setters,
            // which keep the previous model value.
            _model.PersonVehicleBoatQueryServiceURL = _view.PersonVehicleBoatQueryServiceURL;
            _model.CorrelatedMessageServiceURL = _view.CorrelatedMessageServiceURL;
            _model.CaseFileQueryServiceURL = _view.CaseFileQueryServiceURL;
            _model.NetworkCredentialName = _view.NetworkCredentialName;
            _model.NetworkCredentialPassword = _view.NetworkCredentialPassword;
            _model.ServiceHeaderSourceORI = _view.ServiceHeaderSourceORI;
            _model.ServiceHeaderUserID = _view.ServiceHeaderUserID;
            _model.NextCorrelationID = _view.NextCorrelationID;
            _model.DelayTime = _view.DelayTime;

            // The bool from SaveRecord is not checked, so true means only that the view was dirty
            // and a save was attempted.
            _service.SaveRecord(_model);
            return true;
        }


        public void OnPersonVehicleBoatQueryServiceURLChanged(string value)
        {
            // String.Compare treats two nulls as equal and null as different from any string. So a
            // non-null value always saves while the model field is still null. An empty value
            // differs from a stored one, but the model setter ignores it, so the unchanged model
            // is saved again.
            if (String.Compare(_model.PersonVehicleBoatQueryServiceURL, value) != 0)
            {
                _model.PersonVehicleBoatQueryServiceURL = value;

                // SaveRecord writes the whole model, not just this one field.
                _service.SaveRecord(_model);
            }
        }

        public void OnCorrelatedMessageServiceURLChanged(string value)
        {
            if (String.Compare(_model.CorrelatedMessageServiceURL, value) != 0)
            {
                _model.CorrelatedMessageServiceURL = value;

                _service.SaveRecord(_model);
            }
        }

        public void OnCaseFileQueryServiceURLChanged(string value)
        {
            if (String.Compare(_model.CaseFileQueryServiceURL, value) != 0)
            {
                _model.CaseFileQueryServiceURL = value;

                _service.SaveRecord(_model);
            }
        }

        public void OnNetworkCredentialNameChanged(string value)
        {
            if (String.Compare(_model.NetworkCredentialName, value) != 0)
            {
                _model.NetworkCredentialName = value;

                _service.SaveRecord(_model);
            }
        }

        public void OnNetworkCredentialPasswordChanged(string value)
        {
            if (String.Compare(_model.NetworkCredentialPassword, value) != 0)
            {
                _model.NetworkCredentialPassword = value;

                _service.SaveRecord(_model);
            }
        }

        public void OnServiceHeaderSourceORIChanged(string value)
        {
            if (String.Compare(_model.ServiceHeaderSourceORI, value) != 0)
            {
                _model.ServiceHeaderSourceORI = value;

                _service.SaveRecord(_model);
            }
        }

        public void OnServiceHeaderUserIDChanged(string value)
        {
            if (String.Compare(_model.ServiceHeaderUserID, value) != 0)
            {
                _model.ServiceHeaderUserID = value;

                _service.SaveRecord(_model);
            }
        }

        public void OnNextCorrelationIDChanged(string value)
        {
            if (String.Compare(_model.NextCorrelationID, value) != 0)
            {
                _model.NextCorrelationID = value;

                _service.SaveRecord(_model);
            }
        }

        public void OnDelayTimeChanged(string value)
        {
            if (String.Compare(_model.DelayTime, value) != 0)
            {
                _model.DelayTime = value;

                _service.SaveRecord(_model);
            }
        }

        public void OnAutoDriverLookupChanged(string value)
        {
            // The lookup flags follow the same compare-then-save path; the shown service persists
            // anything other than "Y" as "N".
            if (String.Compare(_model.AutoDriverLookup, value) != 0)
            {
                _model.AutoDriverLookup = value;

                _service.SaveRecord(_model);
            }
        }

        public void OnAutoImageLookupChanged(string value)
        {
            if (String.Compare(_model.AutoImageLookup, value) != 0)
            {
                _model.AutoImageLookup = value;

                _service.SaveRecord(_model);
            }
        }


        public void SendTestResponse(string correlationID)
        {
            // Without a folder path, only an error trace is posted and no test response is sent.
            if (String.IsNullOrEmpty(_responseFolderPath))
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2Presenter", "SendTestResponse - Error", "No response folder path has been selected", TraceLevel.Error));
                return;
            }

            int correlationIDInt;
            // The result of TryParse is ignored, so empty or non-numeric input leaves 0 and the
            // value sent becomes "-1".
            Int32.TryParse(correlationID, out correlationIDInt);

            // this might be a little confusing but the state knows the correlation ID used and then automatically increments it after it is used for a query.
            // making the user enter the correlation ID that the state has after it is used but before the next one is only asking for confusion for the user
            // so we want to send a correlation ID that the user can use that correlates to the value they see in the UI.
            // So if they select a correlation ID of '4' and click the folder selection they are selecting the responses (XLS) for the query that was just sent
            // and which had a correlationID of '4'
            // Thus we need subtract 1 off of this value so we can post the correct correlation ID
            correlationIDInt = correlationIDInt - 1;
            // Example: "4" parses to 4, becomes 3 and is sent as "3".
            string updatedCorrelationID = correlationIDInt.ToString();


            // Passes the stored folder, data type and query type, plus an empty final argument.
            // The two types stay empty if their setters were never called.
            _collectV2SessionManager.TestResponse(_responseFolderPath, updatedCorrelationID, _responseDataType, _queryType, "");
        }

        public void ResponseFolderPath(string responseFolderPath)
        {
            // Only stored here; SendTestResponse checks it for null or empty when it runs.
            _responseFolderPath = responseFolderPath;
        }


        public void ResponseType(string responseDataType)
        {
            _responseDataType = responseDataType;
        }


        public void QueryType(string queryType)
        {
            _queryType = queryType;
        }
        #endregion  // METHODS
    }
}
