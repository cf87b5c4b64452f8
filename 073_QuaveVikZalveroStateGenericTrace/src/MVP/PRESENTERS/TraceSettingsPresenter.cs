/*
 * Connects the trace settings view, model and service and relays the on/off switch to the event
 * board. Initialize and InitializeTraceLevel load a record for an application type and push its
 * values into the view. The On...Changed methods copy single edits into the model, and Save copies
 * every view value into the model before writing through the service. Each model assignment raises
 * PropertyChanged, and a TraceOn change becomes a TraceOnEventArgs post. Errors are posted as
 * Error-level TraceWriteEventArgs, except in Save, which catches nothing.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.State.Generic.TraceListener.MVP.MODELS;
using QuaveVik.Zalvero.State.Generic.TraceListener.MVP.SERVICES.INTERFACES;
using QuaveVik.Zalvero.State.Generic.TraceListener.MVP.VIEWS.INTERFACES;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;

namespace QuaveVik.Zalvero.State.Generic.TraceListener.MVP.PRESENTERS
{
    public class TraceSettingsPresenter : IEventBoardSubscriber
    {
        #region Private Fields
        /// <summary>
        /// Shared board, used both to receive TraceOnEventArgs and to post trace-on changes and
        /// error messages.
        /// </summary>
        private EventBoard _eventBoard;
        /// <summary>
        /// Last on/off state received from the board; only OnTraceOn sets it.
        /// </summary>
        private bool _traceOn;
        private ITraceSettingsView _view;
        private TraceSettingsModel _model;
        private ITraceSettingsService _service;
        #endregion


        #region Constructors
        /// <summary>
        /// Registers itself as a board subscriber and hooks the model's PropertyChanged, so from
        /// here on every model assignment passes through Model_PropertyChanged.
        /// </summary>
        public TraceSettingsPresenter(ITraceSettingsView view, TraceSettingsModel model, ITraceSettingsService service, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _view = view;
            _model = model;
            _service = service;
            _model.PropertyChanged += new PropertyChangedEventHandler(Model_PropertyChanged);
        }
        #endregion

        #region Events
        #region Event Board Events
        /// <summary>
        /// The board calls this for each posted event; anything other than TraceOnEventArgs,
        /// including the TraceWriteEventArgs this class posts, is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }
        #endregion
        #endregion

        #region Event Handlers
        #region Event Board Event Handlers
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        #endregion

        #region Model Event Handlers
        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {


                string property = e.PropertyName;

                // Changes to location, rollover, size and level trigger nothing here; they reach
                // storage only when Save passes the model to the service.
                switch (property)
                {
                    case "TraceFileLocation":
                        break;
                    case "TraceFileRollover":
                        break;
                    case "TraceFileSize":
                        break;
                    case "TraceLevel":
                        break;
                    case "TraceOn":
                        // Upper-casing makes the match case-insensitive: "y" posts
                        // TraceOnEventArgs(true) and "n" posts false, both with a null sender,
                        // while other text such as "yes" posts nothing. A null TraceOn throws here
                        // and is reported by the catch below.
                        switch (_model.TraceOn.ToUpper())
                        {
                            case "Y":
                                TraceOnEventArgs onArgs = new TraceOnEventArgs(true);
                                _eventBoard.PostEvent(null, onArgs);
                                break;
                            case "N":
                                TraceOnEventArgs offArgs = new TraceOnEventArgs(false);
                                _eventBoard.PostEvent(null, offArgs);
                                break;
                            default:
                                break;
                        }
                        break;
                    default:
                        break;


                }
            }
            catch (Exception ex)
            {
                // The exception is not rethrown; it becomes an Error-level TraceWriteEventArgs
                // carrying the full exception text.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TraceSettingsPresenter", "Model_PropertyChanged - Exception", ex.ToString(), TraceLevel.Error));
            }            
        }
        #endregion

        #endregion

        #region Public Methods

        /// <summary>
        /// Initializes the TraceSettings based upon application (system) type.
        /// </summary>
        public void Initialize(string appType)
        {
            try
            {
                TraceSettingsModel traceSettingsModel = null;

                // Loads the record keyed by appType and copies all five values to the view; the
                // three file fields are trimmed, while the level and on flag are passed as stored.
                traceSettingsModel = _service.LoadRecord(appType);

                // A null result leaves the view unchanged. A null field makes its Trim call throw,
                // and that is caught and posted like any other error.
                if (traceSettingsModel != null)
                {
                    _view.TraceFileLocation = traceSettingsModel.TraceFileLocation.Trim();
                    _view.TraceFileRollover = traceSettingsModel.TraceFileRollover.Trim();
                    _view.TraceFileSize = traceSettingsModel.TraceFileSize.Trim();
                    _view.TraceLevel = traceSettingsModel.TraceLevel;
                    _view.TraceOn = traceSettingsModel.TraceOn;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TraceSettingsPresenter", "Initialize - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Gets the current trace level system based upon application (system) type
        /// </summary>
        public TraceLevel GetTraceLevel(string appType)
        {
            // Off is the result for a null record, an unparsable level or any exception.
            TraceLevel retVal = TraceLevel.Off;

            try
            {
                TraceSettingsModel traceSettingsModel = null;

                traceSettingsModel = _service.LoadRecord(appType);

                if (traceSettingsModel != null)
                {
                    // Trims and parses ignoring case, so " warning" and "WARNING" both give
                    // TraceLevel.Warning. Enum.Parse also accepts a number, so "3" gives Info.
                    // Empty text or a name that matches nothing throws, and Off is returned.
                    retVal = (TraceLevel)Enum.Parse(typeof(TraceLevel), traceSettingsModel.TraceLevel.Trim(), true);
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TraceSettingsPresenter", "GetTraceLevel - Exception", ex.ToString(), TraceLevel.Error));
            }

            return retVal;
        }

        /// <summary>
        /// Like Initialize, but it refreshes only the view's level, trimmed, and leaves the other
        /// view fields as they are.
        /// </summary>
        public void InitializeTraceLevel(string appType)
        {
            try
            {
                TraceSettingsModel traceSettingsModel = null;

                traceSettingsModel = _service.LoadRecord(appType);

                if (traceSettingsModel != null)
                {
                    _view.TraceLevel = traceSettingsModel.TraceLevel.Trim();
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TraceSettingsPresenter", "InitializeTraceLevel - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Returns false without touching the model when the view reports no edits. Otherwise it
        /// returns true once the record has been handed to the service. Nothing is caught here, so
        /// model or service failures reach the caller.
        /// </summary>
        public bool Save()
        {
            if (!_view.IsDirty)
                return false;

            _model.TraceFileLocation = _view.TraceFileLocation;
            _model.TraceFileRollover = _view.TraceFileRollover;
            _model.TraceFileSize = _view.TraceFileSize;
            _model.TraceLevel = _view.TraceLevel;
            // This assignment can post a TraceOnEventArgs, so a "Y" or "N" value reaches the board
            // before the record is written.
            _model.TraceOn = _view.TraceOn;

            // The view's AppType is passed to the service as the seqOrCode key.
            _service.SaveRecord(_model, _view.AppType);

            return true;
        }

        /// <summary>
        /// Each On...Changed method copies one edited value straight into the model and raises its
        /// PropertyChanged at once, with no IsDirty check; errors are posted to the board instead
        /// of thrown.
        /// </summary>
        public void OnTraceFileLocationChanged(string traceFileLocation)
        {
            try
            {
                _model.TraceFileLocation = traceFileLocation;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TraceSettingsPresenter", "OnTraceFileLocationChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        public void OnTraceFileSizeChanged(string traceFileSize)
        {
            try
            {
                _model.TraceFileSize = traceFileSize;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TraceSettingsPresenter", "OnTraceFileSizeChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        public void OnTraceFileRolloverChanged(string traceFileRollover)
        {
            try
            {
                _model.TraceFileRollover = traceFileRollover;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TraceSettingsPresenter", "OnTraceFileRolloverChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        public void OnTraceLevelChanged(string traceLevel)
        {
            try
            {
                _model.TraceLevel = traceLevel;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TraceSettingsPresenter", "OnTraceLevelChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// A "Y" or "N" here, in any case, posts the trace switch immediately, before any Save.
        /// </summary>
        public void OnTraceOnChanged(string traceOn)
        {
            try
            {
                _model.TraceOn = traceOn;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TraceSettingsPresenter", "OnTraceOnChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }
        
        #endregion

        #region Private Methods
        #endregion

    }
}
