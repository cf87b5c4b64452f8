/*
 * Connects the settings view, the bound model, the storage service and a GALROTIXSessionManager
 * that share one event board. Initialize loads the stored record and copies it into both the view
 * and the session manager, then starts the manager. Save copies the view into the model. Each
 * accepted model change fires PropertyChanged, which OnModelPropertyChanged relays to the session
 * manager before the record is written. The per-field On…Changed methods update and persist one
 * value at a time. In the other direction, the session manager's events carry a new correlation id
 * back into storage and the view, and carry transaction detail to the view.
 */
namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Mvp.Presenters
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Managers;
    using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Mvp.Models;
    using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Mvp.Services.Interfaces;
    using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Mvp.Views.Interfaces;
    using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
    using QuaveVik.Zalvero.State.Generic.WeakEvents;
    using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

    /// <summary>
    /// Subscribes itself to the event board so it can receive trace-on notifications.
    /// </summary>
    public class GALROTIXPresenter : IEventBoardSubscriber
    {
        #region Declarations

        private readonly EventBoard _eventBoard;
        /// <summary>
        /// Updated from TraceOnEventArgs posted on the board.
        /// </summary>
        private bool _traceOn;

        private readonly INYSPINView _view;
        private readonly GALROTIXModel _model;
        private readonly INYSPINService _service;

        /// <summary>
        /// Stays empty until ResponseFolderPath is called. SendTestResponse refuses to run while it
        /// is empty.
        /// </summary>
        private string _responseFolderPath = string.Empty;

        private GALROTIXSessionManager _galrotixSessionManager;

        #endregion

        #region Constructors

        /// <summary>
        /// Order matters here. The model handler is attached before the session manager is created,
        /// so a model change raised in between would reach a null manager. That exception would be
        /// caught and posted as a trace.
        /// </summary>
        public GALROTIXPresenter(INYSPINView view, GALROTIXModel model, INYSPINService service, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _view = view;
            _model = model;
            _service = service;

            _model.PropertyChanged += OnModelPropertyChanged;

            SetupGALROTIXSessionManager();
        }

        #endregion

        /// <summary>
        /// The manager is built on the same event board as this presenter. Its two change events
        /// are the only path by which it reports back here.
        /// </summary>
        private void SetupGALROTIXSessionManager()
        {
            _galrotixSessionManager = new GALROTIXSessionManager(_eventBoard);
            _galrotixSessionManager.NextCorrelationIDChanged += OnGalroTixSessionManagerNextCorrelationIDChanged;
            _galrotixSessionManager.TransactionDetailChanged += OnGalroTixSessionManagerTransactionDetailChanged;
        }

        /// <summary>
        /// Reloads a fresh copy of the stored record, sets only its correlation id and saves it,
        /// then shows the id in the view. The bound _model is not changed here. Exceptions are not
        /// caught, so a failure propagates to whoever raised the manager's event.
        /// </summary>
        protected void OnGalroTixSessionManagerNextCorrelationIDChanged(NextCorrelationIDChangedEventArgs e)
        {
            GALROTIXModel galrotixSettings = null;

            try
            {
                galrotixSettings = _service.LoadRecord();

                if (galrotixSettings != null)
                {
                    galrotixSettings.NextCorrelationID = e.CorrelationID;
                    _service.SaveRecord(galrotixSettings);
                    _view.NextCorrelationID = e.CorrelationID;
                }
            }
            finally
            {
                // Clears only the local reference; the saved record is unaffected.
                if (galrotixSettings != null)
                {
                    galrotixSettings = null;
                }
            }
        }

        protected void OnGalroTixSessionManagerTransactionDetailChanged(TransactionDetailChangedEventArgs e)
        {
            // Forwards the detail to the view as-is, with no storage involved.
            _view.TransactionDetail = e.TransactionDetail;
        }

        /// <summary>
        /// Only TraceOnEventArgs is acted on; any other event posted on the board is ignored here.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        /// <summary>
        ///     On trace on event.
        /// </summary>
        /// <param name="sender">
        ///     Alert Event Board.
        /// </param>
        /// <param name="e">
        ///     Trace on event args.
        /// </param>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Called for each accepted model setter assignment. It copies that one property from the
        /// model to the session manager, matching on the exact name string. An unknown name falls
        /// through and does nothing. Any exception from the manager is posted as an Error trace
        /// instead of bubbling back into the model's setter.
        /// </summary>
        private void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                switch (e.PropertyName)
                {
                    case "NYRegistrationDomainWSServiceURL":
                        {
                            _galrotixSessionManager.NYRegistrationDomainWSServiceURL = _model.NYRegistrationDomainWSServiceURL;
                            break;
                        }
                    case "NYPersonDomainWSServiceURL":
                        {
                            _galrotixSessionManager.NYPersonDomainWSServiceURL = _model.NYPersonDomainWSServiceURL;
                            break;
                        }
                    case "NYPropertyDomainWSServiceURL":
                        {
                            _galrotixSessionManager.NYPropertyDomainWSServiceURL = _model.NYPropertyDomainWSServiceURL;
                            break;
                        }
                    case "NYMiscellaneousDomainWSServiceURL":
                        {
                            _galrotixSessionManager.NYMiscellaneousDomainWSServiceURL = _model.NYMiscellaneousDomainWSServiceURL;
                            break;
                        }
                    case "NYResponseWSServiceURL":
                        {
                            _galrotixSessionManager.NYResponseWSServiceURL = _model.NYResponseWSServiceURL;
                            break;
                        }
                    case "NetworkCredentialName":
                        {
                            _galrotixSessionManager.NetworkCredentialName = _model.NetworkCredentialName;
                            break;
                        }
                    case "NetworkCredentialPassword":
                        {
                            _galrotixSessionManager.NetworkCredentialPassword = _model.NetworkCredentialPassword;
                            break;
                        }
                    case "CertificateID":
                        {
                            _galrotixSessionManager.CertificateID = _model.CertificateID;
                            break;
                        }
                    case "NextCorrelationID":
                        {
                            _galrotixSessionManager.NextCorrelationID = _model.NextCorrelationID;
                            break;
                        }
                    case "DelayTime":
                        {
                            _galrotixSessionManager.DelayTime = _model.DelayTime;
                            break;
                        }
                    // No value is passed to the session manager for the two lookup flags, so
                    // changing them affects only the model and storage.
                    case "AutoDriverLookup":
                        {
                            // General system settings: AutoDriverLookup
                            break;
                        }
                    case "AutoImageLookup":
                        {
                            // General system settings: AutoImageLookup
                            break;
                        }
                }
            }
            catch (Exception exception)
            {
                // The presenter's name is posted as the source so the trace identifies where the
                // relay failed.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GALROTIXPresenter", "OnModelPropertyChanged - Exception", exception.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        #region Public Interface

        // Initialize view reading properties from the database
        public bool Initialize()
        {
            // Starts as true, so the session manager block below runs whenever a manager exists,
            // even when no record was loaded.
            var result = true;
            GALROTIXModel galrotixSettings = null;

            try
            {
                galrotixSettings = _service.LoadRecord();

                if (galrotixSettings != null)
                {
                    // Copies the ten connection fields. The two lookup flags are not shown in the
                    // view.
                    _view.NYRegistrationDomainWSServiceURL = galrotixSettings.NYRegistrationDomainWSServiceURL;
                    _view.NYPersonDomainWSServiceURL = galrotixSettings.NYPersonDomainWSServiceURL;
                    _view.NYPropertyDomainWSServiceURL = galrotixSettings.NYPropertyDomainWSServiceURL;
                    _view.NYMiscellaneousDomainWSServiceURL = galrotixSettings.NYMiscellaneousDomainWSServiceURL;
                    _view.NYResponseWSServiceURL = galrotixSettings.NYResponseWSServiceURL;
                    _view.NetworkCredentialName = galrotixSettings.NetworkCredentialName;
                    _view.NetworkCredentialPassword = galrotixSettings.NetworkCredentialPassword;
                    _view.CertificateID = galrotixSettings.CertificateID;
                    _view.NextCorrelationID = galrotixSettings.NextCorrelationID;
                    _view.DelayTime = galrotixSettings.DelayTime;

                    result = true;
                }

                // Values go straight to the manager rather than through _model, so no
                // PropertyChanged relay fires during start-up. The manager's own Initialize result
                // becomes this method's result.
                if (result && _galrotixSessionManager != null)
                {
                    _galrotixSessionManager.NYRegistrationDomainWSServiceURL = galrotixSettings.NYRegistrationDomainWSServiceURL;
                    _galrotixSessionManager.NYPersonDomainWSServiceURL = galrotixSettings.NYPersonDomainWSServiceURL;
                    _galrotixSessionManager.NYPropertyDomainWSServiceURL = galrotixSettings.NYPropertyDomainWSServiceURL;
                    _galrotixSessionManager.NYMiscellaneousDomainWSServiceURL = galrotixSettings.NYMiscellaneousDomainWSServiceURL;
                    _galrotixSessionManager.NYResponseWSServiceURL = galrotixSettings.NYResponseWSServiceURL;
                    _galrotixSessionManager.NetworkCredentialName = galrotixSettings.NetworkCredentialName;
                    _galrotixSessionManager.NetworkCredentialPassword = galrotixSettings.NetworkCredentialPassword;
                    _galrotixSessionManager.CertificateID = galrotixSettings.CertificateID;
                    _galrotixSessionManager.NextCorrelationID = galrotixSettings.NextCorrelationID;
                    _galrotixSessionManager.DelayTime = galrotixSettings.DelayTime;

                    result = _galrotixSessionManager.Initialize();
                }
            }
            catch (Exception exception)
            {
                // Any failure while loading or starting the manager is reported as an Error trace
                // and turns the result to false.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GALROTIXPresenter", "Initialize - Exception", exception.ToString(), System.Diagnostics.TraceLevel.Error));
                result = false;
            }
            finally
            {
                if (galrotixSettings != null)
                {
                    galrotixSettings = null;
                }
            }

            return result;
        }

        // Save the view and make a backup copy from view to the model and from the model to the database
        public bool Save()
        {
            // Returns false, doing nothing, when the view reports no edits.
            if (!_view.IsDirty)
            {
                return false;
            }
            // Front-end to model, single step

            _model.NYRegistrationDomainWSServiceURL = _view.NYRegistrationDomainWSServiceURL;
            // Each non-empty view value raises PropertyChanged and is relayed to the session
            // manager before the database write. Empty view fields leave the model's earlier value
            // in place.
            _model.NYPersonDomainWSServiceURL = _view.NYPersonDomainWSServiceURL;
            _model.NYPropertyDomainWSServiceURL = _view.NYPropertyDomainWSServiceURL;
            _model.NYMiscellaneousDomainWSServiceURL = _view.NYMiscellaneousDomainWSServiceURL;
            _model.NYResponseWSServiceURL = _view.NYResponseWSServiceURL;
            _model.NetworkCredentialName = _view.NetworkCredentialName;
            _model.NetworkCredentialPassword = _view.NetworkCredentialPassword;
            _model.CertificateID = _view.CertificateID;
            _model.NextCorrelationID = _view.NextCorrelationID;
            _model.DelayTime = _view.DelayTime;

            // model to database
            _service.SaveRecord(_model);

            // The bool from SaveRecord is not checked, so true here means only that the view was
            // dirty.
            return true;
        }

        public void SendTestStateTransaction()
        {
            // Straight delegation; there is no null or state check on the manager.
            _galrotixSessionManager.SendTestStateTransaction();
        }

        public void SendTestResponse(string correlationID)
        {
            // Posts an Error trace and returns without calling the manager when no folder has been
            // set.
            if (string.IsNullOrEmpty(_responseFolderPath))
            {
                // nothing to do
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GALROTIXPresenter", "SendTestResponse - Error", "No response folder path has been selected", System.Diagnostics.TraceLevel.Error));
                return;
            }

            _galrotixSessionManager.TestResponse(_responseFolderPath, correlationID);
        }

        public void ResponseFolderPath(string responseFolderPath)
        {
            // No validation is done; passing an empty string puts SendTestResponse back into its
            // error branch.
            _responseFolderPath = responseFolderPath;
        }

        public void OnNYRegistrationDomainWSServiceURLChanged(string value)
        {
            if (string.Compare(_model.NYRegistrationDomainWSServiceURL, value) != 0)
            {
                _model.NYRegistrationDomainWSServiceURL = value;
                // Writes the whole record, not just this field. The setter above has already
                // relayed the new value to the session manager.
                _service.SaveRecord(_model);
            }
        }

        public void OnNYPersonDomainWSServiceURLChanged(string value)
        {
            if (string.Compare(_model.NYPersonDomainWSServiceURL, value) != 0)
            {
                _model.NYPersonDomainWSServiceURL = value;
                _service.SaveRecord(_model);
            }
        }

        public void OnNYPropertyDomainWSServiceURLChanged(string value)
        {
            if (string.Compare(_model.NYPropertyDomainWSServiceURL, value) != 0)
            {
                _model.NYPropertyDomainWSServiceURL = value;
                _service.SaveRecord(_model);
            }
        }

        public void OnNYMiscellaneousDomainWSServiceURLChanged(string value)
        {
            if (string.Compare(_model.NYMiscellaneousDomainWSServiceURL, value) != 0)
            {
                _model.NYMiscellaneousDomainWSServiceURL = value;
                _service.SaveRecord(_model);
            }
        }

        public void OnNYResponseWSServiceURLChanged(string value)
        {
            if (string.Compare(_model.NYResponseWSServiceURL, value) != 0)
            {
                _model.NYResponseWSServiceURL = value;
                _service.SaveRecord(_model);
            }
        }

        public void OnNetworkCredentialNameChanged(string value)
        {
            if (string.Compare(_model.NetworkCredentialName, value) != 0)
            {
                _model.NetworkCredentialName = value;
                _service.SaveRecord(_model);
            }
        }

        /// <summary>
        /// Same compare, set and save pattern as the other fields. The new password reaches the
        /// session manager through the model relay.
        /// </summary>
        public void OnNetworkCredentialPasswordChanged(string value)
        {
            if (string.Compare(_model.NetworkCredentialPassword, value) != 0)
            {
                _model.NetworkCredentialPassword = value;
                _service.SaveRecord(_model);
            }
        }

        public void OnCertificateIDChanged(string value)
        {
            if (string.Compare(_model.CertificateID, value) != 0)
            {
                _model.CertificateID = value;
                _service.SaveRecord(_model);
            }
        }

        public void OnNextCorrelationIDChanged(string value)
        {
            // A matching value does nothing. A different one updates the model, relays it to the
            // session manager and rewrites the stored record.
            if (string.Compare(_model.NextCorrelationID, value) != 0)
            {
                _model.NextCorrelationID = value;
                _service.SaveRecord(_model);
            }
        }

        public void OnDelayTimeChanged(string value)
        {
            // Follows the same pattern for the last of the relayed fields; DelayTime stays text
            // throughout.
            if (string.Compare(_model.DelayTime, value) != 0)
            {
                _model.DelayTime = value;
                _service.SaveRecord(_model);
            }
        }

        #endregion
    }
}
